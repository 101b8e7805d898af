using UnityEngine;

public class Trovel : MonoBehaviour {

	public float speed;
	Vector3 screenPoint;
	Vector3 offset;
	Vector3 scanPos;
	Vector3 curPosition;
	Vector3 curScreenPoint;

	public float timeScale;
	float gridSize = 1f;

	// Use this for initialization
	void Start ()
	{
		// Keeps a single frame's delta time from the start; the drag does not scale by it.
		timeScale=Time.deltaTime;
		speed = 1f;
	}
	
	// Update is called once per frame
	void Update () 
	{
	}

	void OnMouseDown()
	{
		scanPos = gameObject.transform.position;

		// offset is important part of code, it needed for save GameObject`s origin world position
		screenPoint = Camera.main.WorldToScreenPoint(scanPos);
		offset = scanPos - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
	}

	void OnMouseDrag()
	{
		curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		// The grab offset keeps the object at its original distance from the pointer.
		curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		// Snaps x to whole world units; with gridSize 1, x 2.4 becomes 2 and 2.6 becomes 3.
		curPosition.x = Mathf.Round(curPosition.x) * gridSize;
		
		// A Lerp factor above 1 is clamped to 1, so this always sets the position to curPosition.
		transform.position = Vector3.Lerp (curScreenPoint, curPosition, 20f);
	}
}
