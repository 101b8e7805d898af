/*
 * Plays the five-step seed-sowing sequence. Each time an object named SignHand1 to SignHand5
 * enters the trigger, the matching prompt is hidden, the next is shown and animated, the pouch
 * moves to its next stage, and seed N-1 falls with its particle effect. After the fifth step it
 * reveals the hose and hides the last pouch, which opens the watering stage.
 */
using UnityEngine;

public class VegSeedPouch : MonoBehaviour {
	
	/// <summary>
	/// All four arrays are read at indexes 0–4, so each needs five entries in prompt order.
	/// </summary>
	public GameObject[] SeedPouch;
	public GameObject[] SignHand;
	public GameObject Hoshpipe;
	public GameObject[] Seed;
	public ParticleSystem[] SeedEffect;
	
	// Use this for initialization
	void Start () 
	{	
	}
	
	// Update is called once per frame
	void Update () 
	{	
	}

	public void OnTriggerEnter2D(Collider2D coll)
	{
			if (coll.gameObject.name == "SignHand1")
			{
					Debug.Log ("triggered with Pouch");
	
					SignHand [0].SetActive (false);
					SignHand [1].SetActive (true);

					SignHand [1].animation.Play ("SignHandAnim2");
					SeedPouch [0].SetActive (true);
					SeedPouch [0].animation.Play ("SeedPouchAnim1");

					Seed [0].SetActive (true);
					Seed [0].animation.Play ("SeedAnim");
					SeedEffect [0].Play ();
			}



			if (coll.gameObject.name == "SignHand2") 
			{
				SeedPouch [0].SetActive (false);
				SeedPouch [1].SetActive (true);
				SeedPouch [1].animation.Play ("SeedPouchAnim2");

				SignHand [1].SetActive (false);
				SignHand [2].SetActive (true);
				
				SignHand [2].animation.Play ("SignHandAnim3");
				
				Seed[1].SetActive(true);
				Seed[1].animation.Play("SeedAnim");
				SeedEffect[1].Play();
			}



			if (coll.gameObject.name == "SignHand3") 
			{
				Debug.Log ("triggered with Pouch3");

				SignHand [2].SetActive (false);
				SignHand [3].SetActive (true);
				
				SignHand [3].animation.Play ("SignHandAnim4");

				SeedPouch [1].SetActive (false);
				SeedPouch [2].SetActive (true);
				SeedPouch [2].animation.Play ("SeedPouchAnim3");

				Seed[2].SetActive(true);
				Seed[2].animation.Play("SeedAnim");
				SeedEffect[2].Play();
			}


			if(coll.gameObject .name == "SignHand4")
			{
				Debug.Log("triggered with Pouch");

				SignHand[3].SetActive(false);
				SignHand[4].SetActive(true);

				SignHand[4].animation.Play("SignHandAnim5"); 
				SeedPouch[2].SetActive(false);
				SeedPouch[3].SetActive(true);
				SeedPouch[3].animation.Play("SeedPouchAnim4");
				
				Seed[3].SetActive(true);
				Seed[3].animation.Play("SeedAnim");
				SeedEffect[3].Play();
			}


			// The last step shows no new prompt, because there is no sixth hand.
			if(coll.gameObject .name == "SignHand5")
			{
				Debug.Log("triggered with Pouch5");
				SignHand[4].SetActive(false);
				SeedPouch[3].SetActive(false);
				SeedPouch[4].SetActive(true);
				SeedPouch[4].animation.Play("SeedPouchAnim5");

				Seed[4].SetActive(true);
				Seed[4].animation.Play("SeedAnim");
				SeedEffect[4].Play();

				// This is checked right after Play, so Wait is scheduled only if the pouch clip
				// actually started. If the clip does not start, the hose never appears.
				if(SeedPouch[4].animation.isPlaying)
				{
					Invoke("Wait",3f);
				}
			}
	}
	
	public void Wait()
	{
		Hoshpipe.SetActive(true);
		SeedPouch[4].SetActive(false);
	}
}
