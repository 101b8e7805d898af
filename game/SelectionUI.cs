/*
 * Routes the selection screen to a play scene. OnButtonSeeding and OnFruitCollection read the crop
 * flags on InGameGUI.instance and set isFruitCollection to true or false. Each then loads
 * SceneApple for the seven fruit flags or SceneVegetable for the ten vegetable and grain flags.
 * PouchManager reads isFruitCollection through the static instanceSelectionUI and runs its seeding
 * steps only while it is true. OnPreviousClick goes back to the Game scene.
 */
using UnityEngine;

public class SelectionUI : MonoBehaviour {
	/// <summary>
	/// Assigned in Start; any script reading it before a SelectionUI has started gets null.
	/// </summary>
	public static SelectionUI instanceSelectionUI;
	public string hitObjName;
	/// <summary>
	/// Set to true by OnButtonSeeding and false by OnFruitCollection; it keeps its previous value
	/// when no crop flag is set.
	/// </summary>
	public bool isFruitCollection;
	public Camera uiCam;

	void Start () {
		instanceSelectionUI = this;
	}
	
	void Update () {}
	/// <summary>
	/// The flags are tested in sequence with no else, so every true flag sets the field and
	/// requests its scene, and with no flag true nothing loads.
	/// </summary>
	public void OnButtonSeeding()
	{
		Debug.Log ("Apple is" + InGameGUI.instance.isApple);
		if(InGameGUI.instance.isApple)
		{
			isFruitCollection = true;
			Debug.Log("Button Apple Seeding");
			// The call returns, so execution continues through the remaining flag checks below.
			Application.LoadLevel("SceneApple");
		}
		if(InGameGUI.instance.isGraps)
		{
			isFruitCollection = true;
			Debug.Log("Button Graps Seeding");
			Application.LoadLevel("SceneApple");
		}
		if(InGameGUI.instance.isLemon)
		{
			isFruitCollection = true;
			Debug.Log("Button Lemon Seeding");
			Application.LoadLevel("SceneApple");
		}
		if(InGameGUI.instance.isStrawberry)
		{
			isFruitCollection = true;
			Debug.Log("Button Strawberry Seeding");
			Application.LoadLevel("SceneApple");
		}
		if(InGameGUI.instance.isOrange)
		{
			isFruitCollection = true;
			Debug.Log("Button Orange Seeding");
			Application.LoadLevel("SceneApple");
		}
		if(InGameGUI.instance.isKiwi)
		{
			isFruitCollection = true;
			Debug.Log("Button Kiwi Seeding");
			Application.LoadLevel("SceneApple");
		}
		if(InGameGUI.instance.isMango)
		{
			isFruitCollection = true;
			Debug.Log("Button Mango Seeding");
			Application.LoadLevel("SceneApple");
		}
		if(InGameGUI.instance.isBrinjal)
		{
			isFruitCollection = true;
			Debug.Log("Button Brinjal Seeding");
			Application.LoadLevel("SceneVegetable");
		}
		if(InGameGUI.instance.isTomato)
		{
			isFruitCollection = true;
			Debug.Log("Button Tomato Seeding");
			Application.LoadLevel("SceneVegetable");
		}
		if(InGameGUI.instance.isChilli)
		{
			isFruitCollection = true;
			Debug.Log("Button Chilli Seeding");
			Application.LoadLevel("SceneVegetable");
		}
		if(InGameGUI.instance.isCapsi)
		{
			isFruitCollection = true;
			Debug.Log("Button Capsi Seeding");
			Application.LoadLevel("SceneVegetable");
		}
		if(InGameGUI.instance.isLady)
		{
			isFruitCollection = true;
			Debug.Log("Button Capsi Seeding");
			Application.LoadLevel("SceneVegetable");
		}
		if(InGameGUI.instance.isCarrot)
		{
			isFruitCollection = true;
			Debug.Log("Button carrot Seeding");
			Application.LoadLevel("SceneVegetable");
		}
		if(InGameGUI.instance.isPeas)
		{
			isFruitCollection = true;
			Debug.Log("Button Peas Seeding");
			Application.LoadLevel("SceneVegetable");
		}
		if(InGameGUI.instance.isMaize)
		{
			isFruitCollection = true;
			Debug.Log("Button maize Seeding");
			Application.LoadLevel("SceneVegetable");
		}
		if(InGameGUI.instance.isWheat)
		{
			isFruitCollection = true;
			Debug.Log("Button wheat Seeding");
			Application.LoadLevel("SceneVegetable");
		}
		if(InGameGUI.instance.isRice)
		{
			isFruitCollection = true;
			Debug.Log("Button Rice Seeding");
			Application.LoadLevel("SceneVegetable");
		}
	}
	
