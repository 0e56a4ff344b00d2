/*
 * Checks the level selection scene: which level buttons unlock from saved progress, what picking a
 * level and a control saves, and where Back leads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class LevelSelectionTests : Game
{
	[Fact]
	public void APassedLevelUnlocksTheNext()
	{
		// The build shows l2 to l15 at first, so the test expects the scene's scripts to hide l2
		// and l15 and keep l3, after level1 and level14 are saved.
		PlayerPrefs.SetInt("level1", 1);
		PlayerPrefs.SetInt("level14", 1);
		Open("LevelSelection");
		Assert.False(Shown("l2"));
		Assert.True(Shown("l3"));
		Assert.False(Shown("l15"));
	}

	[Fact]
	public void PickingALevelOpensTheControls()
	{
		Open("LevelSelection");
		Type("tap Level9");
		Assert.False(Shown("levelsPanel"));
		Assert.True(Shown("ControlPanel"));
		Assert.Equal(9, LevelSelection.LevelNo);
		Assert.Equal(9, PlayerPrefs.GetInt("Number"));
	}

	[Theory]
	[InlineData("Button", "Button")]
	[InlineData("Tilt", "Tilt")]
	[InlineData("Steer", "Steering")]
	public void PickingControlsSavesThemAndOpensTheLevelNextFrame(string handler, string control)
	{
		Open("LevelSelection");
		LevelSelection levelSelection = Find("LevelSelection").GetComponent<LevelSelection>();
		// Invoking the handler directly runs no frame, so the load stays pending and the scene is
		// still LevelSelection until the RunFrames call below.
		typeof(LevelSelection).GetMethod(handler).Invoke(levelSelection, null);
		Assert.Equal(control, PlayerPrefs.GetString("Control"));
		Assert.True(Shown("loading"));
		Assert.False(Shown("ControlPanel"));
		Assert.Equal("LevelSelection", Scene);
		SceneManager.RunFrames(1);
		Assert.Equal("GamePlay", Scene);
	}

	[Theory]
	[InlineData("Back")]
	[InlineData("back")]
	public void BackOpensTheStore(string handler)
	{
		Open("LevelSelection");
		Type("tap " + handler);
		Assert.Equal("Store", Scene);
	}
}
