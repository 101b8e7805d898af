/*
 * Checks the menu scene and what it reaches: screen orientation and sleep, the back key, menu
 * buttons with their sounds and links, the store balance that turns ads off, sign-in and
 * leaderboard calls, the ad rotation, the crop buttons with their selection scenes, and the moving
 * balloons and bird. Each fact starts its own Session from scene 0. InMenu's 2.1 seconds is past
 * the splash's two-second load of the menu. For each crop, Crops holds the button suffix, the
 * sound it plays and the garden scene that seeding loads. Chosen reads InGameGUI's public "is" +
 * name flag by reflection.
 */
using System.Linq;
using Soomla.Store;
using UnityEngine;
using Xunit;

namespace Tests
{
	/// <summary>Jobs 2-11, 20 and 21: played from scene 0 through the menus.</summary>
	public class MenuTests
	{
		const string InMenu = "wait 2.1";

		/// <summary>
		/// Several crops reuse another crop's sound: Kiwi and Mango play StrawberrySound, and
		/// Carrot and Peas play LadySound. The first seven rows lead to SceneApple and the rest to
		/// SceneVegetable.
		/// </summary>
		static readonly string[][] Crops =
		{
			new[] { "Apple", "AppleSound", "SceneApple" }, new[] { "Orange", "OrangeSound", "SceneApple" },
			new[] { "Lemon", "LemonSound", "SceneApple" }, new[] { "Graps", "GrapsSound", "SceneApple" },
			new[] { "Strawberry", "StrawberrySound", "SceneApple" }, new[] { "Kiwi", "StrawberrySound", "SceneApple" },
			new[] { "Mango", "StrawberrySound", "SceneApple" }, new[] { "Brinjal", "BrinjalSound", "SceneVegetable" },
			new[] { "Tomato", "TomatoSound", "SceneVegetable" }, new[] { "Chilli", "ChilliSound", "SceneVegetable" },
			new[] { "Capsi", "CapsiSound", "SceneVegetable" }, new[] { "Lady", "LadySound", "SceneVegetable" },
			new[] { "Carrot", "LadySound", "SceneVegetable" }, new[] { "Peas", "LadySound", "SceneVegetable" },
			new[] { "Maize", "MaizeSound", "SceneVegetable" }, new[] { "Wheat", "WheatSound", "SceneVegetable" },
			new[] { "Rice", "RiceSound", "SceneVegetable" },
		};

		/// <summary>
		/// GetField with no binding flags finds only public fields. A crop with no such field gets
		/// null and throws before the cast.
		/// </summary>
		static bool Chosen(string crop) { return (bool)typeof(InGameGUI).GetField("is" + crop).GetValue(InGameGUI.instance); }

		[Fact]
		public void ScreenFollowsLandscapeTiltsAndPortraitLeavesIt()
		{
			var session = new Session(InMenu);
			Assert.Contains("screen turned: LandscapeRight", session.Do("tilt LandscapeRight", "wait 0.1"));
			// A portrait tilt is ignored, so the screen stays in the last landscape orientation.
			Assert.DoesNotContain("screen turned", session.Do("tilt Portrait", "wait 0.1"));
			Assert.Equal(ScreenOrientation.LandscapeRight, Screen.orientation);
			Assert.Contains("screen turned: LandscapeLeft", session.Do("tilt LandscapeLeft", "wait 0.1"));
		}

		[Fact]
		public void ScreenStaysAwakeAndTheBackKeyQuitsInEveryScene()
		{
			// The back key quits even during the splash after 0.1 seconds, and the test then
			// repeats it inside FoodPop.
			Assert.Contains("quit", new Session("wait 0.1").Do("key Escape"));
			Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
			var session = new Session(InMenu, "click MainMenuGUI.WaitForSound", "click InGameGUI.OnNextClick");
			Assert.Equal("FoodPop", Engine.LoadedLevel);
			Assert.Contains("quit", session.Do("key Escape"));
		}

