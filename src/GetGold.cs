/*
 * Tweens a coin to a fixed spot over half a second. On arrival it adds the stored coin count to
 * gold and saves it.
 */
using UnityEngine;

public class GetGold : MonoBehaviour {
	int coinCount;
	public void setGoldCount(int cnt){
		coinCount = cnt;	
	}
	// Use this for initialization
	void Start () {
		TweenPosition va = gameObject.AddComponent<TweenPosition>();
		va.from = gameObject.transform.localPosition;
		va.to = new Vector3(-354,615,0);
		va.duration = 0.5f;	
		va.eventReceiver = gameObject;	
		va.callWhenFinished = "remove";
		va.enabled = true;
	}
	void remove(){
		Vars.gold += coinCount;
		PlayerPrefs.SetInt("gold", Vars.gold);
		Destroy (gameObject);
	}
}
