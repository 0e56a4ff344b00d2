// Stand-in for the ad manager: the shared instance and each call that the game makes. A call is
// only logged to standard error; no ads are shown and nothing goes over the network.
using System;
using System.Runtime.CompilerServices;

public class ADManager
{
	public static readonly ADManager Instance = new ADManager();

	static void Log([CallerMemberName] string call = "")
	{
		Console.Error.WriteLine("ADManager." + call);
	}

	public void HideBannerTopRightLarge() { Log(); }
	public void HideBannerTopLeft() { Log(); }
	public void HideBannerTopRight() { Log(); }
	public void ShowBannerSmart() { Log(); }
	public void HideBannerSmart() { Log(); }
	public void ShowBannerTopLeft() { Log(); }
	public void ShowBannerTopRight() { Log(); }
	public void ShowBannerBottomRightLarge() { Log(); }
	public void HideBannerBottomRightLarge() { Log(); }
	public void GamePlay() { Log(); }
	public void BackPress() { Log(); }
	public void Exit() { Log(); }
}