		[Fact]
		public void PlayClicksAndShinesThenOpensTheGameAndTheCowCallsAfterThreeSeconds()
		{
			var session = new Session(InMenu);
			Assert.DoesNotContain("sound: cow", session.Do("wait 2.9"));
			// The cow sound comes between 5.0 and 5.2 seconds of play, about three seconds after
			// the menu loads.
			Assert.Contains("sound: cow", session.Do("wait 0.2"));
			Assert.Contains("sound: Goat", session.Do("click MainMenuGUI.GoatSound"));
			Assert.Contains("level loaded: MainMenu", session.Do("click MainMenuGUI.OnHomeButtonClick"));
			// Play sounds a click and shines at once, but the Game scene loads only between 1.4
			// and 1.5 seconds later.
			string played = session.Do("click MainMenuGUI.OnPlayButtonClick", "wait 1.4");
			Assert.Contains("sound: click", played);
			Assert.Contains("particles: Shining", played);
			Assert.Equal("MainMenu", Engine.LoadedLevel);
			Assert.Contains("level loaded: Game", session.Do("wait 0.1"));
			Assert.Contains("quit", new Session(InMenu).Do("click MainMenuGUI.OnExitButtonClick"));
		}

		[Fact]
		public void StoreAndShareLinksOpenWithTheirTextEscaped()
		{
			var session = new Session(InMenu);
			Assert.Contains("url opened: https://play.google.com/store/apps/developer?id=GarveTec", session.Do("click MainMenuGUI.OnMoreButtonClick"));
			string review = session.Do("click MainMenuGUI.OnReviewButtonClick");
			Assert.Contains("url opened: https://play.google.com/store/apps/details?id=", review);
			// The review link goes to an app's details page, not to the developer page that the
			// More button opens.
			Assert.DoesNotContain("developer?id=", review);
			string shared = session.Do("click MainMenuGUI.OnFacebookButtonClick");
			// The shared link is form-encoded inside the query, so ':' becomes %3A, '/' becomes
			// %2F and spaces become '+'.
			Assert.Contains("url opened: http://www.facebook.com/dialog/feed?app_id=YOUR_FACEBOOK_APP_ID&link=https%3A%2F%2Fplay.google.com%2Fstore%2Fapps%2Fdeveloper%3Fid%3DGarveTec"
				+ "&name=I+am+playing+", shared);
			Assert.Contains("&picture=http%3A%2F%2Fwww.garvetec.com%2FApps%2FImages%2Fkidsfarm.png&redirect_uri=http%3A%2F%2Fwww.facebook.com%2F", shared);
			// The Twitter button sounds its click at once, but the tweet page opens only between
			// 1.9 and 2.0 seconds later.
			string clicked = session.Do("click MainMenuGUI.OnTwitterButtonClick", "wait 1.9");
			Assert.Contains("sound: click", clicked);
			Assert.DoesNotContain("url opened", clicked);
			string tweeted = session.Do("wait 0.1");
			Assert.Contains("url opened: http://twitter.com/intent/tweet?text=Hey!+Enjoying+", tweeted);
			Assert.Contains("&lang=en", tweeted);
		}

		[Fact]
		public void RemoveAdsShowsTheRemoveAndRestorePanel()
		{
			new Session(InMenu, "click MainMenuGUI.OnRemoveAdsclick");
			Assert.True(Session.Find("PanelRemoveRestore").activeInHierarchy);
		}

		[Fact]
		public void UnpaidStoreKeepsAdsOnAndBuyingOrRestoringChangesNothing()
		{
			var session = new Session("wait 0.1");
			Assert.Contains("store: initialised with ExampleAssets", session.Output);
			Assert.True(Session.Find("Store").GetComponent<MyAdmob>().enabled);
			string tried = session.Do("click ExampleWindow.OnPurchaseItem", "click ExampleWindow.RestorePurchases");
			// With no stop_ads balance, both store calls report unpaid, and the ad component and
			// the saved adsBlocked flag stay as they were.
			Assert.Contains("store: purchase of stop_ads_item_id not completed (unpaid)", tried);
			Assert.Contains("store: restore not completed (unpaid)", tried);
			Assert.False(Soomla.Store.Example.ExampleWindow.instance.adsBlocked);
			Assert.Equal(0, PlayerPrefs.GetInt("adsBlocked"));
		}

