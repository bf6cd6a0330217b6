/*
 * Checks the menu's first-run saves, its ad requests and the button fly-in, then the Play path
 * through Loading and Loading's scene switch. It also checks that the more-games and share buttons
 * of the menu and result screens reach the ads log.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void Menu_saves_first_run_defaults_keeps_saved_ones_requests_ads_and_flies_the_buttons_in()
	{
		PlayerPrefs.SetInt(gameEnum.Score, 300);
		// 160 frames let the buttons fly in, and the saved score of 300 must survive the first-run
		// defaults.
		Do("frames 160");

		Assert.Equal(1, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		Assert.Equal(300, PlayerPrefs.GetInt(gameEnum.Score));
		Assert.True(PlayerPrefs.HasKey(gameEnum.NoAds) && PlayerPrefs.HasKey(gameEnum.flight53unlocked) && PlayerPrefs.HasKey(gameEnum.gplusclicked));
		Assert.Contains("ads: ShowPopupAd MENU", Log);
		Assert.Contains("ads: ShowAd MENU", Log);
		Assert.Equal(0.65f, GameObject.Find("Title").transform.position.y, 3);
		Assert.Equal(0.25f, GameObject.Find("PlayBtn").transform.position.y, 3);
		Assert.Equal(0.12f, GameObject.Find("mgames").transform.position.y, 3);
	}

	[Fact]
	public void Play_goes_through_Loading_to_plane_selection()
	{
		Do("frames 110");
		Tap("PlayBtn");

		Assert.Contains("-- scene Loading", Log);
		Assert.Equal("PlaneSelection", Scene);
	}

	[Fact]
	public void Loading_loads_the_scene_it_is_given()
	{
		Loading.levelName = "levelfail";
		Do("scene Loading", "frames 1");

		Assert.Equal("levelfail", Scene);
	}

	[Fact]
	public void More_games_and_share_buttons_of_every_screen_reach_the_ads_stand_in()
	{
		Do("frames 160");
		Tap("mgames");
		foreach (var screen in new[] { "levelcomplete", "gameWin", "levelfail" })
		{
			Do("scene " + screen, "frames 110");
			Tap("mgames");
			if (screen != "levelfail") Tap("share");
		}

		// Splitting the log and subtracting one counts occurrences: four more-games taps (the menu
		// plus three screens) and two shares, since levelfail is not tapped for share.
		Assert.Equal(4, Log.Split("ads: ShowMoreGames").Length - 1);
		Assert.Equal(2, Log.Split("ads: Share").Length - 1);
	}
}
