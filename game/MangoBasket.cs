/*
 * Counts mangoes dropped into a basket and celebrates once eighteen have arrived. Each trigger
 * entry is matched by the entering object's name to a slot: that slot's display mango is hidden
 * and its in-basket copy is shown. When the count reaches exactly 18, a particle burst and a clip
 * play at once. The wrapper animation follows one second later, and it schedules the animated next
 * button 1.5 seconds after that.
 */
using UnityEngine;

public class MangoBasket : MonoBehaviour {
	
	/// <summary>
	/// Assigned in Start, so it is unset until this basket has started, and it refers to the last
	/// basket that started if there are several.
	/// </summary>
	public static MangoBasket instance;
	/// <summary>
	/// Parallel to BasketMango: LeftMango1 to LeftMango9 use slots 0 to 8 and RightMango1 to
	/// RightMango9 use slots 9 to 17, so both arrays need at least 18 ordered entries.
	/// </summary>
	public  GameObject[] DisplayMango;
	public  GameObject[] BasketMango;
	public ParticleSystem FlowerEffect;
	public int MangoCount =0;
	public GameObject PlasticWreper;
	public AudioClip NiceDone;
	public static int NeverSleep;
	// Use this for initialization
	void Start () {
		instance = this;
		// Stops the device screen from dimming or locking while this setting is in force.
		Screen.sleepTimeout=SleepTimeout.NeverSleep;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void  OnTriggerEnter2D (Collider2D col)
	{	
		if(col.gameObject.name =="LeftMango1")
		{
			if(col.gameObject.name =="LeftMango1")
			{
				DisplayMango[0].SetActive(false);
			}
			BasketMango[0].SetActive(true);
			MangoCount++;
			
			
		}
		if(col.gameObject.name =="LeftMango2")
		{
			
			
			DisplayMango[1].SetActive(false);
			BasketMango[1].SetActive(true);
			MangoCount++;
			
		}
		if(col.gameObject.name =="LeftMango3")
		{
			
			DisplayMango[2].SetActive(false);
			BasketMango[2].SetActive(true);
			MangoCount++;
			
		}
		if(col.gameObject.name =="LeftMango4")
		{
			
			DisplayMango[3].SetActive(false);
			BasketMango[3].SetActive(true);
			MangoCount++;
			
		}
		if(col.gameObject.name =="LeftMango5")
		{
			
			DisplayMango[4].SetActive(false);
			BasketMango[4].SetActive(true);
			MangoCount++;
			
		}
		if(col.gameObject.name =="LeftMango6")
		{
			
			DisplayMango[5].SetActive(false);
			BasketMango[5].SetActive(true);
			MangoCount++;
			
		}
		if(col.gameObject.name =="LeftMango7")
		{
			
			DisplayMango[6].SetActive(false);
			BasketMango[6].SetActive(true);
			MangoCount++;
			
		}
		if(col.gameObject.name =="LeftMango8")
		{
			
			DisplayMango[7].SetActive(false);
			BasketMango[7].SetActive(true);
			MangoCount++;
			
		}
		if(col.gameObject.name =="LeftMango9")
		{
			
			DisplayMango[8].SetActive(false);
			BasketMango[8].SetActive(true);
			MangoCount++;
			
		}
		// RightMangoN uses slot N plus 8, so RightMango1 starts the right half at slot 9.
		if(col.gameObject.name =="RightMango1")
		{
			if(col.gameObject.name =="RightMango1")
			{
				DisplayMango[9].SetActive(false);
			}
			BasketMango[9].SetActive(true);
			MangoCount++;
			
			
		}
		if(col.gameObject.name =="RightMango2")
		{
			
			
			DisplayMango[10].SetActive(false);
			BasketMango[10].SetActive(true);
			MangoCount++;
			
		}
		if(col.gameObject.name =="RightMango3")
		{
			
			DisplayMango[11].SetActive(false);
			BasketMango[11].SetActive(true);
			MangoCount++;
			
		}
		if(col.gameObject.name =="RightMango4")
		{
			
			DisplayMango[12].SetActive(false);
			BasketMango[12].SetActive(true);
			MangoCount++;
			
		}
		if(col.gameObject.name =="RightMango5")
		{
			
			DisplayMango[13].SetActive(false);
			BasketMango[13].SetActive(true);
			MangoCount++;
			
		}
		if(col.gameObject.name =="RightMango6")
		{
			
			
			DisplayMango[14].SetActive(false);
			BasketMango[14].SetActive(true);
			MangoCount++;
			
		}
		if(col.gameObject.name =="RightMango7")
		{
			
			
			DisplayMango[15].SetActive(false);
			BasketMango[15].SetActive(true);
			MangoCount++;
			
		}
		if(col.gameObject.name =="RightMango8")
		{
			
			DisplayMango[16].SetActive(false);
			BasketMango[16].SetActive(true);
			MangoCount++;
			
		}
		if(col.gameObject.name =="RightMango9")
		{
			
			DisplayMango[17].SetActive(false);
			BasketMango[17].SetActive(true);
			MangoCount++;
			
		}
		// Checked after every trigger entry, even one that matched no name; the count changes only
		// on a match, so the block runs on the entry that brings it to exactly 18.
		if(MangoCount ==18)
		{
			FlowerEffect.Play();			
			transform.GetComponent<AudioSource>().PlayOneShot(NiceDone);	
			Invoke("PlasticWreperEffect",1f);				
			
		}
		
	}
	public void PlasticWreperEffect()
	{
		PlasticWreper.SetActive (true);
		PlasticWreper.animation.Play ("WreperAnim");
		
		// Chained from the wrapper step, so the button appears about 2.5 seconds after the last
		// mango; the name string must match WaitForNextBtn.
		Invoke("WaitForNextBtn",1.5f);
	}
	public  void WaitForNextBtn()
	{
		// Needs TrovelManager.instance to be set when this timer fires.
		TrovelManager.instance.NextButton.SetActive(true);
		TrovelManager.instance.NextButton.animation.Play("NextButtonAnim2");
		
	}		
	
}
