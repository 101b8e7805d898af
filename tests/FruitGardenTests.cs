/*
 * Checks the garden scene once per fruit by driving a Session with text commands (drag, wait, tap,
 * click), asserting on the output each command prints and on which named objects Session.Shown
 * reports. Each fruit gets a fresh Session.Garden; passing true starts at the digging and seeding
 * steps, and passing false goes straight to the fruit collection. The waits in the tests pin each
 * timed event between two checks.
 */
using System.Linq;
using Xunit;

namespace Tests
{
	/// <summary>Jobs 12-14: SceneApple, played from scene 0 for each of the seven fruits.</summary>
	public class FruitGardenTests
	{
		/// <summary>
		/// Each row pairs a fruit with the tree object that grows for it. Three fruits share
		/// LeftAppleTree and two share LeftNewTree, so the tree check alone does not tell those
		/// fruits apart.
		/// </summary>
		static readonly string[][] Fruits =
		{
			new[] { "Apple", "LeftAppleTree" }, new[] { "Orange", "LeftAppleTree" }, new[] { "Lemon", "LeftAppleTree" },
			new[] { "Graps", "LeftGrapsVine" }, new[] { "Strawberry", "LeftStrawberryPlant" }, new[] { "Kiwi", "LeftNewTree" },
			new[] { "Mango", "LeftNewTree" },
		};

		/// <summary>
		/// Gives eighteen names, Left{fruit}1..9 and then Right{fruit}1..9. For "Kiwi" the first is
		/// "LeftKiwi1" and the last is "RightKiwi9". The basket test relies on this order, because
		/// it expects the nth drop to show Basket{fruit}{n}.
		/// </summary>
		static string[] Pieces(string fruit)
		{
			return Enumerable.Range(1, 9).Select(i => "Left" + fruit + i).Concat(Enumerable.Range(1, 9).Select(i => "Right" + fruit + i)).ToArray();
		}

		/// <summary>
		/// Plays the seeding path through both sown seeds and returns the session in that state, so
		/// each caller goes on from there.
		/// </summary>
		static Session DigAndSeed(string fruit)
		{
			Session session = Session.Garden(fruit, true);
			string left = session.Do("drag Trovel SignHand");
			Assert.Contains("animation: TrowelAnimLeft on Trovel", left);
			Assert.Contains("particles: SmokeLeft x1", left);
			Assert.Contains("sound: HoleSound", left);
			Assert.True(Session.Shown("LeftHole") && Session.Shown("SignHand3") && !Session.Shown("SignHand"));
			Assert.Contains("animation: TrowelAnimRight on Trovel", session.Do("drag Trovel SignHand3"));
			Assert.True(Session.Shown("RightHole") && Session.Shown("SeedPouch") && Session.Shown("SignHand"));
			// The trowel is checked as hidden only after this wait, so it may stay on screen for a
			// while after the second hole.
			session.Do("wait 1.5");
			Assert.False(Session.Shown("Trovel"));
			string seeded = session.Do("drag SeedPouch SignHand", "drag SeedPouch SignHand3");
			Assert.Contains("animation: SeedAnim on LeftSeed", seeded);
			Assert.Contains("animation: SeedAnim on RightSeed", seeded);
			Assert.False(Session.Shown("SeedPouch"));
			return session;
		}

		[Fact]
		public void SeedingDigsBothHolesSeedsThemAndTheWateredGardenGrowsTheChosenFruit()
		{
			foreach (string[] fruit in Fruits)
			{
				Session session = DigAndSeed(fruit[0]);
				Assert.False(Session.Shown(fruit[1]));
				// HoshPipe must be hidden at 2.9 s after seeding and shown at 3.0 s, which places
				// its appearance in that last 0.1 s. The same check shows the tree replacing the
				// seed and the holes.
				session.Do("wait 2.9");
				Assert.False(Session.Shown("HoshPipe"));
				session.Do("wait 0.1");
				Assert.True(Session.Shown("HoshPipe"));
				Assert.True(Session.Shown(fruit[1]) && !Session.Shown("LeftSeed") && !Session.Shown("RightHole"));
				string watered = session.Do("tap HoshPipe");
				Assert.Contains("particles: Water on", watered);
				Assert.Contains("sound: Waterfall playing on HoshPipe", watered);
				// The basket is still hidden at 9 s after watering and shown by 9.6 s.
				session.Do("wait 9");
				Assert.False(Session.Shown("Basket"));
				// Equal checks both directions: only the Apple run prints the stop on
				// HoshpipeManager, and the other six runs must not.
				Assert.Equal(fruit[0] == "Apple", session.Do("wait 0.6").Contains("sound stopped on HoshpipeManager"));
				Assert.All(Pieces(fruit[0]), piece => Assert.True(Session.Shown(piece), piece));
				Assert.True(Session.Shown("Basket") && !Session.Shown("HoshPipe"));
			}
		}

