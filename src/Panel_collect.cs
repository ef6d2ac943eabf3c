/*
 * Shows the collection screen: an icon grid for one of seven tabs, the five weapon lists
 * Vars.weaponCollect_1 to _5 and the armor lists Vars.armorCollect_1 and _2. Tab buttons call
 * change, which redraws through showItems; close and closeToBtn both unpause, hide the banner and
 * park the panel at x -4000.
 */
using UnityEngine;

public class Panel_collect : MonoBehaviour {

	public GameObject[] icons;
	public UISprite[] btns;

	int itemNum = 1;

	// Use this for initialization
	void Start () {
		transform.localPosition = new Vector3(-4000f, 0, 0);
		init ();
	}

	void init(){
		showItems (itemNum);
	}

	// Update is called once per frame
	void Update () {
	
	}

	void change(GameObject obj){
		// Takes the character at index 4 of the button name as the tab number; it must be a digit
		// from 1 to 7, for example a 7 there selects the second armor tab.
		itemNum = int.Parse (obj.name.Substring (4, 1));
		showItems (itemNum);
		Singleton<AudioManager>.Instance.Play(Vars.sound.getSnd("btn"), 1f);
	}

	void showItems(int num){
		for(int k=0; k<btns.Length; k++){
			btns[k].alpha = 0.5f;
		}
		// num is 1-based, so tab 1 lights btns[0]; a num outside 1 to btns.Length throws.
		btns [num - 1].alpha = 1.0f;
		int[] list = new int[0];
		if (num == 1) {
			list = new int[Vars.weaponCollect_1.Length];
			list = Vars.weaponCollect_1;
		}
		if (num == 2) {
			list = new int[Vars.weaponCollect_1.Length];
			list = Vars.weaponCollect_2;
		}
		if (num == 3) {
			list = new int[Vars.weaponCollect_1.Length];
			list = Vars.weaponCollect_3;
		}
		if (num == 4) {
			list = new int[Vars.weaponCollect_1.Length];
			list = Vars.weaponCollect_4;
		}
		if (num == 5) {
			list = new int[Vars.weaponCollect_1.Length];
			list = Vars.weaponCollect_5;
		}
		if (num == 6) {
			list = new int[Vars.armorCollect_1.Length];
			list = Vars.armorCollect_1;
		}
		if (num == 7) {
			list = new int[Vars.armorCollect_1.Length];
			list = Vars.armorCollect_2;
		}
		// Armor tabs hide icons 30 to 35, which weapon tabs show.
		if (num > 5) {
			icons [30].SetActive (false);
			icons [31].SetActive (false);
			icons [32].SetActive (false);
			icons [33].SetActive (false);
			icons [34].SetActive (false);
			icons [35].SetActive (false);
		} else {
			icons [30].SetActive (true);
			icons [31].SetActive (true);
			icons [32].SetActive (true);
			icons [33].SetActive (true);
			icons [34].SetActive (true);
			icons [35].SetActive (true);
		}
		// Each entry is a level slot: 0 shows the empty icon, and any other value shows the icon
		// for that tab and level. For example, tab 2 with i 4 gives "icon_205", and tab 7 with i 0
		// gives "icon_a_201". Icons past list.Length keep what they showed before.
		for (int i=0; i<list.Length; i++) {
			icons [i].transform.FindChild ("Label").GetComponent<UILabel> ().text = "Lv."+(i+1);
			if (list [i] == 0) {
				icons [i].transform.FindChild ("bg").GetComponent<UISprite> ().spriteName = "menuBtn";
				icons [i].GetComponent<UISprite> ().spriteName = "icon_null";
			} else {
				icons [i].transform.FindChild ("bg").GetComponent<UISprite> ().spriteName = "menuBtn_on";
				string str = "icon_";
				if (num > 5) {
					str += "a_";
				}
				if (num <= 5) {
					str += (num * 100 + (i + 1)).ToString ();
				} else {
					str += ((num - 5) * 100 + (i + 1)).ToString ();
				}
				icons [i].GetComponent<UISprite> ().spriteName = str;
			}
		}
	}

	void close() {
		Vars.pause = false;
		Vars.gpgmanager.banner.Hide ();
		transform.localPosition = new Vector3 (-4000, 0, 0);
		Singleton<AudioManager>.Instance.Play(Vars.sound.getSnd("btn"), 1);
	}
	void closeToBtn() {
		Vars.pause = false;
		Vars.gpgmanager.banner.Hide ();
		transform.localPosition = new Vector3(-4000, 0, 0);
		Singleton<AudioManager>.Instance.Play(Vars.sound.getSnd("btn"), 1);
	}
}
