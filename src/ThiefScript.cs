/*
 * Moves a thief sprite left by 3 units per frame and swaps between two sprite frames every 0.1
 * seconds, unless the game is paused or exiting. Past x = -500 it asks GameManager to reset the
 * thief timer and destroys itself. Once caught through getGem, it stops moving, shows the caught
 * sprite and, one second later, sends its position with getThief.
 */
using UnityEngine;

public class ThiefScript : MonoBehaviour {

	public UISprite img;
	float t = 0.1f;
	int imgNum = 1;
	
	bool isGet = false;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (Vars.pause) {
			return;
		}
		if (Vars.isExit) {
			return;
		}
		if (isGet) {
			return;
		}
		t-= Time.deltaTime;
		if (t < 0) {
			t = 0.1f;
			imgNum ++;
			if (imgNum == 3) {
				imgNum = 1;
			}
			img.spriteName = "chif_" + imgNum;
		}
		transform.localPosition -= new Vector3 (3, 0, 0);
		if (transform.localPosition.x < -500) {
			GameObject.Find ("GameManager").SendMessage ("resetThiefTime");
			Destroy (gameObject);
		}
	}

	void getGem () {
		Singleton <AudioManager>.Instance.Play(Vars.sound.getSnd ("thief"), 0.5f);
		isGet = true;
		img.spriteName = "chief_item";
		img.MakePixelPerfect ();
		Invoke ("get", 1);
	}

	void get () {
		GameObject.Find ("GameManager").SendMessage ("getThief", transform.localPosition, SendMessageOptions.DontRequireReceiver);
		Destroy (gameObject);
	}
}
