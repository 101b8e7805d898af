/*
 * Lets the player drag this object with the mouse. OnMouseDown records the offset from the pointer
 * at the object's screen depth, and OnMouseDrag keeps that offset while snapping x to gridSize
 * steps.
 */
using UnityEngine;

public class SeedPouch : MonoBehaviour {
	private Vector3 screenPoint;
	private Vector3 offset;
	private Vector3 scanPos;
	private Vector3 curPosition;
	private Vector3 curScreenPoint;
	private float gridSize = 0.5f;
	
	void Update () {}
	void OnMouseDown()
	{
		scanPos = gameObject.transform.position;
		screenPoint = Camera.main.WorldToScreenPoint(scanPos);
		offset = scanPos - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x , Input.mousePosition.y , screenPoint.z));
   
	}
	void OnMouseDrag()
	{
		curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
				curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;

				// Example: an x of 1.3 gives Round(2.6) = 3, then 3 × 0.5 = 1.5; y follows the
				// pointer unsnapped.
				curPosition.x = Mathf.Round(curPosition.x / gridSize) * gridSize;
				transform.position = curPosition;
	}
}
