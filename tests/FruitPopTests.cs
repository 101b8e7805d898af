/*
 * Plays the FoodPop fruit-crushing game from scene 0 through the menus and checks crushes, the
 * score bar, bombs, stars, the timer and the end-screen buttons. NextFruit polls
 * InstantiateScript.instance.temp in 0.02-second waits until the cannon has spawned a different
 * object. TapNext then swaps that fruit's sprite before tapping it, so the test decides which
 * fruit kind is hit.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
	/// <summary>Jobs 18 and 19: FoodPop, played from scene 0 through the menus.</summary>
	public class FruitPopTests
	{
		/// <summary>
		/// The 2.1-second wait gets past the splash, which loads the menu at about two seconds.
		/// OnNextClick loads FoodPop, and the last 0.1-second wait lets the scene start.
		/// </summary>
		static Session FoodPop() { return new Session("wait 2.1", "click MainMenuGUI.WaitForSound", "click InGameGUI.OnNextClick", "wait 0.1"); }

		static Scrollbar Bar { get { return ProgressBarScript.instance.Progressbar; } }

		/// <summary>Waits for the cannon's next fruit and returns it.</summary>
		static GameObject NextFruit(Session session)
		{
			// A new fruit is detected only when the reference in temp changes, so this is called
			// after play has been clicked.
			GameObject before = InstantiateScript.instance.temp;
			while (InstantiateScript.instance.temp == before) session.Do("wait 0.02");
			return InstantiateScript.instance.temp;
		}

		/// <summary>Waits for the cannon's next fruit, makes it the given sprite and taps it.</summary>
		static string TapNext(Session session, int sprite)
		{
			// The sprite index sets the fruit kind: 0 to 3 crush as Apple, Mango, Pineapple and
			// Strawberry, and 4 acts as a bomb.
			NextFruit(session).GetComponent<SpriteRenderer>().sprite = InstantiateScript.instance.FruitSprite[sprite];
			// The tap goes by the clone name that spawned fruit share, so the sprite, not the
			// name, decides which crush follows.
			return session.Do("tap FruitApple(Clone)");
		}

		[Fact]
		public void TappingFiredFruitCrushesItAndFillsTheBarUntilTheTimeRunsOut()
		{
			Session session = FoodPop();
			Assert.True(Session.Shown("InstructionPanel"));
			Assert.Equal("Tap on Fruits to crush", Session.Find("instructionText").GetComponent<Text>().text);
			Assert.DoesNotContain("CanonAnim", session.Do("wait 2"));
			session.Do("click InstantiateScript.OnPlayClick");
			Assert.False(Session.Shown("InstructionPanel"));
			string fired = session.Do("wait 3");
			// Split returns one more piece than there are separators, so 3 pieces mean two cannon
			// shots in three seconds.
			Assert.Equal(3, fired.Split("animation: CanonAnim on Canon").Length);
			Assert.Contains("sound: FireFruits", fired);
			// The timer counts down from 60, so three seconds of play leave 57.
			Assert.Equal("57", Session.Find("leftTimeText").GetComponent<Text>().text);
			string[] crushes = { "AppleCrush", "MangoCrush", "PineappleCrush", "StrawberryCrush" };
			for (int fruit = 0; fruit < 4; fruit++)
			{
				Assert.Contains("sound: soundCrush", TapNext(session, fruit));
				Assert.True(Session.Shown(crushes[fruit]) && !InstantiateScript.instance.temp.activeSelf);
				// Each crush adds 0.02 to the bar, so after the third fruit (index 2) it reads
				// 0.06, compared to four decimals.
				Assert.Equal(0.02f * (fruit + 1), Bar.size, 4);
				session.Do("wait 0.48");
				Assert.True(Session.Shown(crushes[fruit]));
				session.Do("wait 0.02");
				// The apple effect alone outlasts 0.5 seconds, and the following 0.5-second wait
				// shows it gone too.
				Assert.Equal(fruit == 0, Session.Shown(crushes[fruit]));
				session.Do("wait 0.5");
				Assert.False(Session.Shown(crushes[fruit]));
			}
			string ended = session.Do("wait 60");
			Assert.Contains("sound: GameOver", ended);
			Assert.Contains("animation stopped: CanonAnim on Canon", ended);
			// Four crushes reach only 0.08, below the 0.3 first-star mark, so no star shows.
			Assert.True(Session.Shown("GameOverPanel") && !Session.Shown("Star1"));
			Assert.Equal("0", Session.Find("leftTimeText").GetComponent<Text>().text);
			// Game over pauses the game with timeScale 0, and the replay button sets it back to 1.
			Assert.Equal(0f, Time.timeScale);
			Assert.DoesNotContain("CanonAnim", session.Do("wait 2"));

			Assert.Contains("level loaded: FoodPop", session.Do("click ProgressBarScript.OnReplayButtonClick"));
			Assert.Equal(1f, Time.timeScale);
			Assert.Contains("url opened: https://play.google.com/store/apps/details?id=com.garvetec.kids.abc", session.Do("click FoodPopButtons.OnABCDButtonClick"));
			Assert.Contains("url opened: https://play.google.com/store/apps/details?id=com.garvetec.balloon", session.Do("click FoodPopButtons.OnBalloonPopButtonClick"));
			Assert.Contains("level loaded: Game", session.Do("click FoodPopButtons.OnBackButtonClick"));
			Assert.Equal(1f, Time.timeScale);
			// Home and Exit each leave FoodPop, so each gets its own fresh session.
			Assert.Contains("level loaded: MainMenu", FoodPop().Do("click ProgressBarScript.OnHomeButtonClick"));
			Assert.Contains("quit", FoodPop().Do("click ProgressBarScript.OnExitButtonClick"));
		}

		[Fact]
		public void ABombEmptiesTheBarSlightlyShakesTheCameraAndSlowsTimeForOneSecond()
		{
			Session session = FoodPop();
			session.Do("click InstantiateScript.OnPlayClick");
			TapNext(session, 0);
			TapNext(session, 0);
			TapNext(session, 0);
			Assert.Contains("sound: soundBomb", TapNext(session, 4));
			// Three apples give 0.06 and the bomb takes away 0.05, leaving 0.01.
			Assert.Equal(0.01f, Bar.size, 4);
			Assert.Equal(0.001f, Time.timeScale);
			Vector3 still = Session.Find("Main Camera").transform.position;
			session.Do("wait 0.1");
			// Positions are compared as strings, so the camera must move by at least the rounding
			// of Vector3.ToString.
			Assert.NotEqual(still.ToString(), Session.Find("Main Camera").transform.position.ToString());
			session.Do("wait 0.86");
			Assert.Equal(0.001f, Time.timeScale);
			session.Do("wait 0.06");
			// Slow motion ends between 0.96 and 1.02 seconds after the bomb.
			Assert.Equal(1f, Time.timeScale);
			TapNext(session, 4);
			// A bomb at 0.01 leaves the bar at 0, not below it.
			Assert.Equal(0f, Bar.size);
		}

		[Fact]
		public void TappingAnOlderFruitCrushesThatOneAndLeavesTheNewestFlying()
		{
			Session session = FoodPop();
			session.Do("click InstantiateScript.OnPlayClick");
			GameObject older = NextFruit(session);
			GameObject newest = NextFruit(session);
			older.GetComponent<SpriteRenderer>().sprite = InstantiateScript.instance.FruitSprite[1];
			// The renamed newest fruit no longer matches the tap target, so only the older one,
			// now showing a mango, can be hit.
			newest.name = "Newest";
			Assert.Contains("sound: soundCrush", session.Do("tap FruitApple(Clone)"));
			Assert.True(Session.Shown("MangoCrush") && !Session.Shown("AppleCrush"));
			Assert.True(!older.activeSelf && newest.activeSelf);
		}

		[Fact]
		public void StarsComeAtThreeTenthsSixTenthsAndAFullBarAndShowWhenTheGameEnds()
		{
			Session session = FoodPop();
			session.Do("click InstantiateScript.OnPlayClick");
			ProgressBarScript progress = ProgressBarScript.instance;
			while (!Session.Shown("GameOverPanel"))
			{
				TapNext(session, 0);
				// With 0.02 per apple, the first star comes at 15 crushes (0.3), the second at 30
				// (0.6) and the third only when the bar is exactly full.
				Assert.Equal(Bar.size >= 0.3f, progress.isFirstStar);
				Assert.Equal(Bar.size >= 0.6f, progress.isSecondStar);
				Assert.Equal(Bar.size == 1f, progress.isThirdStar);
			}
			Assert.True(progress.isThirdStar);
			Assert.True(Session.Shown("Star1") && Session.Shown("Star2") && Session.Shown("Star3"));
		}

		[Fact]
		public void TheCannonNamesWhatATapHitsAndSendsTheFirstFruitOff()
		{
			Session session = FoodPop();
			CannonController cannon = (CannonController)Engine.FindScript("CannonController");
			Assert.Contains("log: Hello apple", session.Do("tap Apple"));
			// A tap on Apple logs a greeting and keeps the object's name and tag. A tap on nothing
			// clears both to "".
			Assert.Equal("Apple", cannon.hitObjName);
			Assert.Equal("Untagged", cannon.hitObjTag);
			session.Do("tap");
			Assert.Equal("", cannon.hitObjName);
			Assert.Equal("", cannon.hitObjTag);
			session.Do("click InstantiateScript.OnPlayClick", "click CannonController.RandomRange");
			// After play, RandomRange sends Fruit1 off at velocity (-2, -2, 0).
			Assert.Equal("(-2, -2, 0)", Session.Find("Fruit1").rigidbody.velocity.ToString());
		}
	}
}