		[Fact]
		public void PaidStopAdsTurnsTheAdsOffAndIsSaved()
		{
			// The balance is set before the session so the store sees it at start. The finally
			// block resets it so later tests, run one at a time, see an unpaid store.
			StoreInventory.SetBalanceForTest("stop_ads_item_id", 1);
			try
			{
				var session = new Session("wait 0.1");
				Assert.False(Session.Find("Store").GetComponent<MyAdmob>().enabled);
				Assert.Equal(1, PlayerPrefs.GetInt("adsBlocked"));
				// Even after the menu wait, neither the interstitial nor the banner prints an ad
				// once ads are blocked.
				Assert.DoesNotContain("ad shown", session.Do(InMenu, "click ExampleWindow.ShowInterstitial", "click ExampleWindow.ShowBanner"));
			}
			finally { StoreInventory.SetBalanceForTest("stop_ads_item_id", 0); }
		}

		[Fact]
		public void SignInIsTriedAtStartAndScoresAndTheLeaderboardReachPlayGames()
		{
			var session = new Session("wait 0.1");
			// Sign-in is tried at startup and fails. Score submission and the leaderboard still
			// reach Play Games with the placeholder id.
			Assert.Contains("Play Games: sign-in failed, nobody is signed in", session.Output);
			Assert.Contains("Play Games: score 0 for LEADERBOARD_ID_PLACEHOLDER", session.Do("click ExampleWindow.OnSubmitScore"));
			Assert.Contains("Play Games: leaderboard LEADERBOARD_ID_PLACEHOLDER shown", session.Do("click ExampleWindow.OnLeaderUI"));
		}

		[Fact]
		public void BannerShowsWhenLoadedAndInterstitialsAlternateAndChartboostRecaches()
		{
			// The session starts with no commands, so the banner must show within the first 0.1
			// seconds.
			var session = new Session();
			Assert.Contains("ad shown: AdMob banner", session.Do("wait 0.1"));
			Assert.Contains("ad shown: AdMob interstitial", session.Do("click ExampleWindow.ShowInterstitial"));
			// Interstitials alternate between AdMob and AppLovin, starting with AdMob.
			Assert.Contains("ad shown: AppLovin interstitial", session.Do("click ExampleWindow.ShowInterstitial"));
			Assert.Contains("ad shown: AdMob interstitial", session.Do("click ExampleWindow.ShowInterstitial"));
			string shown = session.Do("click MyAdmob.ShowChartboostInterstitial");
			Assert.Contains("ad shown: Chartboost interstitial at Default", shown);
			Assert.DoesNotContain("cached", shown);
			// Chartboost shows without a cached message and caches again within the next second.
			Assert.Contains("Chartboost: interstitial cached at Default", session.Do("wait 1"));
		}

		[Fact]
		public void EachCropSetsItsFlagPlaysItsSoundAndLeadsToTheSelection()
		{
			// One session goes through all seventeen crops, returning to Game after each one.
			var session = new Session(InMenu, "click MainMenuGUI.WaitForSound");
			foreach (string[] crop in Crops)
			{
				string chosen = session.Do("click InGameGUI.On" + crop[0] + "Click");
				Assert.True(Chosen(crop[0]), crop[0]);
				Assert.Contains("sound: " + crop[1], chosen);
				Assert.DoesNotContain("exception", chosen);
				// Every crop except Chilli shows an ad when clicked.
				Assert.Equal(crop[0] != "Chilli", chosen.Contains("ad shown"));
				// Only Apple loads SelectionScene at once. The others load it within the following
				// second.
				Assert.Equal(crop[0] == "Apple", Engine.LoadedLevel == "SelectionScene");
				session.Do("wait 1");
				Assert.Equal("SelectionScene", Engine.LoadedLevel);
				session.Do("click SelectionUI.OnPreviousClick");
				Assert.Equal("Game", Engine.LoadedLevel);
			}
			// Next leads to FoodPop, FoodPop's back button returns to Game, and Previous there
			// loads MainMenu.
			Assert.Contains("level loaded: FoodPop", session.Do("click InGameGUI.OnNextClick"));
			session.Do("click FoodPopButtons.OnBackButtonClick");
			Assert.Contains("level loaded: MainMenu", session.Do("click InGameGUI.OnPreviousClick"));
		}

