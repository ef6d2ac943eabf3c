/*
 * Drives one hire button in the shop. Start takes the price from a digit in the object's name, a
 * once-per-second poll greys the button out while gems fall short, and hire spends the gems, saves
 * them and passes this object to Panel_Shop.heroHire.
 */
using UnityEngine;

public class Char_Hire : MonoBehaviour {

	public Panel_Shop shop;
	public UISprite btn;
	public UILabel costTxt;
	public UILabel nameTxt;
	public UILabel skillTxt;
	int cost;
	int num;

	bool isEnable = true;
	// Use this for initialization
	void Start () {
		// Reads the seventh character of the object name, so a name with 3 at index 6 gives num 3
		// and cost 500; any other digit leaves cost at 0.
		num = int.Parse (name.Substring (6, 1));
		if (num == 2) {
			cost = 100;
		}
		if (num == 2 && Vars.stage >= 51) {
			cost = 0;
		}
		if (num == 3) {
			cost = 500;
		}
		if (num == 4) {
			cost = 1000;
		}
		if (num == 5) {
			cost = 2000;
		}
		InvokeRepeating ("checkEnable", 0.5f, 1);
		nameTxt.text = ItemData.getName (num);
		skillTxt.text = ItemData.getSkillDiscript (num, 0);
	}

	public void changeCost () {
		Debug.Log ("--------------------------------------------");
		num = int.Parse (name.Substring (6, 1));
		if (num == 2 && Vars.stage >= 51) {
			cost = 0;
		}
		costTxt.text = cost.ToString ();
	}

	void checkEnable () {
		if (Vars.gem >= cost  && !isEnable) {
			isEnable = true;
			btn.alpha = 1;
			btn.GetComponent<UIButtonMessage> ().enabled = true;
		} else if (Vars.gem < cost  && isEnable) {
			isEnable = false;
			btn.alpha = 0.5f;
			btn.GetComponent<UIButtonMessage> ().enabled = false;
		}
	}

	void hire () {
		if (Vars.gem >= cost) {
			Vars.gem -= cost;
			PlayerPrefs.SetInt ("gem", Vars.gem);
			shop.heroHire (gameObject);
		}
	}
}
