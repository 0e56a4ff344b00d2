// Stand-in for the ad SDK's request and event argument types, so that its interfaces in src/
// compile; nothing in the game calls them.
using System;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
	}

	public class CustomNativeEventArgs : EventArgs
	{
	}
}
