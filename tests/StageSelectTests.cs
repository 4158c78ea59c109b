using System.Linq;
using Xunit;

public class StageSelectTests
{
	const string Open = "tap btn_start;tap btn_newgame;";

	[Fact]
	public void EmptySlotsOnTheLastPageTakeNoTaps()
	{
		using Game game = new Game();
		string[] output = game.Play(Open + "tap btn_20;tap btn_pageNext;tap -1.95 -0.9;show");
		Assert.Contains("pageText text=\"2 /  2\"", Game.Shown(output, "pageText"));
		Assert.Equal(Enumerable.Range(993, 8).Select(n => "TextPrefab(Clone) text=\"" + n + "\"").Concat(Enumerable.Repeat("TextPrefab(Clone) text=\"\"", 8)), Game.Shown(output, "TextPrefab"));
		Assert.Empty(Game.Shown(output, "check_menu"));
	}
}
