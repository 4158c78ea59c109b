/*
 * Checks the sound option buttons through each pair's sprites, the saved MuteBGM and MuteSE
 * values, and whether SoundWork's sources are muted. The first run works from the title. The
 * second run opens the options from the game menu and starts from the values the first run saved.
 */
using System.Linq;
using Xunit;

public class OptionsTests
{
	[Fact]
	public void PressingTheLitButtonKeepsItLitAndSaved()
	{
		using Game game = new Game();
		// Both on buttons are tapped while already lit, so nothing may change: both values stay 0
		// and no source is muted.
		string[] output = game.Play("tap btn_start;tap btn_option;tap bgm_btn_on;tap se_btn_on;show");
		Assert.Equal(new[] { "bgm_btn_on sprite=bgm_btn_on_on", "bgm_btn_off sprite=bgm_btn_off_off" }, Game.Shown(output, "bgm_btn"));
		Assert.Equal(new[] { "se_btn_on sprite=se_btn_on_on", "se_btn_off sprite=se_btn_off_off" }, Game.Shown(output, "se_btn"));
		Assert.Equal(0, game.Pref("MuteBGM"));
		Assert.Equal(0, game.Pref("MuteSE"));
		Assert.DoesNotContain("muted", Game.Shown(output, "SoundWork").Single());
	}

	[Fact]
	public void OffButtonsSaveAndMuteMusicAndEffectsInTitleAndGame()
	{
		using Game game = new Game();
		string[] output = game.Play("tap btn_start;tap btn_option;tap bgm_btn_off;tap se_btn_off;show SoundWork;tap back_btn;show option_menu");
		Assert.Equal(new[] { 1, 1 }, new[] { game.Pref("MuteBGM"), game.Pref("MuteSE") });
		// After the off buttons, the music and the latest effect must both be muted.
		Assert.Equal("SoundWork audio=BGM_02 playing muted audio=E_05 playing muted", Game.Shown(output, "SoundWork").Single());
		Assert.Empty(Game.Shown(output, "option_menu"));

		game.Puzzle(0, "11111", "11111", "11111", "11111", "11111");
		game.SetPref("PLAYING", 1);
		output = game.Play(Game.Resume + "tap menu_back;tap btn_options;wait 1;show bgm_btn;tap bgm_btn_on;show SoundWork");
		// The saved 1 shows the off button lit before bgm_btn_on is tapped. After the tap, MuteBGM
		// is saved as 0 and the game music plays unmuted.
		Assert.Equal(new[] { "bgm_btn_on sprite=bgm_btn_on_off", "bgm_btn_off sprite=bgm_btn_off_on" }, Game.Shown(output, "bgm_btn"));
		Assert.Equal(0, game.Pref("MuteBGM"));
		Assert.StartsWith("SoundWork audio=BGM_06 playing audio=", Game.Shown(output, "SoundWork").Single());
	}
}
