using UnityEngine;

public class LevelUpEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Invoke ("remove", 1f);
	}
	
	void remove()
	{
		Destroy (gameObject);
	}

}
