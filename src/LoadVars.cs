/*
 * Loads saved progress from PlayerPrefs into the static Vars fields at startup, and keeps its
 * object alive across scene loads. Integers are read directly, while lists and collections are
 * stored as comma-terminated strings and parsed back into lists and fixed arrays. When no hero 1
 * attack is saved, reset writes a full default save over the loaded values. Afterwards the UI font
 * is chosen from the device language. The title screen also calls reset and tutoReset by name
 * through SendMessage.
 */
using UnityEngine;

public class LoadVars : MonoBehaviour {

	public Font en;
	public Font kr;
	public Font jp;

	/// <summary>
	/// TitleManager creates this object in its own Awake, so these values are filled before
	/// TitleManager.Start scales objects by Vars.screenWid.
	/// </summary>
	void Awake () {
		// Keeps this object, and the font references it holds, from being destroyed when another
		// scene loads.
		DontDestroyOnLoad (gameObject);
		// screenWid divides a 20:12 height-to-width reference by the actual ratio, so a 1080 by
		// 1920 portrait screen gives 1.667 / 1.778 ≈ 0.94, and screens wider than the reference
		// give values above 1.
		float orgWid = 20f / 12f;
		float nowWid = (float)Screen.height / (float)Screen.width;
		Vars.screenWid = orgWid / nowWid;

		// PlayerPrefs.GetInt returns 0 for a missing key, so a first run loads zeros here until
		// the check below calls reset.
		Vars.gem = PlayerPrefs.GetInt ("gem");
		Vars.soul = PlayerPrefs.GetInt ("soul");
		Vars.gold = PlayerPrefs.GetInt ("gold");
		Vars.stage = PlayerPrefs.GetInt ("stage");


		Vars.rune_level_1 = PlayerPrefs.GetInt ("rune_level_1");
		Vars.rune_level_2 = PlayerPrefs.GetInt ("rune_level_2");
		Vars.rune_level_3 = PlayerPrefs.GetInt ("rune_level_3");
		Vars.rune_level_4 = PlayerPrefs.GetInt ("rune_level_4");

		// GetString returns an empty string for a missing key, and the parsing below turns that
		// into an empty list.
		string itemStr_1 = PlayerPrefs.GetString ("items_1");
		string itemStr_2 = PlayerPrefs.GetString ("items_2");
		string itemStr_3 = PlayerPrefs.GetString ("items_3");
		string itemStr_4 = PlayerPrefs.GetString ("items_4");
		string itemStr_5 = PlayerPrefs.GetString ("items_5");
		string armorStr_1 = PlayerPrefs.GetString ("armor_1");
		string armorStr_2 = PlayerPrefs.GetString ("armor_2");

		// Each value is saved with a comma after it, so "3,7," splits to "3", "7" and "", and the
		// loop stops before the trailing empty piece. An empty string splits into one empty piece
		// and gives an empty list. A value with no comma after it is dropped, and a non-numeric
		// piece makes int.Parse throw.
		string[] itemArray_1 = itemStr_1.Split (","[0]);
		Vars.items_1 = new System.Collections.Generic.List<int> ();
		for (int i=0;i<itemArray_1.Length-1;i++) {
			Vars.items_1.Add (int.Parse (itemArray_1[i]));
		}
		string[] itemArray_2 = itemStr_2.Split (","[0]);
		Vars.items_2 = new System.Collections.Generic.List<int> ();
		for (int i=0;i<itemArray_2.Length-1;i++) {
			Vars.items_2.Add (int.Parse (itemArray_2[i]));
		}
		string[] itemArray_3 = itemStr_3.Split (","[0]);
		Vars.items_3 = new System.Collections.Generic.List<int> ();
		for (int i=0;i<itemArray_3.Length-1;i++) {
			Vars.items_3.Add (int.Parse (itemArray_3[i]));
		}
		string[] itemArray_4 = itemStr_4.Split (","[0]);
		Vars.items_4 = new System.Collections.Generic.List<int> ();
		for (int i=0;i<itemArray_4.Length-1;i++) {
			Vars.items_4.Add (int.Parse (itemArray_4[i]));
		}
		string[] itemArray_5 = itemStr_5.Split (","[0]);
		Vars.items_5 = new System.Collections.Generic.List<int> ();
		for (int i=0;i<itemArray_5.Length-1;i++) {
			Vars.items_5.Add (int.Parse (itemArray_5[i]));
		}

		string[] armorArray_1 = armorStr_1.Split (","[0]);
		Vars.armor_1 = new System.Collections.Generic.List<int> ();
		for (int i=0;i<armorArray_1.Length-1;i++) {
			Vars.armor_1.Add (int.Parse (armorArray_1[i]));
		}
		string[] armorArray_2 = armorStr_2.Split (","[0]);
		Vars.armor_2 = new System.Collections.Generic.List<int> ();
		for (int i=0;i<armorArray_2.Length-1;i++) {
			Vars.armor_2.Add (int.Parse (armorArray_2[i]));
		}

		// Zeroes the fixed arrays first so slots beyond the saved string stay 0. Weapon arrays 2
		// to 5 are indexed up to weaponCollect_1's length and armor 2 up to armor 1's, so each
		// must be at least that long.
		for (int i=0;i<Vars.weaponCollect_1.Length;i++) {
			Vars.weaponCollect_1[i] = 0;
			Vars.weaponCollect_2[i] = 0;
			Vars.weaponCollect_3[i] = 0;
			Vars.weaponCollect_4[i] = 0;
			Vars.weaponCollect_5[i] = 0;
		}
		for (int i=0;i<Vars.armorCollect_1.Length;i++) {
			Vars.armorCollect_1[i] = 0;
			Vars.armorCollect_2[i] = 0;
		}

		string weaponCollect_1 = PlayerPrefs.GetString ("w_collect_1");
		string weaponCollect_2 = PlayerPrefs.GetString ("w_collect_2");
		string weaponCollect_3 = PlayerPrefs.GetString ("w_collect_3");
		string weaponCollect_4 = PlayerPrefs.GetString ("w_collect_4");
		string weaponCollect_5 = PlayerPrefs.GetString ("w_collect_5");
		string armorCollect_1 = PlayerPrefs.GetString ("a_collect_1");
		string armorCollect_2 = PlayerPrefs.GetString ("a_collect_2");
		
		// These strings use the same comma-terminated format as the item lists; reset writes them
		// as one "0," per array slot.
		string[] weaponinfo_1 = weaponCollect_1.Split (","[0]);
		string[] weaponinfo_2 = weaponCollect_2.Split (","[0]);
		string[] weaponinfo_3 = weaponCollect_3.Split (","[0]);
		string[] weaponinfo_4 = weaponCollect_4.Split (","[0]);
		string[] weaponinfo_5 = weaponCollect_5.Split (","[0]);
		string[] armorinfo_1 = armorCollect_1.Split (","[0]);
		string[] armorinfo_2 = armorCollect_2.Split (","[0]);

		// A saved string must not hold more entries than its array has slots, or the assignment
		// goes out of range.
		for (int i=0;i<weaponinfo_1.Length-1;i++) {
			Vars.weaponCollect_1[i] = int.Parse (weaponinfo_1[i]);
		}
		for (int i=0;i<weaponinfo_2.Length-1;i++) {
			Vars.weaponCollect_2[i] = int.Parse (weaponinfo_2[i]);
		}
		for (int i=0;i<weaponinfo_3.Length-1;i++) {
			Vars.weaponCollect_3[i] = int.Parse (weaponinfo_3[i]);
		}
		for (int i=0;i<weaponinfo_4.Length-1;i++) {
			Vars.weaponCollect_4[i] = int.Parse (weaponinfo_4[i]);
		}
		for (int i=0;i<weaponinfo_5.Length-1;i++) {
			Vars.weaponCollect_5[i] = int.Parse (weaponinfo_5[i]);
		}
		for (int i=0;i<armorinfo_1.Length-1;i++) {
			Vars.armorCollect_1[i] = int.Parse (armorinfo_1[i]);
		}
		for (int i=0;i<armorinfo_2.Length-1;i++) {
			Vars.armorCollect_2[i] = int.Parse (armorinfo_2[i]);
		}


		// Only heroes 2 to 5 load an enable key; hero 1 has none.
		Vars.hero_1_att = PlayerPrefs.GetInt ("hero_1_att");
		Vars.hero_1_addAttLevel = PlayerPrefs.GetInt ("hero_1_addAttLevel");
		Vars.hero_1_addSkillLevel = PlayerPrefs.GetInt ("hero_1_addSkillLevel");
		Vars.hero_1_weaponNum = PlayerPrefs.GetInt ("hero_1_weaponNum");
		Vars.hero_1_armorNum = PlayerPrefs.GetInt ("hero_1_armorNum");
		Vars.hero_2_enable = PlayerPrefs.GetInt ("hero_2_enable");
		Vars.hero_2_att = PlayerPrefs.GetInt ("hero_2_att");
		Vars.hero_2_addAttLevel = PlayerPrefs.GetInt ("hero_2_addAttLevel");
		Vars.hero_2_addSkillLevel = PlayerPrefs.GetInt ("hero_2_addSkillLevel");
		Vars.hero_2_weaponNum = PlayerPrefs.GetInt ("hero_2_weaponNum");
		Vars.hero_2_armorNum = PlayerPrefs.GetInt ("hero_2_armorNum");
		Vars.hero_3_enable = PlayerPrefs.GetInt ("hero_3_enable");
		Vars.hero_3_att = PlayerPrefs.GetInt ("hero_3_att");
		Vars.hero_3_addAttLevel = PlayerPrefs.GetInt ("hero_3_addAttLevel");
		Vars.hero_3_addSkillLevel = PlayerPrefs.GetInt ("hero_3_addSkillLevel");
		Vars.hero_3_weaponNum = PlayerPrefs.GetInt ("hero_3_weaponNum");
		Vars.hero_3_armorNum = PlayerPrefs.GetInt ("hero_3_armorNum");
		Vars.hero_4_enable = PlayerPrefs.GetInt ("hero_4_enable");
		Vars.hero_4_att = PlayerPrefs.GetInt ("hero_4_att");
		Vars.hero_4_addAttLevel = PlayerPrefs.GetInt ("hero_4_addAttLevel");
		Vars.hero_4_addSkillLevel = PlayerPrefs.GetInt ("hero_4_addSkillLevel");
		Vars.hero_4_weaponNum = PlayerPrefs.GetInt ("hero_4_weaponNum");
		Vars.hero_4_armorNum = PlayerPrefs.GetInt ("hero_4_armorNum");
		Vars.hero_5_enable = PlayerPrefs.GetInt ("hero_5_enable");
		Vars.hero_5_att = PlayerPrefs.GetInt ("hero_5_att");
		Vars.hero_5_addAttLevel = PlayerPrefs.GetInt ("hero_5_addAttLevel");
		Vars.hero_5_addSkillLevel = PlayerPrefs.GetInt ("hero_5_addSkillLevel");
		Vars.hero_5_weaponNum = PlayerPrefs.GetInt ("hero_5_weaponNum");
		Vars.hero_5_armorNum = PlayerPrefs.GetInt ("hero_5_armorNum");

		// Feature flags and settings follow the same rule: a missing key reads as 0.
		Vars.autoSkill = PlayerPrefs.GetInt ("autoSkill");
		Vars.lucky = PlayerPrefs.GetInt ("lucky");
		Vars.autoGet = PlayerPrefs.GetInt ("autoGet");
		
		Vars.bgm = PlayerPrefs.GetInt ("bgm");
		Vars.snd = PlayerPrefs.GetInt ("snd");
		Vars.date = PlayerPrefs.GetInt ("date");
		Vars.dailyEvent = PlayerPrefs.GetInt ("dailyEvent");

		Vars.addTapPower = PlayerPrefs.GetInt ("addTapPower");

		// A hero 1 attack below 1, as on a first run where GetInt yields 0, is taken to mean no
		// save exists, since reset stores 100; defaults are then written over everything loaded
		// above.
		if (Vars.hero_1_att < 1) {
			reset ();
		}
		// On Android the device language code comes from displayLanguage. A code containing KO
		// picks the Korean font, JA the Japanese one and anything else English, and fontValue 1, 2
		// or 3 is stored to match.
		if (Application.platform == RuntimePlatform.Android) {
			Debug.Log ("Language : " + displayLanguage ().ToUpper ());
			if (displayLanguage ().ToUpper ().Contains ("KO")) {
				Vars.font = kr;
				Vars.fontValue = 1;
			} else if (displayLanguage ().ToUpper ().Contains ("JA")) {
				Vars.font = jp;
				Vars.fontValue = 2;
			} else {
				Vars.font = en;
				Vars.fontValue = 3;
			}
		} else {
			int langRandom = Random.Range (0, 3);
			langRandom = 0;
			if (langRandom == 0) {
				Vars.font = kr;
				Vars.fontValue = 1;
			}
			if (langRandom == 1) {
				Vars.font = jp;
				Vars.fontValue = 2;
			}
			if (langRandom == 2) {
				Vars.font = en;
				Vars.fontValue = 3;
			}
		}
	}
	
