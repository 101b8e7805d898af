/*
 * Holds the crop the player picks on the selection screen and moves between scenes. Start keeps
 * dotnt across scene loads, registers the shared instance and clears every crop flag. Each click
 * handler sets one flag, plays a sound and schedules a WaitFor method that loads SelectionScene
 * after one second. Most handlers also call ShowInterstitial through ExampleWindow.instance.
 * HoshpipeManager later reads these flags to decide what grows.
 */
using UnityEngine;

public class InGameGUI : MonoBehaviour 
{
	public static InGameGUI instance;
	/// <summary>
	/// Start passes this to DontDestroyOnLoad, so it survives scene loads. This component survives
	/// only if it sits on that object or under it.
	/// </summary>
	public GameObject dotnt;

	/// <summary>
	/// Only the click handlers set these flags to true, and only Start clears them. Once set, a
	/// flag stays true until an InGameGUI starts again, so more than one flag can be true at once.
	/// </summary>
	public bool isApple;
	public bool isOrange;
	public bool isGraps;
	public bool isStrawberry;
	public bool isLemon;
	public bool isKiwi;
	public bool isMango;
	public bool isBrinjal;
	public bool isTomato;
	public bool isChilli;
	public bool isCapsi;
	public bool isLady;
	public bool isCarrot;
	public bool isPeas;
	public bool isMaize;
	public bool isWheat;
	public bool isRice;

	public AudioClip ChooseSound;
	public AudioClip AppleSound;
	public AudioClip OrangeSound;
	public AudioClip GrapsSound;
	public AudioClip StrawberrySound;
	public AudioClip LemonSound;

	public AudioClip BrinjalSound;
	public AudioClip ChilliSound;
	public AudioClip CapsiSound;
	public AudioClip LadySound;
	public AudioClip TomatoSound;
	public AudioClip WheatSound;
	public AudioClip MaizeSound;
	public AudioClip RiceSound;

	void Start()
	{
		DontDestroyOnLoad(dotnt);
		// PlayOneShot needs an AudioSource on this object, and that one source plays every
		// selection sound.
		this.transform.GetComponent<AudioSource>().PlayOneShot(ChooseSound);
		instance = this;
		// After these assignments all seventeen flags are false, so a planting scene started at
		// this point would grow nothing.
		isApple = false;
		isOrange = false;
		isGraps = false;
		isStrawberry = false;
		isLemon = false;
		isKiwi = false;
		isMango = false;
		isBrinjal = false;
		isTomato = false;
		isChilli = false;
		isCapsi = false;
		isLady = false;
		isCarrot = false;
		isPeas = false;
		isMaize = false;
		isWheat = false;
		isRice = false;
	}

	void Update()
	{

	}



	/// <summary>
	/// Loads the scene immediately, with no delay and no sound.
	/// </summary>
	public void OnPreviousClick()
	{
		Application.LoadLevel("MainMenu");
	}


	/// <summary>
	/// Goes straight to FoodPop without setting any flag.
	/// </summary>
	public void OnNextClick()
	{
		Application.LoadLevel("FoodPop");
	}


	/// <summary>
	/// Unlike the other handlers, this one also loads SelectionScene directly, on top of the
	/// WaitForApple call scheduled one second later.
	/// </summary>
	public void OnAppleClick()
	{
		Debug.Log("Apple's Basket");
		isApple = true;
		Debug.Log("Apple= " + isApple);
		this.transform.GetComponent<AudioSource>().PlayOneShot(AppleSound);
		// Invoke looks WaitForApple up by name, so the WaitFor methods must keep these exact
		// names.
		Invoke("WaitForApple", 1.0f);
		// ExampleWindow.instance must be set, or this call throws before the scene load below
		// runs.
		Soomla.Store.Example.ExampleWindow.instance.ShowInterstitial();
		Application.LoadLevel("SelectionScene");
	}

