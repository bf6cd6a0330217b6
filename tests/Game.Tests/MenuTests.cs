using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void Menu_saves_first_run_defaults_requests_ads_and_flies_the_title_and_buttons_in()
	{
		Do("frames 160");

		Assert.Equal(1, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		Assert.True(PlayerPrefs.HasKey(gameEnum.Score) && PlayerPrefs.HasKey(gameEnum.flight53unlocked) && PlayerPrefs.HasKey(gameEnum.gplusclicked));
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
}
