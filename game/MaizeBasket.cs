/*
 * Tracks Maize pieces dropped into a basket and celebrates once fifteen have arrived. Only trigger
 * entries from objects tagged Maize are handled. For those, the object's name picks a slot whose
 * display copy is hidden and whose in-basket copy is shown. When the count reaches exactly 15, a
 * particle burst and a clip play at once, and independent timers bring in the wrapper after one
 * second and the next button after two.
 */
using UnityEngine;

public class MaizeBasket : MonoBehaviour {
	 /// <summary>
	 /// Slot N-1 serves maizedisplayN for N from 1 to 15, so this array and BasketMaize need at
	 /// least 15 entries in the same order; for example, maizedisplay11 uses slot 10.
	 /// </summary>
	 public GameObject[] DisplayMaize;
	 public GameObject[] BasketMaize;
	 /// <summary>
	 /// Rises on each matching entry, including repeat entries by the same piece, and is never
	 /// reset here.
	 /// </summary>
	 public int MaizeCount = 0;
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
		// Untagged or differently tagged objects leave both the slots and the count untouched and
		// never reach the completion check.
		if(col.gameObject.tag =="Maize")
		{
			if(col.gameObject.name =="maizedisplay1")
			{
				Debug.Log("Derived Tag");
				DisplayMaize[0].SetActive(false);
				BasketMaize[0].SetActive(true);
				MaizeCount++;
				

			}
			if(col.gameObject.name =="maizedisplay2")
			{
				
				
				DisplayMaize[1].SetActive(false);
				BasketMaize[1].SetActive(true);
				MaizeCount++;
				
			}
			if(col.gameObject.name =="maizedisplay3")
			{
				
				DisplayMaize[2].SetActive(false);
				BasketMaize[2].SetActive(true);
				MaizeCount++;
				
			}
			if(col.gameObject.name =="maizedisplay4")
			{
				
				DisplayMaize[3].SetActive(false);
				BasketMaize[3].SetActive(true);
				MaizeCount++;
				
			}
			if(col.gameObject.name =="maizedisplay5")
			{
				
				DisplayMaize[4].SetActive(false);
				BasketMaize[4].SetActive(true);
				MaizeCount++;
				
			}
			if(col.gameObject.name =="maizedisplay6")
			{
				
				DisplayMaize[5].SetActive(false);
				BasketMaize[5].SetActive(true);
				MaizeCount++;
				
			}
			if(col.gameObject.name =="maizedisplay7")
			{
				
				DisplayMaize[6].SetActive(false);
				BasketMaize[6].SetActive(true);
				MaizeCount++;
				
			}
			if(col.gameObject.name =="maizedisplay8")
			{
				
				DisplayMaize[7].SetActive(false);
				BasketMaize[7].SetActive(true);
				MaizeCount++;
				
			}
			if(col.gameObject.name =="maizedisplay9")
			{
				
				DisplayMaize[8].SetActive(false);
				BasketMaize[8].SetActive(true);
				MaizeCount++;
				
			}
			if(col.gameObject.name =="maizedisplay10")
			{
				
				DisplayMaize[9].SetActive(false);
				BasketMaize[9].SetActive(true);
				MaizeCount++;
				
				
			}
			if(col.gameObject.name =="maizedisplay11")
			{
			
												
				DisplayMaize[10].SetActive(false);
				BasketMaize[10].SetActive(true);
				MaizeCount++;
				
			}
			if(col.gameObject.name =="maizedisplay12")
			{
				
				DisplayMaize[11].SetActive(false);
				BasketMaize[11].SetActive(true);
				MaizeCount++;
				
			}
			if(col.gameObject.name =="maizedisplay13")
			{
				
				DisplayMaize[12].SetActive(false);
				BasketMaize[12].SetActive(true);
				MaizeCount++;
				
			}
			if(col.gameObject.name =="maizedisplay14")
			{
				
				DisplayMaize[13].SetActive(false);
				BasketMaize[13].SetActive(true);
				MaizeCount++;
				
			}
			if(col.gameObject.name =="maizedisplay15")
			{
				
				DisplayMaize[14].SetActive(false);
				BasketMaize[14].SetActive(true);
				MaizeCount++;
				
			}
			// Equality means only the entry that brings the count to 15 starts the celebration;
			// later entries that go past 15 do not restart it.
			if(MaizeCount ==15)
			{
				FlowerEffect.Play();			
				transform.GetComponent<AudioSource>().PlayOneShot(NiceDone);	
				Invoke("WaitForPlasticWreper",1f);	
				// Both timers start together, so the button trails the wrapper by one second; each
				// target is found by its method name string.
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
