using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using StbImageWriteSharp;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the host as a player would, with a resources folder, saved values and language of its own.
/// </summary>
sealed class Game : IDisposable
{
	public readonly string Dir = Path.Combine(Path.GetTempPath(), "game-" + Guid.NewGuid().ToString("N"));
	public string Lang = "en_US.UTF-8";

	public Game()
	{
		Directory.CreateDirectory(Dir);
	}

	string Prefs
	{
		get { return Path.Combine(Dir, "PlayerPrefs.txt"); }
	}

	/// <summary>
	/// Writes the question and answer pictures of a puzzle: rows[0] is the bottom row, '1' a filled
	/// cell; each cell is 60/size pixels, as the game samples them.
	/// </summary>
	public void Puzzle(int no, params string[] rows)
	{
		int cell = 60 / rows.Length;
		Png(Define.Question_list[no], (x, y) => rows[y / cell][x / cell] == '1' ? (byte)0 : (byte)255);
		Png(Define.QuestionA_list[no], (x, y) => 90);
	}

	void Png(string path, Func<int, int, byte> grey)
	{
		byte[] data = new byte[60 * 60 * 3];
		for(int i = 0; i < 60 * 60; i++)
		{
			// PNG rows run from the top; the puzzle's y from the bottom.
			byte v = grey(i % 60, 59 - i / 60);
			data[i * 3] = data[i * 3 + 1] = data[i * 3 + 2] = v;
		}
		string file = Path.Combine(Dir, path + ".png");
		Directory.CreateDirectory(Path.GetDirectoryName(file));
		using FileStream stream = File.Create(file);
		new ImageWriter().WritePng(data, 60, 60, ColorComponents.RedGreenBlue, stream);
	}

	public int Pref(string key)
	{
		if(!File.Exists(Prefs)) return 0;
		string line = File.ReadAllLines(Prefs).LastOrDefault(l => l.StartsWith(key + "\t"));
		return line == null ? 0 : int.Parse(line.Substring(key.Length + 1));
	}

	public void SetPref(string key, int value)
	{
		File.AppendAllText(Prefs, key + "\t" + value + "\n");
	}

	/// <summary>
	/// Starts the host on a scene, feeds it the commands and returns what it printed; the run
	/// must end cleanly.
	/// </summary>
	public string[] Play(string commands, string scene = "startTemp")
	{
		string host = Path.Combine(AppContext.BaseDirectory, "Host.dll");
		ProcessStartInfo start = new ProcessStartInfo("dotnet", "\"" + host + "\" " + scene)
		{
			RedirectStandardInput = true,
			RedirectStandardOutput = true,
			RedirectStandardError = true,
			WorkingDirectory = Dir
		};
		start.Environment["RESOURCES_DIR"] = Dir;
		start.Environment["PLAYERPREFS_FILE"] = Prefs;
		start.Environment["LANG"] = Lang;
		using Process process = Process.Start(start);
		process.StandardInput.Write("net on\n" + commands.Replace(";", "\n") + "\n");
		process.StandardInput.Close();
		string errors = process.StandardError.ReadToEndAsync().Result;
		string output = process.StandardOutput.ReadToEnd();
		process.WaitForExit();
		Assert.True(process.ExitCode == 0, output + errors);
		return output.Split('\n', StringSplitOptions.RemoveEmptyEntries);
	}

	/// <summary>
	/// The lines that "show" listed for objects whose name starts with the prefix, without their
	/// position.
	/// </summary>
	public static string[] Shown(string[] output, string prefix)
	{
		return output.Select(l => Regex.Match(l, @"^(.+?) -?[\d.]+ -?[\d.]+ -?[\d.]+( .*)?$")).Where(m => m.Success && m.Groups[1].Value.StartsWith(prefix)).Select(m => m.Groups[1].Value + m.Groups[2].Value).ToArray();
	}

	/// <summary>
	/// The world point of cell (x, y) on the 5 by 5 board; y 0 is the bottom row.
	/// </summary>
	public static string Cell(int x, int y)
	{
		return (-0.16f + 0.63f * x).ToString(CultureInfo.InvariantCulture) + " " + (-1.7f + 0.63f * y).ToString(CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// A straight stroke from one cell to another with the button held.
	/// </summary>
	public static string Stroke(int x0, int y0, int x1, int y1)
	{
		return "press " + Cell(x0, y0) + ";move " + Cell(x1, y1) + ";release;";
	}

	// Continue from the title into the game saved in PLAYING, its board set up.
	public const string Resume = "tap btn_start;tap btn_continue;wait 1;";

	// The tool buttons under the board.
	public const string Cursor = "tap -0.45 -3.15;", Memo = "tap 0.5 -3.15;", Pin = "tap 1.45 -3.15;", Pen = "tap 2.4 -3.15;";

	/// <summary>
	/// A listing of the 5 by 5 board (the last, or one that many before it), rows from the top
	/// split by '/': '.' blank, 'P' pen, 'x' pin, 'm' memo.
	/// </summary>
	public static string Marks(string[] output, int before = 0)
	{
		string[] cells = Shown(output, "baseCell").Chunk(25).Reverse().ElementAt(before).Select(l => l.Contains("sprite=pen") ? "P" : l.Contains("sprite=pin") ? "x" : l.Contains("sprite=memo") ? "m" : ".").ToArray();
		return string.Join("/", Enumerable.Range(0, 5).Select(r => string.Concat(Enumerable.Range(0, 5).Select(x => cells[x * 5 + 4 - r]))));
	}

	/// <summary>
	/// For the last listing of a 5 by 5 board's clues: columns 0 to 4, then rows 0 to 4, each 'B'
	/// when its clues are blue.
	/// </summary>
	public static string BlueLines(string[] output)
	{
		string[] nums = Shown(output, "game_num").TakeLast(30).ToArray();
		return string.Concat(Enumerable.Range(0, 5).Select(i => nums[i * 3]).Concat(Enumerable.Range(15, 5).Select(i => nums[i])).Select(l => l.Contains("color=0,0.6,1,1") ? 'B' : '.'));
	}

	/// <summary>
	/// The clue numbers of the last listing, columns then rows, slots split by spaces.
	/// </summary>
	public static string Clues(string[] output)
	{
		string[] nums = Shown(output, "game_num").TakeLast(30).Select(l => l.Contains("sprite=game_num") ? int.Parse(l.Substring(l.IndexOf("game_num", 5) + 8, 2)).ToString() : "").ToArray();
		return string.Join("|", Enumerable.Range(0, 5).Select(i => string.Join(" ", nums.Skip(i * 3).Take(3).Where(n => n != "")))) + " / "
			+ string.Join("|", Enumerable.Range(0, 5).Select(j => string.Join(" ", new[] { nums[15 + j], nums[20 + j], nums[25 + j] }.Where(n => n != ""))));
	}

	public void Dispose()
	{
		Directory.Delete(Dir, true);
	}
}
