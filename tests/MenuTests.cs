/*
 * Checks the splash and main menu: the timed switch to the menu, the Play, Settings and Exit
 * flows, the music toggle across later screens, and the links. Each handler is reached by tap,
 * which runs one frame after it.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Game
{
	[Fact]
	public void SplashOpensTheMainMenuAfterSixSeconds()
	{
		Open("Loading");
		// wait 5.9 runs round(5.9 × 30) = 177 frames; the next wait 0.1 adds 3, making 180 frames,
		// or six seconds.
		Type("wait 5.9");
		Assert.Equal("Loading", Scene);
		Type("wait 0.1");
		Assert.Equal("MainMenuu", Scene);
	}

	[Fact]
	public void PlayOpensTheStore()
	{
		Open("MainMenuu");
		Type("tap Play");
		Assert.Equal("Store", Scene);
	}

	[Fact]
	public void MusicToggleIsFollowedByTheMenuAndTheNextScreens()
	{
		Open("MainMenuu");
		Assert.True(Shown("music"));
		// After Music, the test expects "music" to stay hidden through the Play tap and the
		// store's next tap as well.
		Type("tap Music");
		Assert.False(Shown("music"));
		Assert.True(Shown("on"));
		Assert.False(Shown("of"));
		Type("tap Play");
		Assert.False(Shown("music"));
		Type("tap next");
		Assert.False(Shown("music"));
	}

	[Fact]
	public void ExitAsksFirstAndYesQuits()
	{
		Open("MainMenuu");
		Type("tap ExitButton");
		Assert.False(Shown("MainMenuPanel"));
		Assert.True(Shown("ExitPanel"));
		Type("tap No");
		Assert.True(Shown("MainMenuPanel"));
		Assert.False(Shown("ExitPanel"));
		Assert.False(Application.quitting);
		// Yes sets Application.quitting, which ends the player's input loop in Main.
		Type("tap ExitButton", "tap Yes");
		Assert.True(Application.quitting);
	}

	[Fact]
	public void SettingsOpenAndGoBack()
	{
		Open("MainMenuu");
		Type("tap Settings");
		Assert.True(Shown("SettingPanel"));
		Assert.False(Shown("MainMenuPanel"));
		Type("tap Settings_Back");
		Assert.False(Shown("SettingPanel"));
		Assert.True(Shown("MainMenuPanel"));
	}

	[Fact]
	public void LinksOpenTheirAddresses()
	{
		Open("MainMenuu");
		// Each Printed call captures only the output of its own tap.
		Assert.Contains("open http://privacy.example/privacy-policy-guidelines.html", Printed("tap PrivacyPolicy"));
		Assert.Contains("open https://play.google.com/store/apps/details?id=com.example.carparking", Printed("tap RateUs"));
	}
}
