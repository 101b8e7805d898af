/*
 * Runs a planting sequence. Each SignHand trigger plays the matching Trovel animation, reveals a
 * hole, plays HoleSound, emits one Fluppy particle and activates the next SignHand. The five
 * SignHands form a cycle from 1 to 5 and back to 1. The fifth step also shows SeedPouch1 and hides
 * Trovel 1.5 seconds later. When SelectionUI reports isFruitCollection as false, Start hides
 * Trovel and SignHand1 and schedules vegHoshpipe's two growth steps.
 */
using UnityEngine;

public class VegetableScene : MonoBehaviour 
{
	public GameObject Tractor;
	public GameObject SignHand1;
	public GameObject SignHand2;
	public GameObject SignHand3;
	public GameObject SignHand4;
	public GameObject SignHand5;
	public GameObject Trovel;
	public GameObject SeedPouch1;
	public GameObject SeedPouch2;
	public GameObject SeedPouch3;
	public GameObject SeedPouch4;
	public GameObject SeedPouch5;
	public GameObject Hole1;
	public GameObject Hole2;
	public GameObject Hole3;
	public GameObject Hole4;
	public GameObject Hole5;
	public GameObject ButtonBack;
	public GameObject ButtonNext;
	public string hitObjName;
	public AudioClip HoleSound;
	public VegHoshpipe vegHoshpipe;
	/// <summary>
	/// Indexed 0 to 4 by hand step in OnTriggerEnter2D, so it needs at least five entries, each
	/// carrying a ParticleEmitter component.
	/// </summary>
	public ParticleRenderer[] Fluppy;
	public GameObject Hoshpipe;
	public Camera  mainCam;
	
	// Use this for initialization
	void Start ()
	{
		if(!SelectionUI.instanceSelectionUI.isFruitCollection)
		{
			Trovel.SetActive(false);
			SignHand1.SetActive(false);
			// Invoke runs on vegHoshpipe, so these method names must exist on that component; the
			// two growth steps run 1 s and 10 s after Start.
			vegHoshpipe.Invoke("WaitGrowthPlant", 1.0f);
			vegHoshpipe.Invoke("WaitGrowthVeg", 10.0f);
			
		}
	}
	
	void Update ()
	{
		if(Input.GetKeyDown (KeyCode.Mouse0))
		{
		} 
	}
	
	public void OnBackClick()
	{
		// Loads by scene name, so a scene with this exact name must be in the build settings.
		Application.LoadLevel("SelectionScene");
	}
	
	public void OnNextClick()
	{
		Application.LoadLevel("NextScene");
	} 
	
	/// <summary>
	/// Matches by the colliding object's name, not its tag, and any other name does nothing.
	/// OnTriggerEnter2D needs a 2D trigger collider here and a Rigidbody2D on one of the two
	/// objects.
	/// </summary>
	public void OnTriggerEnter2D(Collider2D coll)
	{
		if(coll.gameObject.name == "SignHand1")
		{
			Debug.Log("Triggered");
			Trovel.animation.Play("TrovelAnim1");
			SignHand1.SetActive(false);
			SignHand2.SetActive(true);
			SignHand2.animation.Play("SignHandAnim2");
			Hole1.SetActive(true);
			// Needs an AudioSource on this same object; PlayOneShot lets successive hole sounds
			// overlap.
			transform.GetComponent<AudioSource>().PlayOneShot(HoleSound);
			Fluppy[0].GetComponent<ParticleEmitter>().Emit(1);
		}
		else if(coll.gameObject.name == "SignHand2")
		{
			Trovel.animation.Play("TrovelAnim2");
			SignHand2.SetActive(false);
			SignHand3.SetActive(true);
			SignHand3.animation.Play("SignHandAnim3");
			Hole2.SetActive(true);
			transform.GetComponent<AudioSource>().PlayOneShot(HoleSound);
			Fluppy[1].GetComponent<ParticleEmitter>().Emit(1);
		}
		else if(coll.gameObject.name == "SignHand3")
		{
			Trovel.animation.Play("TrovelAnim3");
			SignHand3.SetActive(false);
			SignHand4.SetActive(true);
			SignHand4.animation.Play("SignHandAnim4");
			Hole3.SetActive(true);
			transform.GetComponent<AudioSource>().PlayOneShot(HoleSound);
			Fluppy[2].GetComponent<ParticleEmitter>().Emit(1);
		}
		else if(coll.gameObject.name == "SignHand4")
		{
			Trovel.animation.Play("TrovelAnim4");
			SignHand4.SetActive(false);
			SignHand5.SetActive(true);
			SignHand5.animation.Play("SignHandAnim5");
			Hole4.SetActive(true);
			transform.GetComponent<AudioSource>().PlayOneShot(HoleSound);
			Fluppy[3].GetComponent<ParticleEmitter>().Emit(1);
		}
		else if(coll.gameObject.name == "SignHand5")
		{
			Trovel.animation.Play("TrovelAnim5");
			SignHand5.SetActive(false);
			// Reactivating SignHand1 closes the loop, so the cycle can start again from step one.
			SignHand1.SetActive(true);
			SignHand1.animation.Play("SignHandAnim1");
			Hole5.SetActive(true);
			SeedPouch1.SetActive(true);
			transform.GetComponent<AudioSource>().PlayOneShot(HoleSound);
			Fluppy[4].GetComponent<ParticleEmitter>().Emit(1);
			// Trovel stays visible for 1.5 s after TrovelAnim5 starts, then WaitForTrovel hides
			// it.
			Invoke("WaitForTrovel", 1.5f);			
		}
	}
	
	/// <summary>
	/// Called only by name through Invoke, so a rename silently stops the delayed hide.
	/// </summary>
	public void WaitForTrovel()
	{
		Trovel.SetActive(false);
	}
}
