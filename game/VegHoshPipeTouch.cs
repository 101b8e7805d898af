/*
 * Lets the player drag the hose. Pressing it records the grab offset and turns on the water
 * particles and sound, and dragging moves the hose with the pointer.
 */
using UnityEngine;

public class VegHoshPipeTouch : MonoBehaviour {

	public float speed;
	Vector3 screenPoint;
	Vector3 offset;
	Vector3 scanPos;
	Vector3 curPosition;
	Vector3 curScreenPoint;

	public int touchCount = 0;
	public AudioClip Waterfall;
	public float timeScale;
	float gridSize = 1f;
	public ParticleRenderer watereffect;
	public static VegHoshPipeTouch InstanceVegHoshTouch;
	
	
	// Use this for initialization
	void Start ()
	{
		watereffect.enabled = false;
		timeScale = Time.deltaTime;
		speed = 1f;
		InstanceVegHoshTouch = this;

	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	
	void OnMouseDown()
	{
		scanPos = gameObject.transform.position;

		screenPoint = Camera.main.WorldToScreenPoint(scanPos);
		offset = scanPos - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));

		touchCount++;

		// After the increment the count is always at least 1, so every press re-enables the water
		// and restarts the clip.
		if(touchCount >0)
				{
						watereffect.enabled = true;
						transform.GetComponent<AudioSource>().Play();
				}

		
	}
	
	void OnMouseDrag()
	{

		curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		// Keeps the grab offset, as the trowel drag does.
		curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		// Rounds x to whole units, so the hose moves sideways in 1-unit steps while y follows
		// freely. Lerp clamps 20 to 1, so the result is curPosition.
		curPosition.x = Mathf.Round(curPosition.x) * gridSize;
		
		transform.position = Vector3.Lerp (curScreenPoint, curPosition, 20f);
	}
}
