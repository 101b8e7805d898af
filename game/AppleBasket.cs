/*
 * Handles apples dropped into a basket. Each named apple that enters the basket's 2D trigger hides
 * its display copy, shows the matching basket copy and adds one to a counter. When the counter
 * reaches 18, a particle effect and a sound play. Chained Invoke calls then show the wrapper and,
 * after that, the next button held by TrovelManager. Start sets the static instance and keeps the
 * screen from sleeping.
 */
using UnityEngine;

public class AppleBasket : MonoBehaviour {
	public static AppleBasket instance;
	/// <summary>
	/// Parallel to BasketApple and indexed the same way: left apples 1 to 9 use indexes 0 to 8 and
	/// right apples 1 to 9 use 9 to 17, so both arrays need at least 18 entries.
	/// </summary>
	public GameObject[] DisplayApple;
	public GameObject[] BasketApple;
	public ParticleSystem FlowerEffect;
	/// <summary>
	/// Raised once for each trigger entry whose name matches; the finish sequence checks it against
	/// 18.
	/// </summary>
	public int appleCount;
	public GameObject PlasticWreper;
	public AudioClip NiceDone;
	public static int NeverSleep;
	// Use this for initialization
	void Start () {
		instance = this;
		// Stops the device from dimming or locking the screen while this scene runs.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/*when the apple collider enter in trigger collider of Basket according to there name they will display*/
	void OnTriggerEnter2D(Collider2D col)
	{
		// Matching uses the exact GameObject name, so an apple renamed in the scene no longer
		// registers.
		if (col.gameObject.name == "LeftApple1") {
			if(col.gameObject.name == "LeftApple1")
			{
				DisplayApple[0].SetActive(false);
			}
			BasketApple[0].SetActive(true);
			appleCount = appleCount +1;
		}
		if(col.gameObject.name == "LeftApple2")
		{
			DisplayApple[1].SetActive(false);
			BasketApple[1].SetActive(true);
			appleCount = appleCount +1;
		}
		if(col.gameObject.name == "LeftApple3")
		{
			DisplayApple[2].SetActive(false);
			BasketApple[2].SetActive(true);
			appleCount = appleCount +1;
		}
		if(col.gameObject.name == "LeftApple4")
		{
			DisplayApple[3].SetActive(false);
			BasketApple[3].SetActive(true);
			appleCount = appleCount +1;
		}
		if(col.gameObject.name == "LeftApple5")
		{
			DisplayApple[4].SetActive(false);
			BasketApple[4].SetActive(true);
			appleCount = appleCount +1;
		}
		if(col.gameObject.name == "LeftApple6")
		{
			DisplayApple[5].SetActive(false);
			BasketApple[5].SetActive(true);
			appleCount = appleCount +1;
		}
		if(col.gameObject.name == "LeftApple7")
		{
			DisplayApple[6].SetActive(false);
			BasketApple[6].SetActive(true);
			appleCount = appleCount +1;
		}
		if(col.gameObject.name == "LeftApple8")
		{
			DisplayApple[7].SetActive(false);
			BasketApple[7].SetActive(true);
			appleCount = appleCount +1;
		}
		if(col.gameObject.name == "LeftApple9")
		{
			DisplayApple[8].SetActive(false);
			BasketApple[8].SetActive(true);
			appleCount = appleCount +1;
		}




		// Right apples map to indexes shifted by nine, for example RightApple4 uses index 12.
		if (col.gameObject.name == "RightApple1") {
			if(col.gameObject.name == "RightApple1")
			{
				DisplayApple[9].SetActive(false);
			}
			BasketApple[9].SetActive(true);
			appleCount = appleCount +1;
		}
		if(col.gameObject.name == "RightApple2")
		{
			DisplayApple[10].SetActive(false);
			BasketApple[10].SetActive(true);
			appleCount = appleCount +1;
		}
		if(col.gameObject.name == "RightApple3")
		{
			DisplayApple[11].SetActive(false);
			BasketApple[11].SetActive(true);
			appleCount = appleCount +1;
		}
		if(col.gameObject.name == "RightApple4")
		{
			DisplayApple[12].SetActive(false);
			BasketApple[12].SetActive(true);
			appleCount = appleCount +1;
		}
		if(col.gameObject.name == "RightApple5")
		{
			DisplayApple[13].SetActive(false);
			BasketApple[13].SetActive(true);
			appleCount = appleCount +1;
		}
		if(col.gameObject.name == "RightApple6")
		{
			DisplayApple[14].SetActive(false);
			BasketApple[14].SetActive(true);
			appleCount = appleCount +1;
		}
		if(col.gameObject.name == "RightApple7")
		{
			DisplayApple[15].SetActive(false);
			BasketApple[15].SetActive(true);
			appleCount = appleCount +1;
		}
		if(col.gameObject.name == "RightApple8")
		{
			DisplayApple[16].SetActive(false);
			BasketApple[16].SetActive(true);
			appleCount = appleCount +1;
		}
		if(col.gameObject.name == "RightApple9")
		{
			DisplayApple[17].SetActive(false);
			BasketApple[17].SetActive(true);
			appleCount = appleCount +1;
		}
		
		// This test runs after every trigger entry and checks for equality, so the finish sequence
		// starts on the entry that brings the count to exactly 18.
		if(appleCount == 18)
		{
			/*if all the fruit collide it with basket then the flower effect will play and particle effect will playe and after 1 sec wrepper play*/
			FlowerEffect.Play ();
			transform.GetComponent<AudioSource>().PlayOneShot (NiceDone);
			// Invoke looks the method up by its string name, so renaming PlasticWreperEffect
			// without changing this string stops the sequence.
			Invoke("PlasticWreperEffect",1.0f);
		}
	}
	/// <summary>
	/// Second stage of the finish. It shows the wrapper and plays its legacy animation clip, then
	/// schedules the next button 1.5 s later, so the button appears 2.5 s after the last apple.
	/// </summary>
	public void PlasticWreperEffect()
	{
		PlasticWreper.SetActive (true);
		PlasticWreper.animation.Play ("WreperAnim");
		Invoke ("WaitForNextBtn", 1.5f);
	}
	public void WaitForNextBtn () {
		// Depends on TrovelManager.instance being set before this runs. The legacy animation
		// property needs an Animation component holding the named clip.
		TrovelManager.instance.NextButton.SetActive (true);
		TrovelManager.instance.NextButton.animation.Play ("NextButtonAnim2");
	}
}
