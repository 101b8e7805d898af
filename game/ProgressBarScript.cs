using UnityEngine;
public class ProgressBarScript : MonoBehaviour {
	public UnityEngine.UI.Scrollbar Progressbar;
	public static ProgressBarScript instance;
	public GameObject[] Star;
	public float Progress =10 ;
	public float scrolVal=0.02f;
	public bool isFirstStar=false;
	public bool isSecondStar=false;
	public bool isThirdStar=false;

	public float decreaseVal=0.05f;

	// Use this for initialization
	void Start () 
	{
		instance=this;

	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	/// <summary>
	/// Consumes the one-shot isFruit and isBomb flags from InstantiateScript, so each hit moves the
	/// bar once.
	/// </summary>
	public void ProgressHealth()
	{
		//Check if the food crosss the progress bar 
		if(InstantiateScript.instance.isFruit)
		{
			//if yes, increase 0.02 in the progress bar
			Progressbar.size +=scrolVal;
			InstantiateScript.instance.isFruit=false;
		}
		if(InstantiateScript.instance.isBomb)
		{
			Progressbar.size -=decreaseVal;
			InstantiateScript.instance.isBomb=false;
		}
		// Star flags are only ever set, never cleared, so a star stays earned if the bar later
		// drops.
		if(Progressbar.size>=0.3f)//30f
		{
			isFirstStar=true;
			Debug.Log("0.3");
		}
		if(Progressbar.size>=0.6f)//60f
		{
			isSecondStar=true;
			Debug.Log("0.6");
		}
		// Exact equality: the third star needs the bar to reach exactly 1, which Scrollbar
		// clamping makes possible after enough fruit.
		if(Progressbar.size ==1f)//100f
		{
			isThirdStar=true;
			Debug.Log("0.6");
		}
	}
	public void OnReplayButtonClick()
	{
		
		// Resets the time scale in case the game was paused with timeScale 0 before reloading.
		Time.timeScale = 1;
		Application.LoadLevel("FoodPop");
	}
	public void OnHomeButtonClick()
	{
		
		Application.LoadLevel("MainMenu");
	}
	public void OnExitButtonClick()
	{
		
		Application.Quit();
	}
}
