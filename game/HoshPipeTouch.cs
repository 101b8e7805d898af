/*
 * Lets the player press and drag a pipe object. A press turns on the water particle effect held by
 * HoshpipeManager and plays this object's audio, and a drag moves the object toward the pointer
 * with its x snapped to whole grid units. Start needs HoshpipeManager.instance to be set already.
 */
using UnityEngine;

public class HoshPipeTouch : MonoBehaviour 
{
	public float speed;
	public int touchCount;
	public AudioClip Waterfall;
	Vector3 screenPoint;
	Vector3 offset;
	Vector3 scanPos;
	Vector3 curPosition;
	Vector3 curScreenPoint;
	public static HoshPipeTouch InstanceHoshTouch;
	public float timeScale;
	private float gridSize = 1f;


	void Start()
	{
		HoshpipeManager.instance.waterEffect.enabled = false;
		timeScale = Time.deltaTime;
		speed = 1.0f;

		InstanceHoshTouch = this;

	}

	void Update()
	{

	}
		

	void OnMouseDown()
	{

		scanPos = gameObject.transform.position;
		screenPoint = Camera.main.WorldToScreenPoint(scanPos);
		offset = scanPos - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));


		touchCount++;
		if(touchCount > 0)
		{
			HoshpipeManager.instance.waterEffect.enabled = true;
			this.transform.GetComponent<AudioSource>().Play();
		}
	}

	void OnMouseDrag()
	{

		 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;

		curPosition.x = Mathf.Round (curPosition.x / gridSize) * gridSize;

		// Vector3.Lerp clamps t to 1, so this places the object exactly at curPosition.
		this.transform.position =  Vector3.Lerp(curScreenPoint, curPosition, 20);
	}
}
