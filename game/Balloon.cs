/*
 * Moves a balloon group up each frame while spinning it, and each of five children climbs at its
 * own extra rate. When the tracked object passes y = 8, it spawns a copy of the prefab, schedules
 * that copy for destruction after 10 seconds, pushes it up with a physics force and scatters its
 * five children to random x positions. BalloonInstance then refers to the copy, so later frames
 * move the copy instead.
 */
using UnityEngine;

public class Balloon : MonoBehaviour {
	// Use this for initialization
	public GameObject BalloonPref;
	public GameObject BalloonInstance;
	public int rotationSpeed = 5;
	public int speed = 350;                 //350
	void Start () {
		BalloonInstance = gameObject;  // when the script is attached, BalloonInstance holds its own game object
	}

	// Update is called once per frame
	void Update ()
	{
		BalloonInstance.transform.Rotate(new Vector3(0,0, rotationSpeed * Time.deltaTime));
		// Uses this script's own transform.up for the direction, so the original object's rotation
		// steers every copy it moves.
		BalloonInstance.transform.position += transform.up * Time.deltaTime;
		// Children already follow the parent, so these amounts add to it: child 3 climbs 1 + 2 = 3
		// units per second. All five GetChild calls need the object to have at least five
		// children.
		BalloonInstance.transform.GetChild(0).position += transform.up * 1f * Time.deltaTime;
		BalloonInstance.transform.GetChild(1).position += transform.up * 1.5f * Time.deltaTime;
		BalloonInstance.transform.GetChild(2).position += transform.up * 1f* Time.deltaTime;
		BalloonInstance.transform.GetChild(3).position += transform.up * 2f* Time.deltaTime;
		BalloonInstance.transform.GetChild(4).position += transform.up * 1f* Time.deltaTime;

		if (BalloonInstance.transform.position.y > 8f)  // Logic for initiate balloon at random position

		{
			BalloonInstance = Instantiate (BalloonPref ,BalloonPref.transform.position,BalloonPref.transform.rotation)as GameObject ;
			Destroy(BalloonInstance.gameObject , 10f);
			// AddForce needs a 3D Rigidbody on the prefab; speed 350 is applied as a single force
			// along world up.
			BalloonInstance.rigidbody.AddForce(Vector3.up * speed);

			// With int arguments Random.Range excludes the upper bound, so each child lands at a
			// whole x from -5 to 4 and keeps its y and z.
			BalloonInstance. transform. GetChild(0).position = new Vector3(Random.Range(-5 ,5),BalloonInstance.transform.GetChild(0).position.y,BalloonInstance.transform.GetChild(0).position.z);
			BalloonInstance. transform. GetChild(1).position = new Vector3(Random.Range(-5 ,5),BalloonInstance.transform.GetChild(1).position.y,BalloonInstance.transform.GetChild(1).position.z);
			BalloonInstance. transform. GetChild(2).position = new Vector3(Random.Range(-5 ,5),BalloonInstance.transform.GetChild(2).position.y,BalloonInstance.transform.GetChild(2).position.z);
			BalloonInstance. transform. GetChild(3).position = new Vector3(Random.Range(-5 ,5),BalloonInstance.transform.GetChild(3).position.y,BalloonInstance.transform.GetChild(3).position.z);
			BalloonInstance. transform. GetChild(4).position = new Vector3(Random.Range(-5 ,5),BalloonInstance.transform.GetChild(4).position.y,BalloonInstance.transform.GetChild(4).position.z);
		}
	}
}
