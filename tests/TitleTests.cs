using System.Linq;
using Xunit;

public class TitleTests
{
	[Fact]
	public void StartOpensTheMenuAndContinueIsCoveredUntilAGameIsInProgress()
	{
		using Game game = new Game();
		string[] output = game.Play("show btn_;tap btn_start;show btn_;show continue_off");
		// The first listing holds only the start button, the second the menu.
		Assert.Equal(new[] { "btn_start", "btn_newgame", "btn_continue", "btn_tutorial", "btn_option", "continue_off" }, Game.Shown(output, "").Select(l => l.Split(' ')[0]));
		game.SetPref("PLAYING", 3);
		output = game.Play("tap btn_start;show");
		Assert.Single(Game.Shown(output, "btn_continue"));
		Assert.Empty(Game.Shown(output, "continue_off"));
	}

	[Fact]
	public void RetryWaitsFifteenFramesAndHidesThePopupOnlyWhenOnline()
	{
		using Game game = new Game();
		string[] output = game.Play("net off;tap btn_retry;show loading_pic;wait 15;show retry_menu;net on;tap btn_retry;wait 14;show retry_menu;wait 1;show retry_menu");
		Assert.Single(Game.Shown(output, "loading_pic"));
		Assert.Equal(2, Game.Shown(output, "retry_menu").Length);
		Assert.Contains("ad: banner Top hidden", output);
		Assert.Contains("ad: nend loaded", output);

		game.Puzzle(0, "11000", "00000", "00000", "00000", "00000");
		output = game.Play("tap btn_start;tap btn_newgame;tap -1.95 1.5;net off;tap btn_start;wait 2;show quizTitle;net on;tap btn_retry;wait 16;show quizTitle");
		Assert.Equal(new[] { "quizTitle text=\"\"", "quizTitle text=\"No. 0001\\n(5 x 5)\"" }, Game.Shown(output, "quizTitle"));
	}
}
