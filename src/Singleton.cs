/*
 * Base of the game's managers that live through every scene: Instance returns the live T, or
 * creates a GameObject named after T that holds one and is kept across scene loads.
 */
using UnityEngine;

public class Singleton<T> : MonoBehaviour where T : MonoBehaviour {

	static T instance;

	public static T Instance {
		get {
			if (instance == null) {
				GameObject obj = new GameObject (typeof(T).Name);
				DontDestroyOnLoad (obj);
				instance = obj.AddComponent<T> ();
			}
			return instance;
		}
	}
}
