using UnityEngine;
using Xunit;

public class StartTests : Play
{
	[Fact]
	public void LaunchSavesTheDefaultsPlaysTheIntroAndReachesTheTitle()
	{
		string output = Run("wait 3");
		Assert.Contains("[sound] intro", output);
		Assert.Equal("Title", Host.scene);
		Assert.Equal(100, Saved("hero_1_att"));
		Assert.Equal(1, Saved("bgm"));
		Assert.Contains("[store] connected; 5 products", output);
		Assert.Contains("[ads] initialized", All);
		Assert.Contains("[admob] banner hidden", output);
		Assert.Contains("[analytics] tracking started", output);
		Assert.Equal(3, Vars.fontValue);

		System.Environment.SetEnvironmentVariable("LANG", "ja_JP.UTF-8");
		Launch(false);
		Assert.Equal(2, Vars.fontValue);
		Assert.Equal("jp", Vars.font.name);
	}

	[Fact]
	public void TheTitleShowsSoulAndStageAndStartPlayLoadsMain()
	{
		Run("wait 3");
		PlayerPrefs.SetInt("soul", 300);
		PlayerPrefs.SetInt("stage", 20);
		Launch(true);
		Run("wait 3");
		Assert.Equal("soul\n300", Text("soulCount"));
		Assert.Equal("STAGE\n20", Text("stageCount"));
		Assert.Contains("[scene] Main", Run("click startBtn"));
	}

	[Fact]
	public void MoreThanTenClicksOnEachSideShowTheTestButtonsWhichDoWhatTheySay()
	{
		Run("wait 3");
		for (int i = 0; i < 11; i++) Run("click lBtn");
		for (int i = 0; i < 10; i++) Run("click rBtn");
		Assert.Contains("is off screen", Run("click addSoulBtn"));
		Run("click rBtn");
		Assert.True(Vars.test);
		Run("click testModeBtn");
		Assert.False(Vars.test);
		Assert.Equal(0.5f, Get<UISprite>("testModeBtn").alpha);
		Run("click addSoulBtn", "click addStageBtn");
		Assert.Equal(5000, Saved("soul"));
		Assert.Equal(10, Saved("stage"));
		Assert.Equal("STAGE\n10", Text("stageCount"));
		PlayerPrefs.SetInt("tutorial", 2);
		PlayerPrefs.SetInt("heroTuto", 1);
		Run("click tutoResetBtn");
		Assert.Equal(0, Saved("tutorial"));
		Assert.Equal(0, Saved("heroTuto"));
		Run("click resetBtn");
		Assert.Equal(0, Saved("soul"));
		Assert.Equal(0, Saved("stage"));
		Assert.Equal(0, Vars.stage);
	}
}