	/// <summary>
	/// Uses the same crop-to-scene mapping as OnButtonSeeding, but clears isFruitCollection, so
	/// PouchManager's trigger handler does nothing in the loaded scene.
	/// </summary>
	public void OnFruitCollection()
	{
		if(InGameGUI.instance.isApple)
		{
			isFruitCollection = false;
			Debug.Log("Button Apple Seeding");
			Application.LoadLevel("SceneApple");
		}
		if(InGameGUI.instance.isGraps)
		{
			isFruitCollection = false;
			Debug.Log("Button Graps Seeding");
			Application.LoadLevel("SceneApple");
		}
		if(InGameGUI.instance.isLemon)
		{
			isFruitCollection = false;
			Debug.Log("Button Lemon Seeding");
			Application.LoadLevel("SceneApple");
		}
		if(InGameGUI.instance.isMango)
		{
			isFruitCollection = false;
			Debug.Log("Button Mango Seeding");
			Application.LoadLevel("SceneApple");
		}
		if(InGameGUI.instance.isKiwi)
		{
			isFruitCollection = false;
			Debug.Log("Button Kiwi Seeding");
			Application.LoadLevel("SceneApple");
		}
		if(InGameGUI.instance.isStrawberry)
		{
			isFruitCollection = false;
			Debug.Log("Button Strawberry Seeding");
			Application.LoadLevel("SceneApple");
		}
		if(InGameGUI.instance.isOrange)
		{
			isFruitCollection = false;
			Debug.Log("Button Orange Seeding");
			Application.LoadLevel("SceneApple");
		}
		if(InGameGUI.instance.isBrinjal)
		{
			isFruitCollection = false;
			Debug.Log("Button Brinjal Seeding");
			Application.LoadLevel("SceneVegetable");
		}
		if(InGameGUI.instance.isTomato)
		{
			isFruitCollection = false;
			Debug.Log("Button Tomato Seeding");
			Application.LoadLevel("SceneVegetable");
		}
		if(InGameGUI.instance.isChilli)
		{
			isFruitCollection = false;
			Debug.Log("Button Chilli Seeding");
			Application.LoadLevel("SceneVegetable");
		}
		if(InGameGUI.instance.isCapsi)
		{
			isFruitCollection = false;
			Debug.Log("Button Capsi Seeding");
			Application.LoadLevel("SceneVegetable");
		}
		if(InGameGUI.instance.isLady)
		{
			isFruitCollection = false;
			Debug.Log("Button lady Seeding");
			Application.LoadLevel("SceneVegetable");
		}
		if(InGameGUI.instance.isCarrot)
		{
			isFruitCollection = false;
			Debug.Log("Button carrot Seeding");
			Application.LoadLevel("SceneVegetable");
		}
		if(InGameGUI.instance.isPeas)
		{
			isFruitCollection = false;
			Debug.Log("Button peas Seeding");
			Application.LoadLevel("SceneVegetable");
		}
		if(InGameGUI.instance.isMaize)
		{
			isFruitCollection = false;
			Debug.Log("Button maize Seeding");
			Application.LoadLevel("SceneVegetable");
		}
		if(InGameGUI.instance.isWheat)
		{
			isFruitCollection = false;
			Debug.Log("Button wheat Seeding");
			Application.LoadLevel("SceneVegetable");
		}
		if(InGameGUI.instance.isRice)
		{
			isFruitCollection = false;
			Debug.Log("Button Rice Seeding");
			Application.LoadLevel("SceneVegetable");
		}
	}

	/// <summary>
	/// Loads the Game scene whatever the crop flags hold.
	/// </summary>
	public void OnPreviousClick () {
		Application.LoadLevel("Game");
	}

}
