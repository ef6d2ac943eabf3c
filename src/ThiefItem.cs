/*
 * Flies a reward icon to a menu button over one second, then reports it to GameManager and
 * destroys itself. Given 0, init picks type 1 or 2 at random. Type 1 flies to the shop button and
 * sends getGemMotion; type 2 is tinted red, flies to the soul button and sends getSoulMotion.
 */
using UnityEngine;

public class ThiefItem : MonoBehaviour {

	public UISprite img;
	int imgType;
	
	public void init (int num = 0) {
		if (num == 0) {
			imgType = Random.Range (1, 3);
		} else {
			imgType = num;
		}
		if (imgType == 2) {
			img.color = Color.red;
		}
		TweenPosition motion = gameObject.AddComponent<TweenPosition> ();
		motion.from = gameObject.transform.localPosition;
		if (imgType == 1) {
			motion.to = GameObject.Find ("4_ShopBtn").transform.localPosition;
		} else {
			motion.to = GameObject.Find ("3_SoulBtn").transform.localPosition;
		}
		motion.method = UITweener.Method.EaseInOut;
		motion.duration = 1;
		motion.callWhenFinished = "motionEnd";
		motion.eventReceiver = gameObject;
		motion.enabled = true;
	}

	void motionEnd () {
		if (imgType == 1) {
			GameObject.Find ("GameManager").SendMessage ("getGemMotion");
		}
		if (imgType == 2) {
			GameObject.Find ("GameManager").SendMessage ("getSoulMotion");
		}
		Destroy (gameObject);
	}
}
