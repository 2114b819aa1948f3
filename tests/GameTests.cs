// Each job of the game, run through the scripts of src/ as the example's scenes join them and
// the stand-in's frame loop runs them. One class, so the engine's static state is never shared.
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// Drives the game as a device would: each test starts a fresh session with Start, feeds typed
/// frame lines through Program.Frame, and checks the scene, button scales and pictures, cube flags
/// and rigidbodies, quitting and saved progress. A scene requested by LoadLevel is built at the end
/// of a frame and its scripts start in the next frame, so reading a new scene's pictures needs one
/// more empty frame.
/// </summary>
public class GameTests
{
	static string[] colours = { "Red", "Blue", "Green", "Yellow" };

	// A new start of the game on a screen of that size, from the progress in that file.
	static void Start (int width = 720, int height = 1280, string progress = null)
	{
		Screen.width = width;
		Screen.height = height;
		Screen.sleepTimeout = 0;
		// A new temp file is empty, so nothing starts saved; passing the same path again reads
		// back what Save wrote, as a restart would.
		PlayerPrefs.path = progress ?? Path.GetTempFileName();
		Program.Open();
	}

	static void Run (params string[] lines)
	{
		foreach (string line in lines)
		{
			Program.Frame(line);
		}
	}

	static string Picture (int level)
	{
		return Program.Find("level" + level).GetComponent<GUITexture>().texture.name;
	}

	[Fact]
	public void MainMenuKeepsTheScreenAwakeAndBackQuits ()
	{
		Start();
		Run("");
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		Assert.False(Host.quit);
		Run("back");
		Assert.True(Host.quit);
	}

