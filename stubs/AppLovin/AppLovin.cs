// Stand-in for the AppLovin plug-in: no ad network is reached; showing prints what was shown.
using UnityEngine;

public static class AppLovin
{
	public static void InitializeSdk() { Engine.Print("AppLovin: started"); }

	public static void ShowInterstitial() { Engine.Print("ad shown: AppLovin interstitial"); }
}
