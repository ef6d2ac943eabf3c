/*
 * Plays the IceBall clip; nextAni tells the GameManager to run iceAttack, swaps to the second
 * image and its clip, and destroys the object 1.2 seconds later.
 */
using UnityEngine;

public class IceBall : MonoBehaviour {

	public GameObject img_1;
	public GameObject img_2;

	// Use this for initialization
	void Start () {
		img_2.SetActive (false);
		animation.Play ("IceBall");
	}

	public void nextAni()
	{
		GameObject.Find ("GameManager").SendMessage ("iceAttack");
		Debug.Log ("nextAni");
		img_1.GetComponent<UITexture> ().enabled = false;
		img_2.SetActive (true);
		img_2.animation.Play ("IceBall2");

		Invoke ("remove", 1.2f);
	}

	void remove()
	{
		Destroy (gameObject);
	}
}
