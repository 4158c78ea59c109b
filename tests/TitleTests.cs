/*
 * Drives the title screen through a scripted Game: each test passes semicolon-separated commands
 * to Play, then checks the output lines that Game.Shown picks out for objects, sprites, texts and
 * ad events.
 */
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
		// A nonzero PLAYING value makes the next menu show btn_continue and no continue_off cover.
		game.SetPref("PLAYING", 3);
		output = game.Play("tap btn_start;show");
		Assert.Single(Game.Shown(output, "btn_continue"));
		Assert.Empty(Game.Shown(output, "continue_off"));
	}

	[Fact]
	public void RetryWaitsFifteenFramesAndHidesThePopupOnlyWhenOnline()
	{
		using Game game = new Game();
		// Of the three retry_menu checks, only the last is empty: offline for 15 frames keeps the
		// popup, and online for 14 frames keeps it too.
		string[] output = game.Play("net off;tap btn_retry;show loading_pic;wait 15;show retry_menu;net on;tap btn_retry;wait 14;show retry_menu;wait 1;show retry_menu");
		Assert.Single(Game.Shown(output, "loading_pic"));
		Assert.Equal(2, Game.Shown(output, "retry_menu").Length);
		Assert.Contains("ad: banner Top hidden", output);
		Assert.Contains("ad: nend loaded", output);

		// Five rows of five cells give the "(5 x 5)" size, and puzzle 0 is titled "No. 0001".
		game.Puzzle(0, "11000", "00000", "00000", "00000", "00000");
		// Starting while offline leaves quizTitle empty until a retry made online has waited long
		// enough.
		output = game.Play("tap btn_start;tap btn_newgame;tap -1.95 1.5;net off;tap btn_start;wait 2;show quizTitle;net on;tap btn_retry;wait 16;show quizTitle");
		Assert.Equal(new[] { "quizTitle text=\"\"", "quizTitle text=\"No. 0001\\n(5 x 5)\"" }, Game.Shown(output, "quizTitle"));
	}

	[Fact]
	public void TutorialOpensEachPageAndGoesBack()
	{
		using Game game = new Game();
		string[] output = game.Play("tap btn_start;tap btn_tutorial;tap btn_menu3;show text_menu;show btn_back;tap btn_back2;tap btn_menu1;show text_menu;"
			+ "tap btn_back2;show btn_menu;show btn_back;tap btn_back1;show tutorial_menu");
		// The page sprites carry the _en suffix, and the page menu returns once a page is left.
		Assert.Equal(new[] { "text_menu3 sprite=text_console_en", "btn_back2 sprite=btn_back_small_en", "text_menu1 sprite=text_about_en" }, Game.Shown(output, "").Take(3));
		Assert.Equal(new[] { "btn_menu1", "btn_menu2", "btn_menu3", "btn_menu4", "btn_back1" }, Game.Shown(output, "").Skip(3).Select(l => l.Split(' ')[0]));
	}

	[Fact]
	public void JapaneseLanguageKeepsJapaneseArtAndNames()
	{
		using Game game = new Game();
		game.Lang = "ja_JP.UTF-8";
		game.SetPref(Define.QuestionA_text[0] + 0, 1);
		string[] output = game.Play("tap btn_start;show logo;show btn_newgame;tap btn_newgame;tap -1.95 1.5;show quizName");
		// Under the Japanese locale, the sprites keep their names without the _en suffix.
		Assert.Equal(new[] { "logo sprite=logo", "btn_newgame sprite=btn_newgame", "quizName text=\"＋\"" }, Game.Shown(output, ""));
	}
}
