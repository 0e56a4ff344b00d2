/*
 * Drives the GamePlay scene through typed commands. Each test sets the static level number and
 * saved prefs, loads the scene with one frame run, then taps handlers, moves the active car into
 * or out of trigger objects, and waits. It then checks shown objects, time scale, steering
 * switches and saved progress. The enter and exit commands act on the first active object tagged
 * Player, so they always use the car the scene left active.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GamePlayTests : Game
{
	/// <summary>
	/// LevelNo must be set before Open, which builds the scene and runs its first frame of Start
	/// and Update.
	/// </summary>
	static void Play(int level)
	{
		LevelSelection.LevelNo = level;
		Open("GamePlay");
	}

	[Theory]
	[InlineData("Button", false, false)]
	[InlineData("Tilt", true, false)]
	[InlineData("Steering", false, true)]
	public void TheLevelStartsWithTheChosenCarAndControls(string control, bool accelerometer, bool steeringWheel)
	{
		// Store.Counter is static and survives scene loads; the test expects counter 3 to leave
		// Car4 as the active car.
		Store.Counter = 3;
		PlayerPrefs.SetString("Control", control);
		Play(4);
		GameObject car = GameObject.FindWithTag("Player");
		Assert.Same(Find("Car4"), car);
		// Exact float equality holds because the stub Transform keeps assigned values unchanged.
		Assert.Equal(398.71f, car.transform.position.x);
		Assert.Equal(215.8774f, car.transform.position.z);
		Assert.Equal(90f, car.transform.rotation.eulerAngles.y);
		Assert.True(Shown("Lvl4"));
		Assert.True(Shown("Lvl4img"));
		Assert.False(Shown("Lvl3"));
		// RCC_Settings.Instance is one shared object whose switches persist between tests, so each
		// case asserts both of them.
		Assert.Equal(accelerometer, RCC_Settings.Instance.useAccelerometerForSteering);
		Assert.Equal(steeringWheel, RCC_Settings.Instance.useSteeringWheelForSteering);
	}

	[Fact]
	public void PauseSlowsTimeAndResumeRestoresIt()
	{
		Play(1);
		Type("tap pause");
		Assert.True(Shown("PausePanel"));
		// At 0.01 the frame's deltaTime is 1/30 × 0.01 rather than zero, so coroutine time still
		// moves, slowly.
		Assert.Equal(0.01f, Time.timeScale);
		Type("tap Resume");
		Assert.False(Shown("PausePanel"));
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void AfterALevelNextReplayHomeAndLevelSelection()
	{
		Play(3);
		// Next asks for a load that runs at the end of the tap's frame; Command then runs one more
		// frame so the new scene starts.
		Type("tap Next");
		Assert.Equal("GamePlay", Scene);
		Assert.Equal(4, LevelSelection.LevelNo);
		Assert.True(Shown("Lvl4"));
		Type("tap Replay");
		Assert.Equal(4, LevelSelection.LevelNo);
		Assert.True(Shown("Lvl4"));
		Type("tap Home");
		Assert.Equal("MainMenuu", Scene);
		Play(4);
		Type("tap LvlSelection");
		Assert.Equal("LevelSelection", Scene);
	}

	[Fact]
	public void NextAfterTheLastLevelOpensLevelSelection()
	{
		// Level 15 is the last level, so Next goes to level selection and leaves LevelNo at 15.
		Play(15);
		Type("tap Next");
		Assert.Equal("LevelSelection", Scene);
		Assert.Equal(15, LevelSelection.LevelNo);
	}

	[Fact]
	public void ControlsChangeInPlay()
	{
		PlayerPrefs.SetString("Control", "Button");
		Play(1);
		Type("tap controlchange");
		Assert.True(Shown("controlchangepopup"));
		Type("tap STEERING");
		Assert.False(Shown("controlchangepopup"));
		Assert.True(RCC_Settings.Instance.useSteeringWheelForSteering);
		Assert.False(RCC_Settings.Instance.useAccelerometerForSteering);
		Type("tap controlchange", "tap TILTT");
		Assert.True(RCC_Settings.Instance.useAccelerometerForSteering);
		Assert.False(RCC_Settings.Instance.useSteeringWheelForSteering);
		Type("tap controlchange", "tap BUTTONSSSG");
		Assert.False(RCC_Settings.Instance.useAccelerometerForSteering);
		Assert.False(RCC_Settings.Instance.useSteeringWheelForSteering);
		Assert.False(Shown("controlchangepopup"));
	}

	[Fact]
	public void ParkingInBothZonesCompletesTheLevelOnce()
	{
		// Score starts at 700, so 1700 later means completing level 2 added 1000.
		PlayerPrefs.SetInt("TotalScore", 700);
		Play(2);
		Type("enter ParkPoint", "enter ParkPoint1", "wait 1");
		// One second is 30 frames at time scale 1; in both zones the bar passes a quarter, and
		// leaving ParkPoint empties it.
		Assert.True(Find("Health_BAr").GetComponent<Image>().fillAmount > 0.25f);
		Type("exit ParkPoint");
		Assert.Equal(0f, Find("Health_BAr").GetComponent<Image>().fillAmount);
		// ParkPoint1 was never exited, so re-entering ParkPoint puts the car in both zones again;
		// 3.5 s is 105 frames.
		Type("enter ParkPoint", "wait 3.5");
		Assert.Equal(1, PlayerPrefs.GetInt("level2"));
		Assert.Equal(1700, PlayerPrefs.GetInt("TotalScore"));
		Assert.False(Shown("CompletePanel"));
		Type("wait 1.5");
		Assert.True(Shown("CompletePanel"));
		Assert.Equal(0.01f, Time.timeScale);
		// The score is unchanged after the panel shows, so the reward was added a single time.
		Assert.Equal(1700, PlayerPrefs.GetInt("TotalScore"));
	}

	[Fact]
	public void ThreeHitsFailTheLevel()
	{
		// Failed.Start resets the static count to 3 on the scene's first frame, whatever a
		// previous test left.
		Play(1);
		Assert.Equal("3", Find("RemainingChances").GetComponent<Text>().text);
		Type("enter Obstacle", "enter Obstacle");
		Assert.Equal("1", Find("RemainingChances").GetComponent<Text>().text);
		Assert.False(Shown("FailPanel"));
		Type("enter Obstacle");
		Assert.Equal("0", Find("RemainingChances").GetComponent<Text>().text);
		Assert.True(Shown("FailPanel"));
		// The panel shows in the frame after the third hit, but time slows only after the
		// one-second wait.
		Assert.Equal(1f, Time.timeScale);
		Type("wait 1");
		Assert.True(Shown("FailPanel"));
		Assert.Equal(0.01f, Time.timeScale);
		Assert.Equal(0, PlayerPrefs.GetInt("level1"));
	}

	[Fact]
	public void RateUsOpensTheGamesStorePage()
	{
		Play(1);
		// Printed captures standard output, where the stub OpenURL writes "open" and the address.
		Assert.Contains("open https://play.google.com/store/apps/details?id=com.example.carparking", Printed("tap RateUs"));
	}
}
