/*
 * Keeps one object across scenes to handle the store, Play Games sign-in and ad gating. Awake
 * initialises Soomla with ExampleAssets, activates Play Games and starts sign-in. After that it
 * checks the stop-ads item balance and turns on the MyAdmob component on the same object unless
 * ads are blocked. The banner and interstitial methods pass the request to MyAdmob.instance only
 * while that component is enabled.
 */
using UnityEngine;
using Soomla.Store;
using System;
using GooglePlayGames;
using GooglePlayGames.BasicApi;

namespace Soomla.Store.Example
{
	public class ExampleWindow:MonoBehaviour
	{
		public static ExampleWindow instance;
		public bool adsBlocked;
		string gameServiceId;
		void Awake()
		{

			StoreEvents.OnSoomlaStoreInitialized += onSoomlaStoreIntitialized;
			// The initialise event is subscribed first so a handler is in place before Initialize
			// runs.
			SoomlaStore.Initialize (new ExampleAssets ());

			LoginGmail ();

		}

		// Use this for initialization
		void Start () 
		{
			instance = this;
			gameServiceId = ("LEADERBOARD_ID_PLACEHOLDER");
			// Keeps this object, and so the MyAdmob component on it, alive across scene loads.
			DontDestroyOnLoad (this.gameObject);

			// Start runs after Awake, so the purchase check has already read this key; a missing
			// key reads as 0 there.
			if(!PlayerPrefs.HasKey("adsBlocked"))
			{
				PlayerPrefs.SetInt("adsBlocked",0);
			}
		}
		
		// Update is called once per frame
		void Update () 
		{
		}
		void LoginGmail()
		{
			PlayGamesClientConfiguration config = new
				PlayGamesClientConfiguration.Builder().Build();
			PlayGamesPlatform.InitializeInstance(config);
			// recommended
			// for debugging:
			PlayGamesPlatform.DebugLogEnabled = true;
			// Activate the Play Games platform. This will make it the default
			// implementation of Social.Active
			PlayGamesPlatform.Activate();
			OnLogIn();
		}
		public void OnLogIn()
		{
			Social.localUser.Authenticate ((bool success) =>
			                               {
				if (success) {
				}
				
			});
			// Runs straight after Authenticate is called rather than inside its callback.
			CheckIAP_PurchaseStatus();
		
		}
		public void OnSubmitScore(int score)
		{
			
			Social.ReportScore (score,gameServiceId, (bool success) => {
				if (success) {
				}
				
			});
		}
		public void OnLeaderUI()
		{

			((PlayGamesPlatform)Social.Active).ShowLeaderboardUI(gameServiceId);
		}

		void ShowAd()
		{
			// Ads are enabled unless both the field is true and the stored value is nonzero.
			if(!adsBlocked || PlayerPrefs.GetInt("adsBlocked")==0)
			{
				this.gameObject.GetComponent<MyAdmob>().enabled=true;
			}
		}
		public void ShowInterstitial()
		{
			if(this.gameObject.GetComponent<MyAdmob>().enabled)
			{
				MyAdmob.instance.OnShowInterstitial();
			}
		}
		
		public void ShowBanner()
		{
			if(this.gameObject.GetComponent<MyAdmob>().enabled)
			{
				MyAdmob.instance.OnShowBanner();
			}
		}
		public void onSoomlaStoreIntitialized()
		{
			
		}

		void CheckIAP_PurchaseStatus()
		{
			Debug.Log(StoreInventory.GetItemBalance ("stop_ads_item_id"));
				// A balance of one or more blocks ads in the field and in PlayerPrefs; a zero
				// balance does not clear a stored 1.
				if (StoreInventory.GetItemBalance ("stop_ads_item_id") >= 1)
				{
					adsBlocked = true;
					PlayerPrefs.SetInt ("adsBlocked", 1);
				}
				ShowAd ();
			
		}
		public void OnPurchaseItem()
			{
			try
			{
				Debug.Log("attempt to purchase");
				// Exceptions from BuyItem are caught and logged; the balance is checked again only
				// when CheckIAP_PurchaseStatus runs.
				StoreInventory.BuyItem("stop_ads_item_id");
			
			}
			catch(Exception e)
			{
				Debug.Log("SOOMLA/UNITY"+e.Message);
			}
			}
		public void RestorePurchases()
		{
		 try
			{
				SoomlaStore.RestoreTransactions();
			}
			catch(Exception e)

			{
				Debug.Log("SOOMLA/UNITY"+e.Message);
			}
		}
	}
}
