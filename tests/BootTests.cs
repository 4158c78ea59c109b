/*
 * Checks the first scene. With the network on, it must forward to the title, play its music, show
 * both banners and load the nend ad. After "net off" it must show the retry popup and print no ad
 * line at all.
 */
using System.Linq;
using Xunit;

public class BootTests
{
	[Fact]
	public void StartForwardsToTheTitleWithItsMusicAndAds()
	{
		using Game game = new Game();
		string[] output = game.Play("show");
		Assert.Equal(new[] { "scene startTemp", "scene title" }, output.Where(l => l.StartsWith("scene")));
		Assert.Contains("audio=BGM_02 playing", Game.Shown(output, "SoundWork").Single());
		Assert.Contains("ad: banner Top shown", output);
		Assert.Contains("ad: banner Bottom shown", output);
		Assert.Contains("ad: nend loaded", output);
		Assert.Empty(Game.Shown(output, "retry_menu"));
	}

	[Fact]
	public void OfflineStartShowsTheRetryPopupInsteadOfAds()
	{
		using Game game = new Game();
		string[] output = game.Play("net off;show retry_menu");
		Assert.Single(Game.Shown(output, "retry_menu"));
		Assert.DoesNotContain(output, l => l.StartsWith("ad:"));
	}
}