		[Fact]
		public void SeedingAndFruitCollectionOpenTheCropsGardenWithTheSeedingFlag()
		{
			var session = new Session(InMenu, "click MainMenuGUI.WaitForSound");
			foreach (string[] crop in Crops)
			{
				// Fruit gardens go back through TrovelManager and vegetable gardens through
				// VegetableScene.
				string back = crop[2] == "SceneApple" ? "click TrovelManager.SceneBackButtonClick" : "click VegetableScene.OnBackClick";
				session.Do("click InGameGUI.On" + crop[0] + "Click", "wait 1", "click SelectionUI.OnButtonSeeding");
				Assert.Equal(crop[2], Engine.LoadedLevel);
				// OnButtonSeeding leaves isFruitCollection true and OnFruitCollection leaves it
				// false.
				Assert.True(SelectionUI.instanceSelectionUI.isFruitCollection, crop[0]);
				session.Do(back, "click SelectionUI.OnFruitCollection");
				Assert.Equal(crop[2], Engine.LoadedLevel);
				Assert.False(SelectionUI.instanceSelectionUI.isFruitCollection, crop[0]);
				session.Do(back, "click SelectionUI.OnPreviousClick");
				Assert.Equal("Game", Engine.LoadedLevel);
			}
			// Rice's selection scene also answers VegSelectionUI's buttons, which load
			// SceneVegetable and return to Game.
			session.Do("click InGameGUI.OnRiceClick", "wait 1");
			Assert.Contains("level loaded: SceneVegetable", session.Do("click VegSelectionUI.OnButtonSeeding"));
			session.Do("click VegetableScene.OnBackClick");
			Assert.Contains("level loaded: SceneVegetable", session.Do("click VegSelectionUI.OnFruitCollection"));
			session.Do("click VegetableScene.OnBackClick");
			Assert.Contains("level loaded: Game", session.Do("click VegSelectionUI.OnPreviousClick"));
		}

		[Fact]
		public void BalloonsRiseEachAtItsSpeedAndANewGroupStartsAtRandomPlacesWhenOneLeavesTheTop()
		{
			var session = new Session(InMenu);
			Transform group = Session.Find("Balloons").transform;
			float slow = group.GetChild(0).position.y, fast = group.GetChild(3).position.y;
			session.Do("wait 1");
			// Over one second, balloon 3 rises one unit more than balloon 0, checked to one
			// decimal.
			Assert.Equal(1f, group.GetChild(3).position.y - fast - (group.GetChild(0).position.y - slow), 1);
			GameObject clone = null;
			// Do returns a string, so the comparison is false; it runs the 0.02-second wait before
			// each lookup and passes the same false flag that Session.Find uses. The 1000 frames
			// allow up to 20 seconds.
			for (int frame = 0; frame < 1000 && clone == null; frame++) clone = Engine.Find("BalloonPref(Clone)", session.Do("wait 0.02") == null);
			// The new group appears only after this group has risen above y = 8.
			Assert.True(group.position.y > 8);
			// Each of the new group's five balloons starts at an x between -5.1 and 4.1.
			Assert.All(Enumerable.Range(0, 5), i => Assert.InRange(clone.transform.GetChild(i).position.x, -5.1f, 4.1f));
			session.Do("wait 10");
			// A destroyed UnityEngine.Object converts to false, so this shows the clone is removed
			// within ten seconds.
			Assert.False(clone);
		}

		[Fact]
		public void TheBirdWalksForwardAtItsRunspeed()
		{
			var session = new Session(InMenu);
			float z = Session.Find("Bird").transform.position.z;
			session.Do("wait 1");
			// The bird moves two units along z per second, checked to two decimals.
			Assert.Equal(z + 2f, Session.Find("Bird").transform.position.z, 2);
		}
	}
}
