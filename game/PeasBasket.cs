/*
 * Collects peas into a basket. A 2D trigger entry from an object tagged Peas and named
 * peasdisplay1 to peasdisplay15 hides that display pea, shows the basket pea at the same index and
 * adds one to PeasCount. When the count reaches 15, the handler plays the flower particles and a
 * one-shot clip. It then starts two independent timers: one shows the plastic wrapper after one
 * second, the other shows and animates the next button after two seconds.
 */
using UnityEngine;

public class PeasBasket : MonoBehaviour {
	/// <summary>
	/// Indexed by the number in the pea's name minus one (peasdisplay1 uses 0, peasdisplay15 uses
	/// 14), so this and BasketPeas need at least 15 elements.
	/// </summary>
	public GameObject[] DisplayPeas;
	public GameObject[] BasketPeas;
	public int PeasCount;
	public GameObject PlasticWreper;
	public ParticleSystem FlowerEffect;
	public GameObject ButtonNext;
	public AudioClip NiceDone;
	// Use this for initialization
	void Start () {	
	}
	// Update is called once per frame
	void Update () {}
	void OnTriggerEnter2D(Collider2D col)
	{
		// The tag check gates every name test, so an object named like a pea but not tagged Peas
		// is ignored.
		if(col.gameObject.tag == "Peas") 
		{
			// Matching is exact, so peasdisplay1 does not also match peasdisplay10 to 15; each
			// name reaches only its own block.
			if(col.gameObject.name == "peasdisplay1")
			{
				Debug.Log("Derived Tag");
				DisplayPeas[0].SetActive(false);   
				BasketPeas[0].SetActive(true);
				PeasCount = PeasCount + 1;
			}
			if(col.gameObject.name == "peasdisplay2")     
			{
				DisplayPeas[1].SetActive(false);   
				BasketPeas[1].SetActive(true);
				PeasCount = PeasCount + 1;
			}
			if(col.gameObject.name == "peasdisplay3")        
			{
				DisplayPeas[2].SetActive(false);   
				BasketPeas[2].SetActive(true);
				PeasCount = PeasCount + 1;
			}
			if(col.gameObject.name == "peasdisplay4")        
			{
				DisplayPeas[3].SetActive(false);   
				BasketPeas[3].SetActive(true);
				PeasCount = PeasCount + 1;
			}
			if(col.gameObject.name == "peasdisplay5")        
			{
				DisplayPeas[4].SetActive(false);   
				BasketPeas[4].SetActive(true);
				PeasCount = PeasCount + 1;
			}
			if(col.gameObject.name == "peasdisplay6")        
			{
				DisplayPeas[5].SetActive(false);   
				BasketPeas[5].SetActive(true);	
				PeasCount = PeasCount + 1;
			}
			if(col.gameObject.name == "peasdisplay7")        
			{
				DisplayPeas[6].SetActive(false);   
				BasketPeas[6].SetActive(true);
				PeasCount = PeasCount + 1;
			}
			if(col.gameObject.name == "peasdisplay8")        
			{
				DisplayPeas[7].SetActive(false);   
				BasketPeas[7].SetActive(true);
				PeasCount = PeasCount + 1;
			}
			if(col.gameObject.name == "peasdisplay9")        
			{
				DisplayPeas[8].SetActive(false);   
				BasketPeas[8].SetActive(true);
				PeasCount = PeasCount + 1;
			}
			if(col.gameObject.name == "peasdisplay10")        
			{
				DisplayPeas[9].SetActive(false);   
				BasketPeas[9].SetActive(true);
				PeasCount = PeasCount + 1;
			}
			if(col.gameObject.name == "peasdisplay11")        
			{
				DisplayPeas[10].SetActive(false);   
				BasketPeas[10].SetActive(true);
				PeasCount = PeasCount + 1;
			}
			if(col.gameObject.name == "peasdisplay12")        
			{
				DisplayPeas[11].SetActive(false);   
				BasketPeas[11].SetActive(true);
				PeasCount = PeasCount + 1;
			}
			if(col.gameObject.name == "peasdisplay13")        
			{
				DisplayPeas[12].SetActive(false);   
				BasketPeas[12].SetActive(true);
				PeasCount = PeasCount + 1;
			}
			if(col.gameObject.name == "peasdisplay14")        
			{
				DisplayPeas[13].SetActive(false);   
				BasketPeas[13].SetActive(true);
				PeasCount = PeasCount + 1;
			}
			if(col.gameObject.name == "peasdisplay15")        
			{
				DisplayPeas[14].SetActive(false);   
				BasketPeas[14].SetActive(true);
				PeasCount = PeasCount + 1;
			}
			// Example: fourteen matched peas give 14, and the fifteenth makes 15 and starts the
			// completion effects.
			if(PeasCount == 15)
			{
				FlowerEffect.Play();
				transform.GetComponent<AudioSource>().PlayOneShot(NiceDone);
				// Both timers are scheduled together, so the next button follows the wrapper by
				// one second regardless of the wrapper animation's length.
				Invoke("WaitForPlasticWreper" , 1.0f);
				Invoke("WaitForNextBtn" , 2.0f);
			}
		}
	}
	public void WaitForPlasticWreper()
	{
		PlasticWreper.SetActive(true);
		// Requires an Animation component holding a clip named VegPlasticWrepAnim on the wrapper
		// object.
		PlasticWreper.animation.Play("VegPlasticWrepAnim");
	}
	public void WaitForNextBtn()
	{
		ButtonNext.SetActive(true);
		// Requires an Animation component with a ButtonNextAnim clip on the button.
		ButtonNext.animation.Play("ButtonNextAnim");
	}
}
