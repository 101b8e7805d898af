/*
 * Fills this basket with chillies as they enter its 2D trigger. A Chilli-tagged object named
 * chillidisplayN hides its display piece, shows the basket piece at index N-1 and adds one to
 * ChilliCount. When the count reaches 15, the flower effect and the sound start together. Delayed
 * calls then reveal the wrapper at one second and the next button at two. DisplayChilli and
 * BasketChilli must line up index by index with at least 15 entries each.
 */
using UnityEngine;

public class ChilliBasket : MonoBehaviour {
	public GameObject[] DisplayChilli;
	public GameObject[] BasketChilli;
	/// <summary>
	/// Starts from its Inspector value; the finish needs the increments to land on exactly 15.
	/// </summary>
	public int ChilliCount;
	public GameObject PlasticWreper;
	public ParticleSystem FlowerEffect;
	public GameObject ButtonNext;
	public AudioClip NiceDone;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnTriggerEnter2D(Collider2D col)
	{
		// The tag filters first, and the name then maps to a slot; e.g. chillidisplay12 hides
		// DisplayChilli[11] and shows BasketChilli[11].
		if(col.gameObject.tag == "Chilli")
		{
			if(col.gameObject.name == "chillidisplay1")
			{
				// This log line is written only for the first chilli name.
				Debug.Log("Derived Tag");
				DisplayChilli[0].SetActive(false);
				BasketChilli[0].SetActive(true);
				ChilliCount = ChilliCount + 1;	
			}
			if(col.gameObject.name == "chillidisplay2")
			{
				DisplayChilli[1].SetActive(false);
				BasketChilli[1].SetActive(true);
				ChilliCount = ChilliCount + 1;
			}
			if(col.gameObject.name == "chillidisplay3")
			{
				DisplayChilli[2].SetActive(false);
				BasketChilli[2].SetActive(true);
				ChilliCount = ChilliCount + 1;		
			}
			if(col.gameObject.name == "chillidisplay4")
			{
				DisplayChilli[3].SetActive(false);
				BasketChilli[3].SetActive(true);
				ChilliCount = ChilliCount + 1;		
			}
			if(col.gameObject.name == "chillidisplay5")
			{
				DisplayChilli[4].SetActive(false);
				BasketChilli[4].SetActive(true);
				ChilliCount = ChilliCount + 1;		
			}
			if(col.gameObject.name == "chillidisplay6")
			{
				DisplayChilli[5].SetActive(false);
				BasketChilli[5].SetActive(true);
				ChilliCount = ChilliCount + 1;		
			}
			if(col.gameObject.name == "chillidisplay7")
			{
				DisplayChilli[6].SetActive(false);
				BasketChilli[6].SetActive(true);
				ChilliCount = ChilliCount + 1;		
			}
			if(col.gameObject.name == "chillidisplay8")
			{
				DisplayChilli[7].SetActive(false);
				BasketChilli[7].SetActive(true);
				ChilliCount = ChilliCount + 1;		
			}
			if(col.gameObject.name == "chillidisplay9")
			{
				DisplayChilli[8].SetActive(false);
				BasketChilli[8].SetActive(true);
				ChilliCount = ChilliCount + 1;		
			}
			if(col.gameObject.name == "chillidisplay10")
			{
				DisplayChilli[9].SetActive(false);
				BasketChilli[9].SetActive(true);
				ChilliCount = ChilliCount + 1;		
			}
			if(col.gameObject.name == "chillidisplay11")
			{
				DisplayChilli[10].SetActive(false);
				BasketChilli[10].SetActive(true);
				ChilliCount = ChilliCount + 1;		
			}
			if(col.gameObject.name == "chillidisplay12")
			{
				DisplayChilli[11].SetActive(false);
				BasketChilli[11].SetActive(true);
				ChilliCount = ChilliCount + 1;		
			}
			if(col.gameObject.name == "chillidisplay13")
			{
				DisplayChilli[12].SetActive(false);
				BasketChilli[12].SetActive(true);
				ChilliCount = ChilliCount + 1;		
			}
			if(col.gameObject.name == "chillidisplay14")
			{
				DisplayChilli[13].SetActive(false);
				BasketChilli[13].SetActive(true);
				ChilliCount = ChilliCount + 1;		
			}
			if(col.gameObject.name == "chillidisplay15")
			{
				DisplayChilli[14].SetActive(false);
				BasketChilli[14].SetActive(true);
				ChilliCount = ChilliCount + 1;		
			}
			// Exact match, so the finish runs on the touch that makes the count 15. An AudioSource
			// must sit on this object for PlayOneShot.
			if(ChilliCount == 15)
			{			
				FlowerEffect.Play();
				transform.GetComponent<AudioSource>().PlayOneShot(NiceDone);
				// These strings must match the method names below; Invoke looks them up by name.
				Invoke("WaitForPlasticWreper",1);
				Invoke("WaitForNextBtn",2);
			}
		}
	}	
	public void WaitForPlasticWreper()
	{
		PlasticWreper.SetActive(true);
		// Needs a legacy Animation component on the wrapper with a clip named VegPlasticWrepAnim.
		PlasticWreper.animation.Play("VegPlasticWrepAnim");
	}	
	public void WaitForNextBtn()
	{
		ButtonNext.SetActive(true);
		// Shows the button first so that its animation can play on an active object.
		ButtonNext.animation.Play("ButtonNextAnim");
	}
}
