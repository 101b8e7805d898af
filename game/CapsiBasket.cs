/*
 * Moves capsicum pieces from a display row into this basket when they enter its 2D trigger. For
 * each match, the named display piece is hidden, the basket piece at the same index is shown and
 * CapsiCount goes up by one. When the count reaches 15, a particle effect and a sound play at
 * once. Two timed Invoke calls then show the wrapper after one second and the next button after
 * two. DisplayCapsi and BasketCapsi are paired by index, so each array needs at least 15 entries
 * in the same order.
 */
using UnityEngine;

public class CapsiBasket : MonoBehaviour {
	/// <summary>
	/// Index i pairs with BasketCapsi[i] and with the object named capsidisplay followed by i+1.
	/// </summary>
	public GameObject[] DisplayCapsi;
	public GameObject[] BasketCapsi;
	/// <summary>
	/// Public, so the Inspector value is the starting count; the finish fires only when the
	/// increments bring it to exactly 15.
	/// </summary>
	public int CapsiCount;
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
		// Only objects tagged Capsi are handled, and the name then picks the slot; e.g.
		// capsidisplay7 hides DisplayCapsi[6] and shows BasketCapsi[6].
		if(col.gameObject.tag == "Capsi")
		{
			if(col.gameObject.name == "capsidisplay1")
			{
				Debug.Log("Derived Tag");
				DisplayCapsi[0].SetActive(false);
				BasketCapsi[0].SetActive(true);
				CapsiCount = CapsiCount + 1;	
			}
			if(col.gameObject.name == "capsidisplay2")
			{
				DisplayCapsi[1].SetActive(false);
				BasketCapsi[1].SetActive(true);
				CapsiCount = CapsiCount + 1;
			}
			if(col.gameObject.name == "capsidisplay3")
			{
				DisplayCapsi[2].SetActive(false);
				BasketCapsi[2].SetActive(true);
				CapsiCount = CapsiCount + 1;		
			}
			if(col.gameObject.name == "capsidisplay4")
			{
				DisplayCapsi[3].SetActive(false);
				BasketCapsi[3].SetActive(true);
				CapsiCount = CapsiCount + 1;		
			}
			if(col.gameObject.name == "capsidisplay5")
			{
				DisplayCapsi[4].SetActive(false);
				BasketCapsi[4].SetActive(true);
				CapsiCount = CapsiCount + 1;		
			}
			if(col.gameObject.name == "capsidisplay6")
			{
				DisplayCapsi[5].SetActive(false);
				BasketCapsi[5].SetActive(true);
				CapsiCount = CapsiCount + 1;		
			}
			if(col.gameObject.name == "capsidisplay7")
			{
				DisplayCapsi[6].SetActive(false);
				BasketCapsi[6].SetActive(true);
				CapsiCount = CapsiCount + 1;		
			}
			if(col.gameObject.name == "capsidisplay8")
			{
				DisplayCapsi[7].SetActive(false);
				BasketCapsi[7].SetActive(true);
				CapsiCount = CapsiCount + 1;		
			}
			if(col.gameObject.name == "capsidisplay9")
			{
				DisplayCapsi[8].SetActive(false);
				BasketCapsi[8].SetActive(true);
				CapsiCount = CapsiCount + 1;		
			}
			if(col.gameObject.name == "capsidisplay10")
			{
				DisplayCapsi[9].SetActive(false);
				BasketCapsi[9].SetActive(true);
				CapsiCount = CapsiCount + 1;		
			}
			if(col.gameObject.name == "capsidisplay11")
			{
				DisplayCapsi[10].SetActive(false);
				BasketCapsi[10].SetActive(true);
				CapsiCount = CapsiCount + 1;		
			}
			if(col.gameObject.name == "capsidisplay12")
			{
				DisplayCapsi[11].SetActive(false);
				BasketCapsi[11].SetActive(true);
				CapsiCount = CapsiCount + 1;		
			}
			if(col.gameObject.name == "capsidisplay13")
			{
				DisplayCapsi[12].SetActive(false);
				BasketCapsi[12].SetActive(true);
				CapsiCount = CapsiCount + 1;		
			}
			if(col.gameObject.name == "capsidisplay14")
			{
				DisplayCapsi[13].SetActive(false);
				BasketCapsi[13].SetActive(true);
				CapsiCount = CapsiCount + 1;		
			}
			if(col.gameObject.name == "capsidisplay15")
			{
				DisplayCapsi[14].SetActive(false);
				BasketCapsi[14].SetActive(true);
				CapsiCount = CapsiCount + 1;		
			}
			// This is an equality test, so the finish runs on the touch that makes the count 15.
			// PlayOneShot needs an AudioSource on this same object.
			if(CapsiCount == 15)
			{			
				FlowerEffect.Play();
				transform.GetComponent<AudioSource>().PlayOneShot(NiceDone);
				// Invoke finds these methods by their name strings, so renaming a method also
				// means changing its string here.
				Invoke("WaitForPlasticWreper",1);
				Invoke("WaitForNextBtn",2);
			}
		}
	}	
	public void WaitForPlasticWreper()
	{
		PlasticWreper.SetActive(true);
		// Plays through the wrapper's legacy Animation component, which must hold a clip named
		// VegPlasticWrepAnim.
		PlasticWreper.animation.Play("VegPlasticWrepAnim");
	}	
	public void WaitForNextBtn()
	{
		ButtonNext.SetActive(true);
		ButtonNext.animation.Play("ButtonNextAnim");
	}
}
