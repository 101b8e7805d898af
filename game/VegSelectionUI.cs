/*
 * Both buttons load SceneVegetable and differ only in the isVegCollection value they set first.
 * The static instance exposes that flag to other scripts.
 */
using UnityEngine;

public class VegSelectionUI : MonoBehaviour {

	public static VegSelectionUI instanceVegSelectionUI;

	public string hitObjName;
	/// <summary>
	/// Becomes true only when OnButtonSeeding runs.
	/// </summary>
	public bool isVegCollection = false;

	public  Camera uiCam;

	// Use this for initialization
	void Start () 
	{
		instanceVegSelectionUI = this;
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

		public void OnButtonSeeding()
		{
				Debug.Log("Button Seeding");
				isVegCollection = true;
				Application.LoadLevel ("SceneVegetable");
		}

		public void OnFruitCollection()
		{
				Debug.Log("FruitCollection");
				isVegCollection = false;
				Application.LoadLevel ("SceneVegetable");
		}

		public void OnPreviousClick()
		{
				Application.LoadLevel ("Game");
		}
}
