/*
 * Plays the battle scene through Play's helpers and checks its loop: a seeded stage plays the next
 * one, the heroes wear down the monster, a kill drops a chest, and the chest pays gold or an item
 * before the stage counter moves on. Most tests seed saved values with ToMain, wait with Until and
 * fix random outcomes with Rolls, which answers each draw from its min and max. After that they
 * read the scene, the game's variables and the saved values. Other tests cover boss stages, the
 * tutorials, the thief, the daily gift, ads, the back key, runes, luck and the auto-open delay.
 */
using UnityEngine;
using Xunit;

public class BattleTests : Play
{
	[Fact]
	public void HeroesKillTheMonsterAndATappedChestPaysAtOnceAndStartsTheNextStage()
	{
		// A saved stage of 3 means stage 4 is played. So the hp is checked against
		// getMonsterHp(4), and after the chest the saved stage is 4 while the label reads STAGE 5.
		ToMain(("stage", 3));
		Until(() => Vars.manager.monsterReady);
		Assert.Equal(ItemData.getMonsterHp(4), Monster.getHp());
		Until(() => Active("DamageTxt"));
		Until(() => Active("itemBox"), 60);
		Assert.Contains("[sound] enemyDie", All);
		// Draws over a range topping at 1500 return 1499, and all others return their minimum.
		// Even with luck, a roll this high keeps the chest from holding an item, so it pays gold.
		Rolls((min, max) => max == 1500 ? 1499 : min);
		Run("tap 384 840", "wait 1");
		Assert.Equal(ItemData.getStageGold(4), Vars.gold);
		// The gold is saved as soon as it is paid, before the next stage starts.
		Assert.Equal(Vars.gold, Saved("gold"));
		Until(() => Text("stageTxt") == "STAGE 5", 5);
		Assert.Equal(4, Saved("stage"));
	}

	[Fact]
	public void SwipingTheUpperHalfMakesHeroesAttackAndFillsTheTapBarWhichDrains()
	{
		ToMain(("stage", 3));
		Until(() => Vars.manager.monsterReady && Vars.manager.hero_1.isReady);
		TapPower tap = Get<TapPower>("TapPower");
		// A swipe at y 300 leaves the bar at zero and one at y 700 attacks. So the test expects y
		// to count up from the bottom of the screen, as in Unity's screen coordinates.
		Run("drag 100 300 700 300");
		Assert.Equal(0f, tap.tapPower);
		string output = Run("drag 100 700 700 700");
		Assert.Contains("[sound] hero_1_attack", output);
		Assert.True(tap.tapPower > 1.5f);
		Assert.StartsWith("+", Text("TapPower/tapPowerTxt"));
		// Five seconds without swiping drain the bar back to zero or below.
		Run("wait 5");
		Assert.True(tap.tapPower <= 0);
	}

	[Fact]
	public void EveryTenthStageWarnsOfABossClearsTheStageAndChangesTheBackground()
	{
		// An attack of 100000 clears stages fast enough to reach stage 10 inside the Until limits.
		ToMain(("stage", 9), ("hero_1_att", 100000));
		Until(() => Vars.stage == 10, 5);
		Assert.True(Active("BossEffect"));
		Until(() => Vars.manager.monsterReady, 5);
		// The boss at stage 10 has three times the base hp. The test below expects five times at
		// stage 100.
		Assert.Equal(ItemData.getMonsterHp(10) * 3, Monster.getHp());
		// The clear panel counts as shown once it sits at the origin, and by then the first hero
		// has moved past x 300.
		Until(() => Get<Panel_stageClear>("Panel_stageClear").transform.localPosition == Vector3.zero, 30);
		Assert.True(Vars.manager.hero_1.transform.localPosition.x > 300);
		Until(() => Vars.stage == 11, 10);
		// After the first boss the background switches to its second texture.
		Assert.Equal("GameBg/gameBg_2", Vars.manager.gameBg.mainTexture.name);
	}

	[Fact]
	public void MonsterHpGrowsWithTheStageAndBossesMultiplyIt()
	{
		ToMain(("stage", 99));
		Until(() => Vars.manager.monsterReady, 5);
		Assert.Equal(ItemData.getMonsterHp(100) * 5, Monster.getHp());
		Assert.Equal("Monster/monster_boss_1", Monster.img.mainTexture.name);
		// The expected base hp at stage 100 is 300 + 5000 + 1000 + 4950 = 11250, so its boss has
		// 56250.
		Assert.Equal(300 + 500 * 10 + 10 * 100 + 99 * 100 / 2, ItemData.getMonsterHp(100));
	}

