using UnityEngine;

public class logo : MonoBehaviour {

	public float speed;
	public int levelId = 1;

	// Use this for initialization
	void Start ()
	{
		guiTexture.pixelInset = new Rect(0f, 0f, Screen.width, Screen.height);
		Invoke("LoadNextLevel", 2);
	}

	void LoadNextLevel(){
		Application.LoadLevel(levelId);
	}
	
	// Update is called once per frame
	void Update ()
	{
		guiTexture.color = new Color(1f,1f,1f, speed);
		// Alpha doubles every frame (0.1, 0.2, 0.4, 0.8, 1.6). A speed of zero never becomes
		// visible.
		speed = speed + speed;
		
		 if(Input.GetKeyDown (KeyCode.Mouse0))
		 {
		 	 Application.LoadLevel(levelId);
		 }
	}
}
