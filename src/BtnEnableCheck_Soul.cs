/*
 * Polls every half second against Vars.soul instead of gems; the button's alpha and
 * UIButtonMessage change only when isEnable shows the cost threshold has just been crossed.
 */
using UnityEngine;

public class BtnEnableCheck_Soul : MonoBehaviour {

	public int cost;
	public UISprite btn;

	bool isEnable = true;
	// Use this for initialization
	void Start () {
		InvokeRepeating ("checkEnable", 0.5f, 0.5f);
	}

	void checkEnable () {
		if (Vars.soul >= cost  && !isEnable) {
			isEnable = true;
			btn.alpha = 1;
			btn.GetComponent<UIButtonMessage> ().enabled = true;
		} else if (Vars.soul < cost  && isEnable) {
			isEnable = false;
			btn.alpha = 0.5f;
			btn.GetComponent<UIButtonMessage> ().enabled = false;
		}
	}
}
