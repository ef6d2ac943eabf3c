/*
 * Destroys its game object one second after it starts.
 */
using UnityEngine;

public class GetGoldEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Invoke ("remove", 1F);
	}
	void remove(){
		Destroy (gameObject);
	}
	// Update is called once per frame
	void Update () {
	
	}
}
