/*
 * Moves this object along world z by the animator's Runspeed float times the frame time.
 */
using UnityEngine;

[RequireComponent(typeof(Animator))]
public class BirdAnimation : MonoBehaviour {

	void OnAnimatorMove()
	{
		Animator animator =this.GetComponent<Animator>();
		if(animator)
		{
			Vector3 nPos =transform.position;
			nPos.z +=animator.GetFloat("Runspeed")* Time.deltaTime;
			transform.position =nPos;
		}
	}
}
