/*
 * Checks the result screens: points from flight time, the unlocked-level count, star placement,
 * the score label, and where Next, Home and Retry lead.
 */
using UnityEngine;
using Xunit;

public class ResultTests : Play
{
	[Fact]
	public void Quick_level_rates_three_stars_unlocks_the_next_and_Next_goes_through_plane_selection_to_it()
	{
		// Moving the car to x -10 reaches the goal; a short drive earns 500 points and unlocks
		// level 2.
		Do("scene LEVEL1", "frames 140", "move car -10 1 30", "frames 3");
		Assert.Equal("levelcomplete", Scene);
		Assert.Equal(500, PlayerPrefs.GetInt(gameEnum.Score));
		Assert.Equal(2, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		Assert.DoesNotContain("label", Screen());

		// The label and stars are checked only after 110 frames.
		Do("frames 110");
		Assert.Contains("label 750 300 200 100 500", Screen());
		Assert.Equal(0.54f, GameObject.Find("3star").transform.position.y, 3);
		Tap("nextlevel");
		Assert.Equal("PlaneSelection", Scene);
		Tap("flight11");
		Assert.Equal("LEVEL2", Scene);
		Assert.Equal(0.02f, player.timeseconds, 4);
	}

	[Fact]
	public void Long_drive_rates_two_stars_and_Home_returns_to_the_menu()
	{
		// 2100 frames at 0.02 s is 42 s, past the 40 s bound, so the drive earns 200 points.
		Do("scene LEVEL1", "frames 2100", "move car -10 1 30", "frames 2", "frames 110");
		Assert.Equal(200, PlayerPrefs.GetInt(gameEnum.Score));
		Assert.Equal(0.54f, GameObject.Find("2star").transform.position.y, 3);

		Tap("home");
		Assert.Equal("Menu", Scene);
	}

	/// <summary>
	/// The bounds are inclusive: levelcomplete gives 500 up to 40 s and 200 up to 130 s, gameWin
	/// gives 500 up to 30 s and 200 up to 120 s, and later times give 100.
	/// </summary>
	[Theory]
	[InlineData("levelcomplete", 40f, 500)]
	[InlineData("levelcomplete", 40.5f, 200)]
	[InlineData("levelcomplete", 130f, 200)]
	[InlineData("levelcomplete", 130.5f, 100)]
	[InlineData("gameWin", 30f, 500)]
	[InlineData("gameWin", 30.5f, 200)]
	[InlineData("gameWin", 120f, 200)]
	[InlineData("gameWin", 120.5f, 100)]
	public void Flight_time_rates_the_level_at_the_bounds(string screen, float seconds, int points)
	{
		player.timeseconds = seconds;
		Do("scene " + screen, "frames 1");

		Assert.Equal(points, PlayerPrefs.GetInt(gameEnum.Score));
	}

	[Theory]
	[InlineData("levelcomplete")]
	[InlineData("gameWin")]
	public void Finishing_an_earlier_level_keeps_the_higher_unlock_count(string screen)
	{
		// A finished level must not lower an unlock count that is already higher.
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 8);
		Do("scene LEVEL2", "frames 1", "scene " + screen, "frames 1");

		Assert.Equal(8, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
	}

	[Fact]
	public void Game_win_rates_the_last_level_adds_its_points_raises_progress_and_Home_goes_to_the_menu()
	{
		Do("scene LEVEL5", "frames 1", "scene gameWin", "frames 110");
		Assert.Equal(500, PlayerPrefs.GetInt(gameEnum.Score));
		// Winning LEVEL5 sets the count to 6, one past the level.
		Assert.Equal(6, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		Assert.Equal(0.54f, GameObject.Find("3star").transform.position.y, 3);
		Assert.Contains("label 750 225 200 100 500", Screen());

		Tap("home");
		Assert.Equal("Menu", Scene);
	}

	[Fact]
	public void Level_fail_retries_the_same_level_through_Loading_and_Home_goes_to_the_menu()
	{
		Do("scene LEVEL7", "frames 1", "move car 10 1 30", "frames 1", "frames 100");
		Tap("retry");
		// Retry must hand Loading the failed level's name.
		Assert.Equal("LEVEL7", Loading.levelName);
		Assert.Equal("LEVEL7", Scene);

		Do("move car 10 1 30", "frames 1", "frames 100");
		Tap("home");
		Assert.Equal("Menu", Scene);
	}
}
