/*
 * Drives the planting scene on timers. Start registers the shared instance and schedules Wait at 4
 * seconds and WaitGrowth at 15 seconds. Both read the crop flags held by InGameGUI.instance, so
 * that object must exist when they fire. Wait replaces the seed and hole objects with the first
 * growth stage, and WaitGrowth hides the pipe and turns on the grown crop, its animations and the
 * basket. HoshPipeTouch reads waterEffect from here.
 */
using UnityEngine;

public class HoshpipeManager : MonoBehaviour 
{
	public static HoshpipeManager instance;

	public GameObject LeftAppleObj;
	public GameObject RightAppleObj;

	public GameObject LeftStrawberryObj;
	public GameObject RightStrawberryObj;

	public GameObject LeftGrapsObj;
	public GameObject RightGrapsObj;

	public GameObject LeftNewTree;
	public GameObject RightNewTree;


	public AudioClip Waterfall;

	/// <summary>
	/// Each side holds nine crop objects. WaitGrowth indexes 0 through 8, so an array resized below
	/// nine in the Inspector throws there.
	/// </summary>
	public GameObject[] LeftApple = new GameObject[9];
	public GameObject[] RightApple = new GameObject[9];

	public GameObject[] LeftOrange = new GameObject[9];
	public GameObject[] RightOrange = new GameObject[9];

	public GameObject[] LeftLemon = new GameObject[9];
	public GameObject[] RightLemon = new GameObject[9];

	public GameObject[] LeftGraps = new GameObject[9];
	public GameObject[] RightGraps = new GameObject[9];

	public GameObject[] LeftStrawberry = new GameObject[9];
	public GameObject[] RightStrawberry = new GameObject[9];

	public GameObject[] LeftKiwi = new GameObject[9];
	public GameObject[] RightKiwi = new GameObject[9];

	public GameObject[] LeftMango = new GameObject[9];
	public GameObject[] RightMango = new GameObject[9];

	public bool ifOrange;
	public bool ifApple;
	public bool ifLemon;
	public bool ifGraps;
	public bool ifStrawberry;

	public GameObject LeftHole;
	public GameObject RightHole;
	public GameObject LeftSeed;
	public GameObject RightSeed;

	/// <summary>
	/// HoshPipeTouch.Start disables this, and each press on the pipe enables it.
	/// </summary>
	public ParticleRenderer waterEffect;
	public GameObject HoshPipe;
	public GameObject Basket;

	void Start()
	{
		instance = this;
		// Invoke finds methods by name and counts scaled time. Renaming Wait or WaitGrowth, or
		// changing Time.timeScale, changes whether or when they run.
		Invoke("Wait", 4.0f);
		Invoke("WaitGrowth", 15.0f);
	}

	void Update()
	{

	}

	/// <summary>
	/// Checks each flag separately, so every matching block runs when several flags are true.
	/// Apple, orange and lemon all show the apple objects and play their animations. Kiwi and mango
	/// share the new-tree objects. Grapes and strawberry only switch their objects on. Every branch
	/// hides both seeds and both holes.
	/// </summary>
	public void Wait()
	{
		if(InGameGUI.instance.isApple == true)
		{
			LeftAppleObj.SetActive(true);
			LeftAppleObj.GetComponent<Animation>().Play("LeftAppleAnim");

			RightAppleObj.SetActive(true);
			RightAppleObj.GetComponent<Animation>().Play("RightAppleAnim");


			// Every branch hides the seeds and holes, so running more than one branch leaves them
			// hidden just the same.
			LeftSeed.SetActive(false);
			LeftHole.SetActive(false);

			RightHole.SetActive(false);
			RightSeed.SetActive(false);
		}

		if(InGameGUI.instance.isOrange == true)
		{
			LeftAppleObj.SetActive(true);
			LeftAppleObj.GetComponent<Animation>().Play("LeftAppleAnim");

			RightAppleObj.SetActive(true);
			RightAppleObj.GetComponent<Animation>().Play("RightAppleAnim");


			LeftSeed.SetActive(false);
			LeftHole.SetActive(false);

			RightHole.SetActive(false);
			RightSeed.SetActive(false);
		}


		if(InGameGUI.instance.isLemon == true)
		{
			LeftAppleObj.SetActive(true);
			LeftAppleObj.GetComponent<Animation>().Play("LeftAppleAnim");

			RightAppleObj.SetActive(true);
			RightAppleObj.GetComponent<Animation>().Play("RightAppleAnim");

			LeftSeed.SetActive(false);
			LeftHole.SetActive(false);

			RightHole.SetActive(false);
			RightSeed.SetActive(false);
		}


		if(InGameGUI.instance.isGraps == true)
		{
			LeftGrapsObj.SetActive(true);
			RightGrapsObj.SetActive(true);

			LeftSeed.SetActive(false);
			LeftHole.SetActive(false);

			RightHole.SetActive(false);
			RightSeed.SetActive(false);
		}

		if(InGameGUI.instance.isStrawberry == true)
		{
			LeftStrawberryObj.SetActive(true);
			RightStrawberryObj.SetActive(true);

			LeftSeed.SetActive(false);
			LeftHole.SetActive(false);

			RightHole.SetActive(false);
			RightSeed.SetActive(false);
		}

		if(InGameGUI.instance.isKiwi == true)
		{
			LeftNewTree.SetActive(true);
			RightNewTree.SetActive(true);

			LeftSeed.SetActive(false);
			LeftHole.SetActive(false);

			RightHole.SetActive(false);
			RightSeed.SetActive(false);
		}

		if(InGameGUI.instance.isMango == true)
		{
			// These are the same tree objects as in the kiwi branch, so choosing either crop gives
			// the same result at this stage.
			LeftNewTree.SetActive(true);
			RightNewTree.SetActive(true);

			LeftSeed.SetActive(false);
			LeftHole.SetActive(false);

			RightHole.SetActive(false);
			RightSeed.SetActive(false);
		}

	}