	[Fact]
	public void TheFirstRunTeachesTheBattleAndTheChestThenSavesTheLesson()
	{
		// Starts from the title with no saved values, so the first-run tutorial plays.
		Run("wait 3", "click startBtn", "wait 2.5");
		Assert.StartsWith("What’s up!", Text("Panel_Tuto/txt"));
		Run("wait 5");
		Assert.Equal("From now on you must listen carefully!", Text("Panel_Tuto/txt"));
		Run("click nextBtn");
		Assert.StartsWith("First, I’ll be attacking", Text("Panel_Tuto/txt"));
		Until(() => Vars.manager.monsterReady, 40);
		Assert.Equal(1000, Monster.getHp());
		Until(() => Active("itemBox"), 60);
		Assert.Equal("Good job!!\nThe monster has dropped a chest.", Text("Panel_Tuto/txt"));
		// The tutorial flag is saved as 1 only after the chest is tapped at the end of the lesson.
		Until(() => Text("Panel_Tuto/txt").StartsWith("I’ll tell"), 40);
		Run("tap 384 840");
		Until(() => Saved("tutorial") == 1, 40);
		Run("wait 6");
		Assert.Equal("STAGE 2", Text("stageTxt"));
	}

	[Fact]
	public void LaterLessonsStartAtTheirStages()
	{
		// With tutorial 1 and heroTuto 0 saved, the hero lesson opens when stage 5 begins.
		ToMain(("stage", 4), ("tutorial", 1), ("heroTuto", 0));
		Until(() => Vars.stage == 5, 5);
		Assert.Equal("You getting tired?\nThen I’ll tell you how you can get stronger.", Text("Panel_Tuto/txt"));
		// Seven clicks page through the lesson. Afterwards tutorial is saved as 2 and the first
		// hero's skill gauge is left full.
		for (int i = 0; i < 7; i++) Run("click nextBtn");
		Assert.Equal(2, Saved("tutorial"));
		Assert.Equal(1f, Get<UISprite>("face_1/fillGuage").fillAmount);

		// Reseeds the game; heroHireTuto 0 makes the hire lesson open on stage 51. That lesson
		// enables the second hero while gem stays 0.
		ToMain(("stage", 50), ("heroHireTuto", 0));
		Until(() => Vars.stage == 51, 5);
		Run("click nextBtn", "click nextBtn");
		Assert.Equal("This friend is ‘Cameron’ and he shoots a bow very well.", Text("Panel_Tuto/txt"));
		for (int i = 0; i < 4; i++) Run("click nextBtn");
		Assert.Equal(1, Saved("hero_2_enable"));
		Assert.Equal(0, Saved("gem"));
		Assert.True(Active("hero_2"));
	}

	[Fact]
	public void TappingTheThiefDropsAGemOrSoulAndAMissedThiefComesBackLater()
	{
		ToMain(("stage", 3), ("hero_1_att", 100000));
		Until(() => Active("thief"), 520);
		// With every draw at its minimum, the caught thief drops 10 gems.
		Rolls((min, max) => min);
		Run("click thief", "wait 3");
		Assert.Equal(10, Vars.gem);
		Assert.Equal(10, Saved("gem"));
		Assert.Equal("1", Text("count_11"));
		Until(() => Active("thief"), 200);
		// A thief left alone is gone within twelve seconds, and gem stays 10.
		Run("wait 12");
		Assert.False(Active("thief"));
		Assert.Equal(10, Vars.gem);
	}

	[Fact]
	public void TheDailyGiftShowsOnANewDayAndGivesOneRewardOnce()
	{
		// An old saved date makes the gift available.
		ToMain(("date", 20200101));
		Assert.True(Active("gift"));
		// A draw from 1 to 1000 that returns 400 picks the ten-gem reward. Launch(true) then
		// starts a second run, where dailyEvent 1 keeps the gift hidden.
		Rolls((min, max) => max == 1000 && min == 1 ? 400 : min);
		Run("click gift", "wait 4.5");
		Assert.False(Active("gift"));
		Assert.Equal(10, Vars.gem);
		Assert.Equal(1, Saved("dailyEvent"));
		Launch(true);
		Run("wait 3", "click startBtn", "wait 1");
		Assert.False(Active("gift"));

		ToMain(("date", 20200101), ("hero_3_enable", 1), ("hero_4_enable", 1), ("hero_5_enable", 1));
		// A 1-to-1000 draw of 650 picks an armour reward, and other ranges starting at 1 give
		// their top. The result is armour saved as 101 in armor_1.
		Rolls((min, max) => min == 1 && max == 1000 ? 650 : min == 1 ? max - 1 : min);
		Run("click gift", "wait 6");
		Assert.Equal("101,", PlayerPrefs.GetString("armor_1"));
	}