	/// <summary>
	/// Calls java.util.Locale.getDefault().getLanguage() through JNI, which exists only on Android,
	/// hence the platform check in Awake. The using blocks release both Java references, and Awake
	/// may call this up to three times.
	/// </summary>
	string displayLanguage() {
		using (AndroidJavaClass clsLocale = new AndroidJavaClass("java.util.Locale"))
		using (AndroidJavaObject objLocale = clsLocale.CallStatic<AndroidJavaObject>("getDefault"))
			return objLocale.Call<string>("getLanguage");
	}
	

	/// <summary>
	/// Writes a complete default save and mirrors each value into Vars. Currencies, stage and runes
	/// go to 0 and music and sound to 1. Hero 1 gets attack 100 with weapon 1, and heroes 2 to 5
	/// are locked with starting attacks of 90, 110, 90 and 80.
	/// </summary>
	void reset () {
		Vars.date = 0;
		PlayerPrefs.SetInt ("date", Vars.date);
		Vars.dailyEvent = 0;
		PlayerPrefs.SetInt ("dailyEvent", Vars.dailyEvent);

		Vars.bgm = 1;
		PlayerPrefs.SetInt ("bgm", Vars.bgm);
		Vars.snd = 1;
		PlayerPrefs.SetInt ("snd", Vars.snd);

		Vars.gem = 0;
		PlayerPrefs.SetInt ("gem", Vars.gem);
		Vars.soul = 0;
		PlayerPrefs.SetInt ("soul", Vars.soul);
		Vars.gold = 0;
		PlayerPrefs.SetInt ("gold", Vars.gold);
		Vars.stage = 0;
		PlayerPrefs.SetInt ("stage", Vars.stage);

		// Empty strings parse back to empty lists on the next load.
		PlayerPrefs.SetString ("items_1", string.Empty);
		PlayerPrefs.SetString ("items_2", string.Empty);
		PlayerPrefs.SetString ("items_3", string.Empty);
		PlayerPrefs.SetString ("items_4", string.Empty);
		PlayerPrefs.SetString ("items_5", string.Empty);
		PlayerPrefs.SetString ("armor_1", string.Empty);
		PlayerPrefs.SetString ("armor_2", string.Empty);
		Vars.items_1 = new System.Collections.Generic.List<int> ();
		Vars.items_2 = new System.Collections.Generic.List<int> ();
		Vars.items_3 = new System.Collections.Generic.List<int> ();
		Vars.items_4 = new System.Collections.Generic.List<int> ();
		Vars.items_5 = new System.Collections.Generic.List<int> ();
		Vars.armor_1 = new System.Collections.Generic.List<int> ();
		Vars.armor_2 = new System.Collections.Generic.List<int> ();

		Vars.rune_level_1 = 0;
		PlayerPrefs.SetInt ("rune_level_1", Vars.rune_level_1);
		Vars.rune_level_2 = 0;
		PlayerPrefs.SetInt ("rune_level_2", Vars.rune_level_2);
		Vars.rune_level_3 = 0;
		PlayerPrefs.SetInt ("rune_level_3", Vars.rune_level_3);
		Vars.rune_level_4 = 0;
		PlayerPrefs.SetInt ("rune_level_4", Vars.rune_level_4);
		
		Vars.hero_1_att = 100;
		PlayerPrefs.SetInt ("hero_1_att", Vars.hero_1_att);
		Vars.hero_1_addAttLevel = 0;
		PlayerPrefs.SetInt ("hero_1_addAttLevel", Vars.hero_1_addAttLevel);
		Vars.hero_1_addSkillLevel = 0;
		PlayerPrefs.SetInt ("hero_1_addSkillLevel", Vars.hero_1_addSkillLevel);
		Vars.hero_1_weaponNum = 1;
		PlayerPrefs.SetInt ("hero_1_weaponNum", Vars.hero_1_weaponNum);
		Vars.hero_1_armorNum = 0;
		PlayerPrefs.SetInt ("hero_1_armorNum", Vars.hero_1_armorNum);
		
		Vars.hero_2_enable = 0;
		PlayerPrefs.SetInt ("hero_2_enable", Vars.hero_2_enable);
		Vars.hero_2_att = 90;
		PlayerPrefs.SetInt ("hero_2_att", Vars.hero_2_att);
		Vars.hero_2_addAttLevel = 0;
		PlayerPrefs.SetInt ("hero_2_addAttLevel", Vars.hero_2_addAttLevel);
		Vars.hero_2_addSkillLevel = 0;
		PlayerPrefs.SetInt ("hero_2_addSkillLevel", Vars.hero_2_addSkillLevel);
		Vars.hero_2_weaponNum = 1;
		PlayerPrefs.SetInt ("hero_2_weaponNum", Vars.hero_2_weaponNum);
		Vars.hero_2_armorNum = 0;
		PlayerPrefs.SetInt ("hero_2_armorNum", Vars.hero_2_armorNum);
		
		Vars.hero_3_enable = 0;
		PlayerPrefs.SetInt ("hero_3_enable", Vars.hero_3_enable);
		Vars.hero_3_att = 110;
		PlayerPrefs.SetInt ("hero_3_att", Vars.hero_3_att);
		Vars.hero_3_addAttLevel = 0;
		PlayerPrefs.SetInt ("hero_3_addAttLevel", Vars.hero_3_addAttLevel);
		Vars.hero_3_addSkillLevel = 0;
		PlayerPrefs.SetInt ("hero_3_addSkillLevel", Vars.hero_3_addSkillLevel);
		Vars.hero_3_weaponNum = 1;
		PlayerPrefs.SetInt ("hero_3_weaponNum", Vars.hero_3_weaponNum);
		Vars.hero_3_armorNum = 0;
		PlayerPrefs.SetInt ("hero_3_armorNum", Vars.hero_3_armorNum);
		
		Vars.hero_4_enable = 0;
		PlayerPrefs.SetInt ("hero_4_enable", Vars.hero_4_enable);
		Vars.hero_4_att = 90;
		PlayerPrefs.SetInt ("hero_4_att", Vars.hero_4_att);
		Vars.hero_4_addAttLevel = 0;
		PlayerPrefs.SetInt ("hero_4_addAttLevel", Vars.hero_4_addAttLevel);
		Vars.hero_4_addSkillLevel = 0;
		PlayerPrefs.SetInt ("hero_4_addSkillLevel", Vars.hero_4_addSkillLevel);
		Vars.hero_4_weaponNum = 1;
		PlayerPrefs.SetInt ("hero_4_weaponNum", Vars.hero_4_weaponNum);
		Vars.hero_4_armorNum = 0;
		PlayerPrefs.SetInt ("hero_4_armorNum", Vars.hero_4_armorNum);
		
		Vars.hero_5_enable = 0;
		PlayerPrefs.SetInt ("hero_5_enable", Vars.hero_5_enable);
		Vars.hero_5_att = 80;
		PlayerPrefs.SetInt ("hero_5_att", Vars.hero_5_att);
		Vars.hero_5_addAttLevel = 0;
		PlayerPrefs.SetInt ("hero_5_addAttLevel", Vars.hero_5_addAttLevel);
		Vars.hero_5_addSkillLevel = 0;
		PlayerPrefs.SetInt ("hero_5_addSkillLevel", Vars.hero_5_addSkillLevel);
		Vars.hero_5_weaponNum = 1;
		PlayerPrefs.SetInt ("hero_5_weaponNum", Vars.hero_5_weaponNum);
		Vars.hero_5_armorNum = 0;
		PlayerPrefs.SetInt ("hero_5_armorNum", Vars.hero_5_armorNum);

		Vars.autoSkill = 0;
		PlayerPrefs.SetInt ("autoSkill", Vars.autoSkill);
		Vars.lucky = 0;
		PlayerPrefs.SetInt ("lucky", Vars.lucky);
		Vars.autoGet = 0;
		PlayerPrefs.SetInt ("autoGet", Vars.autoGet);

		// Builds one "0," per slot, so a 3-slot array gives "0,0,0,", matching the format Awake
		// parses; both armor strings use armorCollect_1's length.
		string resetString = string.Empty;
		for (int i=0;i<Vars.weaponCollect_1.Length;i++) {
			resetString += "0,";
		}
		PlayerPrefs.SetString ("w_collect_1", resetString);
		PlayerPrefs.SetString ("w_collect_2", resetString);
		PlayerPrefs.SetString ("w_collect_3", resetString);
		PlayerPrefs.SetString ("w_collect_4", resetString);
		PlayerPrefs.SetString ("w_collect_5", resetString);
		resetString = string.Empty;
		for (int i=0;i<Vars.armorCollect_1.Length;i++) {
			resetString += "0,";
		}
		PlayerPrefs.SetString ("a_collect_1", resetString);
		PlayerPrefs.SetString ("a_collect_2", resetString);

		Vars.addTapPower = 0;
		PlayerPrefs.SetInt ("addTapPower", Vars.addTapPower);
	}

	/// <summary>
	/// Zeroes the tutorial progress flags in both Vars and PlayerPrefs and leaves the rest of the
	/// save untouched; TitleManager.tutoReset forwards here by name.
	/// </summary>
	void tutoReset () {
		Vars.tutorial = 0;
		PlayerPrefs.SetInt ("tutorial", Vars.tutorial);
		PlayerPrefs.SetInt ("heroTuto", 0);
		PlayerPrefs.SetInt ("weaponTuto", 0);
		PlayerPrefs.SetInt ("armorTuto", 0);
		PlayerPrefs.SetInt ("soulTuto", 0);
		PlayerPrefs.SetInt ("shopTuto", 0);
		PlayerPrefs.SetInt ("heroHireTuto", 0);
	}
}
