using System.Linq;
using Xunit;
using static Game;

public class BoardTests
{
	[Fact]
	public void BoardShowsCluesFromThePictureAndPinsEmptyLines()
	{
		using Game game = new Game();
		game.Puzzle(0, "10010", "00000", "11001", "11000", "00011");
		string[] output = game.Play("tap btn_start;tap btn_newgame;tap -1.95 1.5;tap btn_start;wait 1;show");
		Assert.Equal("1 2|2|0|1 1|1 1 / 1 1|0|1 2|2|2", Clues(output));
		Assert.Equal("..x../..x../..x../xxxxx/..x..", Marks(output));
		Assert.Equal(new[] { "quizTitle text=\"No. 0001\\n(5 x 5)\"" }, Shown(output, "quizTitle"));
	}

	[Fact]
	public void ToolsMarkCellsAndEachStrokeIsSaved()
	{
		using Game game = new Game();
		game.Puzzle(0, "11111", "11111", "11111", "11111", "11111");
		game.SetPref("PLAYING", 1);
		string[] output = game.Play(Resume + Stroke(0, 0, 2, 0) + Pin + Stroke(0, 1, 0, 3) + Memo + Stroke(4, 4, 4, 4) + "show baseCell");
		Assert.Equal("....m/x..../x..../x..../PPP..", Marks(output));
		Assert.Equal(new[] { 1, 1, 0, 2, 3 }, new[] { "0_0", "2_0", "3_0", "0_1", "4_4" }.Select(c => game.Pref("CELL_" + c)));
	}

	[Fact]
	public void StrokesEraseFromTheirOwnMarkAndKeepOffTheOtherTool()
	{
		using Game game = new Game();
		game.Puzzle(0, "11111", "11111", "11111", "11111", "11111");
		game.SetPref("PLAYING", 1);
		string[] output = game.Play(Resume + Stroke(0, 0, 3, 0) + Pin + Stroke(4, 0, 4, 0) + Stroke(0, 1, 4, 1)
			// Pen from its own mark erases, but not the pin; pen onto pins draws nothing.
			+ Pen + Stroke(1, 0, 4, 0) + Stroke(0, 1, 2, 1)
			// Pin onto pen draws nothing, a vertical stroke locks to its column.
			+ Pin + Stroke(0, 0, 0, 2)
			// Pen draws over memo; memo onto pen draws nothing; memo from its own mark erases.
			+ Memo + Stroke(1, 2, 3, 2) + Pen + Stroke(1, 2, 2, 2) + Memo + Stroke(1, 2, 1, 2) + Stroke(3, 2, 4, 2)
			+ "show baseCell");
		Assert.Equal("...../...../xPP../xxxxx/P...x", Marks(output));
	}

	[Fact]
	public void LineDrawnToItsCluesTurnsBlue()
	{
		using Game game = new Game();
		game.Puzzle(0, "11111", "00000", "00000", "00000", "00000");
		game.SetPref("PLAYING", 1);
		string[] output = game.Play(Resume + Stroke(0, 0, 2, 0) + "show game_num");
		Assert.Equal("BBB...BBBB", BlueLines(output));
	}

	[Fact]
	public void LineCheckCountsRunsAtEdgesAndTreatsPinsAndMemosAsBlank()
	{
		using Game game = new Game();
		game.Puzzle(0, "11011", "00111", "10000", "00000", "01110");
		game.SetPref("PLAYING", 1);
		string[] output = game.Play(Resume + Stroke(0, 0, 1, 0) + Stroke(3, 0, 4, 0) + Stroke(1, 1, 4, 1) + Stroke(0, 2, 0, 2)
			+ Pin + Stroke(1, 2, 1, 2) + Memo + Stroke(2, 2, 2, 2) + Pen + Stroke(1, 4, 2, 4) + "show game_num");
		// Columns: two runs; a run too many; memo as blank with a run at the top; a run missing;
		// one run. Rows: runs at both edges; one too long; pin and memo as blank; empty; one short.
		Assert.Equal("B.B.BB.BB.", BlueLines(output));
	}

