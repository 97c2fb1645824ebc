using UnityEngine;
using Xunit;

public class ShellTests
{
	[Fact]
	public void TapOnPlayLoadsSelect()
	{
		H.Boot();
		GameObject play = null;
		Engine.Scene("Home", () =>
		{
			play = H.O("BtPlayGame", 0, 0, "c");
			play.S<BtPlayGame>().be = H.O("be", 5, 0);
		});
		Engine.Scene("Select", () => { });
		Engine.Start("Home");
		Engine.Step();
		H.Tap(play);
		Assert.False(play.On());
		Engine.Run(0.3f);
		Assert.Equal("Select", Application.loadedLevelName);
		Assert.True(play == null);
		H.NoErrors();
	}
}
