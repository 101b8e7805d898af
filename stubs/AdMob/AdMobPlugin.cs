// Stand-in for the AdMob plug-in's AdMobPlugin component, which MyAdmob drives. No ad network is
// reached: a request is filled at once with a blank ad (its Loaded event is raised), and showing one
// prints what was shown.
using System;
using UnityEngine;

public class AdMobPlugin : MonoBehaviour
{
	public enum AdSize { SMART_BANNER }

	public static event Action AdClosed, AdFailedToLoad, AdLeftApplication, AdOpened, AdLoaded;
	public static event Action InterstitialClosed, InterstitialFailedToLoad, InterstitialLeftApplication, InterstitialOpened, InterstitialLoaded;

	string bannerId, interstitialId;

	public void CreateBanner(string adUnitId, AdSize adSize, bool isTopPosition, string interstitialUnitId, bool isTestDevice)
	{
		bannerId = adUnitId;
		interstitialId = interstitialUnitId;
	}

	public void RequestAd()
	{
		Engine.Print("AdMob: banner " + bannerId + " loaded (blank)");
		if (AdLoaded != null) AdLoaded();
	}

	public void ShowBanner() { Engine.Print("ad shown: AdMob banner " + bannerId); }

	public void RequestInterstitial()
	{
		Engine.Print("AdMob: interstitial " + interstitialId + " loaded (blank)");
		if (InterstitialLoaded != null) InterstitialLoaded();
	}

	public void ShowInterstitial() { Engine.Print("ad shown: AdMob interstitial " + interstitialId); }
}
