/*
 * Checks the pause menu: freezing play, the music and sound toggles, the banner ad, the
 * leaderboard, achievements, share and rate links, cloud save and load, and a second launch that
 * resumes the saved game. Progress is made through clicks, and the tests read the printed output
 * from Run, All and the saved values.
 */
using UnityEngine;
using Xunit;

public class PauseTests : Play
{
	[Fact]
	public void PauseStopsPlayAndItsTogglesSilenceMusicAndSounds()
	{
		ToMain(("stage", 60));
		Until(() => Vars.manager.monsterReady && Vars.manager.hero_1.isReady, 5);
		Assert.Contains("[admob] banner shown", Run("click pauseBtn"));
		int hp = Monster.getHp();
		Run("wait 5");
		// While paused the monster's hp stays the same for five seconds.
		Assert.Equal(hp, Monster.getHp());

		Assert.Contains("[music] silent", Run("click bgmBtn", "wait 0.1"));
		Assert.Equal(0, Saved("bgm"));
		Assert.Contains("[music] bgm_main", Run("click bgmBtn", "wait 0.1"));
		Assert.Equal(1, Saved("bgm"));

		Run("click sndBtn");
		Assert.Equal(0, Saved("snd"));
		string output = Run("click Panel_pause/closeBtn", "wait 5");
		// With sound off, five seconds of play print no sound.
		Assert.DoesNotContain("[sound]", output);
		Assert.Contains("[admob] banner hidden", output);
		Assert.True(Monster.getHp() < hp);
		// The button sound plays again once sound is turned back on.
		Assert.Contains("[sound] btn", Run("click pauseBtn", "click sndBtn"));
		Assert.Equal(1, Saved("snd"));
	}

	[Fact]
	public void LeaderboardAchievementsAndPagesOpenFromThePause()
	{
		ToMain(("stage", 3), ("hero_1_att", 100000));
		Until(() => Vars.stage == 6, 30);
		Get<HeroSkill>("face_1").setFull();
		// Firing the first hero's skill is what gives achievement 3 its step; the best score is
		// the stage reached, 6.
		Run("click face_1", "wait 2");
		string output = Run("click pauseBtn", "click leaderBtn", "click achieveBtn", "click shareBtn", "click rateBtn", "click facebookBtn");
		Assert.Contains("[leaderboard] best score: 6", output);
		Assert.Contains("ACHIEVEMENT_ID_3_PLACEHOLDER 1 steps", output);
		Assert.Contains("[share] ", output);
		Assert.Contains("[open] market://", output);
		Assert.Contains("[open] https://www.facebook.com/", output);
	}

	[Fact]
	public void CloudSaveKeepsProgressAndLoadRestoresItOnlyOnYes()
	{
		ToMain(("gem", 60), ("items_1", "103,"), ("hero_2_enable", 1), ("stage", 20), ("rune_level_3", 2));
		Run("click pauseBtn");
		Assert.Contains("[saved games] snapshot", Run("click saveBtn", "wait 0.1"));
		// After the snapshot, buying gold spends 50 gems (60 to 10) and a weapon is equipped.
		Run("click Panel_pause/closeBtn", "click 4_ShopBtn", "click buyGoldBtn", "click 2_WeaponBtn", "click WeaponList_0", "click equipBtn");
		Assert.Equal(10, Saved("gem"));
		Run("click pauseBtn", "click loadBtn");
		Assert.Contains("[dialog]", All);
		// Answering no keeps the current state.
		Run("answer no");
		Assert.Equal(10, Saved("gem"));
		Run("click loadBtn");
		// Yes reloads Main with the snapshot: 60 gems, weapon 1, 103 back in the list, and play
		// unpaused at stage 21.
		Assert.Contains("[scene] Main", Run("answer yes"));
		Assert.Equal(60, Saved("gem"));
		Assert.Equal(0, Saved("gold"));
		Assert.Equal("103,", PlayerPrefs.GetString("items_1"));
		Assert.Equal(1, Saved("hero_1_weaponNum"));
		Assert.Equal(2, Saved("rune_level_3"));
		Assert.Equal(1, Saved("hero_2_enable"));
		Until(() => Text("stageTxt") == "STAGE 21", 2);
		Assert.False(Vars.pause);
		int hp = Monster.getHp();
		Run("wait 5");
		Assert.True(Monster.getHp() < hp);
	}

	[Fact]
	public void ASecondRunContinuesTheSavedGame()
	{
		ToMain(("gem", 200), ("items_1", "103,"), ("stage", 20));
		// Hiring and a lucky box spend gems from 200 down to 90, and music is turned off.
		Run("click 4_ShopBtn", "click 0_Char2_Hire/hireBtn", "click luckyBox/buyBtn_1", "click 2_WeaponBtn", "click WeaponList_0", "click equipBtn",
			"click pauseBtn", "click bgmBtn", "click Panel_pause/closeBtn");
		Launch(true);
		Run("wait 3");
		// Launch(true) starts a second run, whose title shows the saved stage.
		Assert.Equal("STAGE\n20", Text("stageCount"));
		string output = Run("click startBtn", "wait 1");
		Assert.Equal(20, Vars.stage);
		Assert.Equal(90, Vars.gem);
		Assert.Equal(1, Vars.lucky);
		Assert.True(Active("hero_2"));
		Assert.Equal(3, Vars.hero_1_weaponNum);
		Assert.Equal("101", string.Join(",", Vars.items_1));
		Assert.Equal(0, Vars.bgm);
		// Music stays off because bgm 0 was saved.
		Assert.DoesNotContain("[music] bgm_main", output);
	}
}
