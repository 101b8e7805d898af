/*
 * Collects wheat into a basket. Each object tagged Wheat and named wheatdisplay1 to wheatdisplay15
 * hides its DisplayWheat entry, shows the matching BasketWheat entry and raises WheatCount by one.
 * When the count reaches 15, the flower effect and NiceDone sound play, the plastic wrap appears
 * after 1 s and the Next button after 2 s. WheatCount is the only progress state, and because it
 * is public its starting value can come from the Inspector.
 */
using UnityEngine;

public class WheatBasket : MonoBehaviour 
{
	/// <summary>
	/// Both arrays are indexed by the number in the wheat name minus one, 0 to 14, so each needs at
	/// least 15 entries.
	/// </summary>
	public GameObject[]  DisplayWheat;
	public GameObject[]  BasketWheat;
	/// <summary>
	/// Raised once per matching trigger, not once per distinct wheat object, so a wheat object that
	/// re-enters is counted again.
	/// </summary>
	public int WheatCount;
	public GameObject PlasticWreper;
	public ParticleSystem FlowerEffect;
	public GameObject ButtonNext;
	public AudioClip NiceDone;
	
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	 {
	
	}
	
	 void OnTriggerEnter2D(Collider2D col)
	{
		// Objects without the Wheat tag are ignored entirely, including by the completion check
		// below.
		if(col.gameObject.tag == "Wheat")
		{
			// The names are tested by separate ifs, but since they all differ, at most one block
			// runs per trigger.
			if(col.gameObject.name == "wheatdisplay1")
			{
				Debug.Log("Derived Tag");
				DisplayWheat[0].SetActive(false);
				BasketWheat[0].SetActive(true);
				WheatCount = WheatCount + 1;
			}
			if(col.gameObject.name == "wheatdisplay2")
			{
				DisplayWheat[1].SetActive(false);
				BasketWheat[1].SetActive(true);
				WheatCount = WheatCount + 1;
			}
			if(col.gameObject.name == "wheatdisplay3")
			{
				DisplayWheat[2].SetActive(false);
				BasketWheat[2].SetActive(true);
				WheatCount = WheatCount + 1;
			}
			if(col.gameObject.name == "wheatdisplay4")
			{
				DisplayWheat[3].SetActive(false);
				BasketWheat[3].SetActive(true);
				WheatCount = WheatCount + 1;
			}
			if(col.gameObject.name == "wheatdisplay5")
			{
				DisplayWheat[4].SetActive(false);
				BasketWheat[4].SetActive(true);
				WheatCount = WheatCount + 1;
			}
			if(col.gameObject.name == "wheatdisplay6")
			{
				DisplayWheat[5].SetActive(false);
				BasketWheat[5].SetActive(true);
				WheatCount = WheatCount + 1;
			}
			if(col.gameObject.name == "wheatdisplay7")
			{
				DisplayWheat[6].SetActive(false);
				BasketWheat[6].SetActive(true);
				WheatCount = WheatCount + 1;
			}
			if(col.gameObject.name == "wheatdisplay8")
			{
				DisplayWheat[7].SetActive(false);
				BasketWheat[7].SetActive(true);
				WheatCount = WheatCount + 1;
			}
			if(col.gameObject.name == "wheatdisplay9")
			{
				DisplayWheat[8].SetActive(false);
				BasketWheat[8].SetActive(true);
				WheatCount = WheatCount + 1;
			}
			// Name wheatdisplay10 maps to index 9; the comparison is exact, so wheatdisplay1 never
			// matches wheatdisplay10.
			if(col.gameObject.name == "wheatdisplay10")
			{
				DisplayWheat[9].SetActive(false);
				BasketWheat[9].SetActive(true);
				WheatCount = WheatCount + 1;
			}
			if(col.gameObject.name == "wheatdisplay11")
			{
				DisplayWheat[10].SetActive(false);
				BasketWheat[10].SetActive(true);
				WheatCount = WheatCount + 1;
			}
			if(col.gameObject.name == "wheatdisplay12")
			{
				DisplayWheat[11].SetActive(false);
				BasketWheat[11].SetActive(true);
				WheatCount = WheatCount + 1;
			}
			if(col.gameObject.name == "wheatdisplay13")
			{
				DisplayWheat[12].SetActive(false);
				BasketWheat[12].SetActive(true);
				WheatCount = WheatCount + 1;
			}
			if(col.gameObject.name == "wheatdisplay14")
			{
				DisplayWheat[13].SetActive(false);
				BasketWheat[13].SetActive(true);
				WheatCount = WheatCount + 1;
			}
			if(col.gameObject.name == "wheatdisplay15")
			{
				DisplayWheat[14].SetActive(false);
				BasketWheat[14].SetActive(true);
				WheatCount = WheatCount + 1;
			}
			// Checked after every Wheat-tagged trigger. While WheatCount stays at 15, a
			// Wheat-tagged object with an unlisted name replays the effect and reschedules both
			// delayed calls. Once the count passes 15, this never fires.
			if(WheatCount == 15)
			{
				FlowerEffect.Play();
				transform.GetComponent<AudioSource>().PlayOneShot(NiceDone);
				// Both delays start at the same moment, so the wrap appears 1 s and the Next
				// button 2 s after the count reaches 15.
				Invoke("WaitForPlasticWreper", 1.0f);
				Invoke("WaitForNextBtn", 2.0f);
			}
		}
	}
	
	/// <summary>
	/// Called only by name through Invoke, so a rename breaks the delayed call with no compile
	/// error.
	/// </summary>
	public void WaitForPlasticWreper()
	{
		PlasticWreper.SetActive(true);
		PlasticWreper.animation.Play("VegPlasticWrepAnim");
	
	}
	
	/// <summary>
	/// Uses the legacy Animation component on ButtonNext, which must hold a clip named
	/// ButtonNextAnim.
	/// </summary>
	public void WaitForNextBtn()
	{
		ButtonNext.SetActive(true);
		ButtonNext.animation.Play("ButtonNextAnim");
	}
}
