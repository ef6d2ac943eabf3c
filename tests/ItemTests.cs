/*
 * Checks the weapon and armour screens: equipping, selling, fusing, moving items between heroes
 * and the collection. The tests seed item lists as saved comma-separated codes, click through the
 * panels, and read the saved lists, the gold and the labels. In a code, the hundreds give the hero
 * and the rest the level: 103 moved to hero 2 becomes 203.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ItemTests : Play
{
	[Fact]
	public void EquippingAWeaponSwapsItWithTheHerosAndSaves()
	{
		ToMain(("items_1", "103,"));
		Run("click 2_WeaponBtn", "click WeaponList_0");
		Assert.Equal("Lv.1", Text("Panel_Item/c_Level"));
		Assert.Equal("Lv.3", Text("Panel_Item/s_Level"));
		Assert.Equal("+15%", Text("Panel_Item/s_addAttack"));
		// A level 3 weapon sells for 1500; the 105 sold below pays 2500, or 500 per level.
		Assert.Equal("1500", Text("Panel_Item/sellCost"));
		Run("click equipBtn");
		// Equipping swaps the weapons: hero 1 takes level 3 and the old level 1 weapon returns to
		// the list as 101. Power becomes 100 * 1.15 = 115.
		Assert.Equal(3, Saved("hero_1_weaponNum"));
		Assert.Equal("101,", PlayerPrefs.GetString("items_1"));
		Assert.Equal(115, Vars.manager.hero_1.power);
	}

	[Fact]
	public void TabsFollowHiredHeroesSellingPaysAndFusionNeedsTwoOfALevelBelowTheTop()
	{
		ToMain(("items_1", "103,105,136,136,"), ("gold", 0));
		Run("click 2_WeaponBtn");
		// Hero 2 is not hired, so its tab does not open.
		Assert.Contains("does not respond", Run("click Panel_Item/heroTab_2"));
		Run("click WeaponList_0");
		// 103 has no twin to fuse with, and 136 is twinned but, according to this test, at the top
		// level, so fusion is off for both.
		Assert.False(Get<BoxCollider>("equipPanel/enchantBtn").enabled);
		Run("click WeaponList_2");
		Assert.False(Get<BoxCollider>("equipPanel/enchantBtn").enabled);
		Run("click WeaponList_1", "click sellBtn");
		Assert.Equal(2500, Saved("gold"));
		Assert.Equal("103,136,136,", PlayerPrefs.GetString("items_1"));
	}

	[Fact]
	public void FusingTwoWeaponsOfALevelGivesOneOfTheNext()
	{
		ToMain(("items_1", "103,103,103,103,105,"));
		// Two 103s out of four are fused. Right after, the list rows are 150 apart.
		Run("click 2_WeaponBtn", "click WeaponList_0", "click enchantBtn", "click WeaponRow", "click WeaponRow", "click Panel_Enchant/enchantBtn", "wait 0.1");
		float[] rowsX = Get<Panel_Item>("Panel_Item").itemList.transform.Cast<Transform>().Select(row => row.localPosition.x).ToArray();
		Assert.Equal(150f, rowsX[1] - rowsX[0]);
		Run("wait 5");
		// After five seconds two 103s are gone and 104 is appended. Its level 4 is marked in the
		// collection, and count_10 reads 1.
		Assert.Equal("103,103,105,104,", PlayerPrefs.GetString("items_1"));
		Assert.StartsWith("0,0,0,1,0,", PlayerPrefs.GetString("w_collect_1"));
		Assert.Equal("1", Text("count_10"));
	}

	[Fact]
	public void ChangeMovesAWeaponToAnotherHiredHero()
	{
		ToMain(("items_1", "103,"), ("hero_2_enable", 1));
		Run("click 2_WeaponBtn", "click WeaponList_0", "click changeBtn");
		// Change buttons show only for hired heroes other than the owner.
		Assert.False(Active("changeTo_1"));
		Assert.False(Active("changeTo_3"));
		Run("click changeTo_2");
		Assert.Equal("", PlayerPrefs.GetString("items_1"));
		Assert.Equal("203,", PlayerPrefs.GetString("items_2"));
		// The change panel closes by moving to y -1000.
		Assert.Equal(-1000f, Get<Panel_Change>("Panel_Change").transform.localPosition.y);
		Run("click Panel_Item/heroTab_2");
		Assert.Equal("Lv.3", Text("WeaponList_0/level"));
	}

	[Fact]
	public void ArmourEquipsOnTheSharedListsSellsAndFuses()
	{
		ToMain(("armor_1", "104,105,"), ("armor_2", "202,202,"), ("hero_3_enable", 1), ("hero_2_enable", 1), ("gold", 0));
		Run("click Hero_Status_1/statusBtn", "click 5_ArmorBtn", "click ArmorList_0", "click Panel_Item_armor/equipBtn");
		// Unlike the weapon swap, equipping armour adds no old armour back to the list.
		Assert.Equal(4, Saved("hero_1_armorNum"));
		Assert.Equal("105,", PlayerPrefs.GetString("armor_1"));
		// Hero 3's tab sells from armor_1, the list it shares with hero 1.
		Run("click Panel_Item_armor/heroTab_3", "click ArmorList_0", "click Panel_Item_armor/sellBtn");
		Assert.Equal(2500, Saved("gold"));
		Assert.Equal("", PlayerPrefs.GetString("armor_1"));

		Run("click Panel_Item_armor/heroTab_2", "click ArmorList_0", "click Panel_Item_armor/equipBtn");
		Assert.Equal(2, Saved("hero_2_armorNum"));
		Assert.Equal("202,", PlayerPrefs.GetString("armor_2"));
		// Equipping armour of the level already worn leaves the list unchanged.
		Run("click ArmorList_0", "click Panel_Item_armor/equipBtn");
		Assert.Equal("202,", PlayerPrefs.GetString("armor_2"));
	}

	[Fact]
	public void FusedArmourOfEveryHeroIsSavedAndCollected()
	{
		ToMain(("armor_1", "106,106,"), ("hero_3_enable", 1));
		Run("click 5_ArmorBtn", "click Panel_Item_armor/heroTab_3", "click ArmorList_0", "click enchantBtn",
			"click ArmorRow", "click ArmorRow", "click Panel_Enchant/enchantBtn");
		Assert.Equal("", PlayerPrefs.GetString("armor_1"));
		// The fused level 7 is marked in the collection at once, and the 107 arrives in the list
		// five seconds later.
		Assert.StartsWith("0,0,0,0,0,0,1,", PlayerPrefs.GetString("a_collect_1"));
		Run("wait 5");
		Assert.Equal("107,", PlayerPrefs.GetString("armor_1"));
	}

	[Fact]
	public void TheCollectionShowsCollectedLevelsPerTab()
	{
		// Thirty entries with only level 4 collected.
		ToMain(("a_collect_1", "0,0,0,1," + string.Concat(System.Linq.Enumerable.Repeat("0,", 26))));
		Run("click collectBtn", "click btn_6");
		Assert.True(Vars.pause);
		// On tab 6 collected levels show their icon on a lit background and others show icon_null;
		// icon_31 appears only on tab 1.
		Assert.Equal("icon_a_104", Get<UISprite>("icon_4").spriteName);
		Assert.Equal("menuBtn_on", Get<UISprite>("icon_4/bg").spriteName);
		Assert.Equal("icon_null", Get<UISprite>("icon_3").spriteName);
		Assert.False(Active("icon_31"));
		Run("click btn_1");
		Assert.Equal("icon_null", Get<UISprite>("icon_4").spriteName);
		Assert.True(Active("icon_31"));
		Run("click Panel_collect/closeBtn");
		Assert.False(Vars.pause);
	}
}
