/*
 * Collects oranges into a basket. Each 2D trigger entry from an object named LeftOrange1–9 or
 * RightOrange1–9 hides that orange's display copy, shows its basket copy and adds one to
 * orangeCount. Once the count reaches 18, the handler plays the flower particles and a one-shot
 * clip, then schedules PlasticWreperEffect after one second. That method schedules WaitForNextBtn
 * 1.5 seconds later, so the next button appears about 2.5 seconds after the last orange. Start
 * exposes the component to other scripts through the static instance field.
 */
using UnityEngine;

public class OrangeBasket : MonoBehaviour {
	/// <summary>
	/// Set in Start; holds the last OrangeBasket whose Start ran, and is null until one has.
	/// </summary>
	public static OrangeBasket instance;
	/// <summary>
	/// Paired with BasketOrange by index: 0–8 belong to LeftOrange1–9 and 9–17 to RightOrange1–9,
	/// so both arrays need at least 18 elements or a matching entry throws
	/// IndexOutOfRangeException.
	/// </summary>
	public GameObject[] DisplayOrange;
	public GameObject[] BasketOrange;
	/// <summary>
	/// Compared with exactly 18, so the completion sequence starts on the entry that brings the
	/// count to 18.
	/// </summary>
	public int orangeCount;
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
	/// <summary>
	/// Names are compared exactly and case-sensitively, and an entering object whose name matches
	/// none of the eighteen leaves both arrays and the count unchanged.
	/// </summary>
	void OnTriggerEnter2D(Collider2D col)
	{
			if(col.gameObject.name == "LeftOrange1")
			{
					DisplayOrange[0].SetActive(false);   
					BasketOrange[0].SetActive(true);
					orangeCount = orangeCount + 1;
			}
			if(col.gameObject.name == "LeftOrange2")     
			{
					DisplayOrange[1].SetActive(false);   
					BasketOrange[1].SetActive(true);
					orangeCount = orangeCount + 1;
			}
			if(col.gameObject.name == "LeftOrange3")        
			{
					DisplayOrange[2].SetActive(false);   
					BasketOrange[2].SetActive(true);
					orangeCount = orangeCount + 1;
			}
			if(col.gameObject.name == "LeftOrange4")        
			{
					DisplayOrange[3].SetActive(false);   
					BasketOrange[3].SetActive(true);
					orangeCount = orangeCount + 1;
			}
			if(col.gameObject.name == "LeftOrange5")        
			{
					DisplayOrange[4].SetActive(false);   
					BasketOrange[4].SetActive(true);
					orangeCount = orangeCount + 1;
			}
			if(col.gameObject.name == "LeftOrange6")        
			{
					DisplayOrange[5].SetActive(false);   
					BasketOrange[5].SetActive(true);
					orangeCount = orangeCount + 1;
			}
			if(col.gameObject.name == "LeftOrange7")        
			{
					DisplayOrange[6].SetActive(false);   
					BasketOrange[6].SetActive(true);
					orangeCount = orangeCount + 1;
			}
			if(col.gameObject.name == "LeftOrange8")        
			{
					DisplayOrange[7].SetActive(false);   
					BasketOrange[7].SetActive(true);
					orangeCount = orangeCount + 1;
			}
			if(col.gameObject.name == "LeftOrange9")        
			{
					DisplayOrange[8].SetActive(false);   
					BasketOrange[8].SetActive(true);
					orangeCount = orangeCount + 1;
			}
			if(col.gameObject.name == "RightOrange1")        
			{
					DisplayOrange[9].SetActive(false);   
					BasketOrange[9].SetActive(true);
					orangeCount = orangeCount + 1;
			}
			if(col.gameObject.name == "RightOrange2")        
			{
					DisplayOrange[10].SetActive(false);   
					BasketOrange[10].SetActive(true);
					orangeCount = orangeCount + 1;
			}
			if(col.gameObject.name == "RightOrange3")        
			{
					DisplayOrange[11].SetActive(false);   
					BasketOrange[11].SetActive(true);
					orangeCount = orangeCount + 1;
			}
			if(col.gameObject.name == "RightOrange4")        
			{
					DisplayOrange[12].SetActive(false);   
					BasketOrange[12].SetActive(true);
					orangeCount = orangeCount + 1;
			}
			if(col.gameObject.name == "RightOrange5")        
			{
					DisplayOrange[13].SetActive(false);   
					BasketOrange[13].SetActive(true);
					orangeCount = orangeCount + 1;
			}
			if(col.gameObject.name == "RightOrange6")        
			{
					DisplayOrange[14].SetActive(false);   
					BasketOrange[14].SetActive(true);
					orangeCount = orangeCount + 1;
			}
			if(col.gameObject.name == "RightOrange7")        
			{
					DisplayOrange[15].SetActive(false);   
					BasketOrange[15].SetActive(true);
					orangeCount = orangeCount + 1;
			}
			if(col.gameObject.name == "RightOrange8")        
			{
					DisplayOrange[16].SetActive(false);   
					BasketOrange[16].SetActive(true);
					orangeCount = orangeCount + 1;
			}
			if(col.gameObject.name == "RightOrange9")        
			{
					DisplayOrange[17].SetActive(false);   
					BasketOrange[17].SetActive(true);
					orangeCount = orangeCount + 1;
			}
			// Example: after seventeen matched entries the count is 17, and the eighteenth makes
			// it 18, which starts the particles, the clip and the one-second wrapper timer.
			if(orangeCount == 18)
			{
					FlowerEffect.Play();
					// Needs an AudioSource on this same GameObject; PlayOneShot lets the clip
					// overlap whatever that source is already playing.
					transform.GetComponent<AudioSource>().PlayOneShot(NiceDone);
					// Invoke finds the method by its name string, so renaming PlasticWreperEffect
					// without changing this string stops the wrapper and next-button chain.
					Invoke("PlasticWreperEffect" , 1.0f);
			}
	}
	public void PlasticWreperEffect()
	{
			PlasticWreper.SetActive(true);
			PlasticWreper.animation.Play("WreperAnim");
			// Chained from here rather than from the trigger, so the button delay counts from the
			// wrapper's appearance.
			Invoke("WaitForNextBtn" , 1.5f);
	}
	public void WaitForNextBtn()
	{
			// Depends on TrovelManager.instance being assigned before this timer fires.
			TrovelManager.instance.NextButton.SetActive(true);
	}
}      