	public void OnOrangeClick()
	{
		Debug.Log("Orange's Basket");
		isOrange = true;
		this.transform.GetComponent<AudioSource>().PlayOneShot(OrangeSound);
		Invoke("WaitForOrange", 1.0f);
		Soomla.Store.Example.ExampleWindow.instance.ShowInterstitial();
	}

	public void OnLemonClick()
	{
		Debug.Log("Lemon's Basket");
		isLemon = true;
		this.transform.GetComponent<AudioSource>().PlayOneShot(LemonSound);
		Invoke("WaitForLemon", 1.0f);
		Soomla.Store.Example.ExampleWindow.instance.ShowInterstitial();
	}

	public void OnGrapsClick()
	{
		Debug.Log("Grap's Basket");
		isGraps = true;
		this.transform.GetComponent<AudioSource>().PlayOneShot(GrapsSound);
		Invoke("WaitForGraps", 1.0f);
		Soomla.Store.Example.ExampleWindow.instance.ShowInterstitial();
	}

	public void OnStrawberryClick()
	{
		Debug.Log("Strawberry's Basket");
		isStrawberry = true;
		this.transform.GetComponent<AudioSource>().PlayOneShot(StrawberrySound);
		Invoke("WaitForStrawberry", 1.0f);
		Soomla.Store.Example.ExampleWindow.instance.ShowInterstitial();
		// HoshpipeManager.instance exists only once a planting scene has started, and is gone
		// after it, so it is set only while it is there.
		if(HoshpipeManager.instance)
		{
			HoshpipeManager.instance.ifStrawberry = true;
		}
	}

	/// <summary>
	/// Kiwi and mango both play StrawberrySound.
	/// </summary>
	public void OnKiwiClick()
	{
		Debug.Log("Kiwi's Basket");
		isKiwi = true;
		this.transform.GetComponent<AudioSource>().PlayOneShot(StrawberrySound);
		Invoke("WaitForKiwi", 1.0f);
		Soomla.Store.Example.ExampleWindow.instance.ShowInterstitial();
	}

	public void OnMangoClick()
	{
		Debug.Log("Mango's Basket");
		isMango = true;
		this.transform.GetComponent<AudioSource>().PlayOneShot(StrawberrySound);
		Invoke("WaitForMango", 1.0f);
		Soomla.Store.Example.ExampleWindow.instance.ShowInterstitial();
	}


	public void OnBrinjalClick()
	{
		Debug.Log("Brinjal's Basket");
		isBrinjal = true;
		// The vegetable handlers follow the same pattern of flag, sound and delayed load.
		// HoshpipeManager reads none of the vegetable flags.
		this.transform.GetComponent<AudioSource>().PlayOneShot(BrinjalSound);
		Invoke("WaitForBrinjal", 1.0f);
		Soomla.Store.Example.ExampleWindow.instance.ShowInterstitial();
	}


	public void OnTomatoClick()
	{
		Debug.Log("Tomato's Basket");
		isTomato = true;
		this.transform.GetComponent<AudioSource>().PlayOneShot(TomatoSound);
		Invoke("WaitForTomato", 1.0f);
		Soomla.Store.Example.ExampleWindow.instance.ShowInterstitial();
	}

	/// <summary>
	/// This handler does not call ShowInterstitial.
	/// </summary>
	public void OnChilliClick()
	{
		Debug.Log("Chilli's Basket");
		isChilli = true;
		this.transform.GetComponent<AudioSource>().PlayOneShot(ChilliSound);
		Invoke("WaitForChilli", 1.0f);
	}

	public void OnCapsiClick()
	{
		Debug.Log("Capsi's Basket");
		isCapsi = true;
		this.transform.GetComponent<AudioSource>().PlayOneShot(CapsiSound);
		// Schedules the method named WaitForCapsicum, which matches the method below rather than
		// the flag name.
		Invoke("WaitForCapsicum", 1.0f);
		Soomla.Store.Example.ExampleWindow.instance.ShowInterstitial();
	}