	[Fact]
	public void CursorMovesOnATapDrawsAfterAHoldAndCancelsInItsArea()
	{
		using Game game = new Game();
		game.Puzzle(0, "11111", "11111", "11111", "11111", "11111");
		game.SetPref("PLAYING", 1);
		string[] output = game.Play(Resume + Cursor + "tap " + Cell(2, 1) + ";wait 1;show cursorBar;"
			+ "press 0 0;wait 13;show cusorCancelArea;move 1 0;release;show baseCell;"
			+ "press 0 0;wait 13;move -1.08 1.91;release;show baseCell;" + Pen + "show baseCell;"
			// A drag of less than half a cell up and right stays on the cursor cell.
			+ "press 0 0;wait 13;move 0.1 0.1;release;show baseCell");
		Assert.Equal(new[] { "1.1 2.38", "-1.72 -1.07" }, output.Where(l => l.StartsWith("cursorBar")).Select(l => string.Join(" ", l.Split(' ').Skip(1).Take(2))));
		Assert.Single(Shown(output, "cusorCancelArea"));
		string drawn = "...../...../...../..PPP/.....";
		Assert.Equal(new[] { drawn, drawn, "...../...../...../..PP./.....", drawn }, new[] { Marks(output, 3), Marks(output, 2), Marks(output, 1), Marks(output) });
	}

	[Fact]
	public void SolvingRevealsTheAnswerCelebratesSavesAndLeavesWithAnAd()
	{
		using Game game = new Game();
		game.Puzzle(0, "11111", "00000", "00000", "00000", "00000");
		game.SetPref("PLAYING", 1);
		string[] output = game.Play(Resume + Stroke(0, 0, 4, 0) + "wait 170;show;wait 60;show firework;tap 0 0");
		Assert.Equal(25, Shown(output, "baseCell").Count(l => l.EndsWith("sprite=answer color=0.35,0.35,0.35,1")));
		Assert.Contains(output, l => l.StartsWith("baseCell(Clone) 0 0 "));
		Assert.Contains("clearTitle text=\"Cross\"", Shown(output, "clearTitle"));
		Assert.Equal(5, Shown(output, "firework").Length);
		Assert.Equal(new[] { "ad: interstitial shown", "scene StageSelect" }, output.Where(l => l == "ad: interstitial shown" || l.StartsWith("scene")).TakeLast(2));
		Assert.Equal(new[] { 1, 0, 1 }, new[] { game.Pref(Define.QuestionA_text[0] + 0), game.Pref("PLAYING"), game.Pref("CLEARTIMES") });

		game.SetPref("PLAYING", 1);
		output = game.Play(Resume + "pause 200;pause 200;" + Stroke(0, 0, 4, 0) + "wait 170;tap 0 0");
		Assert.Contains("ad: video played", output);
		Assert.DoesNotContain("ad: interstitial shown", output);
		Assert.Equal(2, game.Pref("CLEARTIMES"));
	}

	[Fact]
	public void StageNumberPicksTheGridSizeAndSamplingStep()
	{
		foreach((int no, int size) in new[] { (207, 5), (208, 10), (607, 10), (608, 15), (975, 15), (976, 20) })
		{
			using Game game = new Game();
			// Only cell (1, 0) is filled, so every other cell has an empty line and is pinned.
			game.Puzzle(no, Enumerable.Range(0, size).Select(y => y == 0 ? "01".PadRight(size, '0') : new string('0', size)).ToArray());
			game.SetPref("PLAYING", no + 1);
			string[] output = game.Play(Resume + "show");
			Assert.Contains("quizTitle text=\"No. " + (no + 1).ToString("0000") + "\\n(" + size + " x " + size + ")\"", Shown(output, "quizTitle"));
			Assert.Equal(size * size - 1, Shown(output, "baseCell").Count(l => l.EndsWith("sprite=pin")));
		}
	}
}
