/*
 * Runs the title screen. On first entry Awake creates the sound source, a GPGManager and the
 * LoadVars object; Start widens the listed objects by Vars.screenWid and connects to Google Play;
 * Update keeps the soul and stage labels current.
 */
using UnityEngine;

public class TitleManager : MonoBehaviour {

	public GameObject[] sizeObj;
	public UILabel soulCount;
	public UILabel stageCount;
	public UISprite testMode;
	public GameObject testBtns;
	int rTap, lTap;
	void Awake () {
		// Creation depends on finding an object named soundSource: when one exists, none of the
		// three is created again. LoadVars is renamed so that reset and tutoReset below can find
		// it.
		if (!GameObject.Find ("soundSource")) {
			GameObject obj = Instantiate (Resources.Load ("soundSource", typeof(GameObject))) as GameObject;
			obj.name = "soundSource";
			
			GameObject gpg = new GameObject ();
			gpg.AddComponent<GPGManager> ();
			
			GameObject vars = Instantiate (Resources.Load ("LoadVars", typeof(GameObject))) as GameObject;
			vars.name = "LoadVars";
		}
	}

	// Use this for initialization
	void Start () {
		if (Vars.test) {
			testMode.alpha = 1;
		} else {
			testMode.alpha = 0.5f;
		}
		for (int i=0;i<sizeObj.Length;i++) {
			sizeObj[i].transform.localScale = new Vector3 (sizeObj[i].transform.localScale.x * Vars.screenWid, sizeObj[i].transform.localScale.y, sizeObj[i].transform.localScale.z);
		}

		if(GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED)  {
			return;
		} else {
			GooglePlayConnection.instance.connect();
		}
	}

	void setTest () {
		if (Vars.test) {
			Vars.test = false;
			testMode.alpha = 0.5f;
		} else {
			Vars.test = true;
			testMode.alpha = 1f;
		}
	}

	void reset () {
		GameObject.Find ("LoadVars").SendMessage ("reset");
	}

	void tutoReset () {
		GameObject.Find ("LoadVars").SendMessage ("tutoReset");
	}

	void addSoul () {
		Vars.soul +=5000;
		PlayerPrefs.SetInt ("soul", Vars.soul);
	}

	void addStage () {
		Vars.stage += 10;
		PlayerPrefs.SetInt ("stage", Vars.stage);
	}
	
	// Update is called once per frame
	void Update () {
		soulCount.text = "soul\n" + Vars.soul;
		stageCount.text = "STAGE\n" + Vars.stage;
	}

	void StartPlay () {
		Application.LoadLevel ("Main");
	}

	void rClick () {
 		Debug.Log ("rClick");
		rTap ++;
		// Both counters must pass 10, so at least 11 taps on each side in any order are needed.
		// The counters are never reset, so later taps keep turning test mode back on.
		if (rTap > 10 && lTap > 10) {
			Vars.test = true;
			testBtns.transform.localPosition = new Vector3 (0, 0, 0);
		}
	}
	void lClick () {
 		Debug.Log ("lClick");
		lTap ++;
		if (rTap > 10 && lTap > 10) {
			Vars.test = true;
			testBtns.transform.localPosition = new Vector3 (0, 0, 0);
		}
	}
}