	/// <summary>
	/// The branches form an else-if chain, so only the first true flag in the order apple, orange,
	/// lemon, grapes, strawberry, kiwi, mango is grown. If no flag is set, nothing happens.
	/// </summary>
	public void WaitGrowth()
	{
		if(InGameGUI.instance.isApple == true)
		{
			// Each pass activates and animates one left and one right apple, with i running from 0
			// to 8.
			for(int i = 0; i <= 8; i++)
			{
				HoshPipe.SetActive(false);
				// Only the apple branch stops this object's AudioSource; the other branches leave
				// it as it is.
				this.transform.GetComponent<AudioSource>().Stop();
				LeftApple[i].SetActive(true);
				LeftApple[i].GetComponent<Animation>().Play("SizegrowApple");
				RightApple[i].SetActive(true);
				RightApple[i].GetComponent<Animation>().Play("SizegrowApple");
				Basket.SetActive(true);
				Basket.GetComponent<Animation>().Play("BasketAnimation");
			}
		}

		else if(InGameGUI.instance.isOrange == true)
		{
			// The remaining branches repeat the apple pattern with their own arrays and growth
			// clip names, and do not stop the audio.
			for(int i = 0; i <= 8; i++)
			{
				HoshPipe.SetActive(false);
				LeftOrange[i].SetActive(true);
				LeftOrange[i].GetComponent<Animation>().Play("SizeGrowOrange");
				RightOrange[i].SetActive(true);
				RightOrange[i].GetComponent<Animation>().Play("SizeGrowOrange");
				Basket.SetActive(true);
				Basket.GetComponent<Animation>().Play("BasketAnimation");
			}
		}

		else if(InGameGUI.instance.isLemon == true)
		{
			for(int i = 0; i <= 8; i++)
			{
				HoshPipe.SetActive(false);
				LeftLemon[i].SetActive(true);
				LeftLemon[i].GetComponent<Animation>().Play("SizeGrowLemon");
				RightLemon[i].SetActive(true);
				RightLemon[i].GetComponent<Animation>().Play("SizeGrowLemon");
				Basket.SetActive(true);
				Basket.GetComponent<Animation>().Play("BasketAnimation");
			}
		}

		else if(InGameGUI.instance.isGraps == true)
		{
			for(int i = 0; i <= 8; i++)
			{
				HoshPipe.SetActive(false);
				LeftGraps[i].SetActive(true);
				LeftGraps[i].GetComponent<Animation>().Play("SizeGrowGraps");
				RightGraps[i].SetActive(true);
				RightGraps[i].GetComponent<Animation>().Play("SizeGrowGraps");
				Basket.SetActive(true);
				Basket.GetComponent<Animation>().Play("BasketAnimation");
			}
		}

		else if(InGameGUI.instance.isStrawberry == true)
		{
			for(int i = 0; i <= 8; i++)
			{
				HoshPipe.SetActive(false);
				LeftStrawberry[i].SetActive(true);
				LeftStrawberry[i].GetComponent<Animation>().Play("SizeGrowStrawberry");
				RightStrawberry[i].SetActive(true);
				RightStrawberry[i].GetComponent<Animation>().Play("SizeGrowStrawberry");
				Basket.SetActive(true);
				Basket.GetComponent<Animation>().Play("BasketAnimation");
			}
		}

		else if(InGameGUI.instance.isKiwi == true)
		{
			for(int i = 0; i <= 8; i++)
			{
				HoshPipe.SetActive(false);
				LeftKiwi[i].SetActive(true);
				LeftKiwi[i].GetComponent<Animation>().Play("SizeGrowKiwi");
				RightKiwi[i].SetActive(true);
				RightKiwi[i].GetComponent<Animation>().Play("SizeGrowKiwi");
				Basket.SetActive(true);
				Basket.GetComponent<Animation>().Play("BasketAnimation");
			}
		}


		else if(InGameGUI.instance.isMango == true)
		{
			for(int i = 0; i <= 8; i++)
			{
				HoshPipe.SetActive(false);
				LeftMango[i].SetActive(true);
				LeftMango[i].GetComponent<Animation>().Play("SizeGrowMango");
				RightMango[i].SetActive(true);
				RightMango[i].GetComponent<Animation>().Play("SizeGrowMango");
				Basket.SetActive(true);
				Basket.GetComponent<Animation>().Play("BasketAnimation");
			}
		}
	}
}
