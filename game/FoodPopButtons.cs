/*
 * Button handlers: two open external store pages in the browser, and the third restores normal
 * game speed and loads the Game scene.
 */
using UnityEngine;

public class FoodPopButtons : MonoBehaviour {
	
	void Start () 
	{
	}
	public void OnABCDButtonClick()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.garvetec.kids.abc");
	}
	public void OnBalloonPopButtonClick()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.garvetec.balloon");
	}	
	public void OnBackButtonClick()
	{
		Time.timeScale = 1;
		Application.LoadLevel("Game");
	}	
}
