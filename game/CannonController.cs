using UnityEngine;

public class CannonController : MonoBehaviour 
{
	public GameObject Fruits;
	public Camera uiCam;
	public string hitObjName;
	public string hitObjTag;
	public GameObject apple;
	public Transform target;
	public Vector3 direction;
	public float Speed = 2.0f;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		InstantiateObject ();
		// Mouse0 also covers a single touch on mobile; names are cleared first so a miss leaves
		// them empty.
		if(Input.GetKeyDown(KeyCode.Mouse0)) 
		{
			hitObjName = string.Empty;
			hitObjTag = string.Empty;
			Ray ray = uiCam.ScreenPointToRay(Input.mousePosition);
			RaycastHit hitInfo;
			if(Physics.Raycast(ray,out hitInfo))
			{
				hitObjName = hitInfo.collider.gameObject.name;
				hitObjTag = hitInfo.collider.gameObject.tag;
			}
			if(hitObjName == "Apple")
			{
				Debug.Log("Hello apple");
			}
			
			
		}
		
	}
		public void RandomRange(){
			// Velocity is per second, so Speed 2 gives 2 per axis whatever the frame rate.
			Fruits.transform.GetChild(0).rigidbody.velocity = (Vector3.left + Vector3.down ) * Speed;
	}
	public void InstantiateObject(){
		
	}
}
