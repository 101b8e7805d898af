/*
 * Collects tomatoes into a basket on trigger contact. An object tagged Tomato and named
 * tomatodisplayN, for N from 1 to 15, hides display entry N-1, shows basket entry N-1 and adds one
 * to the count. At 15 it plays the flower effect and the completion sound, then schedules the
 * wrapper animation for one second later and the Next button for two seconds later. Unlike the
 * strawberry basket, it owns its Next button instead of reaching a manager.
 */
using UnityEngine;

public class TomatoBasket : MonoBehaviour
{
	/// <summary>
	/// Both arrays are indexed 0–14 in tomatodisplay order, so tomatodisplay10 uses index 9 and
	/// each array needs at least 15 entries.
	/// </summary>
	public GameObject[] DisplayTomato;
	public GameObject[] BasketTomato;

	public int TomatoCount=0;

	public GameObject PlasticWreper;
	public ParticleSystem FlowerEffect;
	public GameObject ButtonNext;
	public AudioClip NiceDone;

	// Use this for initialization
	void Start ()
	{	
	}
	
	// Update is called once per frame
		void Update ()
		{	
		}
	
		void OnTriggerEnter2D(Collider2D col)
		{
			// The tag gate comes first. An object with a matching name but a different tag is
			// ignored, and the count check below is skipped for it too.
			if(col.gameObject.tag == "Tomato")
			{
				if(col.gameObject.name == "tomatodisplay1")
				{
					Debug.Log("Derived Tag");
					DisplayTomato[0].SetActive(false);//Tomato disable
					BasketTomato[0].SetActive(true);//Tomato active
					TomatoCount +=1;
				}
			
				if(col.gameObject.name == "tomatodisplay2")
				{
					DisplayTomato[1].SetActive(false);//Tomato disable
					BasketTomato[1].SetActive(true);//Tomato active
					TomatoCount +=1;
				}
			
				if(col.gameObject.name == "tomatodisplay3")
				{
					DisplayTomato[2].SetActive(false);//Tomato disable
					BasketTomato[2].SetActive(true);//Tomato active	
					TomatoCount +=1;
				}
				
				if(col.gameObject.name == "tomatodisplay4")
				{
					DisplayTomato[3].SetActive(false);//Tomato disable
					BasketTomato[3].SetActive(true);//Tomato active
					TomatoCount +=1;
				}
	
				if(col.gameObject.name=="tomatodisplay5")
				{
					DisplayTomato[4].SetActive(false);//Tomato disable
					BasketTomato[4].SetActive(true);//Tomato active
					TomatoCount +=1;
				}

				if(col.gameObject.name == "tomatodisplay6")
				{
					DisplayTomato[5].SetActive(false);//Tomato disable
					BasketTomato[5].SetActive(true);//Tomato active
					TomatoCount +=1;
				}

				if(col.gameObject.name == "tomatodisplay7")
				{
					DisplayTomato[6].SetActive(false);//Tomato disable
					BasketTomato[6].SetActive(true);//Tomato active
					TomatoCount +=1;
				}

				if(col.gameObject.name == "tomatodisplay8")
				{
					DisplayTomato[7].SetActive(false);//Tomato disable
					BasketTomato[7].SetActive(true);//Tomato active
					TomatoCount +=1;
				}
				if(col.gameObject.name == "tomatodisplay9")
				{
					DisplayTomato[8].SetActive(false);//Tomato disable
					BasketTomato[8].SetActive(true);//Tomato active
					TomatoCount +=1;
				}
				if(col.gameObject.name == "tomatodisplay10")
				{
					DisplayTomato[9].SetActive(false);//Tomato disable
					BasketTomato[9].SetActive(true);//Tomato active
					TomatoCount +=1;
				}
				if(col.gameObject.name == "tomatodisplay11")
				{
					DisplayTomato[10].SetActive(false);//Tomato disable
					BasketTomato[10].SetActive(true);//Tomato active
					TomatoCount +=1;
				}
				if(col.gameObject.name == "tomatodisplay12")
				{
					DisplayTomato[11].SetActive(false);//Tomato disable
					BasketTomato[11].SetActive(true);//Tomato active
					TomatoCount +=1;
				}
				if(col.gameObject.name == "tomatodisplay13")
				{
					DisplayTomato[12].SetActive(false);//Tomato disable
					BasketTomato[12].SetActive(true);//Tomato active
					TomatoCount +=1;
				}
				if(col.gameObject.name == "tomatodisplay14")
				{
					DisplayTomato[13].SetActive(false);//Tomato disable
					BasketTomato[13].SetActive(true);//Tomato active
					TomatoCount +=1;
				}
				if(col.gameObject.name == "tomatodisplay15")
				{
					DisplayTomato[14].SetActive(false);//Tomato disable
					BasketTomato[14].SetActive(true);//Tomato active
					TomatoCount +=1;
				}

				// Only a tomato entry can reach this check, and the equality test fires it once,
				// on the fifteenth match.
				if(TomatoCount == 15)
				{
					FlowerEffect.Play();

					transform.GetComponent<AudioSource>().PlayOneShot(NiceDone);

					// The two timers start together and run independently, so the Next button
					// appears one second after the wrapper however long the wrapper's animation
					// runs.
					Invoke("WaitForPlasticWreper",1f);
					Invoke("WaitForNextBtn",2f);

				}
			}
		}

		public void WaitForPlasticWreper()
		{
			PlasticWreper.SetActive(true);
			// Both delayed methods play legacy Animation clips by name, so the wrapper and button
			// objects need those clips.
			PlasticWreper.animation.Play("VegPlasticWrepAnim");

		}
		public void WaitForNextBtn()
		{
			ButtonNext.SetActive(true);
			ButtonNext.animation.Play("ButtonNextAnim");
		}
}
