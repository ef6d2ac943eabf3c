/*
 * Moves a weapon to another hired hero. init shows a button for each other hired hero
 * (changeTo_<hero>); choosing one takes the weapon hero*100+level out of its hero's list, adds
 * newHero*100+level to the chosen hero's list, saves both and refreshes the weapon panel.
 */
using UnityEngine;
using System.Collections.Generic;

public class Panel_Change : MonoBehaviour {

	public Panel_Item itemPanel;
	public GameObject[] heroBtns;
	int itemCode;

	public void init (int code) {
		itemCode = code;
		int[] enable = new int[5]{1, Vars.hero_2_enable, Vars.hero_3_enable, Vars.hero_4_enable, Vars.hero_5_enable};
		for (int i=0;i<heroBtns.Length;i++) {
			heroBtns[i].SetActive (enable[i] == 1 && i+1 != code/100);
		}
		transform.localPosition = new Vector3 (0, 0, 0);
		Singleton<AudioManager>.Instance.Play (Vars.sound.getSnd ("btn"), 1f);
	}

	void change (GameObject obj) {
		int hero = int.Parse (obj.name.Substring (9, 1));
		int fromHero = itemCode / 100;
		getList (fromHero).Remove (itemCode);
		getList (hero).Add (hero*100 + itemCode%100);
		Vars.manager.saveData ("items_" + fromHero);
		Vars.manager.saveData ("items_" + hero);
		close ();
		itemPanel.init ();
	}

	List<int> getList (int hero) {
		if (hero == 2) return Vars.items_2;
		if (hero == 3) return Vars.items_3;
		if (hero == 4) return Vars.items_4;
		if (hero == 5) return Vars.items_5;
		return Vars.items_1;
	}

	void close () {
		transform.localPosition = new Vector3 (0, -1000, 0);
	}
}
