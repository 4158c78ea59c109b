/*
 * Checks saveload called directly in this process, the camera size on the host's default screen,
 * and the board of the init scene with puzzle 85.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class SaveAndScreenTests
{
	[Fact]
	public void SaveDataKeepsClearsAndCellsAndClearAllResetsAllButCells()
	{
		using Game game = new Game();
		game.SetPref("PLAYING", 4);
		game.SetPref("MuteBGM", 1);
		game.SetPref("MuteSE", 1);
		// The variable must point at this Game's file before PlayerPrefs is first used, because
		// the values are read from the file only once per process.
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Path.Combine(game.Dir, "PlayerPrefs.txt"));
		saveload save = new GameObject("save").AddComponent<saveload>();
		save.saveCleard(5, 1);
		save.saveCell(2, 3, 2);
		Assert.Equal(new[] { 1, 2, 0 }, new[] { save.getCleard(5), save.getCell(2, 3), game.Pref("PLAYING") });
		// clearAllSaveData must zero the clear and both mute values but keep saved cells, so
		// CELL_2_3 stays 2.
		save.clearAllSaveData();
		Assert.Equal(new[] { 0, 0, 0, 2 }, new[] { game.Pref(Define.QuestionA_text[5] + 5), game.Pref("MuteBGM"), game.Pref("MuteSE"), game.Pref("CELL_2_3") });
	}

	[Fact]
	public void PortraitScreenSetsTheCameraSizeFromItsHeight()
	{
		using Game game = new Game();
		Assert.Equal(new[] { "Main Camera size=5.68" }, Game.Shown(game.Play("show Main Camera"), "Main Camera"));
	}

	[Fact]
	public void PrototypeBoardShowsPuzzle85WithRadioToolsAndBlueEmptyLines()
	{
		using Game game = new Game();
		game.Puzzle(84, "11000", "00000", "10111", "00000", "00001");
		// The run starts on the init scene instead of startTemp. Tapping memo, cursor, then pin
		// must leave two tool buttons lit and two greyed.
		string[] output = game.Play(Game.Memo + Game.Cursor + Game.Pin + "show", "init");
		Assert.Equal("1 1|1|1|1|1 1 / 2|0|3 1|0|1", Game.Clues(output));
		Assert.Equal("......B.B.", Game.BlueLines(output));
		Assert.Equal(new[] { "btn_console_on", "btn_memo_off color=0.5,0.5,0.5,1", "btn_marker_on", "btn_draw_off color=0.5,0.5,0.5,1" }, Game.Shown(output, "btn_base").Select(l => l.Substring(l.IndexOf("sprite=") + 7)));
	}
}
