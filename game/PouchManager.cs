/*
 * Handles the seed-dropping steps when a hand prompt enters this trigger, but only while
 * SelectionUI reports isFruitCollection as true. SignHand plays the pouch animation, drops the
 * left seed and starts its particles a second later. SignHand3 shows the second pouch, drops the
 * right seed and starts the right particles after a second. If that pouch's animation is playing,
 * it also calls Wait after three seconds, which hides the pouch and shows the garden tool.
 */
using UnityEngine;
public class PouchManager : MonoBehaviour {
	public GameObject Trovel;
	public GameObject SeedPouch;
	public GameObject SeedPouch2;
	public GameObject SignHand;
	public GameObject SignHand3;
	public GameObject LeftSeed;
	public GameObject GardenTool;
	public ParticleSystem LeftSeedEffect;
	public ParticleSystem RightSeedEffect;
	public SpriteRenderer sr ;
	public Sprite sprite1;
	public Sprite sprite2;
	public GameObject RightSeed;
	public GameObject	leftHoleSpriteRenderer;                
	public GameObject rightHoleSpriteRenederer; 
	
	void Start () {
		
	}
	
	void Update () {}

	void OnTriggerEnter2D(Collider2D coll)
	{
		if(SelectionUI.instanceSelectionUI.isFruitCollection)
		{
			if(coll.gameObject.name == "SignHand")
			{
				SeedPouch.animation.Play("SeedPouch");
				SignHand.SetActive(false);
				SignHand3.SetActive(true);
				LeftSeed.SetActive(true);
				LeftSeed.animation.Play("SeedAnim");
				Invoke("particleEffectLeft" , 1.0f);
			}
			if(coll.gameObject.name == "SignHand3")
			{
				Debug.Log("hello");
				SeedPouch2.SetActive(true);
				SeedPouch2.animation.Play("SeedPouch2");
				Invoke("particleEffectRight" , 1.0f);
				// Checked straight after Play, so Wait is scheduled only if SeedPouch2 has an
				// animation that actually started.
				if(SeedPouch2.animation.isPlaying)
				{
					Invoke("Wait" , 3.0f);
				}
				SignHand3.SetActive(false);
				SeedPouch.SetActive(false);
				RightSeed.SetActive(true);
				RightSeed.animation.Play("SeedAnim");
			}
		}
	}
	public void Wait()
	{
			SeedPouch2.SetActive(false);
			if(SelectionUI.instanceSelectionUI.isFruitCollection)
			{
					GardenTool.SetActive(true);
			}
	}
	private void particleEffectLeft()
	{
			LeftSeedEffect.Play();
	}
	private void particleEffectRight()
	{
			RightSeedEffect.Play();
	}
}
