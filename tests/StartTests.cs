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
	}
}
