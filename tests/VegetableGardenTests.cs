/*
 * Plays each of ten vegetables from scene 0 through the vegetable garden. Seeding mode runs
 * trowel, seed pouch, hose and basket, fruit-collection mode grows everything on timers, and the
 * produce pieces are then dragged into the basket. Plant and Pieces give the names of the first
 * grown plant and the draggable pieces. Carrot breaks the pattern with Carrot1 and five pieces
 * instead of fifteen, because its carrots turn into display pieces later.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests
{
	/// <summary>Jobs 15-17: SceneVegetable, played from scene 0 for each of the ten vegetables.</summary>
	public class VegetableGardenTests
	{
		static readonly string[] Vegetables = { "Brinjal", "Tomato", "Chilli", "Capsi", "Lady", "Peas", "Maize", "Wheat", "Rice", "Carrot" };

		static string Plant(string vegetable) { return vegetable == "Carrot" ? "Carrot1" : vegetable + "Plant1"; }

		static string[] Pieces(string vegetable)
		{
			// For example, Tomato gives tomatodisplay1 to tomatodisplay15, and Carrot gives
			// carrotdisplay1 to carrotdisplay5.
			return Enumerable.Range(1, vegetable == "Carrot" ? 5 : 15).Select(i => vegetable.ToLowerInvariant() + "display" + i).ToArray();
		}

		[Fact]
		public void SeedingDigsAndSeedsFiveHolesInTurnAndTheWateredGardenGrowsTheChosenVegetable()
		{
			foreach (string vegetable in Vegetables)
			{
				Session session = Session.Garden(vegetable, true);
				for (int i = 1; i <= 5; i++)
				{
					string dug = session.Do("drag Trovel SignHand" + i);
					Assert.Contains("animation: TrovelAnim" + i + " on Trovel", dug);
					Assert.Contains("particles: Fluppy" + i + " x1", dug);
					Assert.Contains("sound: HoleSound", dug);
					// i % 5 + 1 gives the next hand in the order 2, 3, 4, 5, 1. The fifth hand is
					// not checked as hidden because the hand sequence wraps there.
					Assert.True(Session.Shown("Hole" + i) && Session.Shown("SignHand" + (i % 5 + 1)) && (i == 5 || !Session.Shown("SignHand" + i)));
				}
				Assert.True(Session.Shown("SeedPouch1"));
				// The trowel hides 1.5 seconds after the fifth hole.
				session.Do("wait 1.5");
				Assert.False(Session.Shown("Trovel"));
				for (int i = 1; i <= 5; i++)
				{
					Assert.Contains("particles: SeedEffect" + i, session.Do("drag SeedPouch1 SignHand" + i));
					Assert.True(Session.Shown("Seed" + i) && !Session.Shown("SignHand" + i));
				}
				Assert.False(Session.Shown(Plant(vegetable)));
				session.Do("wait 2.9");
				// Plants replace seeds and holes within 2.9 seconds of the last seed, and the hose
				// shows 0.1 seconds after that.
				Assert.True(Session.Shown(Plant(vegetable)) && !Session.Shown("Seed1") && !Session.Shown("Hole1"));
				Assert.False(Session.Shown("HoshPipe"));
				session.Do("wait 0.1");
				string watered = session.Do("tap HoshPipe");
				Assert.Contains("particles: VegWater on", watered);
				Assert.Contains("sound: Waterfall playing on HoshPipe", watered);
				session.Do("wait 3");
				Assert.False(Session.Shown("Basket"));
				session.Do("wait 0.2");
				// The basket comes between 3.0 and 3.2 seconds after watering. Carrot pieces stay
				// hidden here because they appear only through the later carrot swap.
				Assert.True(Session.Shown("Basket") && !Session.Shown("HoshPipe"));
				Assert.Equal(vegetable != "Carrot", Pieces(vegetable).All(Session.Shown));
			}
		}

		[Fact]
		public void FruitCollectionHidesTheToolsGrowsPlantsAtOneSecondProduceAtTenAndSwapsTheCarrots()
		{
			foreach (string vegetable in Vegetables)
			{
				Session session = Session.Garden(vegetable, false);
				session.Do("wait 0.98");
				Assert.False(Session.Shown("Trovel") || Session.Shown("SignHand1") || Session.Shown(Plant(vegetable)));
				session.Do("wait 0.06");
				// Plants appear between 0.98 and 1.04 seconds, and the basket between 9.94 and
				// 10.04 seconds.
				Assert.True(Session.Shown(Plant(vegetable)));
				session.Do("wait 8.9");
				Assert.False(Session.Shown("Basket"));
				session.Do("wait 0.1");
				Assert.True(Session.Shown("Basket"));
				if (vegetable != "Carrot") Assert.All(Pieces(vegetable), piece => Assert.True(Session.Shown(piece), piece));
			}
		}

		[Fact]
		public void CarrotsTurnIntoDisplayCarrotsASecondAfterTheyGrow()
		{
			Session session = Session.Garden("Carrot", false);
			session.Do("wait 10.04");
			// At 10.04 seconds the carrots have grown, and one second later each has become its
			// display piece.
			Assert.True(Session.Shown("Carrot5") && !Session.Shown("carrotdisplay5"));
			session.Do("wait 1");
			Assert.All(Enumerable.Range(1, 5), i => Assert.True(Session.Shown("carrotdisplay" + i) && !Session.Shown("Carrot" + i)));
		}

		[Fact]
		public void EachTaggedPieceDraggedInShowsInTheBasketAndTheLastFinishesIt()
		{
			Session session = null;
			foreach (string vegetable in Vegetables)
			{
				session = Session.Garden(vegetable, false);
				// 11.1 seconds covers the produce timer and the carrot swap.
				session.Do("wait 11.1");
				string[] pieces = Pieces(vegetable);
				for (int i = 0; i < pieces.Length; i++)
				{
					string dropped = session.Do("drag " + pieces[i] + " Basket");
					Assert.False(Session.Shown(pieces[i]), pieces[i]);
					Assert.True(Session.Shown("Basket" + vegetable + (i + 1)), pieces[i]);
					// Only the last drop plays the flowers and the NiceDone sound. The wrapper
					// follows a second later and the Next button a second after that.
					Assert.Equal(i == pieces.Length - 1, dropped.Contains("particles: Flowers"));
					Assert.Equal(i == pieces.Length - 1, dropped.Contains("sound: NiceDone"));
				}
				session.Do("wait 1");
				Assert.True(Session.Shown("PlasticWrapper") && !Session.Shown("ButtonNext"));
				session.Do("wait 1");
				Assert.True(Session.Shown("ButtonNext"));
			}
			// The session left over from the loop is Carrot's.
			Assert.Contains("level loaded: NextScene", session.Do("click VegetableScene.OnNextClick"));
			Assert.Contains("level loaded: SelectionScene", Session.Garden("Rice", true).Do("click VegetableScene.OnBackClick"));
		}

		[Fact]
		public void APieceWithoutItsTagIsNotCounted()
		{
			Session session = Session.Garden("Brinjal", false);
			session.Do("wait 10.1");
			// Without its tag, the dropped piece stays out of the basket and the count stays 0.
			Session.Find("brinjaldisplay1").tag = "Untagged";
			session.Do("drag brinjaldisplay1 Basket");
			Assert.True(Session.Shown("brinjaldisplay1") && !Session.Shown("BasketBrinjal1"));
			Assert.Equal(0, Session.Find("Basket").GetComponent<BrinjalBasket>().BrinjalCount);
		}

		[Fact]
		public void ToolsDraggedPastTheEdgesComeBackAndTheOthersStayWhereTheyAre()
		{
			Session session = Session.Garden("Rice", true);
			session.Do("drag Trovel 12 -5");
			// Tools are held within x from -9.5 to 9.5 and y from -3 to 6.5. For example, (12, -5)
			// comes back as (9.5, -3, 0).
			Assert.Equal("(9.5, -3, 0)", Session.Find("Trovel").transform.position.ToString());
			// The five holes are dug first so the seed pouch can be dragged.
			for (int i = 1; i <= 5; i++) session.Do("drag Trovel SignHand" + i);
			session.Do("drag SeedPouch1 -11 9");
			Assert.Equal("(-9.5, 6.5, 0)", Session.Find("SeedPouch1").transform.position.ToString());
			Assert.Equal("(6, 0.5, 0)", Session.Find("Pouch5").transform.position.ToString());
			Assert.Equal("(8.5, 2, 0)", Session.Find("HoshPipe").transform.position.ToString());
		}
	}
}
