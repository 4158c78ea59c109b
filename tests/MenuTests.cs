/*
 * Checks the in-game menu, resuming a saved game and the video offer on entering a game. Each Play
 * starts a new host process that shares the Game's folder, so saved values carry from one run to
 * the next. Most tests save PLAYING as 1 so that Resume enters stage 0 directly.
 */
using System.Linq;
using Xunit;
using static Game;

public class MenuTests
{
	[Fact]
	public void MenuResetsKeepingPinsAndSavesBeforeLeaving()
	{
		using Game game = new Game();
		// rows[0] is the bottom row, so only the top row is empty and gets pinned. After the
		// reset, the pen cells on row 0 are gone and only those pins remain.
		game.Puzzle(0, "11111", "11111", "11111", "11111", "00000");
		game.SetPref("PLAYING", 1);
		// btn_no must close the yes/no popup without resetting, and btn_yes then resets. Opening
		// the menu twice gives the two nend shows counted below. btn_rechoose leaves for stage
		// select with CELL_0_0 saved as 0.
		string[] output = game.Play(Resume + Stroke(0, 0, 2, 0) + "tap menu_back;tap btn_reset;show text_;tap btn_no;wait 1;show yesno_menu;"
			+ "tap btn_reset;tap btn_yes;wait 2;show baseCell;show menu_obj;tap menu_back;tap btn_rechoose;tap btn_yes;wait 2");
		Assert.StartsWith("text_initialize ", Shown(output, "text_").Single());
		Assert.Empty(Shown(output, "yesno_menu"));
		Assert.Equal("xxxxx/...../...../...../.....", Marks(output));
		Assert.Empty(Shown(output, "menu_obj"));
		Assert.Equal(2, output.Count(l => l == "ad: nend shown"));
		Assert.Equal("scene StageSelect", output.Last(l => l.StartsWith("scene")));
		Assert.Equal(0, game.Pref("CELL_0_0"));

		// Second run: the how-to and options popups each open from the menu, and btn_totitle with
		// btn_yes leaves for the title.
		output = game.Play(Resume + "tap menu_back;tap btn_howto;show tutorial_menu;tap btn_back1;tap btn_options;show option_menu;tap back_btn;"
			+ "tap btn_close;show menu_obj;tap menu_back;tap btn_totitle;tap btn_yes;wait 2");
		Assert.Single(Shown(output, "tutorial_menu"));
		Assert.Single(Shown(output, "option_menu"));
		Assert.Empty(Shown(output, "menu_obj"));
		// Title, game, menu opened, closed, opened again, title: both banners with the menu open.
		Assert.Equal("loaded shown hidden shown hidden shown shown", string.Join(" ", output.Where(l => l.StartsWith("ad: banner Bottom")).Select(l => l.Split(' ')[3])));
		Assert.Equal("scene title", output.Last(l => l.StartsWith("scene")));
	}

	[Fact]
	public void ContinueResumesTheSavedPuzzleInALaterRun()
	{
		using Game game = new Game();
		game.Puzzle(0, "11111", "11111", "11111", "11111", "11111");
		// The first run starts stage 0 fresh and draws on row 3. The second run's Resume relies on
		// that run having saved PLAYING itself, since no SetPref is made here.
		game.Play("tap btn_start;tap btn_newgame;tap -1.95 1.5;tap btn_start;wait 1;" + Stroke(1, 3, 3, 3));
		string[] output = game.Play(Resume + "show baseCell");
		Assert.Equal(".....;.PPP.;.....;.....;.....".Replace(';', '/'), Marks(output));
	}

	[Fact]
	public void VideoOfferAtFiveClearsPlaysSellsOrCloses()
	{
		using Game game = new Game();
		game.Puzzle(0, "11111", "11111", "11111", "11111", "11111");
		// Five clears open the offer on entering the game.
		game.SetPref("PLAYING", 1);
		game.SetPref("CLEARTIMES", 5);
		string[] output = game.Play(Resume + "show cmCheckMenu;tap btn_playCm;show cmCheckMenu");
		Assert.Single(Shown(output, "cmCheckMenu"));
		Assert.Contains("ad: video played", output);
		// Playing the video must reset the clear count to 0.
		Assert.Equal(0, game.Pref("CLEARTIMES"));

		game.SetPref("CLEARTIMES", 5);
		// The other button prints the store link, and closing the offer returns to stage select.
		output = game.Play(Resume + "tap btn_link2PayVer;tap btn_close");
		Assert.Contains("open https://play.google.com/store/apps/details?id=YOUR_APP_ID", output);
		Assert.Equal("scene StageSelect", output.Last(l => l.StartsWith("scene")));
	}

	[Fact]
	public void VideoOfferOpensOnlyAtExactlyFiveClears()
	{
		// The counts just below and just above 5 must not open the offer; the nend ad shows
		// instead.
		foreach(int clears in new[] { 4, 6 })
		{
			using Game game = new Game();
			game.Puzzle(0, "11111", "11111", "11111", "11111", "11111");
			game.SetPref("PLAYING", 1);
			game.SetPref("CLEARTIMES", clears);
			string[] output = game.Play(Resume + "show cmCheckMenu");
			Assert.Empty(Shown(output, "cmCheckMenu"));
			Assert.Contains("ad: nend shown", output);
		}
	}
}
