/*
 * Builds each scene as plain GameObjects and fills the public fields of the game's scripts with
 * them; AddAll registers each builder with Engine under its scene name. Obj creates, parents,
 * places and shows or hides an object. Animated, Solid and Trigger add an Animation or a
 * Collider2D, and Row and Pieces make numbered hidden rows. Where field or class names follow a
 * crop's name, Set writes a public field by name through reflection, and BasketScript picks the
 * class named after the crop. The two static name lists are the only shared state.
 */
using System;
using System.Linq;
using Soomla.Store.Example;
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
	/// <summary>
	/// The build's scenes, made in code as the scene files would hold them: objects named, tagged and
	/// wired as the scripts expect. There is no art: an object is a name, a place and its components.
	/// </summary>
	public static class Scenes
	{
		/// <summary>
		/// These spellings feed the reflected names Left&lt;name&gt;, Right&lt;name&gt; and
		/// &lt;name&gt;Basket, so each must match a public field on HoshpipeManager and a class in
		/// the game's assembly, or Set or BasketScript fails.
		/// </summary>
		static readonly string[] Fruits = { "Apple", "Orange", "Lemon", "Graps", "Strawberry", "Kiwi", "Mango" };
		/// <summary>
		/// Each of these gives its piece names in lower case plus "display", a &lt;name&gt;Plant
		/// field and a &lt;name&gt;Basket class. Carrot is appended in SceneVegetable because its
		/// fields are named differently.
		/// </summary>
		static readonly string[] Vegetables = { "Brinjal", "Tomato", "Chilli", "Capsi", "Lady", "Peas", "Maize", "Wheat", "Rice" };

		/// <summary>The build's list: 0 splash, 1 MainMenu, then the scenes loaded by name.</summary>
		public static void AddAll()
		{
			Engine.AddScene("Splash", Splash);
			Engine.AddScene("MainMenu", MainMenu);
			Engine.AddScene("Game", Game);
			Engine.AddScene("SelectionScene", Selection);
			Engine.AddScene("SceneApple", SceneApple);
			Engine.AddScene("SceneVegetable", SceneVegetable);
			Engine.AddScene("FoodPop", FoodPop);
			// NextScene is registered with an empty builder, so loading it yields a scene with no
			// objects.
			Engine.AddScene("NextScene", () => { });
		}

		static void Splash()
		{
			MainCamera(0);
			GameObject logoObject = Obj("Logo");
			Add<GUITexture>(logoObject);
			Add<logo>(logoObject).speed = 0.1f;
			GameObject keeper = Obj("SleepTime");
			Add<SleepTime>(keeper).Sleep = keeper;
			Add<ScreenRotate>(keeper);
			GameObject store = Obj("Store");
			Add<AdMobPlugin>(store);
			Add<MyAdmob>(store).enabled = false;
			Add<ExampleWindow>(store);
		}

		static void MainMenu()
		{
			MainCamera(2);
			GameObject menu = Obj("MainMenuGUI");
			Add<AudioSource>(menu);
			MainMenuGUI gui = Add<MainMenuGUI>(menu);
			gui.click = new AudioClip("click");
			gui.cow = new AudioClip("cow");
			gui.Goat = new AudioClip("Goat");
			gui.Shining = Add<ParticleSystem>(Obj("Shining"));
			gui.PanelRemoveRestore = Obj("PanelRemoveRestore", active: false);
			Obj("ButtonRemoveAds", 8, 7);
			// The first balloon group gets a Rigidbody, and what Engine.Prefab returns becomes
			// BalloonPref. A second, identical group named Balloons carries the Balloon script.
			GameObject pref = Engine.Prefab(BalloonGroup("BalloonPref"));
			Add<Rigidbody>(pref);
			Add<Balloon>(BalloonGroup("Balloons")).BalloonPref = pref;
			GameObject bird = Obj("Bird", -8, -2);
			Add<BirdAnimation>(bird);
			// No Animator is added here, so the bird must already have one after
			// Add<BirdAnimation> for this call to reach it.
			bird.GetComponent<Animator>().SetFloat("Runspeed", 2f);
		}

		static GameObject BalloonGroup(string name)
		{
			GameObject group = Obj(name, 0, -2);
			// Children Balloon1 to Balloon5 sit at x -4, -2, 0, 2 and 4 (i * 2 - 4), all at y -2.
			for (int i = 0; i < 5; i++) Obj("Balloon" + (i + 1), i * 2 - 4, -2, parent: group);
			return group;
		}

		static void Game()
		{
			MainCamera(2);
			GameObject menu = Obj("InGameGUI");
			Add<AudioSource>(menu);
			InGameGUI gui = Add<InGameGUI>(menu);
			gui.dotnt = Obj("dotnt");
			// Every public AudioClip field on InGameGUI gets a clip named after the field, so a
			// new clip field is filled without a change here.
			foreach (var field in typeof(InGameGUI).GetFields().Where(f => f.FieldType == typeof(AudioClip))) field.SetValue(gui, new AudioClip(field.Name));
		}

		static void Selection()
		{
			Camera cam = MainCamera(2);
			Add<SelectionUI>(Obj("SelectionUI")).uiCam = cam;
			Add<VegSelectionUI>(Obj("VegSelectionUI")).uiCam = cam;
		}

		/// <summary>
		/// The fruit garden: hands at x -3 and 3 over the two holes, the tools on the left, seven fruits'
		/// trees and pieces, the basket at the bottom. Colliders are 1 x 1 unless said.
		/// </summary>
		static void SceneApple()
		{
			MainCamera(2);
			AudioClip waterfall = new AudioClip("Waterfall");
			GameObject signHand = Solid(Animated("SignHand", -3, 0));
			GameObject signHand2 = Animated("SignHand2", 0, 3);
			GameObject signHand3 = Solid(Animated("SignHand3", 3, 0, false));
			GameObject leftHole = Obj("LeftHole", -3, -1, false), rightHole = Obj("RightHole", 3, -1, false);
			GameObject leftSeed = Animated("LeftSeed", -3, -1, false), rightSeed = Animated("RightSeed", 3, -1, false);
			GameObject pouch2 = Animated("SeedPouch2", 3, 1.5f, false);
			GameObject gardenTool = Obj("GardenTool", 8, 1, false);
			GameObject hose = Solid(Obj("HoshPipe", 8, 1, parent: gardenTool));
			Add<AudioSource>(hose).clip = waterfall;
			Add<HoshPipeTouch>(hose).Waterfall = waterfall;
			GameObject nextButton = Animated("NextButton", 8, -3, false);

			GameObject managerObject = Obj("HoshpipeManager");
			Add<AudioSource>(managerObject).clip = waterfall;
			HoshpipeManager manager = Add<HoshpipeManager>(managerObject);
			manager.Waterfall = waterfall;
			manager.waterEffect = Add<ParticleRenderer>(Obj("Water", 8, 0.5f, parent: hose));
			manager.HoshPipe = hose;
			manager.LeftHole = leftHole;
			manager.RightHole = rightHole;
			manager.LeftSeed = leftSeed;
			manager.RightSeed = rightSeed;
			// Each crop's left plant sits at (-6, 4) and its right plant at (6, 4), all hidden.
			// The fruit pieces below fill a 3 x 3 grid near each spot.
			manager.LeftAppleObj = Animated("LeftAppleTree", -6, 4, false);
			manager.RightAppleObj = Animated("RightAppleTree", 6, 4, false);
			manager.LeftStrawberryObj = Obj("LeftStrawberryPlant", -6, 4, false);
			manager.RightStrawberryObj = Obj("RightStrawberryPlant", 6, 4, false);
			manager.LeftGrapsObj = Obj("LeftGrapsVine", -6, 4, false);
			manager.RightGrapsObj = Obj("RightGrapsVine", 6, 4, false);
			manager.LeftNewTree = Obj("LeftNewTree", -6, 4, false);
			manager.RightNewTree = Obj("RightNewTree", 6, 4, false);

			// A 3 x 2 trigger and a 1 x 1 piece overlap when their centres are less than 2 units
			// apart in x and less than 1.5 in y, by the half-size sum test in Collider2D.Overlaps.
			GameObject basket = Trigger(Animated("Basket", 0, -2.5f, false), 3, 2);
			Add<AudioSource>(basket);
			manager.Basket = basket;
			ParticleSystem flowers = Add<ParticleSystem>(Obj("Flowers", 0, -1));
			GameObject wrapper = Animated("PlasticWrapper", 0, -2.5f, false);
			AudioClip niceDone = new AudioClip("NiceDone");
			foreach (string fruit in Fruits)
			{
				// Index i goes to column i % 3 and row i / 3: i = 4 gives x -8 + 1.5 = -6.5 and y
				// 3.5 + 1.5 = 5. Left pieces span x -8 to -5 and y 3.5 to 6.5; right ones span x 5
				// to 8.
				GameObject[] left = Pieces("Left" + fruit, 9, i => -8 + i % 3 * 1.5f, i => 3.5f + i / 3 * 1.5f, null);
				GameObject[] right = Pieces("Right" + fruit, 9, i => 5 + i % 3 * 1.5f, i => 3.5f + i / 3 * 1.5f, null);
				Set(manager, "Left" + fruit, left);
				Set(manager, "Right" + fruit, right);
				// Each fruit adds its own basket script to the one basket, holding all 18 of its
				// pieces and a hidden Basket<fruit> row of 18 objects.
				BasketScript(basket, fruit, left.Concat(right).ToArray(), flowers, wrapper, niceDone);
			}

			// Trigger and then Solid put two Collider2D components on the pouch: a 1 x 1 trigger
			// and a solid 1 x 1 box.
			GameObject pouch = Solid(Trigger(Animated("SeedPouch", -8, 2, false)));
			Add<SeedPouch>(pouch);
			GameObject trowel = Trowel(-8, -2);
			TrovelManager trowelManager = Add<TrovelManager>(trowel);
			trowelManager.hoshPipe = manager;
			trowelManager.Trovel = trowel;
			trowelManager.SeedPouch = pouch;
			trowelManager.SignHand = signHand;
			trowelManager.SignHand2 = signHand2;
			trowelManager.SignHand3 = signHand3;
			trowelManager.leftHoleSpriteRenderer = leftHole;
			trowelManager.rightHoleSpriteRenederer = rightHole;
			trowelManager.NextButton = nextButton;
			trowelManager.HoleSound = new AudioClip("HoleSound");
			trowelManager.fluppySmokeLeft = Smoke("SmokeLeft", -3, -1);
			trowelManager.fluppySmokeRight = Smoke("SmokeRight", 3, -1);

			PouchManager pouchManager = Add<PouchManager>(pouch);
			pouchManager.Trovel = trowel;
			pouchManager.SeedPouch = pouch;
			pouchManager.SeedPouch2 = pouch2;
			pouchManager.SignHand = signHand;
			pouchManager.SignHand3 = signHand3;
			pouchManager.LeftSeed = leftSeed;
			pouchManager.RightSeed = rightSeed;
			pouchManager.GardenTool = gardenTool;
			pouchManager.LeftSeedEffect = Add<ParticleSystem>(Obj("LeftSeedEffect", -3, -1));
			pouchManager.RightSeedEffect = Add<ParticleSystem>(Obj("RightSeedEffect", 3, -1));
			pouchManager.leftHoleSpriteRenderer = leftHole;
			pouchManager.rightHoleSpriteRenederer = rightHole;

			Clamp clamp = Add<Clamp>(Obj("Clamp"));
			clamp.trovel = trowel;
			clamp.SeedPouch = pouch;
			clamp.SeedPouch2 = pouch2;
			clamp.Hoshpipe = hose;

			GameObject playerObject = Solid(Obj("Player", 9, -3));
			Add<SeedPouch>(playerObject);
			PlayerManager player = Add<PlayerManager>(playerObject);
			player.SignHand = signHand;
			player.SignHand3 = signHand3;
			player.SeedPouch = pouch;
			player.trovel = trowel;
			player.Hole = leftHole;
			player.leftHoleSpriteRenderer = leftHole;
			player.rightHoleSpriteRenederer = rightHole;
		}

		/// <summary>
		/// The vegetable garden: five hands at y -1 over five holes, the tools on the left, the plants and
		/// pieces of ten vegetables over the holes, the basket at the bottom.
		/// </summary>
		static void SceneVegetable()
		{
			Camera cam = MainCamera(2);
			AudioClip waterfall = new AudioClip("Waterfall");
			// The column is -6 + (i % 5) * 3, giving x -6, -3, 0, 3 and 6 and repeating every five
			// indices, so rows of five and 15-piece grids share the hole columns.
			Func<int, float> column = i => -6 + i % 5 * 3;
			GameObject[] hands = Row("SignHand", 5, null, column, i => -1);
			foreach (GameObject hand in hands) Add<Animation>(Solid(hand));
			// Row builds hidden objects, so only the first hand is shown at the start.
			hands[0].SetActive(true);
			GameObject[] holes = Row("Hole", 5, null, column, i => -1.5f);
			GameObject[] seeds = Row("Seed", 5, null, column, i => -1.5f);
			GameObject[] pouches = Row("Pouch", 5, null, column, i => 0.5f);
			foreach (GameObject go in seeds.Concat(pouches)) Add<Animation>(go);
			// The seed effects are the only row here that is switched on; ToArray forces the lazy
			// Select, so every one is activated and given its ParticleSystem.
			ParticleSystem[] seedEffects = Row("SeedEffect", 5, null, column, i => -1.5f).Select(go => { go.SetActive(true); return Add<ParticleSystem>(go); }).ToArray();
			// Smoke puffs Fluppy1 to Fluppy5 sit over the holes at y -1.5 and stay shown, since
			// Smoke uses Obj's default.
			ParticleRenderer[] smoke = Enumerable.Range(0, 5).Select(i => Smoke("Fluppy" + (i + 1), column(i), -1.5f)).ToArray();

			GameObject hose = Solid(Obj("HoshPipe", 8.5f, 2, false));
			Add<AudioSource>(hose).clip = waterfall;
			VegHoshPipeTouch touch = Add<VegHoshPipeTouch>(hose);
			touch.Waterfall = waterfall;
			touch.watereffect = Add<ParticleRenderer>(Obj("VegWater", 8.5f, 1.5f, parent: hose));

			GameObject basket = Trigger(Animated("Basket", 0, -3, false), 3, 2);
			Add<AudioSource>(basket);
			ParticleSystem flowers = Add<ParticleSystem>(Obj("Flowers", 0, -1));
			GameObject wrapper = Animated("PlasticWrapper", 0, -3, false);
			GameObject buttonNext = Animated("ButtonNext", 8, -3, false);
			AudioClip niceDone = new AudioClip("NiceDone");
			VegHoshpipe vegHoshpipe = Add<VegHoshpipe>(Obj("VegHoshpipe"));
			vegHoshpipe.Hoshpipe = hose;
			vegHoshpipe.VegWaterEffect = touch.watereffect;
			vegHoshpipe.FlowerEffect = flowers;
			vegHoshpipe.Basket = basket;
			vegHoshpipe.animator = new Animator[0];
			vegHoshpipe.Seed = seeds;
			vegHoshpipe.Hole = holes;
			foreach (string vegetable in Vegetables.Concat(new[] { "Carrot" }))
			{
				// "Tomato" gives tomatodisplay1 to tomatodisplay15, tagged Tomato, in three rows
				// at y 1, 2.5 and 4; i = 7 lands at x -6 + 2 * 3 = 0, y 2.5. Carrot gets a single
				// row of five.
				GameObject[] pieces = Pieces(vegetable.ToLowerInvariant() + "display", vegetable == "Carrot" ? 5 : 15, column, i => 1 + i / 5 * 1.5f, vegetable);
				if (vegetable == "Carrot")
				{
					// Carrot is the one crop whose fields break the pattern: its plants are
					// Carrot1 to Carrot5 at y 1, and its pieces go to CarotDisplay.
					vegHoshpipe.Carrot = Row("Carrot", 5, null, column, i => 1);
					vegHoshpipe.CarotDisplay = pieces;
				}
				else
				{
					Set(vegHoshpipe, vegetable, pieces);
					// Every other crop fills a field named after the vegetable with its pieces,
					// and <name>Plant with a hidden row of five plants at y -1.
					Set(vegHoshpipe, vegetable + "Plant", Row(vegetable + "Plant", 5, null, column, i => -1));
				}
				Set(BasketScript(basket, vegetable, pieces, flowers, wrapper, niceDone), "ButtonNext", buttonNext);
			}

			GameObject pouch = Trigger(Obj("SeedPouch1", -8.5f, 2, false));
			Add<SeedPouch>(pouch);
			VegSeedPouch vegPouch = Add<VegSeedPouch>(pouch);
			vegPouch.SeedPouch = pouches;
			vegPouch.SignHand = hands;
			vegPouch.Hoshpipe = hose;
			vegPouch.Seed = seeds;
			vegPouch.SeedEffect = seedEffects;

			GameObject trowel = Trowel(-8.5f, -1);
			VegetableScene scene = Add<VegetableScene>(trowel);
			scene.Tractor = Obj("Tractor", -8, 6);
			scene.SignHand1 = hands[0];
			scene.SignHand2 = hands[1];
			scene.SignHand3 = hands[2];
			scene.SignHand4 = hands[3];
			scene.SignHand5 = hands[4];
			scene.Trovel = trowel;
			// Slot 1 takes the separate SeedPouch1 object, and slots 2 to 5 take Pouch2 to Pouch5
			// from the row, so Pouch1 reaches only VegSeedPouch.
			scene.SeedPouch1 = pouch;
			scene.SeedPouch2 = pouches[1];
			scene.SeedPouch3 = pouches[2];
			scene.SeedPouch4 = pouches[3];
			scene.SeedPouch5 = pouches[4];
			scene.Hole1 = holes[0];
			scene.Hole2 = holes[1];
			scene.Hole3 = holes[2];
			scene.Hole4 = holes[3];
			scene.Hole5 = holes[4];
			scene.ButtonBack = Obj("ButtonBack", -9, 7);
			scene.ButtonNext = buttonNext;
			scene.HoleSound = new AudioClip("HoleSound");
			scene.vegHoshpipe = vegHoshpipe;
			scene.Fluppy = smoke;
			scene.Hoshpipe = hose;
			scene.mainCam = cam;

			ClampVeg clamp = Add<ClampVeg>(Obj("ClampVeg"));
			clamp.trovel = trowel;
			clamp.SeedPouch = pouch;
			clamp.SeedPouch2 = pouches[1];
			clamp.SeedPouch3 = pouches[2];
			clamp.SeedPouch4 = pouches[3];
			clamp.SeedPouch5 = pouches[4];
			clamp.Hoshpipe = hose;
		}

		/// <summary>The fruit-tapping game: the cannon on the right fires fruit to the left.</summary>
		static void FoodPop()
		{
			Camera main = MainCamera(0);
			Add<CameraShake>(main.gameObject);
			GameObject uiObject = Obj("uiCam");
			// The UI camera shares the main camera's position and keeps the default size 5, which
			// matches MainCamera(0), so both cameras map screen points alike.
			uiObject.transform.position = main.transform.position;
			Camera uiCam = Add<Camera>(uiObject);

			// FruitApple is the hidden fruit template at the cannon's spot; below, its sprite is
			// set to the first FruitSprite entry, apple.
			GameObject fruit = Obj("FruitApple", 7, -2, false);
			Add<SpriteRenderer>(fruit);
			Add<Rigidbody>(fruit);
			Add<Collider>(fruit);
			GameObject crush = Obj("Crush");
			foreach (string name in new[] { "AppleCrush", "MangoCrush", "PineappleCrush", "StrawberryCrush" }) Obj(name, active: false, parent: crush);
			GameObject panel = Obj("GameOverPanel", active: false);
			GameObject[] stars = Row("Star", 3, panel);
			GameObject canon = Animated("Canon", 7, -2);

			GameObject gameObject = Obj("InstantiateScript");
			Add<AudioSource>(gameObject);
			InstantiateScript game = Add<InstantiateScript>(gameObject);
			game.FruitPref = fruit;
			game.GameOverPanel = panel;
			game.soundCrush = new AudioClip("soundCrush");
			game.soundBomb = new AudioClip("soundBomb");
			game.FireFruits = new AudioClip("FireFruits");
			game.GameOver = new AudioClip("GameOver");
			game.FruitSprite = new[] { "apple", "mango", "Pineapple", "strobery", "bomb" }.Select(n => new Sprite(n)).ToArray();
			fruit.GetComponent<SpriteRenderer>().sprite = game.FruitSprite[0];
			game.Crush = crush;
			game.Star = stars;
			game.leftTimeText = Add<Text>(Obj("leftTimeText", 0, 4.5f));
			game.instructionText = Add<Text>(Obj("instructionText", 0, 1));
			game.InstructionPanel = Obj("InstructionPanel");
			game.uiCam = uiCam;
			game.canon = canon;

			GameObject bar = Obj("ProgressBar", -7, 4.5f);
			ProgressBarScript progress = Add<ProgressBarScript>(bar);
			progress.Progressbar = Add<Scrollbar>(bar);
			progress.Star = stars;
			Add<FoodPopButtons>(Obj("FoodPopButtons"));

			CannonController cannon = Add<CannonController>(Obj("CannonController"));
			cannon.uiCam = uiCam;
			cannon.Fruits = Obj("Fruits", 7, -2);
			Add<Rigidbody>(Obj("Fruit1", 7, -2, parent: cannon.Fruits));
			cannon.apple = Obj("Apple", -6, 2);
			Add<Collider>(cannon.apple);
		}

		static Camera MainCamera(float y)
		{
			GameObject go = Obj("Main Camera", 0, y);
			go.tag = "MainCamera";
			// Obj placed the camera at z 0; this moves it to z -10, in front of the z 0 plane the
			// objects sit on.
			go.transform.position = new Vector3(0, y, -10);
			Camera cam = Add<Camera>(go);
			// The stub camera's scale is Screen.height / (2 * size): on a screen 600 pixels high,
			// that is 60 pixels a unit at size 5 and 50 at size 6.
			cam.orthographicSize = y == 0 ? 5 : 6;
			return cam;
		}

		static GameObject Obj(string name, float x = 0, float y = 0, bool active = true, GameObject parent = null)
		{
			var go = new GameObject(name);
			// Parenting comes before placing, so (x, y, 0) is a world position whatever the
			// parent's place; SetActive comes last.
			if (parent != null) go.transform.SetParent(parent.transform);
			go.transform.position = new Vector3(x, y, 0);
			go.SetActive(active);
			return go;
		}

		static T Add<T>(GameObject go) where T : Component { return go.AddComponent<T>(); }

		static GameObject Animated(string name, float x, float y, bool active = true)
		{
			GameObject go = Obj(name, x, y, active);
			Add<Animation>(go);
			return go;
		}

		static GameObject Solid(GameObject go)
		{
			Add<Collider2D>(go);
			return go;
		}

		static GameObject Trigger(GameObject go, float width = 1, float height = 1)
		{
			Collider2D box = Add<Collider2D>(go);
			box.isTrigger = true;
			box.size = new Vector2(width, height);
			return go;
		}

		/// <summary>The trowel the player drags to the hands: its trigger digs.</summary>
		static GameObject Trowel(float x, float y)
		{
			// The trowel is a shown 1 x 1 trigger with Animation, AudioSource and Trovel; callers
			// then add their scene's manager script to it.
			GameObject trowel = Trigger(Animated("Trovel", x, y));
			Add<AudioSource>(trowel);
			Add<Trovel>(trowel);
			return trowel;
		}

		/// <summary>The crop's basket script on the basket, with its display row, its basket row and the finish.</summary>
		static Component BasketScript(GameObject basket, string crop, GameObject[] pieces, ParticleSystem flowers, GameObject wrapper, AudioClip niceDone)
		{
			// The name carries no namespace, so "Kiwi" must resolve to a top-level KiwiBasket in
			// the same assembly as AppleBasket.
			Component script = basket.AddComponent(typeof(AppleBasket).Assembly.GetType(crop + "Basket"));
			Set(script, "Display" + crop, pieces);
			// The basket row has one hidden child per piece, named Basket<crop>1 onward and placed
			// at the basket.
			Set(script, "Basket" + crop, Row("Basket" + crop, pieces.Length, basket));
			Set(script, "FlowerEffect", flowers);
			Set(script, "PlasticWreper", wrapper);
			Set(script, "NiceDone", niceDone);
			return script;
		}

		static ParticleRenderer Smoke(string name, float x, float y)
		{
			GameObject go = Obj(name, x, y);
			Add<ParticleEmitter>(go);
			return Add<ParticleRenderer>(go);
		}

		/// <summary>Hidden objects named name1..nameN, placed by index.</summary>
		static GameObject[] Row(string name, int count, GameObject parent, Func<int, float> x = null, Func<int, float> y = null)
		{
			Vector3 at = parent == null ? Vector3.zero : parent.transform.position;
			return Enumerable.Range(0, count).Select(i => Obj(name + (i + 1), x == null ? at.x : x(i), y == null ? at.y : y(i), false, parent)).ToArray();
		}

		/// <summary>Grown pieces the player drags into the basket, hidden until they grow.</summary>
		static GameObject[] Pieces(string name, int count, Func<int, float> x, Func<int, float> y, string tag)
		{
			GameObject[] pieces = Row(name, count, null, x, y);
			foreach (GameObject piece in pieces)
			{
				Add<Animation>(Solid(piece));
				Add<SeedPouch>(piece);
				if (tag != null) piece.tag = tag;
			}
			return pieces;
		}

		/// <summary>
		/// GetField finds public fields only. A name with no such field gives null, and the
		/// SetValue call then throws, so a misspelling stops the scene build.
		/// </summary>
		static void Set(object script, string field, object value) { script.GetType().GetField(field).SetValue(script, value); }
	}
}
