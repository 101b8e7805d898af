/*
 * Grows the chosen vegetable on fixed timers after Start. At 5 seconds WaitGrowthPlant swaps the
 * five seeds and holes for seedlings. At 10 seconds WaitGrowthVeg hides the hose, shows the crop
 * with its growth animation and brings in the basket. The crop comes from boolean flags on
 * InGameGUI.instance, which are checked one by one, so the block for every flag that is true gets
 * run. Carrots take one more step and swap to their display objects a second later.
 */
using UnityEngine;

public class VegHoshpipe : MonoBehaviour
{
		public GameObject Hoshpipe;
	
		//Vegetables
		public GameObject[] Brinjal;
		/// <summary>
		/// The plant arrays, Seed and Hole are read at indexes 0–4, so each needs five entries. The
		/// crop arrays are read at 0–14 and need fifteen, except Carrot and CarotDisplay, which are
		/// read at 0–4.
		/// </summary>
		public GameObject[] BrinjalPlant;
		public GameObject[] Tomato;
		public GameObject[] TomatoPlant;
		public GameObject[] Chilli;
		public GameObject[] ChilliPlant;
		public GameObject[] Capsi;
		public GameObject[] CapsiPlant;
		public GameObject[] Lady;
		public GameObject[] LadyPlant;
		public GameObject[] Maize;
		public GameObject[] MaizePlant;
		public GameObject[] Wheat;
		public GameObject[] WheatPlant;
		public GameObject[] Rice;
		public GameObject[] RicePlant;
		public GameObject[] Peas;
		public GameObject[] PeasPlant;
		public GameObject[] Carrot;
		public GameObject[] CarotDisplay;
		public ParticleRenderer VegWaterEffect;
		public ParticleSystem FlowerEffect;

		public GameObject Basket;

		public Animator[] animator;

		public GameObject[] Seed;
		public GameObject[] Hole;

		//Instance
		public static VegHoshpipe instance;
	
		// Use this for initialization
		void Start ()
		{
				instance = this;
				// The 10 s crop step is scheduled before the 5 s plant step, but each timer runs
				// on its own delay, so the plants still appear first.
				Invoke ("WaitGrowthVeg", 10f);
				Invoke("WaitGrowthPlant",5f);
		}
		
		// Update is called once per frame
		void Update ()
		{	
		
		}

		public void WaitGrowthPlant()
		{
				//BrinjalPlant
				if(InGameGUI.instance.isBrinjal)
				{
					for(int i=0;i<=4;i++)
					{
						Seed[i].SetActive(false);
						Hole[i].SetActive(false);
						BrinjalPlant[i].SetActive(true);
					}
				}	

				//TomatoPlant
				if(InGameGUI.instance.isTomato)
				{
						for(int i=0;i<=4;i++)
						{
							Seed[i].SetActive(false);
							Hole[i].SetActive(false);
							TomatoPlant[i].SetActive(true);
						}
				}
				//ChilliPlant
				if(InGameGUI.instance.isChilli)
				{
						for(int i=0;i<=4;i++)
						{
							Seed[i].SetActive(false);
							Hole[i].SetActive(false);
							ChilliPlant[i].SetActive(true);
						}
				}
				//PeasPlant
				if(InGameGUI.instance.isPeas)
				{
						for(int i=0;i<=4;i++)
						{
							Seed[i].SetActive(false);
							Hole[i].SetActive(false);
							PeasPlant[i].SetActive(true);
						}
				}
				//CarrotPlant
				if(InGameGUI.instance.isCarrot)
				{
						// Carrots have no plant array, so this stage shows the Carrot objects
						// themselves, and WaitGrowthVeg shows them again later.
						for(int i=0;i<=4;i++)
						{
							Seed[i].SetActive(false);
							Hole[i].SetActive(false);
							Carrot[i].SetActive(true);
						}
				}
				//CapsicumPlant
				if(InGameGUI.instance.isCapsi)
				{
						for(int i=0;i<=4;i++)
						{
							Seed[i].SetActive(false);
							Hole[i].SetActive(false);
							CapsiPlant[i].SetActive(true);
						}
				}
				//LadysFingerPlant
				if(InGameGUI.instance.isLady)
				{
						for(int i=0;i<=4;i++)
						{
							Seed[i].SetActive(false);
							Hole[i].SetActive(false);
							LadyPlant[i].SetActive(true);
						}
				}
				//MaizePlant
				if(InGameGUI.instance.isMaize)
				{
						for(int i=0;i<=4;i++)
						{
							Seed[i].SetActive(false);
							Hole[i].SetActive(false);
							MaizePlant[i].SetActive(true);
						}
				}
				//WheatPlant
				if(InGameGUI.instance.isWheat)
				{
						for(int i=0;i<=4;i++)
						{
							Seed[i].SetActive(false);
							Hole[i].SetActive(false);
							WheatPlant[i].SetActive(true);
						}
				}
				//RicePlant
				if(InGameGUI.instance.isRice)
				{
						for(int i=0;i<=4;i++)
						{
							Seed[i].SetActive(false);
							Hole[i].SetActive(false);
							RicePlant[i].SetActive(true);
						}
				}
		}
	
