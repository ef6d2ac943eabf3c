using UnityEngine;

public class SkillEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Invoke ("remove", 0.7f);
	}

	void remove()
	{
		Destroy (gameObject);
	}

	// Update is called once per frame
	void Update () {
	
	}
}
