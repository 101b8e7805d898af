/*
 * Counts kiwis dropped into a basket and runs a short celebration once eighteen have arrived. Each
 * trigger entry is matched by the entering object's name to one slot: that slot's loose display
 * kiwi is hidden and its copy inside the basket is shown. When the tally reaches exactly 18, a
 * particle burst and a clip play at once. The wrapper animation follows one second later through
 * PlasticWreperEffect, which schedules WaitForNextBtn 1.5 seconds after that, so the next button
 * appears about 2.5 seconds after the last kiwi.
 */
using UnityEngine;

public class KiwiBasket : MonoBehaviour {
	
	/// <summary>
	/// Assigned in Start, so it stays unset until this component has started; if several baskets
	/// exist, it refers to whichever one started last.
	/// </summary>
	public static KiwiBasket instance;
	/// <summary>
	/// Kept in parallel with BasketKiwi: slots 0 to 8 belong to LeftKiwi1 to LeftKiwi9 and slots 9
	/// to 17 to RightKiwi1 to RightKiwi9, so both arrays need at least 18 entries in that order.
	/// </summary>
	public  GameObject[] DisplayKiwi;
	public  GameObject[] BasketKiwi;
	public ParticleSystem FlowerEffect;
	/// <summary>
	/// Rises on every matching trigger entry, so a kiwi that enters twice is counted twice; the
	/// finish block tests for equality with 18.
	/// </summary>
	public int KiwiCount =0;
	public GameObject PlasticWreper;
	public AudioClip NiceDone;
	public static int NeverSleep;
	// Use this for initialization
	void Start () {
	
		instance = this;
		Screen.sleepTimeout=SleepTimeout.NeverSleep;

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void  OnTriggerEnter2D (Collider2D col)
	{	
			if(col.gameObject.name =="LeftKiwi1")
			{
					if(col.gameObject.name =="LeftKiwi1")
					{
						DisplayKiwi[0].SetActive(false);
					}
					BasketKiwi[0].SetActive(true);
					KiwiCount++;


			}
			if(col.gameObject.name =="LeftKiwi2")
			{


					DisplayKiwi[1].SetActive(false);
					BasketKiwi[1].SetActive(true);
					KiwiCount++;
					
			}
			if(col.gameObject.name =="LeftKiwi3")
			{

					DisplayKiwi[2].SetActive(false);
					BasketKiwi[2].SetActive(true);
					KiwiCount++;
					
			}
			if(col.gameObject.name =="LeftKiwi4")
			{

					DisplayKiwi[3].SetActive(false);
					BasketKiwi[3].SetActive(true);
					KiwiCount++;
					
			}
			if(col.gameObject.name =="LeftKiwi5")
			{

					DisplayKiwi[4].SetActive(false);
					BasketKiwi[4].SetActive(true);
					KiwiCount++;
					
			}
			if(col.gameObject.name =="LeftKiwi6")
			{

					DisplayKiwi[5].SetActive(false);
					BasketKiwi[5].SetActive(true);
					KiwiCount++;
					
			}
			if(col.gameObject.name =="LeftKiwi7")
			{

					DisplayKiwi[6].SetActive(false);
					BasketKiwi[6].SetActive(true);
					KiwiCount++;
					
			}
			if(col.gameObject.name =="LeftKiwi8")
			{

					DisplayKiwi[7].SetActive(false);
					BasketKiwi[7].SetActive(true);
					KiwiCount++;
					
			}
			if(col.gameObject.name =="LeftKiwi9")
			{

					DisplayKiwi[8].SetActive(false);
					BasketKiwi[8].SetActive(true);
					KiwiCount++;
					
			}
			// Right-hand kiwis continue the shared arrays after the nine left ones: RightKiwiN
			// uses slot N plus 8, so RightKiwi4 lands in slot 12.
			if(col.gameObject.name =="RightKiwi1")
			{
					if(col.gameObject.name =="RightKiwi1")
					{
						DisplayKiwi[9].SetActive(false);
					}
					BasketKiwi[9].SetActive(true);
					KiwiCount++;
					
					
			}
			if(col.gameObject.name =="RightKiwi2")
			{
					
					
					DisplayKiwi[10].SetActive(false);
					BasketKiwi[10].SetActive(true);
					KiwiCount++;
					
			}
			if(col.gameObject.name =="RightKiwi3")
			{
					
					DisplayKiwi[11].SetActive(false);
					BasketKiwi[11].SetActive(true);
					KiwiCount++;

			}
			if(col.gameObject.name =="RightKiwi4")
			{
					
					DisplayKiwi[12].SetActive(false);
					BasketKiwi[12].SetActive(true);
					KiwiCount++;
					
			}
			if(col.gameObject.name =="RightKiwi5")
			{
					
					DisplayKiwi[13].SetActive(false);
					BasketKiwi[13].SetActive(true);
					KiwiCount++;
					
			}
			if(col.gameObject.name =="RightKiwi6")
			{
					
					
					DisplayKiwi[14].SetActive(false);
					BasketKiwi[14].SetActive(true);
					KiwiCount++;
					
			}
			if(col.gameObject.name =="RightKiwi7")
			{
					
					
					DisplayKiwi[15].SetActive(false);
					BasketKiwi[15].SetActive(true);
					KiwiCount++;
					
			}
			if(col.gameObject.name =="RightKiwi8")
			{
					
					DisplayKiwi[16].SetActive(false);
					BasketKiwi[16].SetActive(true);
					KiwiCount++;
					
			}
			if(col.gameObject.name =="RightKiwi9")
			{
					
					DisplayKiwi[17].SetActive(false);
					BasketKiwi[17].SetActive(true);
					KiwiCount++;
					
			}
			if(KiwiCount==18)
			{
					FlowerEffect.Play();			
				    transform.GetComponent<AudioSource>().PlayOneShot(NiceDone);	
					// Invoke finds the method by its name string, so renaming PlasticWreperEffect
					// without changing this text makes the call quietly do nothing.
					Invoke("PlasticWreperEffect",1f);				
			}

	}
	public void PlasticWreperEffect()
	{
			PlasticWreper.SetActive (true);
			PlasticWreper.animation.Play ("WreperAnim");
			
			Invoke("WaitForNextBtn",1.5f);
	}
	public  void WaitForNextBtn()
	{
			// Reaches the button through TrovelManager's static instance, which must already be
			// set when this timer fires.
			TrovelManager.instance.NextButton.SetActive(true);
			TrovelManager.instance.NextButton.animation.Play("NextButtonAnim2");

	}
}
