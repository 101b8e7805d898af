/*
 * Drives the hole-digging steps through 2D collisions. Touching SignHand digs the left hole and
 * swaps the prompt to SignHand3. Touching SignHand3 digs the right hole, shows the seed pouch,
 * hides the trowel and brings back SignHand with its animation. Touching SeedPouch plays the pouch
 * animation and swaps the prompts again.
 */
using UnityEngine;

public class PlayerManager : MonoBehaviour {
	public string hitObjName;
	public GameObject SignHand;
	public GameObject SignHand3;
	public GameObject SeedPouch;
	public GameObject  trovel;
	private Animator seedpouch;
	public GameObject Hole;
	public bool onoff;
	public GameObject	leftHoleSpriteRenderer;    
	public  GameObject rightHoleSpriteRenederer;   
	private float timestamp;
	private Ray rayObj;
	private RaycastHit hitObject;
	
	void Start () {
		
	}
	
	void Update () {

	}
	/// <summary>
	/// A collision callback, so it needs non-trigger colliders with a Rigidbody2D on at least one
	/// side; objects are matched only by exact name.
	/// </summary>
	void OnCollisionEnter2D(Collision2D coll)
	{
		if(coll.gameObject.name == "SignHand")
		{
			Debug.Log("hello");
			DigLeftHole();
		}
		if(coll.gameObject.name == "SignHand3")
		{
			Debug.Log("hello2");
			DigRightHole();
		}
		if(coll.gameObject.name == "SeedPouch")
		{
			Debug.Log("Seed Pouch");
			PlaySeedPouch();
		}
	}
	public void DigLeftHole()
	{
		leftHoleSpriteRenderer.SetActive(true);
		SignHand.SetActive(false);
		SignHand3.SetActive(true);
	}
	public void DigRightHole()
	{
		rightHoleSpriteRenederer.SetActive(true);
		SeedPouch.SetActive(true);
		SignHand3.SetActive(false);
		SignHand.SetActive(true);
		SignHand.animation.Play("SignHand1");
		trovel.SetActive(false);
	}
	public void PlaySeedPouch()
	{
		SeedPouch.animation.Play("SeedPouch");
		SignHand.SetActive(false);
		SignHand3.SetActive(true);
	}
	
}
