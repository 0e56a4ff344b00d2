/*
 * Checks the car store: browsing the five cars with the arrows, buying with saved coins, refusing
 * when coins are short or the car is owned, and leaving to the menu or to level selection. Saved
 * ownership keys carN and the TotalScore pref feed what the scene shows; the last test follows the
 * chosen car into GamePlay.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StoreTests : Game
{
	/// <summary>
	/// Exactly one car and its details show; the left arrow hides on car 1 and the right arrow on
	/// car 5.
	/// </summary>
	static void AssertCar(int car)
	{
		for (int i = 1; i <= 5; i++)
		{
			Assert.Equal(i == car, Shown("Car" + i));
			Assert.Equal(i == car, Shown("car" + i + "Details"));
		}
		Assert.Equal(car > 1, Shown("left"));
		Assert.Equal(car < 5, Shown("right"));
	}

	[Fact]
	public void ArrowsBrowseTheFiveCars()
	{
		// Only car3 is saved as owned, yet car 1 shows unlocked with no saved key.
		PlayerPrefs.SetInt("TotalScore", 1500);
		PlayerPrefs.SetInt("car3", 1);
		Open("Store");
		AssertCar(1);
		Assert.True(Shown("unlockd"));
		Assert.True(Shown("btnNext"));
		Assert.Equal("1500", Find("TotalCoins").GetComponent<Text>().text);
		Type("tap CounterRight");
		AssertCar(2);
		Assert.True(Shown("locked"));
		Assert.True(Shown("buy"));
		Assert.False(Shown("btnNext"));
		Type("tap CounterRight");
		AssertCar(3);
		Assert.True(Shown("unlockd"));
		Assert.False(Shown("buy"));
		Type("tap CounterRight", "tap CounterRight");
		AssertCar(5);
		// Four left taps from car 5 reach car 1.
		Type("tap CounterLeft", "tap CounterLeft", "tap CounterLeft", "tap CounterLeft");
		AssertCar(1);
	}

	[Fact]
	public void BuyingTakesThePriceAndShowsTheSuccessForTwoSeconds()
	{
		PlayerPrefs.SetInt("TotalScore", 4500);
		Open("Store");
		// Three right taps reach car 4; 4500 − 500 gives the 4000 price that the test expects.
		Type("tap CounterRight", "tap CounterRight", "tap CounterRight", "tap btn_buy");
		Assert.Equal(500, PlayerPrefs.GetInt("TotalScore"));
		Assert.Equal(1, PlayerPrefs.GetInt("car4"));
		Assert.True(Shown("purchasesccessfully"));
		Assert.True(Shown("unlockd"));
		Assert.True(Shown("btnNext"));
		Assert.Equal("500", Find("TotalCoins").GetComponent<Text>().text);
		// The tap's own frame plus 57 frames is 58/30 s, short of two seconds; three more frames
		// pass it and the popup hides.
		Type("wait 1.9");
		Assert.True(Shown("purchasesccessfully"));
		Type("wait 0.1");
		Assert.False(Shown("purchasesccessfully"));
	}

	[Fact]
	public void TooFewCoinsBuyNothing()
	{
		// 1999 coins are too few for car 2 here, so the score and car2 stay unchanged.
		PlayerPrefs.SetInt("TotalScore", 1999);
		Open("Store");
		Type("tap CounterRight", "tap btn_buy");
		Assert.Equal(1999, PlayerPrefs.GetInt("TotalScore"));
		Assert.Equal(0, PlayerPrefs.GetInt("car2"));
		Assert.True(Shown("unAableToPurchase"));
		Assert.False(Shown("purchasesccessfully"));
		Type("tap backToPop");
		Assert.False(Shown("unAableToPurchase"));
	}

	[Fact]
	public void AnOwnedCarIsNotChargedAgain()
	{
		PlayerPrefs.SetInt("TotalScore", 9000);
		// car5 is already owned, so buying it leaves the 9000 coins untouched.
		PlayerPrefs.SetInt("car5", 1);
		Open("Store");
		Type("tap CounterRight", "tap CounterRight", "tap CounterRight", "tap CounterRight", "tap btn_buy");
		Assert.Equal(9000, PlayerPrefs.GetInt("TotalScore"));
		Assert.False(Shown("purchasesccessfully"));
	}

	[Fact]
	public void BackOpensTheMenuAndNextDrivesTheCarOnShow()
	{
		Open("Store");
		Type("tap back");
		Assert.Equal("MainMenuu", Scene);
		PlayerPrefs.SetInt("car2", 1);
		Open("Store");
		Type("tap CounterRight", "tap next");
		Assert.Equal("LevelSelection", Scene);
		// The car picked in the store with car2 owned becomes the active Player car in GamePlay.
		Type("tap Level01", "tap Button");
		Assert.Equal("GamePlay", Scene);
		Assert.Same(GameObject.FindWithTag("Player"), Find("Car2"));
	}
}
