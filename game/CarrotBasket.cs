/*
 * Works the same way as CapsiBasket, but with five carrots. A Carrot-tagged object named
 * carrotdisplayN hides DisplayCarrot[N-1], shows BasketCarrot[N-1] and adds one to CarrotCount. At
 * exactly 5 the effect and the sound play, the wrapper appears after one second and the next
 * button after two.
 */
using UnityEngine;

public class CarrotBasket : MonoBehaviour {
	public GameObject[] DisplayCarrot;
	public GameObject[] BasketCarrot;
	public int CarrotCount;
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
		// Objects with any other tag are ignored, whatever their name.
		if(col.gameObject.tag == "Carrot")
		{
			if(col.gameObject.name == "carrotdisplay1")
			{
				Debug.Log("Derived Tag");
				DisplayCarrot[0].SetActive(false);
				BasketCarrot[0].SetActive(true);
				CarrotCount = CarrotCount + 1;
			}
			if(col.gameObject.name == "carrotdisplay2")
			{
				DisplayCarrot[1].SetActive(false);
				BasketCarrot[1].SetActive(true);
				CarrotCount = CarrotCount + 1;
			}
			if(col.gameObject.name == "carrotdisplay3")
			{
				DisplayCarrot[2].SetActive(false);
				BasketCarrot[2].SetActive(true);
				CarrotCount = CarrotCount + 1;		
			}
			if(col.gameObject.name == "carrotdisplay4")
			{
				DisplayCarrot[3].SetActive(false);
				BasketCarrot[3].SetActive(true);
				CarrotCount = CarrotCount + 1;		
			}
			if(col.gameObject.name == "carrotdisplay5")
			{
				DisplayCarrot[4].SetActive(false);
				BasketCarrot[4].SetActive(true);
				CarrotCount = CarrotCount + 1;		
			}			
			// Fires on the touch that brings the count to 5; both arrays need at least five
			// entries paired by index.
			if(CarrotCount == 5)
			{			
				FlowerEffect.Play();
				transform.GetComponent<AudioSource>().PlayOneShot(NiceDone);
				Invoke("WaitForPlasticWreper",1);
				Invoke("WaitForNextBtn",2);
			}
		}
	}	
	public void WaitForPlasticWreper()
	{
		PlasticWreper.SetActive(true);
		PlasticWreper.animation.Play("VegPlasticWrepAnim");
	}	
	public void WaitForNextBtn()
	{
		ButtonNext.SetActive(true);
		// The next button needs a legacy Animation component with a clip named ButtonNextAnim.
		ButtonNext.animation.Play("ButtonNextAnim");
	}
}