		[Fact]
		public void FruitCollectionHidesTheToolsAndGrowsTreesAtOneSecondAndFruitAtTen()
		{
			foreach (string[] fruit in Fruits)
			{
				Session session = Session.Garden(fruit[0], false);
				// The tools are hidden by 0.98 s and the tree is not yet grown; the tree shows by
				// 1.04 s. The pieces are absent at 9.94 s and all present at 10.04 s.
				session.Do("wait 0.98");
				Assert.False(Session.Shown("Trovel") || Session.Shown("SignHand") || Session.Shown("SignHand3"));
				Assert.False(Session.Shown(fruit[1]));
				session.Do("wait 0.06");
				Assert.True(Session.Shown(fruit[1]));
				session.Do("wait 8.9");
				Assert.False(Session.Shown(Pieces(fruit[0])[0]));
				session.Do("wait 0.1");
				Assert.All(Pieces(fruit[0]), piece => Assert.True(Session.Shown(piece), piece));
			}
		}

		[Fact]
		public void EachPieceDraggedInShowsInTheBasketAndTheEighteenthFinishesIt()
		{
			Session session = null;
			foreach (string[] fruit in Fruits)
			{
				session = Session.Garden(fruit[0], false);
				// The 10.1 s wait gets past the 10.04 s by which the previous test sees every
				// piece grown.
				session.Do("wait 10.1");
				string[] pieces = Pieces(fruit[0]);
				for (int i = 0; i < pieces.Length; i++)
				{
					string dropped = session.Do("drag " + pieces[i] + " Basket");
					Assert.False(Session.Shown(pieces[i]), pieces[i]);
					Assert.True(Session.Shown("Basket" + fruit[0] + (i + 1)), pieces[i]);
					// Flowers and NiceDone must appear on the eighteenth drop only, not on any
					// earlier one.
					Assert.Equal(i == pieces.Length - 1, dropped.Contains("particles: Flowers"));
					Assert.Equal(i == pieces.Length - 1, dropped.Contains("sound: NiceDone"));
				}
				// After the last drop, the wrapper appears between 0.9 s and 1.0 s, and the
				// NextButton is showing 1.5 s after that.
				session.Do("wait 0.9");
				Assert.False(Session.Shown("PlasticWrapper"));
				session.Do("wait 0.1");
				Assert.True(Session.Shown("PlasticWrapper"));
				session.Do("wait 1.5");
				Assert.True(Session.Shown("NextButton"));
			}
			// This uses the session left over from the loop, which is the Mango run.
			Assert.Contains("level loaded: NextScene", session.Do("click TrovelManager.OnSceneNextButtonClick"));
			// A fresh seeding session is needed to reach the back buttons, and clicking
			// SelectionUI.OnButtonSeeding from SelectionScene is what makes
			// SelectionBackButtonClick lead to MainMenu.
			Session garden = Session.Garden("Apple", true);
			Assert.Contains("level loaded: SelectionScene", garden.Do("click TrovelManager.SceneBackButtonClick"));
			garden.Do("click SelectionUI.OnButtonSeeding");
			Assert.Contains("level loaded: MainMenu", garden.Do("click TrovelManager.SelectionBackButtonClick"));
		}

		[Fact]
		public void ToolsDraggedPastTheEdgesComeBackAndTheOthersStayWhereTheyAre()
		{
			Session session = Session.Garden("Apple", true);
			// A drag to (-12, 9) ends at (-9.5, 6.5), so both coordinates are held at those edges.
			session.Do("drag Trovel -12 9");
			Assert.Equal("(-9.5, 6.5, 0)", Session.Find("Trovel").transform.position.ToString());
			session.Do("drag Trovel SignHand", "drag Trovel SignHand3", "drag SeedPouch -4 -5");
			// A drag to (-4, -5) ends at (-4, -3): only y is held, at -3. SeedPouch2 and HoshPipe
			// stay at their starting places.
			Assert.Equal("(-4, -3, 0)", Session.Find("SeedPouch").transform.position.ToString());
			Assert.Equal("(3, 1.5, 0)", Session.Find("SeedPouch2").transform.position.ToString());
			Assert.Equal("(8, 1, 0)", Session.Find("HoshPipe").transform.position.ToString());
		}

		[Fact]
		public void PlayerCollisionsStepThroughTheHandsAndThePouch()
		{
			Session session = Session.Garden("Apple", true);
			// The Player object touching the hands has the same effect as the trowel, and the
			// trowel is hidden once both holes are dug.
			session.Do("drag Player SignHand");
			Assert.True(Session.Shown("LeftHole") && Session.Shown("SignHand3") && !Session.Shown("SignHand"));
			session.Do("drag Player SignHand3");
			Assert.True(Session.Shown("RightHole") && Session.Shown("SeedPouch") && Session.Shown("SignHand") && !Session.Shown("Trovel"));
			// Dragging the Player onto the pouch plays the SeedPouch animation and moves the hint
			// back to SignHand3.
			Assert.Contains("animation: SeedPouch on SeedPouch", session.Do("drag Player SeedPouch"));
			Assert.True(Session.Shown("SignHand3") && !Session.Shown("SignHand"));
		}
	}
}
