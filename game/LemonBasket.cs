/*
 * Counts lemons dropped into a basket and celebrates once eighteen have arrived. Each trigger
 * entry is matched by object name to a slot: that slot's display lemon is hidden and its in-basket
 * copy is shown. When the tally reaches exactly 18, a particle burst and a clip play at once. The
 * wrapper animation then starts one second later, and PlasticWreperEffect schedules WaitForNextBtn
 * a further 1.5 seconds on. That method only switches the shared next button on and plays no
 * animation on it.
 */
using UnityEngine;

public class LemonBasket : MonoBehaviour {
	
	/// <summary>
	/// Set in Start, so other scripts reading it before this basket starts find it unset.
	/// </summary>
	public static LemonBasket instance;
	/// <summary>
	/// Parallel to BasketLemon: LeftLemon1 to LeftLemon9 use slots 0 to 8 and RightLemon1 to
	/// RightLemon9 use slots 9 to 17, so both arrays need at least 18 ordered entries.
	/// </summary>
	public  GameObject[] DisplayLemon;
	public  GameObject[] BasketLemon;
	public int LemonCount =0;
	public GameObject PlasticWreper;
	public ParticleSystem FlowerEffect;
	public AudioClip NiceDone;
	// Use this for initialization
	void Start () {
	
		   instance = this;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void  OnTriggerEnter2D (Collider2D col)
	{	
		if(col.gameObject.name =="LeftLemon1")
		{
			if(col.gameObject.name =="LeftLemon1")
			{
				DisplayLemon[0].SetActive(false);
			}
			BasketLemon[0].SetActive(true);

			// Only writes a log line when InGameGUI reports lemon mode and does not affect
			// counting, but it needs InGameGUI.instance to be set when LeftLemon1 arrives.
			if(InGameGUI.instance.isLemon == true)
			{
				Debug.Log("helloAple");
			}
			LemonCount++;
			
			
		}
		if(col.gameObject.name =="LeftLemon2")
		{
			
			
			DisplayLemon[1].SetActive(false);
			BasketLemon[1].SetActive(true);
			LemonCount++;
			
		}
		if(col.gameObject.name =="LeftLemon3")
		{
			
			
			DisplayLemon[2].SetActive(false);
			BasketLemon[2].SetActive(true);
			LemonCount++;
			
		}
		if(col.gameObject.name =="LeftLemon4")
		{
			
			
			DisplayLemon[3].SetActive(false);
			BasketLemon[3].SetActive(true);
			LemonCount++;
			
		}
		if(col.gameObject.name =="LeftLemon5")
		{
			
			
			DisplayLemon[4].SetActive(false);
			BasketLemon[4].SetActive(true);
			LemonCount++;
			
		}
		if(col.gameObject.name =="LeftLemon6")
		{
			
			
			DisplayLemon[5].SetActive(false);
			BasketLemon[5].SetActive(true);
			LemonCount++;
			
		}
		if(col.gameObject.name =="LeftLemon7")
		{
			
			
			DisplayLemon[6].SetActive(false);
			BasketLemon[6].SetActive(true);
			LemonCount++;
			
		}
		if(col.gameObject.name =="LeftLemon8")
		{
			
			
			DisplayLemon[7].SetActive(false);
			BasketLemon[7].SetActive(true);
			LemonCount++;
			
		}
		if(col.gameObject.name =="LeftLemon9")
		{
			
			
			DisplayLemon[8].SetActive(false);
			BasketLemon[8].SetActive(true);
			LemonCount++;
			
		}
		// RightLemonN maps to slot N plus 8; for example, RightLemon9 fills slot 17, the last one.
		if(col.gameObject.name =="RightLemon1")
		{
			if(col.gameObject.name =="RightLemon1")
			{
				DisplayLemon[9].SetActive(false);
			}
			BasketLemon[9].SetActive(true);
			LemonCount++;
			
			
		}
		if(col.gameObject.name =="RightLemon2")
		{
			
			
			DisplayLemon[10].SetActive(false);
			BasketLemon[10].SetActive(true);
			LemonCount++;
			
		}
		if(col.gameObject.name =="RightLemon3")
		{

			
			DisplayLemon[11].SetActive(false);
			BasketLemon[11].SetActive(true);
			LemonCount++;
			
		}
		if(col.gameObject.name =="RightLemon4")
		{
			
			
			DisplayLemon[12].SetActive(false);
			BasketLemon[12].SetActive(true);
			LemonCount++;
			
		}
		if(col.gameObject.name =="RightLemon5")
		{
			
			
			DisplayLemon[13].SetActive(false);
			BasketLemon[13].SetActive(true);
			LemonCount++;
			
		}
		if(col.gameObject.name =="RightLemon6")
		{
			
			
			DisplayLemon[14].SetActive(false);
			BasketLemon[14].SetActive(true);
			LemonCount++;
			
		}
		if(col.gameObject.name =="RightLemon7")
		{
			
			
			DisplayLemon[15].SetActive(false);
			BasketLemon[15].SetActive(true);
			LemonCount++;
			
		}
		if(col.gameObject.name =="RightLemon8")
		{
			
			
			DisplayLemon[16].SetActive(false);
			BasketLemon[16].SetActive(true);
			LemonCount++;
			
		}
		if(col.gameObject.name =="RightLemon9")
		{
			
			
			DisplayLemon[17].SetActive(false);
			BasketLemon[17].SetActive(true);
			LemonCount++;
			
		}
		// Equality means the celebration starts only on the entry that brings the count to 18; an
		// extra entry pushing it to 19 does not repeat it.
		if(LemonCount ==18)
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
		
		// Chained from the wrapper step, so the button appears 2.5 seconds after the last lemon;
		// the method name string must match WaitForNextBtn.
		Invoke("WaitForNextBtn",1.5f);
	}
	public  void WaitForNextBtn()
	{
		// Depends on TrovelManager.instance being set by the time this timer fires.
		TrovelManager.instance.NextButton.SetActive(true);

	}		
}
