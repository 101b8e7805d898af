/*
 * Moves strawberries into a basket when they touch its trigger collider: each named strawberry
 * hides its display copy, shows its matching basket copy and adds one to a shared count. When the
 * count reaches 18 it plays the flower particles and a sound, then after one second shows and
 * animates the wrapper, and 1.5 seconds after that turns on the trowel manager's Next button. The
 * static instance is set in Start, so other scripts can reach it only after this object has
 * started.
 */
using UnityEngine;

public class StrawberryBasket : MonoBehaviour
{
	public static StrawberryBasket instance;

	/// <summary>
	/// Indexed 0–8 for LeftStrawberry1–9 and 9–17 for RightStrawberry1–9, so both arrays need 18
	/// entries in the same order; for example, RightStrawberry3 maps to index 8 + 3 = 11.
	/// </summary>
	public GameObject[] DisplayStrawberry;
	public GameObject[] BasketStrawberry;
	public AudioClip NiceDone;

	/// <summary>
	/// Counts matched entries only and is not reset anywhere in this class.
	/// </summary>
	public int StrawberryCount=0;

	public GameObject PlasticWreper;
	public ParticleSystem FlowerEffect;

	// Use this for initialization
	void Start () 
	{
		instance = this;
	}

	// Update is called once per frame
	void Update ()
	{	
	
	}
	/// <summary>
	/// Matches the entering object by its exact name, so renaming a strawberry in the scene stops
	/// it from counting. Objects with any other name change nothing and only reach the completion
	/// check at the end.
	/// </summary>
	void OnTriggerEnter2D(Collider2D col)
	{
		if(col.gameObject.name == "LeftStrawberry1")
		{
			if(col.gameObject.name == "LeftStrawberry1")
			{
				DisplayStrawberry[0].SetActive(false);//LeftStrawberry1 disable
			}
			
			BasketStrawberry[0].SetActive(true);//LeftStrawberry1 active

			// Logs only when strawberry is the chosen crop.
			if(InGameGUI.instance.isStrawberry == true)
			{
				Debug.Log("helloAple");
			}

			StrawberryCount += 1;
		}

		if(col.gameObject.name == "LeftStrawberry2")
		{
			DisplayStrawberry[1].SetActive(false);//LeftStrawberry2 disable
			BasketStrawberry[1].SetActive(true);//LeftStrawberry2 active

			StrawberryCount += 1;
		}

		if(col.gameObject.name == "LeftStrawberry3")
		{
			DisplayStrawberry[2].SetActive(false);//LeftStrawberry3 disable
			BasketStrawberry[2].SetActive(true);//LeftStrawberry3 active	
			
			StrawberryCount += 1;
		}

		if(col.gameObject.name == "LeftStrawberry4")
		{
			DisplayStrawberry[3].SetActive(false);//LeftStrawberry disable
			BasketStrawberry[3].SetActive(true);//LeftStrawberry active
			
			StrawberryCount += 1;
		}

		if(col.gameObject.name == "LeftStrawberry5")
		{
			DisplayStrawberry[4].SetActive(false);//LeftStrawberry disable
			BasketStrawberry[4].SetActive(true);//LeftStrawberry active
			
			StrawberryCount += 1;
		}

		if(col.gameObject.name == "LeftStrawberry6")
		{
			DisplayStrawberry[5].SetActive(false);//LeftStrawberry disable
			BasketStrawberry[5].SetActive(true);//LeftStrawberry active
			
			StrawberryCount += 1;
		}
		if(col.gameObject.name == "LeftStrawberry7")
		{
			DisplayStrawberry[6].SetActive(false);//LeftStrawberry disable
			BasketStrawberry[6].SetActive(true);//LeftStrawberry active
			
			StrawberryCount += 1;
		}
		if(col.gameObject.name == "LeftStrawberry8")
		{
			DisplayStrawberry[7].SetActive(false);//LeftStrawberry disable
			BasketStrawberry[7].SetActive(true);//LeftStrawberry active
			
			StrawberryCount += 1;
		}
		if(col.gameObject.name == "LeftStrawberry9")
		{
			DisplayStrawberry[8].SetActive(false);//LeftStrawberry disable
			BasketStrawberry[8].SetActive(true);//LeftStrawberry active
			
			StrawberryCount += 1;
		}

		if(col.gameObject.name == "RightStrawberry1")
		{
			if(col.gameObject.name == "RightStrawberry1")
			{
				DisplayStrawberry[9].SetActive(false);//RightStrawberry1 disable
			}
			
			BasketStrawberry[9].SetActive(true);//RightStrawberry1 active
			StrawberryCount += 1;
		}
		
		if(col.gameObject.name == "RightStrawberry2")
		{
			DisplayStrawberry[10].SetActive(false);//RightStrawberry2 disable
			BasketStrawberry[10].SetActive(true);//RightStrawberry2 active
			
			StrawberryCount += 1;
		}
		
		if(col.gameObject.name == "RightStrawberry3")
		{
			DisplayStrawberry[11].SetActive(false);//RightStrawberry3 disable
			BasketStrawberry[11].SetActive(true);//RightStrawberry3 active	
			
			StrawberryCount += 1;
		}
		
		if(col.gameObject.name == "RightStrawberry4")
		{
			DisplayStrawberry[12].SetActive(false);//RightStrawberry disable
			BasketStrawberry[12].SetActive(true);//RightStrawberry active
			
			StrawberryCount += 1;
		}
		
		if(col.gameObject.name == "RightStrawberry5")
		{
			DisplayStrawberry[13].SetActive(false);//RightStrawberry disable
			BasketStrawberry[13].SetActive(true);//RightStrawberry active
			
			StrawberryCount += 1;
		}
		
		if(col.gameObject.name == "RightStrawberry6")
		{
			DisplayStrawberry[14].SetActive(false);//RightStrawberry disable
			BasketStrawberry[14].SetActive(true);//RightStrawberry active
			
			StrawberryCount += 1;
		}
		if(col.gameObject.name == "RightStrawberry7")
		{
			DisplayStrawberry[15].SetActive(false);//RightStrawberry disable
			BasketStrawberry[15].SetActive(true);//RightStrawberry active
			
			StrawberryCount += 1;
		}
		if(col.gameObject.name == "RightStrawberry8")
		{
			DisplayStrawberry[16].SetActive(false);//RightStrawberry disable
			BasketStrawberry[16].SetActive(true);//RightStrawberry active
			
			StrawberryCount += 1;
		}
		if(col.gameObject.name == "RightStrawberry9")
		{
			DisplayStrawberry[17].SetActive(false);//RightStrawberry disable
			BasketStrawberry[17].SetActive(true);//RightStrawberry active
			
			StrawberryCount += 1;
		}

		// The check is for equality, not for 18 or more, so the effect, sound and delayed wrapper
		// start once, when the eighteenth match arrives.
		if(StrawberryCount == 18)
		{
			FlowerEffect.Play();
			transform.GetComponent<AudioSource>().PlayOneShot(NiceDone);
			// Invoke finds the method by its name, so renaming PlasticWreperEffect silently stops
			// the wrapper step.
			Invoke("PlasticWreperEffect",1f);
		}
	}

	public void PlasticWreperEffect()
	{
		PlasticWreper.SetActive(true);
		// Uses the legacy Animation component, so the wrapper needs a clip named WreperAnim. Next
		// is scheduled 1.5 s later, which is 2.5 s after the last strawberry.
		PlasticWreper.animation.Play("WreperAnim");
		Invoke("WaitForNextBtn",1.5f);
	}

	public void WaitForNextBtn()
	{
		// Relies on TrovelManager.instance having been set by that manager's Start in the same
		// scene.
		TrovelManager.instance.NextButton.SetActive(true);
	}
}