		public void WaitGrowthVeg()
		{
				//Brinjal
				if (InGameGUI.instance.isBrinjal)
				{
						for (int i = 0; i <= 14; i++) 
						{
								Hoshpipe.SetActive (false);
								Brinjal [i].SetActive (true);

								//BrinjalGrowth
								Brinjal [i].animation.Play ("BrinjalSizeGrowth");
						}
				}	

				//Tomato
				if (InGameGUI.instance.isTomato)
				{
						for(int i=0;i<=14;i++)
						{
								Hoshpipe.SetActive(false);
								Tomato[i].SetActive(true);
					
								// Tomato, chilli and capsicum reuse the brinjal clip, and rice
								// uses the wheat clip, so each of those objects needs a legacy
								// Animation clip with that name.
								Tomato[i].animation.Play("BrinjalSizeGrowth");
						}
				}
				
				//Chilli
				if(InGameGUI.instance.isChilli)
				{
						for(int i=0;i<=14;i++)
						{
								Hoshpipe.SetActive(false);
								Chilli[i].SetActive(true);
					
								Chilli[i].animation.Play("BrinjalSizeGrowth");
						}
				}
				
				//Peas
				if(InGameGUI.instance.isPeas)
				{
						for(int i=0;i<=14;i++)
						{
								Hoshpipe.SetActive(false);
								Peas[i].SetActive(true);
				
								Peas[i].animation.Play("SizeGrowPeas");
						}
				}

				//Capsicum
				if(InGameGUI.instance.isCapsi)
				{
						for(int i=0;i<=14;i++)
						{
								Hoshpipe.SetActive(false);
								Capsi[i].SetActive(true);
				
								Capsi[i].animation.Play("BrinjalSizeGrowth");
						}
				}
				
				//LadyFingers
				if(InGameGUI.instance.isLady)
				{
						for(int i=0;i<=14;i++)
						{
								Hoshpipe.SetActive(false);
								Lady[i].SetActive(true);
				
								Lady[i].animation.Play("SizeGrowLady");
						}
				}
					
				//Carrot
				if(InGameGUI.instance.isCarrot)
				{
						for(int i=0;i<=4;i++)
						{
								Hoshpipe.SetActive(false);
								Carrot[i].SetActive(true);
				
								// This is scheduled on each of the five passes. CarrotDisplay only
								// sets active states, so the extra runs leave the same result:
								// displays shown and carrots hidden after about one second.
								Invoke("CarrotDisplay",1f);
						}
				}
	
				//Maize
				if(InGameGUI.instance.isMaize)
				{
						for(int i=0;i<=14;i++)
						{
								Hoshpipe.SetActive(false);
								Maize[i].SetActive(true);
				
								Maize[i].animation.Play("SizeGrowMaize");
						}
				}
				
				//Wheat
				if(InGameGUI.instance.isWheat)
				{
						for(int i=0;i<=14;i++)
						{
								Hoshpipe.SetActive(false);
								Wheat[i].SetActive(true);
				
								Wheat[i].animation.Play("SizeGrowWheat");
						}
				}
				
				//Rice
				if(InGameGUI.instance.isRice)
				{
						for(int i=0;i<=14;i++)
						{
								Hoshpipe.SetActive(false);
								Rice[i].SetActive(true);
				
								Rice[i].animation.Play("SizeGrowWheat");
						}
				}

				// This runs whatever crop was chosen, even when no flag is set, so the basket
				// always arrives at the 10 s mark.
				Basket.SetActive(true);
				Basket.animation.Play("VegBasketAnim");
		}

		public void CarrotDisplay()
		{
				// Uses the same indexes 0–4 as the growth step and turns each carrot into its
				// display counterpart.
				for(int i=0;i<=4;i++)
				{
						CarotDisplay[i].SetActive(true);
						Carrot[i].SetActive(false);
				}

		}
		
		
}
