/*
 * Stops the screen from dimming, keeps Sleep alive across scene loads, and quits the application
 * when Escape is pressed.
 */
using UnityEngine;

public class SleepTime : MonoBehaviour {

	public static int NeverSleep;
	public GameObject Sleep;
	void Start () {
		DontDestroyOnLoad(Sleep);
		Screen.sleepTimeout = SleepTimeout.NeverSleep;

	}
	
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Debug.Log("quit");	
			Application.Quit();
		}
	}
}
