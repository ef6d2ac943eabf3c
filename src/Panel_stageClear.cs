/*
 * Shows the stage-clear banner and plays its animation, then 2.5 seconds later moves it off-screen
 * and asks GameManager for the next stage.
 */
using UnityEngine;

public class Panel_stageClear : MonoBehaviour {
	public UISprite bg;
	public GameManager manager;

	void init(){
		transform.localPosition = new Vector3(0, 0, 0);
		bg.animation.Play("NextStage");
		Invoke ("next", 2.5f);
	}

	void next(){
		transform.localPosition = new Vector3 (-2000, 0, 0);
		manager.nextStage ();
	}
}
