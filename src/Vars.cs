/*
 * Holds the game's state in static fields that every script reads and writes directly, with no
 * instance needed: service handles, settings flags, currencies, stage, rune and shop item levels,
 * collection arrays and per-hero stats. Every field starts at the value shown. Scripts such as the
 * pause panel write changes to PlayerPrefs under matching keys like "bgm", "snd", "gem" and
 * "soul".
 */
using System.Collections.Generic;
using UnityEngine;

class Vars {
	
	/// <summary>
	/// This is null until it is assigned. The pause panel calls it without checking, so it must be
	/// set before any pause button is used.
	/// </summary>
	public static GPGManager gpgmanager = null;
	public static GameManager manager = null;

	public static Font font = null;
	public static int fontValue = 0;

	//이벤트용 date
	public static int date = 0;

	public static int dailyEvent = 0;

	/// <summary>
	/// When true, the pause panel shows its back-to-title button.
	/// </summary>
	public static bool test = false;

	/// <summary>
	/// Both are on/off switches: 0 means off and 1 means on, as the pause panel toggles them.
	/// </summary>
	public static int bgm = 0;
	public static int snd = 0;
	public static soundSource sound = null;
	/// <summary>
	/// The pause panel sets this to false when it closes or returns to the title.
	/// </summary>
	public static bool pause = false;
	public static bool isExit = false;

	public static string version = "Ver 1.0.0";
	public static float screenWid = 1f;
	public static int tutorial = 0;

	//element //money
	public static int gem = 0;
	public static int soul = 0;
	public static int gold = 0;

	//stage
	public static int stage = 0;

	//Rune
	public static int rune_level_1 = 0;
	public static int rune_level_2 = 0;
	public static int rune_level_3 = 0;
	public static int rune_level_4 = 0;

	//franch item
	public static int addTapPower = 0;
	public static int autoSkill = 0;
	public static int lucky = 0;
	public static int autoGet = 0;

	//------------------------------
	public static int[] weaponCollect_1 = new int[36];
    public static int[] weaponCollect_2 = new int[36];
    public static int[] weaponCollect_3 = new int[36];
    public static int[] weaponCollect_4 = new int[36];
    public static int[] weaponCollect_5 = new int[36];
    public static int[] armorCollect_1 = new int[30];
    public static int[] armorCollect_2 = new int[30];

	//weapon Item
	//attack Item
	public static List<int> items_1 = new List<int>();
	//hp item
	public static List<int> items_2 = new List<int>();
	//cri 0
	public static List<int> items_3 = new List<int>();
	//skill Item
	public static List<int> items_4 = new List<int>();
	//armor item
	public static List<int> items_5 = new List<int>();

	public static List<int> armor_1 = new List<int>();
	public static List<int> armor_2 = new List<int>();

	public static int hero_1_att = 100;
	public static int hero_1_addAttLevel = 1;
	public static int hero_1_addSkillLevel = 1;
	public static int hero_1_weaponNum = 1;
	public static int hero_1_armorNum = 0;
	//2

	public static int hero_2_enable = 1;
	public static int hero_2_att = 90;
	public static int hero_2_addAttLevel = 1;
	public static int hero_2_addSkillLevel = 1;
	public static int hero_2_weaponNum = 1;
	public static int hero_2_armorNum = 0;

	//3
	public static int hero_3_enable = 1;
	public static int hero_3_att = 110;
	public static int hero_3_addAttLevel = 1;
	public static int hero_3_addSkillLevel = 1;
	public static int hero_3_weaponNum = 1;
	public static int hero_3_armorNum = 0;

	//4
	public static int hero_4_enable = 1;
	public static int hero_4_att = 90;
	public static int hero_4_addAttLevel = 1;
	public static int hero_4_addSkillLevel = 1;
	public static int hero_4_weaponNum = 1;
	public static int hero_4_armorNum = 0;

	//5
	public static int hero_5_enable = 1;
	public static int hero_5_att = 80;
	public static int hero_5_addAttLevel = 1;
	public static int hero_5_addSkillLevel = 1;
	public static int hero_5_weaponNum = 1;
	public static int hero_5_armorNum = 0;

	public static float adTime = 0f;
}
