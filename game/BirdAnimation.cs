using UnityEngine;

[RequireComponent(typeof(Animator))]
public class BirdAnimation : MonoBehaviour {

	/// <summary>
	/// Moves the object forward along z at the animator's Runspeed per second instead of using root
	/// motion.
	/// </summary>
	void OnAnimatorMove()
	{
		Animator runn =this.GetComponent<Animator>();
		if(runn)
		{
			Vector3 nPos =transform.position;
			nPos.z +=runn.GetFloat("Runspeed")* Time.deltaTime;
			transform.position =nPos;
		}
	}
}
