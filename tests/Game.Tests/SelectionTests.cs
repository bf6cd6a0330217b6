/*
 * Checks the plane panel, the plane locks by unlocked-level count, and the two level pickers. Each
 * picker may open only unlocked levels, and the plane and level selection pickers go through
 * Loading.
 */
using UnityEngine;
using Xunit;

public class SelectionTests : Play
{
	/// <summary>
	/// Gives levels 1 to 10 as theory rows.
	/// </summary>
	public static IEnumerable<object[]> EveryLevel => Enumerable.Range(1, 10).Select(level => new object[] { level });

	[Fact]
	public void Plane_panel_follows_the_arrows_within_the_five_planes_and_a_pick_goes_to_level_selection()
	{
		Do("scene PlaneSelection", "frames 1");
		Tap("next");
		Assert.Equal("f21name", GameObject.Find("flightname").guiTexture.texture.name);
		Tap("previous");
		Tap("previous");
		Assert.Equal(0, SelectCar.clickCount);
		// clickCount stays within 0 to 4 for the five planes, so extra arrow taps past either end
		// change nothing.
		for (int i = 0; i < 5; i++) Tap("next");
		Assert.Equal(4, SelectCar.clickCount);
		Assert.Equal("f51details", GameObject.Find("flightdetails").guiTexture.texture.name);

		Tap("flight11");
		Assert.Equal("LEVELSELECTION", Loading.levelName);
		Assert.Equal("LEVELSELECTION", Scene);
	}

	/// <summary>
	/// Plane 2 opens past 2 unlocked levels, plane 3 past 3, plane 4 past 6 and plane 5 past 9; the
	/// rows sit on each side of those bounds.
	/// </summary>
	[Theory]
	[InlineData(2, 1)]
	[InlineData(3, 2)]
	[InlineData(4, 3)]
	[InlineData(6, 3)]
	[InlineData(7, 4)]
	[InlineData(9, 4)]
	[InlineData(10, 5)]
	public void Planes_open_past_two_three_six_and_nine_levels_and_a_locked_one_refuses_a_tap(int unlocked, int open)
	{
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, unlocked);
		Do("scene PlaneSelection", "frames 1");
		// Each plane above the open count must still show its lock object.
		for (int plane = 2; plane <= 5; plane++) Assert.Equal(plane > open, GameObject.Find("lock" + plane) != null);

		if (open < 5)
		{
			// Tapping the first locked plane must leave the scene unchanged.
			Tap("flight" + (open + 1) + "1");
			Assert.Equal("PlaneSelection", Scene);
		}
		Tap("flight" + open + "1");
		Assert.Equal("LEVELSELECTION", Scene);
	}

	[Theory]
	[MemberData(nameof(EveryLevel))]
	public void Level_selection_opens_each_level_up_to_the_unlocked_count_through_Loading(int unlocked)
	{
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, unlocked);
		Do("scene LEVELSELECTION", "frames 1");
		Assert.Equal("unlock", GameObject.Find("Level" + unlocked).renderer.material.mainTexture.name);

		if (unlocked < 10)
		{
			// The level after the unlocked count must show the lock texture and refuse a tap.
			Assert.Equal("lock", GameObject.Find("Level" + (unlocked + 1)).renderer.material.mainTexture.name);
			Tap("Level" + (unlocked + 1));
			Assert.Equal("LEVELSELECTION", Scene);
		}
		Tap("Level" + unlocked);
		Assert.Equal("LEVEL" + unlocked, Loading.levelName);
		Assert.Equal("LEVEL" + unlocked, Scene);
	}

	[Fact]
	public void Unlocking_the_share_plane_hides_the_share_button()
	{
		Do("scene LEVELSELECTION", "frames 1");
		Levelselection.unlockShareBike();

		Assert.Null(GameObject.Find("fbshare"));
	}

	[Theory]
	[MemberData(nameof(EveryLevel))]
	public void Levels_grid_opens_a_level_once_it_is_unlocked(int unlocked)
	{
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, unlocked);
		// The levels grid names its items with a space, as in LEVEL n, but the loaded scene is
		// named LEVELn.
		Do("scene levels", "frames 1");

		if (unlocked < 10)
		{
			Tap("LEVEL " + (unlocked + 1));
			Assert.Equal("levels", Scene);
		}
		Tap("LEVEL " + unlocked);
		Assert.Equal("LEVEL" + unlocked, Scene);
	}
}
