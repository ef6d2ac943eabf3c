/*
 * Checks hero upgrades, the status panel, skill gauges and skills by seeding saved values,
 * clicking buttons and faces, and reading saved numbers, labels and the monster's hp. Rolls fixes
 * the crit draws, so each damage figure can be worked out from attack, runes and tap power.
 * Setting a face's gauge full with setFull skips waiting for attacks before a skill is fired.
 */
using UnityEngine;
using Xunit;

public class HeroTests : Play
{
	[Fact]
	public void UpgradesSpendGoldRaiseTheHeroSaveAndPlayTheLevelUp()
	{
		ToMain(("gold", 1000));
		Run("click Hero_Status_1/attUpBtn");
		// Upgrading attack costs 15 gold and raises the saved attack to 105.
		Assert.Equal(985, Saved("gold"));
		Assert.Equal(105, Saved("hero_1_att"));
		Assert.Equal(1, Saved("hero_1_addAttLevel"));
		Assert.Equal("Lv.1", Text("Hero_Status_1/attLevelTxt"));
		// Power includes the starting level 1 weapon's 5%, so 105 * 1.05 = 110.25, cut to 110.
		Assert.Equal((int)(105 * 1.05f), Vars.manager.hero_1.power);
		Assert.True(Active("LevelUp"));
		Run("click Hero_Status_1/skillUpBtn");
		// The first skill upgrade costs 30, and the next is shown as +45.
		Assert.Equal(955, Saved("gold"));
		Assert.Equal(1, Saved("hero_1_addSkillLevel"));
		Assert.Equal("+45", Text("Hero_Status_1/skillUpCost"));
	}

	[Fact]
	public void UpgradeCostsGrowPerLevelAndButtonsStopWhenGoldIsShortOrAtTheTop()
	{
		ToMain(("gold", 100), ("hero_1_addAttLevel", 3), ("hero_1_addSkillLevel", 50));
		Run("click Hero_Status_1/attUpBtn");
		// At attack level 3 the next attack upgrade costs 25.
		Assert.Equal(100 - 25, Saved("gold"));
		Assert.Equal(106, Saved("hero_1_att"));
		Run("click Hero_Status_1/skillUpBtn");
		Assert.Equal(75, Saved("gold"));
		// At skill level 50 the button spends nothing and its cost shows MAX.
		Assert.Equal("MAX", Text("Hero_Status_1/skillUpCost"));

		ToMain(("gold", 10));
		Run("wait 1");
		// With too little gold the button dims to half alpha, and a click changes nothing.
		Assert.Equal(0.5f, Get<UISprite>("Hero_Status_1/attUpBtn").alpha);
		Run("click Hero_Status_1/attUpBtn");
		Assert.Equal(10, Saved("gold"));
		Assert.Equal(0, Saved("hero_1_addAttLevel"));
	}

	[Fact]
	public void TheStatusPanelShowsTheHerosNumbersAndCloses()
	{
		ToMain(("hero_1_weaponNum", 2), ("rune_level_2", 2), ("hero_1_armorNum", 3), ("hero_1_addSkillLevel", 4));
		Run("click Hero_Status_1/statusBtn");
		// The panel opens by moving to the origin and closes by moving to y -2000.
		Assert.Equal(Vector3.zero, Get<Panel_Status>("Panel_Status").transform.localPosition);
		Assert.Equal("121", Text("Panel_Status/damage"));
		Assert.Equal("106%", Text("Panel_Status/speed"));
		Assert.Equal("11", Text("Panel_Status/cri"));
		Assert.Equal("115%", Text("Panel_Status/criPow"));
		Assert.Equal("4", Text("Panel_Status/skillLevel"));
		Assert.Equal("Lv.2", Text("Panel_Status/weapon/level"));
		Assert.Equal("Lv.3", Text("Panel_Status/armor/level"));
		Run("click Panel_Status/closeBtn");
		Assert.Equal(-2000f, Get<Panel_Status>("Panel_Status").transform.localPosition.y);
		Assert.True(Active("Hero_Status_1"));
	}

	[Fact]
	public void AttacksFillTheGaugeAndAFullFaceFiresTheSkill()
	{
		ToMain(("stage", 30), ("hero_4_enable", 1));
		UISprite gauge = Get<UISprite>("face_4/fillGuage");
		Until(() => gauge.fillAmount > 0, 20);
		// The first attack fills a fifth of the gauge.
		Assert.Equal(0.2f, gauge.fillAmount);
		Until(() => gauge.fillAmount == 1f, 30);
		// The full face fires hero 4's skill: crit is raised by 10 and the gauge is emptied.
		// Thirty seconds later the boost and its label are off.
		Run("click face_4", "wait 1");
		Assert.True(Vars.manager.isCriUp);
		Assert.Equal(10, Vars.manager.criUpValue);
		Assert.Equal(0f, gauge.fillAmount);
		Run("wait 30");
		Assert.False(Vars.manager.isCriUp);
		Assert.False(Vars.manager.criUpTxt.enabled);
	}