	[Fact]
	public void TheAdsButtonAppearsWhenTheTimerEndsAndAnAdGivesTenGems()
	{
		ToMain();
		Until(() => Active("adsBtn"), 2);
		string output = Run("click adsBtn");
		Assert.Contains("[ads] video ad shown", output);
		Assert.Equal(10, Saved("gem"));
		Assert.False(Active("adsBtn"));
		// An ad adds 10 gems and sets the saved timer to 1200.
		Assert.Equal(1200f, PlayerPrefs.GetFloat("adTime"));
	}

	[Fact]
	public void TheBackKeyClosesPanelsThenAsksToExitAndExitSavesTheAdTimer()
	{
		ToMain();
		Run("click questBtn", "key Escape");
		// Escape closes the quest panel by moving it to y 3000, and the pause panel by unpausing
		// and moving it to x 6000.
		Assert.Equal(3000f, Get<Panel_Quest>("Panel_Quest").transform.localPosition.y);
		Run("click pauseBtn", "key Escape");
		Assert.False(Vars.pause);
		Assert.Equal(6000f, Get<Panel_pause>("Panel_pause").transform.localPosition.x);
		// With no panel open, Escape raises the exit prompt and a second Escape cancels it.
		// Quitting through exitBtn saves adTime as 0.
		Run("key Escape");
		Assert.True(Vars.isExit);
		Run("key Escape");
		Assert.False(Vars.isExit);
		Run("wait 2", "key Escape", "click exitBtn");
		Assert.True(Host.quit);
		Assert.Equal(0f, PlayerPrefs.GetFloat("adTime"));
	}

	[Fact]
	public void StageGoldCarriesTheGoldRuneBonus()
	{
		ToMain(("stage", 14), ("rune_level_1", 2), ("hero_1_att", 100000));
		Rolls((min, max) => max == 1500 ? 1499 : min);
		Until(() => Vars.stage == 16, 30);
		Run("wait 1");
		// Stage 15's chest pays a base 35, and the gold rune at level 2 adds 3.
		Assert.Equal(35 + 3, Vars.gold);
	}

	[Fact]
	public void LuckRaisesTheChanceThatAChestHoldsAnItem()
	{
		ToMain(("stage", 3), ("hero_1_att", 100000));
		// A roll of 150 out of 1500 gives gold without luck. With lucky 30 it gives item 101
		// instead, no gold and a count in questCount's eighth entry.
		Rolls((min, max) => max == 1500 ? 150 : min);
		Until(() => Vars.stage == 5, 30);
		Run("wait 1");
		Assert.Equal("", PlayerPrefs.GetString("items_1"));
		Assert.True(Vars.gold > 0);

		ToMain(("stage", 3), ("hero_1_att", 100000), ("lucky", 30));
		Rolls((min, max) => max == 1500 ? 150 : min);
		Until(() => Vars.stage == 5, 30);
		Run("wait 1.5");
		Assert.Equal("101,", PlayerPrefs.GetString("items_1"));
		Assert.Equal(0, Vars.gold);
		Assert.Equal("0,0,0,0,0,0,0,1,0,0,0,0,", PlayerPrefs.GetString("questCount"));
	}

	[Fact]
	public void AutoOpenLevelsShortenTheChestsWait()
	{
		foreach (int level in new[] { 0, 25 })
		{
			ToMain(("stage", 3), ("hero_1_att", 100000), ("autoGet", level));
			Until(() => Active("itemBox"), 30);
			float opened = Time.time;
			Until(() => !Active("itemBox"), 10);
			// The chest opens itself after 5 seconds less a tenth per autoGet level: 5 at level 0
			// and 5 - 2.5 = 2.5 at level 25, within 0.1 either way.
			Assert.InRange(Time.time - opened, 5f - level / 10f - 0.1f, 5f - level / 10f + 0.1f);
		}
	}
}