	public void OnLadyClick()
	{
		Debug.Log("Lady's Basket");
		isLady = true;
		this.transform.GetComponent<AudioSource>().PlayOneShot(LadySound);
		Invoke("WaitForLady", 1.0f);
		Soomla.Store.Example.ExampleWindow.instance.ShowInterstitial();
	}

	/// <summary>
	/// Carrot and peas both log the lady message, play LadySound and schedule WaitForLady.
	/// WaitForCarrot and WaitForPeas are therefore not reached from these handlers, though the
	/// scene load is the same.
	/// </summary>
	public void OnCarrotClick()
	{
		Debug.Log("Lady's Basket");
		isCarrot = true;
		this.transform.GetComponent<AudioSource>().PlayOneShot(LadySound);
		Invoke("WaitForLady", 1.0f);
		Soomla.Store.Example.ExampleWindow.instance.ShowInterstitial();
	}

	public void OnPeasClick()
	{
		Debug.Log("Lady's Basket");
		isPeas = true;
		this.transform.GetComponent<AudioSource>().PlayOneShot(LadySound);
		Invoke("WaitForLady", 1.0f);
		Soomla.Store.Example.ExampleWindow.instance.ShowInterstitial();
	}

	public void OnMaizeClick()
	{
		Debug.Log("Maize's Basket");
		isMaize = true;
		this.transform.GetComponent<AudioSource>().PlayOneShot(MaizeSound);
		Invoke("WaitForMaize", 1.0f);
		Soomla.Store.Example.ExampleWindow.instance.ShowInterstitial();
	}


	public void OnWheatClick()
	{
		Debug.Log("Wheat's Basket");
		isWheat = true;
		this.transform.GetComponent<AudioSource>().PlayOneShot(WheatSound);
		Invoke("WaitForWheat", 1.0f);
		Soomla.Store.Example.ExampleWindow.instance.ShowInterstitial();
	}


	public void OnRiceClick()
	{
		Debug.Log("Rice's Basket");
		isRice = true;
		this.transform.GetComponent<AudioSource>().PlayOneShot(RiceSound);
		Invoke("WaitForRice", 1.0f);
		Soomla.Store.Example.ExampleWindow.instance.ShowInterstitial();
	}





	public void WaitForMenu()
	{
		Application.LoadLevel("MainMenu");
	}

	/// <summary>
	/// The WaitFor methods all load SelectionScene and differ only in name. The name matters
	/// because each handler invokes its own method by string.
	/// </summary>
	public void WaitForApple()
	{
		Debug.Log(isApple);
		Application.LoadLevel("SelectionScene");
	}

	public void WaitForOrange()
	{
		Application.LoadLevel("SelectionScene");
	}

	public void WaitForGraps()
	{
		Application.LoadLevel("SelectionScene");
	}

	public void WaitForLemon()
	{
		Application.LoadLevel("SelectionScene");
	}

	public void WaitForStrawberry()
	{
		Application.LoadLevel("SelectionScene");
	}

	public void WaitForMango()
	{
		Application.LoadLevel("SelectionScene");
	}

	public void WaitForKiwi()
	{
		Application.LoadLevel("SelectionScene");
	}

	public void WaitForBrinjal()
	{
		Application.LoadLevel("SelectionScene");
	}

	public void WaitForCapsicum()
	{
		Application.LoadLevel("SelectionScene");
	}

	public void WaitForLady()
	{
		Application.LoadLevel("SelectionScene");
	}

	public void WaitForCarrot()
	{
		Application.LoadLevel("SelectionScene");
	}

	public void WaitForPeas()
	{
		Application.LoadLevel("SelectionScene");
	}

	public void WaitForTomato()
	{
		Application.LoadLevel("SelectionScene");
	}

	public void WaitForChilli()
	{
		Application.LoadLevel("SelectionScene");
	}

	public void WaitForWheat()
	{
		Application.LoadLevel("SelectionScene");
	}

	public void WaitForMaize()
	{
		Application.LoadLevel("SelectionScene");
	}

	public void WaitForRice()
	{
		Application.LoadLevel("SelectionScene");
	}
}
