// The player's commands: wait, click, drag, tap, key, text, prefs and answer (see README).
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Commands
{
	public static void Run(string line)
	{
		string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// Blank lines and lines whose first word starts with # return before the echo, so they
		// leave no trace in the output.
		if (words.Length == 0 || words[0].StartsWith("#")) return;
		Console.WriteLine("> " + line.Trim());
		string arg = words.Length > 1 ? string.Join(" ", words.Skip(1)) : "";
		// Every argument is parsed as an invariant-culture float, and a word that is not a number
		// becomes NaN; only the commands that need numbers look at these.
		float[] n = words.Skip(1).Select(w => float.TryParse(w, NumberStyles.Float, CultureInfo.InvariantCulture, out float v) ? v : float.NaN).ToArray();
		int needed = words[0] == "drag" ? 4 : words[0] == "tap" ? 2 : words[0] == "wait" ? 1 : 0;
		KeyCode key = KeyCode.None;
		// Too few arguments, a NaN among the first needed ones, or a key word that is no KeyCode
		// name (case ignored) turns the command into help. Extra numbers are ignored.
		if (n.Length < needed || n.Take(needed).Any(float.IsNaN) || (words[0] == "key" && !Enum.TryParse(arg, true, out key)))
			words[0] = "help";
		switch (words[0])
		{
			case "wait":
				// The seconds become a frame count by rounding S / Host.Step: if Host.Step were
				// 0.05, wait 1 would run 20 frames. The loop stops early once Host.quit is set.
				for (int i = (int)Math.Round(n[0] / Host.Step); i > 0 && !Host.quit; i--) Host.Frame();
				break;
			case "click":
				Host.StartNew();
				GameObject target = Find(arg);
				if (target == null) break;
				BoxCollider box = target.GetComponent<BoxCollider>();
				// An object without a BoxCollider still gets OnClick; only a disabled collider
				// blocks it.
				if (box != null && !box.enabled) Console.WriteLine("[player] " + arg + " does not respond");
				else if (!OnScreen(target.transform)) Console.WriteLine("[player] " + arg + " is off screen");
				else target.SendMessage("OnClick", null, SendMessageOptions.DontRequireReceiver);
				Host.Frame();
				break;
			case "drag":
				Vector3 from = new Vector3(n[0], n[1]), to = new Vector3(n[2], n[3]);
				// One step per 120 units of distance, at least one. From (0,0) to (300,400) is 500
				// units, so ceil(4.17) gives 5 steps: six pointer frames from start to end, then a
				// release frame.
				int steps = Math.Max(1, (int)Math.Ceiling(Math.Sqrt((to.x - from.x) * (to.x - from.x) + (to.y - from.y) * (to.y - from.y)) / 120));
				for (int i = 0; i <= steps; i++) Host.Frame(mouse: from + (to - from) * ((float)i / steps));
				Host.Frame(mouseUp: true);
				break;
			case "tap":
				Host.Frame(mouse: new Vector3(n[0], n[1]));
				Host.Frame(mouseUp: true);
				break;
			case "key":
				Host.Frame(key);
				break;
			case "text":
				UILabel label = Find(arg)?.GetComponent<UILabel>();
				if (label != null) Console.WriteLine(label.text);
				break;
			case "prefs":
				foreach (var pref in PlayerPrefs.All()) Console.WriteLine(pref.Key + " = " + pref.Value);
				break;
			case "answer":
				// Any word other than exactly yes, including Yes or nothing, answers no.
				if (!AndroidDialog.Answer(arg == "yes")) Console.WriteLine("[player] no dialog is open");
				Host.Frame();
				break;
			default:
				Console.WriteLine("[player] commands: wait S, click PATH, drag X1 Y1 X2 Y2, tap X Y, key NAME, text PATH, prefs, answer yes|no");
				break;
		}
	}

	/// <summary>The active object named by the path's last part (a clone's "(Clone)" may be left off)
	/// whose ancestors hold the earlier parts in order; where several do, one on screen first, then the
	/// one nearest the top.</summary>
	public static GameObject Find(string path)
	{
		string[] parts = path.Split('/');
		// The stable sort keeps Host.live order among equals, so a tie goes to whichever candidate
		// comes first there.
		GameObject found = Host.live.Where(o => Named(o, parts[parts.Length - 1]) && Under(o.transform.parent, parts, parts.Length - 2))
			.OrderBy(o => OnScreen(o.transform) ? 0 : 1).ThenBy(o => Depth(o.transform)).FirstOrDefault();
		if (found == null) Console.WriteLine("[player] nothing active is called " + path);
		return found;
	}

	static int Depth(Transform t) { return t == null ? 0 : 1 + Depth(t.parent); }

	static bool Named(GameObject o, string name) { return o.name == name || o.name == name + "(Clone)"; }

	static bool Under(Transform t, string[] parts, int i)
	{
		if (i < 0) return true;
		// Takes the nearest ancestor with the wanted name. That loses nothing, since anything
		// above a farther match is also above the nearer one.
		for (; t != null; t = t.parent)
			if (Named(t.gameObject, parts[i])) return Under(t.parent, parts, i - 1);
		return false;
	}

	/// <summary>Panels are hidden by parking them far off the 768 x 1280 screen.</summary>
	static bool OnScreen(Transform t)
	{
		Vector3 p = Vector3.zero;
		// Sums local positions up the chain, so children of a panel hidden at y 3000 also land at
		// y 3000, past the 1000 bound.
		for (; t != null; t = t.parent) p += t.localPosition;
		return Math.Abs(p.x) < 1900 && Math.Abs(p.y) < 1000;
	}
}
