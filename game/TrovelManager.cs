/*
 * Drives the hole-digging step and scene navigation. In fruit-collection mode, touching the first
 * sign hand digs the left hole and moves the prompt to the third hand. Touching that one digs the
 * right hole, restores the first hand, reveals the seed pouch and hides the trowel 1.5 seconds
 * later. In any other mode, Start hides the prompts and the trowel and hands control to the hose
 * manager on timers.
 */
using UnityEngine;

public class TrovelManager : MonoBehaviour 
{
	public HoshpipeManager hoshPipe;
	public GameObject Trovel;
	public GameObject SeedPouch;
	public GameObject SignHand;
	public GameObject SignHand2;
	public GameObject SignHand3;
	public GameObject leftHoleSpriteRenderer;
	public GameObject rightHoleSpriteRenederer;

	public static TrovelManager instance;
	public GameObject NextButton;
	public AudioClip HoleSound;
	public ParticleRenderer fluppySmokeLeft;
	public ParticleRenderer fluppySmokeRight;
	
	// Use this for initialization
	void Start () 
	{
		instance = this;

		//orange
			if(!SelectionUI.instanceSelectionUI.isFruitCollection)
			{
				SignHand.SetActive(false);
				SignHand3.SetActive(false);
				Trovel.SetActive(false);

				Debug.Log("orange Doesn't Grow");
				// Invoke on another component calls its methods by name: Wait runs after 1 s and
				// WaitGrowth after 10 s.
				hoshPipe.Invoke("Wait",1f);
				hoshPipe.Invoke("WaitGrowth",10f);

		}
	}

	// Update is called once per frame
	void Update ()
	{	
	
	}

	public void SelectionBackButtonClick()
	{
		// These scene names must match scenes in the build settings.
		Application.LoadLevel("MainMenu");
	}

	public void SceneBackButtonClick()
	{
		Application.LoadLevel("SelectionScene");
	}
	public void OnSceneNextButtonClick()
	{
		Application.LoadLevel("NextScene");
	}
	/// <summary>
	/// Reads SelectionUI's static instance on every trigger, so that object must exist in this
	/// scene.
	/// </summary>
	void OnTriggerEnter2D(Collider2D coll)
	{

		if(SelectionUI.instanceSelectionUI.isFruitCollection)
		{

				if(coll.gameObject.name == "SignHand")
				{
					Debug.Log("hello");
					Trovel.animation.Play("TrowelAnimLeft");
					SignHand.SetActive(false);
					SignHand3.SetActive(true);
					
					leftHoleSpriteRenderer.SetActive(true);

					fluppySmokeLeft.GetComponent<ParticleEmitter>().Emit(1);
					transform.GetComponent<AudioSource>().PlayOneShot(HoleSound);
					
					SignHand2.animation.Play("SignHand2");
				}


				if(coll.gameObject.name == "SignHand3")
				{
					Trovel.animation.Play("TrowelAnimRight");
					rightHoleSpriteRenederer.SetActive(true);
					fluppySmokeRight.GetComponent<ParticleEmitter>().Emit(1);
					transform.GetComponent<AudioSource>().PlayOneShot(HoleSound);
					SignHand3.SetActive(false);
					SignHand.SetActive(true);
					SeedPouch.SetActive(true);
					Invoke("WaitForTrovel",1.5f);
				}

		}
	}

	public void WaitForTrovel()
	{	
		Trovel.SetActive(false);
	}

}
