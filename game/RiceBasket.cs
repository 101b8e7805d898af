/*
 * Collects rice into a basket. A 2D trigger entry from an object tagged Rice and named
 * ricedisplay1 to ricedisplay15 hides that display grain, shows the basket grain at the same index
 * and adds one to RiceCount. When the count reaches 15, the handler plays the flower particles and
 * a one-shot clip. It then starts two independent timers: one shows the plastic wrapper after one
 * second, the other shows and animates the next button after two seconds.
 */
using UnityEngine;

public class RiceBasket : MonoBehaviour {
	/// <summary>
	/// Indexed by the number in the name minus one (ricedisplay1 uses 0, ricedisplay15 uses 14), so
	/// this and BasketRice need at least 15 elements.
	/// </summary>
	public GameObject[] DisplayRice;
	public GameObject[] BasketRice;
	public int RiceCount;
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
		// The tag check gates every name test, so an object named like rice but not tagged Rice is
		// ignored.
		if(col.gameObject.tag == "Rice") 
		{
			// Matching is exact, so ricedisplay1 does not also match ricedisplay10 to 15; each
			// name reaches only its own block.
			if(col.gameObject.name == "ricedisplay1")
			{
				Debug.Log("Derived Tag");
				DisplayRice[0].SetActive(false);   
				BasketRice[0].SetActive(true);
				RiceCount = RiceCount + 1;
			}
			if(col.gameObject.name == "ricedisplay2")     
			{
				DisplayRice[1].SetActive(false);   
				BasketRice[1].SetActive(true);
				RiceCount = RiceCount + 1;
			}
			if(col.gameObject.name == "ricedisplay3")        
			{
				DisplayRice[2].SetActive(false);   
				BasketRice[2].SetActive(true);
				RiceCount = RiceCount + 1;
			}
			if(col.gameObject.name == "ricedisplay4")        
			{
				DisplayRice[3].SetActive(false);   
				BasketRice[3].SetActive(true);
				RiceCount = RiceCount + 1;
			}
			if(col.gameObject.name == "ricedisplay5")        
			{
				DisplayRice[4].SetActive(false);   
				BasketRice[4].SetActive(true);	
				RiceCount = RiceCount + 1;
			}
			if(col.gameObject.name == "ricedisplay6")        
			{
				DisplayRice[5].SetActive(false);   
				BasketRice[5].SetActive(true);
				RiceCount = RiceCount + 1;
			}
			if(col.gameObject.name == "ricedisplay7")        
			{
				DisplayRice[6].SetActive(false);   
				BasketRice[6].SetActive(true);
				RiceCount = RiceCount + 1;
			}
			if(col.gameObject.name == "ricedisplay8")        
			{
				DisplayRice[7].SetActive(false);   
				BasketRice[7].SetActive(true);
				RiceCount = RiceCount + 1;
			}
			if(col.gameObject.name == "ricedisplay9")        
			{
				DisplayRice[8].SetActive(false);   
				BasketRice[8].SetActive(true);
				RiceCount = RiceCount + 1;
			}
			if(col.gameObject.name == "ricedisplay10")        
			{
				DisplayRice[9].SetActive(false);   
				BasketRice[9].SetActive(true);
				RiceCount = RiceCount + 1;
			}
			if(col.gameObject.name == "ricedisplay11")        
			{
				DisplayRice[10].SetActive(false);   
				BasketRice[10].SetActive(true);
				RiceCount = RiceCount + 1;
			}
			if(col.gameObject.name == "ricedisplay12")        
			{
				DisplayRice[11].SetActive(false);   
				BasketRice[11].SetActive(true);
				RiceCount = RiceCount + 1;
			}
			if(col.gameObject.name == "ricedisplay13")        
			{
				DisplayRice[12].SetActive(false);   
				BasketRice[12].SetActive(true);
				RiceCount = RiceCount + 1;
			}
			if(col.gameObject.name == "ricedisplay14")        
			{
				DisplayRice[13].SetActive(false);   
				BasketRice[13].SetActive(true);
				RiceCount = RiceCount + 1;
			}
			if(col.gameObject.name == "ricedisplay15")        
			{
				DisplayRice[14].SetActive(false);   
				BasketRice[14].SetActive(true);
				RiceCount = RiceCount + 1;
			}
			// Example: fourteen matched grains give 14, and the fifteenth makes 15 and starts the
			// completion effects.
			if(RiceCount == 15)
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
