/*
 * Checks ads and sound. Two tests drive the host through Game.Play and count the ad and SoundWork
 * lines it prints. The other two call adbanner and SoundWork directly in this test process. The
 * Play-based tests first write an all-filled 5 by 5 puzzle for stage 0 so the board can be
 * entered.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static Game;

public class AdsAndSoundTests
{
	[Fact]
	public void LongPausesShowAnInterstitialThatReloadsAndNendLoadsOnce()
	{
		using Game game = new Game();
		game.Puzzle(0, "11111", "11111", "11111", "11111", "11111");
		// Three pauses of 301 seconds and one of 299. The test expects exactly three interstitials
		// shown, so the 299-second pause must show none. Four loads fit one at start plus a reload
		// after each show.
		string[] output = game.Play("pause 301;pause 299;tap btn_start;tap btn_newgame;pause 301;tap -1.95 1.5;tap btn_start;wait 1;pause 301");
		Assert.Equal(3, output.Count(l => l == "ad: interstitial shown"));
		Assert.Equal(4, output.Count(l => l == "ad: interstitial loaded"));
		Assert.Single(output, "ad: nend loaded");
		// After the last pause, inside the game, the latest banner lines must be the top banner
		// shown and the bottom one hidden.
		Assert.Equal(new[] { "ad: banner Top shown", "ad: banner Bottom hidden" }, output.Where(l => l.StartsWith("ad: banner")).TakeLast(2));
	}

	[Fact]
	public void DestroyedBannersAreRequestedAnewWhenShown()
	{
		// The shared instance is used in this process.
		adbanner ads = adbanner.Instance;
		StringWriter output = new StringWriter();
		TextWriter console = Console.Out;
		// Console.Out is swapped for the whole process, which is one reason Game's assembly
		// attribute turns off parallel test runs.
		Console.SetOut(output);
		ads.destroy();
		ads.show();
		Console.SetOut(console);
		// Only banner lines are compared. Destroy drops both banners, and show must load each
		// again before showing it, top before bottom.
		Assert.Equal(new[] { "ad: banner Top destroyed", "ad: banner Bottom destroyed", "ad: banner Top loaded", "ad: banner Bottom loaded", "ad: banner Top shown", "ad: banner Bottom shown" },
			output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries).Where(l => l.StartsWith("ad: banner")));
	}

	[Fact]
	public void SoundCanBeStoppedAndMutedBeforeItFirstPlays()
	{
		// Nothing has played yet when these calls are made. The test has no assertion and passes
		// when none of the three calls throws.
		SoundWork sound = new GameObject("SoundWork").AddComponent<SoundWork>();
		sound.stopBGM();
		sound.setMuteBGM();
		sound.setMuteSE();
	}

	[Fact]
	public void EachSceneHasItsMusicAndTapsAndStrokesTheirEffects()
	{
		using Game game = new Game();
		game.Puzzle(0, "11111", "11111", "11111", "11111", "11111");
		// With MuteBGM saved as 1, every listing expects the music source muted while the effect
		// source plays unmuted.
		game.SetPref("MuteBGM", 1);
		// The four listings are the title, the stage select's second page, the game after a pen
		// stroke and the game after a pin stroke. Each expects that scene's music and the effect
		// played last.
		string[] output = game.Play("show SoundWork;tap btn_start;tap btn_newgame;tap btn_pageNext;show SoundWork;tap btn_pageBack;tap -1.95 1.5;tap btn_start;wait 1;"
			+ Stroke(0, 0, 1, 0) + "show SoundWork;" + Pin + Stroke(0, 1, 0, 1) + "show SoundWork");
		Assert.Equal(new[] {
			"SoundWork audio=BGM_02 playing muted",
			"SoundWork audio=BGM_03 playing muted audio=UI_07 playing",
			"SoundWork audio=BGM_06 playing muted audio=E_06 playing",
			"SoundWork audio=BGM_06 playing muted audio=E_07 playing"
		}, Shown(output, "SoundWork"));
	}
}
