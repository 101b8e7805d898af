using UnityEngine;

/// <summary>
/// Handles vegetables dropped into a basket, like the apple basket, but only colliders tagged
/// Brinjal count. Each name from brinjaldisplay1 to brinjaldisplay15 hides its display copy, shows
/// its basket copy and adds one to the count. When the count reaches 15, the effect and sound play
/// at once, the wrapper appears after 1 s and this basket's own next button appears after 2 s.
/// </summary>
public class BrinjalBasket : MonoBehaviour {
	/// <summary>
	/// Parallel to BasketBrinjal: brinjaldisplayN uses index N minus 1, so both arrays need at
	/// least 15 entries.
	/// </summary>
	public GameObject[] DisplayBrinjal;
	public GameObject[] BasketBrinjal;
	public int BrinjalCount;
	public GameObject PlasticWreper;
	public GameObject ButtonNext;
	public ParticleSystem FlowerEffect;
	public AudioClip NiceDone;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter2D(Collider2D col)
	{
		// The tag is checked first, so a correctly named object without the Brinjal tag is
		// ignored.
		if(col.gameObject.tag == "Brinjal")
		{

			// The Debug.Log here fires only for the first vegetable.
			if (col.gameObject.name == "brinjaldisplay1") {
				Debug.Log("Derived Tag");
				DisplayBrinjal[0].SetActive(false);
				BasketBrinjal[0].SetActive(true);
				BrinjalCount =BrinjalCount+1;
			}
			if(col.gameObject.name == "brinjaldisplay2")
			{
				DisplayBrinjal[1].SetActive(false);
				BasketBrinjal[1].SetActive(true);
				BrinjalCount =BrinjalCount+1;
			}
			if(col.gameObject.name == "brinjaldisplay3")
			{
				DisplayBrinjal[2].SetActive(false);
				BasketBrinjal[2].SetActive(true);
				BrinjalCount =BrinjalCount+1;
			}
			if(col.gameObject.name == "brinjaldisplay4")
			{
				DisplayBrinjal[3].SetActive(false);
				BasketBrinjal[3].SetActive(true);
				BrinjalCount =BrinjalCount+1;
			}
			if(col.gameObject.name == "brinjaldisplay5")
			{
				DisplayBrinjal[4].SetActive(false);
				BasketBrinjal[4].SetActive(true);
				BrinjalCount =BrinjalCount+1;
			}
			if(col.gameObject.name == "brinjaldisplay6")
			{
				DisplayBrinjal[5].SetActive(false);
				BasketBrinjal[5].SetActive(true);
				BrinjalCount =BrinjalCount+1;
			}
			if(col.gameObject.name == "brinjaldisplay7")
			{
				DisplayBrinjal[6].SetActive(false);
				BasketBrinjal[6].SetActive(true);
				BrinjalCount =BrinjalCount+1;
			}
			if(col.gameObject.name == "brinjaldisplay8")
			{
				DisplayBrinjal[7].SetActive(false);
				BasketBrinjal[7].SetActive(true);
				BrinjalCount =BrinjalCount+1;
			}
			if(col.gameObject.name == "brinjaldisplay9")
			{
				DisplayBrinjal[8].SetActive(false);
				BasketBrinjal[8].SetActive(true);
				BrinjalCount =BrinjalCount+1;
			}
			if(col.gameObject.name == "brinjaldisplay10")
			{
				DisplayBrinjal[9].SetActive(false);
				BasketBrinjal[9].SetActive(true);
				BrinjalCount =BrinjalCount+1;
			}
			if(col.gameObject.name == "brinjaldisplay11")
			{
				DisplayBrinjal[10].SetActive(false);
				BasketBrinjal[10].SetActive(true);
				BrinjalCount =BrinjalCount+1;
			}
			if(col.gameObject.name == "brinjaldisplay12")
			{
				DisplayBrinjal[11].SetActive(false);
				BasketBrinjal[11].SetActive(true);
				BrinjalCount =BrinjalCount+1;
			}
			if(col.gameObject.name == "brinjaldisplay13")
			{
				DisplayBrinjal[12].SetActive(false);
				BasketBrinjal[12].SetActive(true);
				BrinjalCount =BrinjalCount+1;
			}
			if(col.gameObject.name == "brinjaldisplay14")
			{
				DisplayBrinjal[13].SetActive(false);
				BasketBrinjal[13].SetActive(true);
				BrinjalCount =BrinjalCount+1;
			}
			if(col.gameObject.name == "brinjaldisplay15")
			{
				DisplayBrinjal[14].SetActive(false);
				BasketBrinjal[14].SetActive(true);
				BrinjalCount =BrinjalCount+1;
			}
			// This check sits inside the tag block, so only an entry of a Brinjal-tagged object
			// can start the finish, and only when it makes the count exactly 15.
			if(BrinjalCount == 15)
			{
				/*if all the fruit collide it with basket then the flower effect will play and particle effect will playe and after 1 sec wrepper play*/
				FlowerEffect.Play();
				transform.GetComponent<AudioSource>().PlayOneShot(NiceDone);
				// Both Invoke calls are timed from this moment and do not wait on each other, so
				// the button follows the wrapper by one second.
				Invoke("WaitForPlasticWreper",1.0f);
				Invoke("WaitForNextBtn",2.0f);
			}
		}
	}
	public void WaitForPlasticWreper()
	{
		PlasticWreper.SetActive(true);
		// Plays a legacy Animation clip and needs an Animation component holding that clip name.
		PlasticWreper.animation.Play ("VegPlasticWrepAnim");
	}
	public void WaitForNextBtn () {
		// Uses this script's own ButtonNext field, not a shared manager.
		ButtonNext.SetActive (true);
		ButtonNext.animation.Play ("ButtonNextAnim");
	}
}
