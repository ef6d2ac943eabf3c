/*
 * Places a hit effect at random local x -70 to 69 and y 0 to 299, then destroys it after half a
 * second.
 */
using UnityEngine;

public class DemageEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {
		transform.localPosition = new Vector3 (-70 + Random.Range (0, 140), Random.Range (0,300), 0);
		Invoke ("removeEffect", 0.5F);
	}

	// Update is called once per frame
	void Update () {
	}
	public void removeEffect(){
		Destroy (gameObject);
	}
}
