/*
 * Fills this basket with grapes from two display rows when they enter its 2D trigger. Names
 * LeftGraps1 to LeftGraps9 map to indices 0 to 8, and RightGraps1 to RightGraps9 map to 9 to 17.
 * For each match, the display piece at that index is hidden, the basket piece is shown and
 * GrapsCount rises by one. At exactly 18, an effect and a sound play; one second later the wrapper
 * appears, and 1.5 seconds after that the next button held by TrovelManager.instance is shown.
 * There is no tag check, so only the name decides.
 */
using UnityEngine;

public class GrapsBasket : MonoBehaviour {
/// <summary>
/// Assigned in Start, so it stays null until this component's Start has run.
/// </summary>
public static GrapsBasket instance;
	/// <summary>
	/// Needs 18 entries paired by index with BasketGraps: the left row fills 0 to 8 and the right
	/// row fills 9 to 17.
	/// </summary>
	public GameObject[] DisplayGraps;
	public GameObject[] BasketGraps;
	public int GrapsCount;
	public AudioClip NiceDone;
	public GameObject PlasticWreper;
	public ParticleSystem FlowerEffect;

	// Use this for initialization
	void Start () {
	instance = this;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnTriggerEnter2D(Collider2D col)
	{
		// Example: LeftGraps4 uses index 3, while RightGraps4 uses index 12, that is 9 plus N
		// minus 1.
		if(col.gameObject.name == "LeftGraps1")
		{
			if(col.gameObject.name == "LeftGraps1"  )
			{
				DisplayGraps[0].SetActive(false);
			}			
			BasketGraps[0].SetActive(true);
			GrapsCount = GrapsCount + 1;		
		}
		if(col.gameObject.name == "LeftGraps2"  )
		{
			DisplayGraps[1].SetActive(false);
			BasketGraps[1].SetActive(true);
			GrapsCount = GrapsCount + 1;			
		}
		if(col.gameObject.name == "LeftGraps3" )
		{
			DisplayGraps[2].SetActive(false);
			BasketGraps[2].SetActive(true);
			GrapsCount = GrapsCount + 1;			
		}
		if(col.gameObject.name == "LeftGraps4"  )
		{
			DisplayGraps[3].SetActive(false);
			BasketGraps[3].SetActive(true);
			GrapsCount = GrapsCount + 1;			
		}
		if(col.gameObject.name == "LeftGraps5"  )
		{
			DisplayGraps[4].SetActive(false);
			BasketGraps[4].SetActive(true);
			GrapsCount = GrapsCount + 1;
		}
		if(col.gameObject.name == "LeftGraps6")
		{
			DisplayGraps[5].SetActive(false);
			BasketGraps[5].SetActive(true);
			GrapsCount = GrapsCount + 1;		
		}
		if(col.gameObject.name == "LeftGraps7" )
		{
			DisplayGraps[6].SetActive(false);
			BasketGraps[6].SetActive(true);	
			GrapsCount = GrapsCount + 1;			
		}
		if(col.gameObject.name == "LeftGraps8" )
		{
			DisplayGraps[7].SetActive(false);
			BasketGraps[7].SetActive(true);
			GrapsCount = GrapsCount + 1;			
		}
		if(col.gameObject.name == "LeftGraps9"  )
		{
			DisplayGraps[8].SetActive(false);
			BasketGraps[8].SetActive(true);
			GrapsCount = GrapsCount + 1;		
		}
		//----------------------------------------------------
		if(col.gameObject.name == "RightGraps1")
		{
			if(col.gameObject.name == "RightGraps1"  )
			{
				DisplayGraps[9].SetActive(false);
			}			
			BasketGraps[9].SetActive(true);
			GrapsCount = GrapsCount + 1;		
		}
		if(col.gameObject.name == "RightGraps2"  )
		{
			DisplayGraps[10].SetActive(false);
			BasketGraps[10].SetActive(true);
			GrapsCount = GrapsCount + 1;			
		}
		if(col.gameObject.name == "RightGraps3" )
		{
			DisplayGraps[11].SetActive(false);
			BasketGraps[11].SetActive(true);
			GrapsCount = GrapsCount + 1;			
		}
		if(col.gameObject.name == "RightGraps4"  )
		{
			DisplayGraps[12].SetActive(false);
			BasketGraps[12].SetActive(true);
			GrapsCount = GrapsCount + 1;			
		}
		if(col.gameObject.name == "RightGraps5"  )
		{
			DisplayGraps[13].SetActive(false);
			BasketGraps[13].SetActive(true);
			GrapsCount = GrapsCount + 1;
		}
		if(col.gameObject.name == "RightGraps6")
		{
			DisplayGraps[14].SetActive(false);
			BasketGraps[14].SetActive(true);
			GrapsCount = GrapsCount + 1;		
		}
		if(col.gameObject.name == "RightGraps7" )
		{
			DisplayGraps[15].SetActive(false);
			BasketGraps[15].SetActive(true);	
			GrapsCount = GrapsCount + 1;			
		}
		if(col.gameObject.name == "RightGraps8" )
		{
			DisplayGraps[16].SetActive(false);
			BasketGraps[16].SetActive(true);
			GrapsCount = GrapsCount + 1;			
		}
		if(col.gameObject.name == "RightGraps9"  )
		{
			DisplayGraps[17].SetActive(false);
			BasketGraps[17].SetActive(true);
			GrapsCount = GrapsCount + 1;		
		}
		// An AudioSource must be on this object. The wrapper follows one second after this touch.
		if(GrapsCount == 18)
		{			
			FlowerEffect.Play();
			transform.GetComponent<AudioSource>().PlayOneShot(NiceDone);
			Invoke("PlasticWreperEffect",1);
		}
	}
	public void PlasticWreperEffect()
	{
		PlasticWreper.SetActive(true);
		PlasticWreper.animation.Play("WreperAnim");
		// Chained from the wrapper call, so the button appears 2.5 seconds after the eighteenth
		// grape.
		Invoke ("WaitForNextBtn",1.5f);
	}
	public void WaitForNextBtn()
	{
		// Relies on TrovelManager.instance being set and holding a NextButton reference when this
		// runs.
		TrovelManager.instance.NextButton.SetActive(true);
	}
}
