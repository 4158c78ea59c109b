using System.Linq;
using Xunit;

public class OptionsTests
{
	[Fact]
	public void PressingTheLitButtonKeepsItLitAndSaved()
	{
		using Game game = new Game();
		string[] output = game.Play("tap btn_start;tap btn_option;tap bgm_btn_on;tap se_btn_on;show");
		Assert.Equal(new[] { "bgm_btn_on sprite=bgm_btn_on_on", "bgm_btn_off sprite=bgm_btn_off_off" }, Game.Shown(output, "bgm_btn"));
		Assert.Equal(new[] { "se_btn_on sprite=se_btn_on_on", "se_btn_off sprite=se_btn_off_off" }, Game.Shown(output, "se_btn"));
		Assert.Equal(0, game.Pref("MuteBGM"));
		Assert.Equal(0, game.Pref("MuteSE"));
		Assert.DoesNotContain("muted", Game.Shown(output, "SoundWork").Single());
	}
}
