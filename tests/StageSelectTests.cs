/*
 * Checks the stage select scene: pages of 16 stages grouped by grid size, the 5, 10, 15 and 20
 * buttons, page text, frames, cleared pictures, and the preview that starts a game. The tests tap
 * grid points: -1.95 1.5 is the slot showing the page's first stage, and -0.7 1.5 the next one.
 */
using System.Linq;
using Xunit;
using static Game;

public class StageSelectTests
{
	const string Open = "tap btn_start;tap btn_newgame;";

	[Fact]
	public void EmptySlotsOnTheLastPageTakeNoTaps()
	{
		using Game game = new Game();
		// btn_20 and btn_pageNext reach page 2 of 2. Its first eight slots hold stages 993 to 1000
		// and the other eight have blank text, and -1.95 -0.9 falls on a blank slot. After
		// wrapping to the full page 1, the same point opens the preview.
		string[] output = game.Play(Open + "tap btn_20;tap btn_pageNext;tap -1.95 -0.9;show;tap btn_pageNext;tap -1.95 -0.9;show check_menu");
		Assert.Contains("pageText text=\"2 /  2\"", Game.Shown(output, "pageText"));
		Assert.Equal(Enumerable.Range(993, 8).Select(n => "TextPrefab(Clone) text=\"" + n + "\"").Concat(Enumerable.Repeat("TextPrefab(Clone) text=\"\"", 8)), Game.Shown(output, "TextPrefab"));
		// Only the full page's slot opens the preview.
		Assert.Single(Game.Shown(output, "check_menu"));
	}

	[Fact]
	public void StagesShowByPageWithSizeButtonsAndReopenOnTheLastChosenPage()
	{
		using Game game = new Game();
		// Stage index 17 is saved as cleared; the list labels it 18 and shows its picture.
		game.SetPref(Define.QuestionA_text[17] + 17, 1);
		// The run shows page 2 of the 5 group, then the 10 group's first page. It opens and closes
		// a preview, then goes back to the title and in again, where the last chosen group's page
		// must return.
		string[] output = game.Play(Open + "tap btn_pageNext;show;tap btn_10;show;tap -1.95 1.5;tap btn_close;tap btn_back;tap btn_start;tap btn_newgame;show pageText");
		Assert.Equal(new[] { "AllStageText text=\"1/1000\"" }, Shown(output, "AllStageText").Distinct());
		// Page 2 holds stages 17 to 32; stage 18 is cleared and shows its picture.
		Assert.Equal(Enumerable.Repeat("stageBtn(Clone) sprite=question_s", 16).Select((l, i) => i == 1 ? "stageBtn(Clone) sprite=A05_0018" : l), Shown(output, "stageBtn").Take(16));
		// The second listing is the 10 group's first page, numbered 209 to 224.
		Assert.Equal(Enumerable.Range(209, 16).Select(n => "TextPrefab(Clone) text=\"" + n + "\""), Shown(output, "TextPrefab").Skip(16));
		Assert.Equal(new[] { "frame(Clone) sprite=Frame_5_big", "frame(Clone) sprite=Frame_10_big" }, Shown(output, "frame").Distinct());
		Assert.Equal(new[] { "btn_5 sprite=btn_5_off", "btn_10 sprite=btn_10_on" }, new[] { Shown(output, "btn_5").Last(), Shown(output, "btn_10").Last() });
		// The 208 five by five stages make 13 pages of 16, and the 400 ten by ten stages make 25.
		Assert.Equal(new[] { "pageText text=\"2 / 13\"", "pageText text=\"1 / 25\"", "pageText text=\"1 / 25\"" }, Shown(output, "pageText"));
		Assert.Equal(new[] { "scene title", "scene StageSelect" }, output.Where(l => l.StartsWith("scene")).TakeLast(2));
	}

	[Fact]
	public void PagingWrapsInsideEachGroupAndFramesFollowTheBands()
	{
		using Game game = new Game();
		// For each size button, pageBack from page 1 must wrap to the group's last page, and
		// pageNext must wrap back to page 1. Shown with an empty prefix keeps every listed line,
		// so each chunk of 17 is one page text plus its 16 frames. The 20 group's last page has
		// eight frames whose sprite is none.
		string[] output = game.Play(Open + string.Concat(new[] { "5", "10", "15", "20" }.Select(b => "tap btn_" + b + ";tap btn_pageBack;show pageText;show frame;tap btn_pageNext;show pageText;show frame;")));
		// Each listing is a page's text and its 16 frames; the bands start on pages 14, 39 and 62.
		Assert.Equal(new[] { "13 / 13 Frame_5_big", "1 / 13 Frame_5_big", "25 / 25 Frame_10_big", "1 / 25 Frame_10_big", "23 / 23 Frame_15_big", "1 / 23 Frame_15_big", "2 /  2 Frame_20_big none", "1 /  2 Frame_20_big" },
			Shown(output, "").Chunk(17).Select(page => page[0].Split('"')[1] + " " + string.Join(" ", page.Skip(1).Select(f => f.Split('=')[1]).Distinct())));
	}

	[Fact]
	public void PreviewHidesUnclearedStagesAndStartsAFreshGame()
	{
		using Game game = new Game();
		game.Puzzle(0, "11111", "11111", "11111", "11111", "11111");
		// Stage index 1 is saved as cleared, and a cell and ContinueF are saved too. Starting
		// stage 0 from the preview must then leave a blank board and save ContinueF and GoToPlayNo
		// as 0.
		game.SetPref(Define.QuestionA_text[1] + 1, 1);
		game.SetPref("CELL_0_0", 1);
		game.SetPref("ContinueF", 1);
		string[] output = game.Play(Open + "tap -0.7 1.5;show quiz;tap btn_close;show check_menu;tap -1.95 1.5;show quiz;tap btn_start;wait 1;show baseCell");
		// The cleared second slot shows its picture and name. The uncleared first slot hides both
		// behind question_l and ???.
		Assert.Equal(new[] { "quizPic sprite=A05_0002", "quizName text=\"Pe(Cyrillic)\"", "quizPic sprite=question_l", "quizName text=\"???\"" }, Shown(output, "quiz"));
		Assert.Empty(Shown(output, "check_menu"));
		Assert.Equal("...../...../...../...../.....", Marks(output));
		Assert.Equal(0, game.Pref("ContinueF"));
		Assert.Equal(0, game.Pref("GoToPlayNo"));
	}
}
