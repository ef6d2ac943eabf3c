/*
 * Destroys its game object half a second after it starts.
 */
using UnityEngine;

public class EarthQuest : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Invoke ("remove", 0.5F);
	}
	void remove(){
		Destroy (gameObject);
	}
	// Update is called once per frame
	void Update () {
	
	}
}
