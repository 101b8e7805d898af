/*
 * Tracks Lady pieces dropped into a basket and celebrates once fifteen have arrived. Only trigger
 * entries from objects tagged Lady are handled. For those, the object's name picks a slot whose
 * display copy is hidden and whose in-basket copy is shown. When the tally reaches exactly 15, a
 * particle burst and a clip play at once, and two separate timers reveal the plastic wrapper after
 * one second and the next button after two.
 */
using UnityEngine;

public class LadyBasket : MonoBehaviour {
	 /// <summary>
	 /// Slot N-1 serves ladydisplayN for N from 1 to 15, so this array and BasketLady need at least
	 /// 15 entries in matching order; for example, ladydisplay10 uses slot 9.
	 /// </summary>
	 public GameObject[] DisplayLady;
	 public GameObject[] BasketLady;
	 public int LadyCount = 0;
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
	void  OnTriggerEnter2D (Collider2D col)
	{	
		// Entries from objects without this tag skip both the slot updates and the completion
		// check.
		if(col.gameObject.tag =="Lady")
		{

			if(col.gameObject.name =="ladydisplay1")
			{
				Debug.Log("Derived Tag");
				DisplayLady[0].SetActive(false);
				BasketLady[0].SetActive(true);
				LadyCount++;
				
				
			}
			if(col.gameObject.name =="ladydisplay2")
			{
				
				
				DisplayLady[1].SetActive(false);
				BasketLady[1].SetActive(true);
				LadyCount++;
				
			}
			if(col.gameObject.name =="ladydisplay3")
			{
				
				DisplayLady[2].SetActive(false);
				BasketLady[2].SetActive(true);
				LadyCount++;
				
			}
			if(col.gameObject.name =="ladydisplay4")
			{
				
				DisplayLady[3].SetActive(false);
				BasketLady[3].SetActive(true);
				LadyCount++;
				
			}
			if(col.gameObject.name =="ladydisplay5")
			{
				
				DisplayLady[4].SetActive(false);
				BasketLady[4].SetActive(true);
				LadyCount++;
				
			}
			if(col.gameObject.name =="ladydisplay6")
			{
				
				DisplayLady[5].SetActive(false);
				BasketLady[5].SetActive(true);
				LadyCount++;
				
			}
			if(col.gameObject.name =="ladydisplay7")
			{
				
				DisplayLady[6].SetActive(false);
				BasketLady[6].SetActive(true);
				LadyCount++;
				
			}
			if(col.gameObject.name =="ladydisplay8")
			{
				
				DisplayLady[7].SetActive(false);
				BasketLady[7].SetActive(true);
				LadyCount++;
				
			}
			if(col.gameObject.name =="ladydisplay9")
			{
				
				DisplayLady[8].SetActive(false);
				BasketLady[8].SetActive(true);
				LadyCount++;
				
			}
			if(col.gameObject.name =="ladydisplay10")
			{
				
				DisplayLady[9].SetActive(false);
				BasketLady[9].SetActive(true);
				LadyCount++;
				
				
			}
			if(col.gameObject.name =="ladydisplay11")
			{
				
				
				DisplayLady[10].SetActive(false);
				BasketLady[10].SetActive(true);
				LadyCount++;
				
			}
			if(col.gameObject.name =="ladydisplay12")
			{
				
				DisplayLady[11].SetActive(false);
				BasketLady[11].SetActive(true);
				LadyCount++;
				
			}
			if(col.gameObject.name =="ladydisplay13")
			{
				
				DisplayLady[12].SetActive(false);
				BasketLady[12].SetActive(true);
				LadyCount++;
				
			}
			if(col.gameObject.name =="ladydisplay14")
			{
				
				DisplayLady[13].SetActive(false);
				BasketLady[13].SetActive(true);
				LadyCount++;
				
			}
			if(col.gameObject.name =="ladydisplay15")
			{
				
				DisplayLady[14].SetActive(false);
				BasketLady[14].SetActive(true);
				LadyCount++;
				
			}
			// The count rises on every matching entry, so a piece that re-enters is added again;
			// reaching 15 a second way still fires only on the entry that makes it equal.
			if(LadyCount ==15)
			{
				FlowerEffect.Play();			
				transform.GetComponent<AudioSource>().PlayOneShot(NiceDone);	
				// Both delays are measured from this moment rather than chained, so the button
				// follows the wrapper by one second; each target method is looked up by its name
				// string.
				Invoke("WaitForPlasticWreper",1f);	
				Invoke("WaitForNextBtn", 2f);
			}

			
		}		
		
	}
	public void WaitForPlasticWreper()
	{
		PlasticWreper.SetActive (true);
		PlasticWreper.animation.Play ("VegPlasticWrepAnim");
	}
	public  void WaitForNextBtn()
	{
		ButtonNext.SetActive (true);
		ButtonNext.animation.Play ("ButtonNextAnim");
		
	}		

}