	[Fact]
	public void BackQuitsOnlyInMainMenu ()
	{
		Start();
		// On 720 by 1280 the play button spans x 108 to 612 and y 128 to 512, so this ended touch
		// opens LevelSelection.
		Run("touch 360 320 ended");
		// The object joins the LevelSelection scene, so a MainMenu script runs there, yet back
		// must not quit.
		new GameObject("MainMenu").AddComponent<MainMenu>();
		Run("back");
		Assert.False(Host.quit);
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void PlayOpensLevelSelectionWhenTheTouchEndsOnIt ()
	{
		Start();
		Run("touch 360 320 began");
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Run("touch 360 320 ended");
		Assert.Equal("LevelSelection", Application.loadedLevelName);
	}

	[Fact]
	public void SlidingOffPlayCancels ()
	{
		Start();
		// The touch ends at y 50, below the play button's bottom edge at 128.
		Run("touch 360 320 began", "touch 360 100 moved", "touch 360 50 ended");
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Theory]
	[InlineData(479, 799, 0.6f, 1.2f, 0.25f)]
	[InlineData(479, 800, 0.2f, 0.4f, 0.05f)]
	[InlineData(600, 800, 0, 0, 0)]
	public void SmallerScreenBandsShrinkTheButtons (int width, int height, float play, float logo, float level)
	{
		Start(width, height);
		Run("");
		Assert.Equal(0.7f - play, Program.Find("playButton").transform.localScale.x, 4);
		Assert.Equal(1.3f - logo, Program.Find("cubez").transform.localScale.x, 4);
		// Integer division puts the touch at the play button's centre, which it covers even after
		// the largest shrink; the empty frame lets LevelSelection's scripts start before its
		// scales are read.
		Run("touch " + width / 2 + " " + height / 4 + " ended", "");
		for (int n = 1; n <= 10; n++)
		{
			Assert.Equal(0.3f - level, Program.Find("level" + n).transform.localScale.y, 4);
		}
	}

	[Fact]
	public void LevelSelectionShowsTheLockedPictureUntilTheLevelBeforeIsSaved ()
	{
		Start();
		PlayerPrefs.SetInt("Level3", 1);
		// Saved Level3 unlocks level 4, while level 3 stays locked because Level2 is unsaved.
		Run("touch 360 320 ended", "");
		Assert.Equal("lvl1", Picture(1));
		Assert.Equal("levelLocked", Picture(3));
		Assert.Equal("lvl4", Picture(4));
		Assert.Equal("levelLocked", Picture(5));
	}

	[Fact]
	public void TouchingAButtonOpensItsLevelOnlyWhenUnlocked ()
	{
		Start();
		PlayerPrefs.SetInt("Level1", 1);
		// Level 3's button is centred at 0.8 by 0.95 of the screen, 576 by 1216; it is locked, so
		// the scene stays.
		Run("touch 360 320 ended", "touch 576 1216 began");
		Assert.Equal("LevelSelection", Application.loadedLevelName);
		Run("back");
		Assert.Equal("MainMenu", Application.loadedLevelName);
		// Level 2 sits at 360 by 1216 and is unlocked by Level1; a began touch is enough to open
		// it.
		Run("touch 360 320 ended", "touch 360 1216 began");
		Assert.Equal("LevelTwo", Application.loadedLevelName);
		Run("back", "touch 144 1216 began");
		Assert.Equal("LevelOne", Application.loadedLevelName);
		Assert.Equal(0, PlayerPrefs.GetInt("Level2"));
	}

	[Fact]
	public void HowToPlayFreezesTheCubesUntilATouchBegins ()
	{
		Start();
		Host.Load("LevelOne");
		// The tilt persists, and a moved touch does not dismiss the overlay, so frozen cubes keep
		// zero velocity.
		Run("tilt 0.5 0.5", "touch 10 10 moved");
		foreach (string colour in colours)
		{
			Assert.Equal(RigidbodyConstraints.FreezeAll, Program.Find(colour + "Cube").rigidbody.constraints);
			Assert.Equal(0, Program.Find(colour + "Cube").rigidbody.velocity.x);
		}
		// The empty frame after the began touch gives one frame of push: tilt x 0.5 becomes
		// velocity x 5.
		Run("touch 10 10 began", "");
		Assert.Null(Program.Find("HowToPlay"));
		foreach (string colour in colours)
		{
			Assert.Equal(RigidbodyConstraints.None, Program.Find(colour + "Cube").rigidbody.constraints);
			Assert.Equal(5, Program.Find(colour + "Cube").rigidbody.velocity.x, 4);
		}
	}

	[Fact]
	public void TiltPushesEachCubeAlongXAndZNeverUp ()
	{
		Start();
		Host.Load("LevelTwo");
		// One frame of tilt (0.5, -0.25) gives velocity (5, 0, -2.5): tilt x drives x and tilt y
		// drives z, each times ten.
		Run("tilt 0.5 -0.25");
		foreach (string colour in colours)
		{
			Vector3 velocity = Program.Find(colour + "Cube").rigidbody.velocity;
			Assert.Equal(5, velocity.x, 4);
			Assert.Equal(0, velocity.y);
			Assert.Equal(-2.5f, velocity.z, 4);
		}
	}

	[Fact]
	public void AZoneSetsItsColourFlagWhileACubeStaysAndLeavingClearsIt ()
	{
		Start();
		Host.Load("LevelTwo");
		// The blue cube on the yellow zone sets YellowOver, so the flag follows the zone's tag,
		// not the cube.
		Run("on Red Red", "on Blue Yellow");
		Accelerometer red = Program.Find("RedCube").GetComponent<Accelerometer>();
		Accelerometer blue = Program.Find("BlueCube").GetComponent<Accelerometer>();
		Assert.True(red.RedOver);
		Assert.True(blue.YellowOver);
		Assert.False(blue.BlueOver);
		Run("off Red Red");
		Assert.False(red.RedOver);
		Assert.True(blue.YellowOver);
	}

	[Theory]
	[InlineData("LevelOne", 1)]
	[InlineData("LevelTwo", 2)]
	[InlineData("LevelThree", 3)]
	[InlineData("LevelFour", 4)]
	[InlineData("LevelFive", 5)]
	[InlineData("LevelSix", 6)]
	[InlineData("LevelSeven", 7)]
	[InlineData("LevelEight", 8)]
	[InlineData("LevelNine", 9)]
	[InlineData("LevelTen", 10)]
	public void PlacingAllFourCubesWinsAndUnlocksTheNextLevelAfterARestart (string level, int number)
	{
		string progress = Path.GetTempFileName();
		Start(progress: progress);
		Host.Load(level);
		Run("on Red Red", "on Blue Blue", "on Green Green");
		Assert.Equal(level, Application.loadedLevelName);
		Run("on Yellow Yellow");
		Assert.Equal("LevelSelection", Application.loadedLevelName);
		// Starting again on the same file shows the win was written to disk, not only held in
		// memory.
		Start(progress: progress);
		Assert.Equal(1, PlayerPrefs.GetInt("Level" + number));
		Run("touch 360 320 ended", "");
		if (number < 10)
		{
			Assert.Equal("lvl" + (number + 1), Picture(number + 1));
		}
	}

	[Fact]
	public void BackInALevelReturnsToLevelSelectionWithoutSaving ()
	{
		Start();
		Host.Load("LevelThree");
		Run("on Red Red", "on Blue Blue", "on Green Green", "back");
		Assert.Equal("LevelSelection", Application.loadedLevelName);
		Assert.Equal(0, PlayerPrefs.GetInt("Level3"));
	}
}
