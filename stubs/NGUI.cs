// Stand-in for the NGUI interface library: widgets that hold what they would draw (text, sprite
// name, texture, colour, size), the button message a click sends, the scroll view, grid and the
// position tween. Nothing is drawn.
using System.Linq;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;
	public int width = 100;
	public int depth;
	public float alpha { get { return color.a; } set { color.a = value; } }
	public void MakePixelPerfect() { }
}

public class UILabel : UIWidget
{
	public string text = "";
	public Font trueTypeFont;
}

public class UISprite : UIWidget
{
	public string spriteName = "";
	public float fillAmount = 1f;
}

public class UITexture : UIWidget
{
	public Texture mainTexture;
	public Rect uvRect = new Rect(0, 0, 1, 1);
}

/// <summary>On a click, sends functionName with its own GameObject to target (itself when unset), while enabled.</summary>
public class UIButtonMessage : MonoBehaviour
{
	public GameObject target;
	public string functionName;

	void OnClick()
	{
		if (!enabled) return;
		(target ? target : gameObject).SendMessage(functionName, gameObject, SendMessageOptions.DontRequireReceiver);
	}
}

public class UIScrollView : MonoBehaviour { }

public class SpringPanel : MonoBehaviour
{
	public Vector3 target;
}

/// <summary>Lays its active children out in a row, cellWidth apart, on the Update after repositionNow is set.</summary>
public class UIGrid : MonoBehaviour
{
	public bool repositionNow;
	public float cellWidth = 150f;

	void Update()
	{
		if (!repositionNow) return;
		repositionNow = false;
		int i = 0;
		foreach (Transform child in transform.Cast<Transform>().Where(t => t.gameObject.activeSelf && !t.gameObject.destroyed))
			child.localPosition = new Vector3(cellWidth * i++, 0, 0);
	}
}

public class UITweener : MonoBehaviour
{
	public enum Method { Linear, EaseInOut }
	public Method method;
	public float duration = 1f;
	public GameObject eventReceiver;
	public string callWhenFinished;
	protected float factor;
}

/// <summary>Moves localPosition from from to to over duration, then sends callWhenFinished to eventReceiver and disables itself.</summary>
public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;

	void Update()
	{
		factor = duration > 0 ? Mathf01(factor + Time.deltaTime / duration) : 1f;
		transform.localPosition = from + (to - from) * factor;
		if (factor < 1f) return;
		enabled = false;
		if (eventReceiver && !string.IsNullOrEmpty(callWhenFinished))
			eventReceiver.SendMessage(callWhenFinished, this, SendMessageOptions.DontRequireReceiver);
	}

	static float Mathf01(float v) { return v > 1f ? 1f : v; }
}

public static class NGUITools
{
	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		GameObject go = (GameObject)Object.Instantiate(prefab);
		go.transform.parent = parent.transform;
		go.transform.localPosition = Vector3.zero;
		go.transform.localScale = Vector3.one;
		return go;
	}
}
