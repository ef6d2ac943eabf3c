/*
 * The daily quest panel: twelve counters kept in PlayerPrefs "questCount" as "n,n,...," (GameManager
 * empties it each new day), each shown in its own label. It hides off-screen at y 3000.
 */
using UnityEngine;

public class Panel_Quest : MonoBehaviour {

	public UILabel[] countTxt;
	int[] counts = new int[12];

	public void init () {
		string[] countArray = PlayerPrefs.GetString ("questCount").Split (","[0]);
		for (int i=0;i<counts.Length;i++) {
			counts[i] = 0;
			if (i < countArray.Length-1) {
				counts[i] = int.Parse (countArray[i]);
			}
			countTxt[i].text = counts[i].ToString ();
		}
		hide ();
	}

	public void addCount (int num) {
		counts[num]++;
		string saveString = string.Empty;
		for (int i=0;i<counts.Length;i++) {
			saveString += counts[i] + ",";
		}
		PlayerPrefs.SetString ("questCount", saveString);
		countTxt[num].text = counts[num].ToString ();
	}

	public void show () {
		transform.localPosition = new Vector3 (0, 0, 0);
	}

	public void hide () {
		transform.localPosition = new Vector3 (0, 3000, 0);
	}
}
