/*
 * Drives the title screen. It plays a cow clip three seconds after start, and its public click
 * handlers play audio, load scenes, open store pages or build share links for Twitter and
 * Facebook. Starting play and tweeting are both delayed through Invoke, so the click sound can be
 * heard before the scene changes or the browser opens.
 */
using UnityEngine;

public class MainMenuGUI : MonoBehaviour
{
	private const string TWEET_LANGUAGE = "en";
	private const string FACEBOOK_APP_ID = "YOUR_FACEBOOK_APP_ID";
 	private const string TWITTER_ADDRESS = "http://twitter.com/intent/tweet";
	
	private const string FACEBOOK_URL = "http://www.facebook.com/dialog/feed";
	
	public ParticleSystem Shining;
	public AudioClip click;
	public AudioClip cow;
	public AudioClip Goat;
    public GameObject PanelRemoveRestore;
	// Use this for initialization
	void Start () 
	{

		Debug.Log ("Cow");
		Invoke ("CowSound", 3f);
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	public void OnHomeButtonClick()
	{
		Application.LoadLevel ("MainMenu");
	}
	public void OnPlayButtonClick()
	{
			transform.GetComponent<AudioSource>().PlayOneShot(click);
				// Invoke delays run on scaled time, so a time scale left at zero would stop
				// WaitForSound from ever firing; setting it to one lets the Game scene load after
				// 1.5 seconds.
				Time.timeScale = 1;
				Shining.Play();
				Invoke("WaitForSound",1.5f);
	}
	

	public void OnMoreButtonClick()
	{
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=GarveTec");
	}
	
	public void OnReviewButtonClick()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.garvetec.kidsfarm");
	}
	
	public void OnFacebookButtonClick()
	{

		ShareToFacebook("https://play.google.com/store/apps/developer?id=GarveTec",
		                "I am playing Jolly Little Farm Girl",
		               	"http://www.garvetec.com/Apps/Images/kidsfarm.png",
						"http://www.facebook.com/");
	
	}
	
	public void OnTwitterButtonClick()
	{
			transform.GetComponent<AudioSource>().PlayOneShot(click);
		Invoke("TwitterLink",2f);
	}
	
	public void OnExitButtonClick()
	{ 
		Application.Quit();
	}
	
	private void ShareToTwitter (string textToDisplay)
	{
		Application.OpenURL (TWITTER_ADDRESS + 
			"?text=" + WWW.EscapeURL(textToDisplay) + 
		    "&lang=" + WWW.EscapeURL(TWEET_LANGUAGE));
	}
	
	private void ShareToFacebook (string linkParameter, string nameParameter, string pictureParameter, string redirectParameter)
	{
		// Builds the feed dialog query from four escaped arguments; the app id constant is
		// appended as it stands, without escaping.
		Application.OpenURL(FACEBOOK_URL + 
			"?app_id=" + FACEBOOK_APP_ID +
				"&link=" + WWW.EscapeURL(linkParameter) +
					"&name=" + WWW.EscapeURL(nameParameter) +
								"&picture=" + WWW.EscapeURL (pictureParameter) +
									"&redirect_uri=" + WWW.EscapeURL (redirectParameter));
	}
	public void WaitForSound()
	{
		// LoadLevel by name needs a scene called Game in the build settings.
		Application.LoadLevel ("Game");
	}
	public void CowSound()
	{
		transform.GetComponent<AudioSource>().PlayOneShot(cow);
	}
	public void GoatSound()
	{
		transform.GetComponent<AudioSource>().PlayOneShot(Goat);
	}
	public void TwitterLink()
	{
		ShareToTwitter("Hey! Enjoying Jolly Little Farm Girl !");
	}
	public void OnRemoveAdsclick()
	{
		Debug.Log ("Button");
		// Shows the purchase panel through NGUI's helper instead of calling SetActive on the
		// object directly.
		NGUITools.SetActive (PanelRemoveRestore, true);
		
	}
}