	[Fact]
	public void DamageCountsThePowerRuneTapPowerAndCritWithItsRune()
	{
		ToMain(("stage", 60), ("rune_level_2", 2), ("rune_level_4", 1));
		// A roll of 100 in the range topping at 101 means no crit. The hit is 105 plus the power
		// rune's 10%, which gives 115.
		Rolls((min, max) => max == 101 ? 100 : min);
		Until(() => Vars.manager.monsterReady);
		int full = Monster.getHp();
		Until(() => Monster.getHp() < full, 10);
		Assert.Equal((int)(105 + 105 * 0.1f), full - Monster.getHp());

		// With minimum draws the hit crits, adding (int)(105 * 1.1) = 115 for 230 in all.
		Rolls((min, max) => min);
		int before = Monster.getHp();
		Until(() => Monster.getHp() < before, 10);
		Assert.Equal((int)(105 + 105 * 0.1f) + (int)(105 * 1.1f), before - Monster.getHp());

		Rolls((min, max) => max == 101 ? 100 : min);
		Run("drag 100 700 700 700", "drag 100 700 700 700");
		// Two swipes fill the tap bar, adding addPower * 105 to 115.5. The bar drains between the
		// read and the hit, so the test allows a small range.
		float tapShare = Vars.manager.tap.addPower;
		before = Monster.getHp();
		Until(() => Monster.getHp() < before, 10);
		Assert.InRange(before - Monster.getHp(), (int)(115.5f + tapShare * 105) - 2, (int)(115.5f + tapShare * 105) + 1);
	}

	[Fact]
	public void SkillsHitAsTheirTextsSay()
	{
		ToMain(("stage", 60), ("hero_1_att", 1), ("hero_3_enable", 1), ("hero_5_enable", 1), ("hero_5_addSkillLevel", 2));
		Rolls((min, max) => max == 101 ? 100 : min);
		Until(() => Vars.manager.hero_3.isReady && Vars.manager.hero_5.isReady && Vars.manager.monsterReady, 10);
		Get<HeroSkill>("face_3").setFull();
		int before = Monster.getHp();
		Run("click face_3", "wait 0.4");
		// Hero 3's skill takes 115 to 117 hp, which the test relates to the 100% of ATK its text
		// states.
		Assert.InRange(before - Monster.getHp(), 115, 117);
		Assert.Contains("100% of ATK", ItemData.getSkillDiscript(3, 0));

		Run("wait 1");
		Get<HeroSkill>("face_5").setFull();
		before = Monster.getHp();
		Run("click face_5", "wait 0.9");
		// Hero 5's skill at level 2 takes about 32% of the monster's current hp.
		Assert.InRange(before - Monster.getHp(), (int)(before * 0.32f), (int)(before * 0.32f) + 2);

		string output = Run("click face_1", "wait 2");
		// A face whose gauge is not full fires nothing. Once full, the skill sound plays twice and
		// skillEnd follows.
		Assert.Equal(0, Count(output, "[sound] hero_1_skill"));
		Get<HeroSkill>("face_1").setFull();
		output = Run("click face_1", "wait 2");
		Assert.Equal(2, Count(output, "[sound] hero_1_skill"));
		Assert.Contains("skillEnd", output);
	}

	[Fact]
	public void SpeedUpLastsItsSecondsAndEnds()
	{
		ToMain(("stage", 60), ("hero_2_enable", 1), ("hero_2_addSkillLevel", 1));
		Assert.Equal("Attack speed increased for 12seconds", Text("Hero_Status_2/skillDiscript"));
		Until(() => Vars.manager.hero_2.isReady, 5);
		Get<HeroSkill>("face_2").setFull();
		Run("click face_2", "wait 0.5");
		Assert.True(Vars.manager.isSpeedUp);
		// Skill level 1 gives 12 seconds, and half a second in the counter reads 11.
		Assert.Equal("11", Vars.manager.speedUpTxt.text);
		Run("wait 12");
		Assert.False(Vars.manager.isSpeedUp);
		Assert.False(Vars.manager.speedUpTxt.enabled);
	}

	[Fact]
	public void WithAutoSkillAReadySkillFiresByItself()
	{
		ToMain(("stage", 60), ("hero_4_enable", 1), ("autoSkill", 1));
		Until(() => Vars.manager.hero_4.isReady, 5);
		Get<HeroSkill>("face_4").setFull();
		Run("wait 1.5");
		// With autoSkill 1, a full gauge fires by itself within 1.5 seconds.
		Assert.True(Vars.manager.isCriUp);
	}
}
