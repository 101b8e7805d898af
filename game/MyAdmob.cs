/*
 * Sets up ads from three sources in Start. Chartboost is initialised and caches an interstitial
 * one second later. The AppLovin SDK is initialised. AdMob gets a smart banner and an ad request
 * through the required AdMobPlugin component on the same object. OnEnable subscribes logging
 * handlers to AdMob events, plus handlers that show a banner or interstitial as soon as it loads.
 */
using UnityEngine;
using ChartboostSDK;
[RequireComponent(typeof(AdMobPlugin))]
public class MyAdmob : MonoBehaviour {
	
	string AD_UNIT_ID = "ADMOB_BANNER_UNIT_ID_PLACEHOLDER";
	string INTERSTITIAL_ID = "ADMOB_INTERSTITIAL_UNIT_ID_PLACEHOLDER";
	AdMobPlugin admob;
	static Vector2 BUTTON_SIZE = new Vector2(100,50);
	public static MyAdmob instance;
	/// <summary>
	/// False means the next OnShowInterstitial call uses AdMob; true means it uses AppLovin.
	/// </summary>
	public static bool googleAd;

	// Use this for initialization
	void Start () {
		googleAd = false;
		Debug.Log ("ndfhdsfjlkdfshlkdsjfdslkfj");
		instance = this;
		InitializeChartboost();
		AppLovin.InitializeSdk ();
		admob = GetComponent<AdMobPlugin>();
		admob.CreateBanner(AD_UNIT_ID,AdMobPlugin.AdSize.SMART_BANNER,false,INTERSTITIAL_ID,false);
		admob.RequestAd ();
		
	}
	void InitializeChartboost()
	{
		CBExternal.init();
		// Caching waits one second after init.
		Invoke("CacheAd",1.0f);	
	}
	void CacheAd () {
		CBExternal.cacheInterstitial(CBLocation.Default);
		

	}
	void ShowAdvertises()
	{
	}
	void OnEnable()
	{
		AdMobPlugin.AdClosed += delegate  
		{
			Debug.Log ("AdClosed");
		};
		AdMobPlugin.AdFailedToLoad += delegate   
		{
			Debug.Log ("AdFailedToLoad");
		};
		AdMobPlugin.AdLeftApplication += delegate  
		{
			Debug.Log ("AdLeftApplication");
		};
		AdMobPlugin.AdOpened += delegate   
		{
			Debug.Log ("AdOpened");
		};
		AdMobPlugin.InterstitialClosed += delegate  
		{
			Debug.Log ("InterstitialClosed");
		};
		AdMobPlugin.InterstitialFailedToLoad += delegate  
		{
			Debug.Log ("InterstitialFailedToLoad");
		};
		AdMobPlugin.InterstitialLeftApplication += delegate  
		{
			Debug.Log ("InterstitialLeftApplication");
		};
		AdMobPlugin.InterstitialOpened += delegate  
		{
			Debug.Log ("InterstitialOpened");
		};
		// Loading an ad triggers showing it at once, so requesting an interstitial is enough to
		// display it.
		AdMobPlugin.AdLoaded += HandleAdLoaded;
		AdMobPlugin.InterstitialLoaded += HandleInterstitialLoaded;
	}
	
	void OnDisable()
	{
		AdMobPlugin.AdLoaded -= HandleAdLoaded; 
		AdMobPlugin.InterstitialLoaded -= HandleInterstitialLoaded;		
	}
	
	void HandleAdLoaded()
	{
		admob.ShowBanner();
		
	}
	void HandleInterstitialLoaded()
	{
		admob.ShowInterstitial();
	}
	
	public void OnShowBanner()
	{
		admob.ShowBanner();
		Debug.Log ("banner show");
	}
	public void OnShowInterstitial()
	{
		// Alternates between the two sources: AdMob first, then AppLovin, then AdMob again.
		if(!googleAd)
		{
			admob.RequestInterstitial();
			googleAd=true;
		}
		else
		{
			AppLovin.ShowInterstitial ();
			googleAd=false;
		}

	}
	public void ShowChartboostInterstitial()
	{
		CBExternal.showInterstitial (CBLocation.Default);
		// Caches another Chartboost interstitial one second after showing this one.
		Invoke("CacheAd",1.0f);
	}
}
