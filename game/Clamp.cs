/*
 * Keeps trovel, two seed pouches and Hoshpipe inside a fixed rectangle by checking their positions
 * every frame. Update runs the trovel clamp first and then the group clamp. Each clamp tests the
 * top, bottom, left and right edges in that order, and each test reads positions already changed
 * by the tests before it. A y at or above 7.5 is set to 6.5, a y below -3.66 to -3, an x below -10
 * to -9.5 and an x at or above 10 to 9.5, so moved objects land a little inside the edge. Every
 * new position passes through the shared vector trovelTem with z set to 0.
 */
using UnityEngine;
public class Clamp : MonoBehaviour {
	
	/// <summary>
	/// Scratch vector reused by both clamp methods; each Set writes all three parts before a
	/// position is assigned.
	/// </summary>
	public Vector3 trovelTem;
	public GameObject trovel;
	public GameObject SeedPouch;
	public GameObject SeedPouch2;
	public GameObject Hoshpipe;
	// Use this for initialization
	void Start () {}
	
	// Update is called once per frame
	void Update () 
	{
		// Both clamps run every frame, so an object past an edge stays there at most until this
		// component's next Update.
		ClampForTrowel();
		clampForSeedpouch();
	}
	void ClampForTrowel() 
	{		//---------------------------------------------------Clamp For Trovel----------------------------------------------
		// Example: trovel at (12, 8) becomes (12, 6.5) here and then (9.5, 6.5) in the right-edge
		// test, because each test reads the updated position.
		if(trovel.transform.position.y >= 7.5f)
		{
			trovelTem.Set(trovel.transform.position.x,6.5f,0);
			trovel.transform.position = trovelTem;		
		}
		// The threshold is -3.66 but the target is -3, so a clamped object ends 0.66 above the
		// limit.
		if(trovel.transform.position.y < -3.66f)
		{
			trovelTem.Set(trovel.transform.position.x,-3f,0);
			trovel.transform.position = trovelTem;
		}
		// An x of exactly -10 counts as inside and is not moved.
		if(trovel.transform.position.x< -10f)
		{
			trovelTem.Set(-9.5f,trovel.transform.position.y,0);
			trovel.transform.position = trovelTem;
		}
		// Here the test is >=, so an x of exactly 10 is moved to 9.5, unlike -10 on the left.
		if(trovel.transform.position.x >= 10f)
		{
			trovelTem.Set(9.5f,trovel.transform.position.y,0);
			trovel.transform.position = trovelTem;
		}
	}
	void clampForSeedpouch()
	{		//---------------------------------------------------Clamp For SeedPouch----------------------------------------------
		// If any one of the three leaves the area, each one past that edge is moved back; the
		// others keep their place.
		if(SeedPouch.transform.position.y >= 7.5f || SeedPouch2.transform.position.y >= 7.5f || 
		   Hoshpipe.transform.position.y >= 7.5f)
		{
			if(Hoshpipe)
			{
				// Example: hose at (3, 9) becomes (3, 6.5), while a pouch at (1, 2) in the same
				// pass is written back as (1, 2, 0).
				trovelTem.Set(Hoshpipe.transform.position.x,Hoshpipe.transform.position.y >= 7.5f ? 6.5f : Hoshpipe.transform.position.y,0);		
			}
			Hoshpipe.transform.position = trovelTem;
			//---------------------------------
			if(SeedPouch)
			{
				trovelTem.Set(SeedPouch.transform.position.x,SeedPouch.transform.position.y >= 7.5f ? 6.5f : SeedPouch.transform.position.y,0);		
			}
			SeedPouch.transform.position = trovelTem;	
			//---------------------------------
			if(SeedPouch2)
			{
				trovelTem.Set(SeedPouch2.transform.position.x,SeedPouch2.transform.position.y >= 7.5f ? 6.5f : SeedPouch2.transform.position.y,0);		
			}
			SeedPouch2.transform.position = trovelTem;
			//---------------------------------
		}
		// Bottom edge: any of the three below -3.66 moves to y = -3.
		if(SeedPouch.transform.position.y < -3.66f || SeedPouch2.transform.position.y < -3.66f || 
		   Hoshpipe.transform.position.y < -3.66f)
		{
			if(Hoshpipe)
			{
				// Example: hose at (4, -5) becomes (4, -3); y values between -3.66 and -3 are left
				// as they are.
				trovelTem.Set(Hoshpipe.transform.position.x,Hoshpipe.transform.position.y < -3.66f ? -3f : Hoshpipe.transform.position.y,0);		
			}
			Hoshpipe.transform.position = trovelTem;
			//--------------------------------
			if(SeedPouch)
			{
				trovelTem.Set(SeedPouch.transform.position.x,SeedPouch.transform.position.y < -3.66f ? -3f : SeedPouch.transform.position.y,0);		
			}
			SeedPouch.transform.position = trovelTem;
			//--------------------------------
			if(SeedPouch2)
			{
				trovelTem.Set(SeedPouch2.transform.position.x,SeedPouch2.transform.position.y < -3.66f ? -3f : SeedPouch2.transform.position.y,0);		
			}
			SeedPouch2.transform.position = trovelTem;
			//--------------------------------
		}
		// Left edge: any of the three past -10 moves to x = -9.5, keeping its y.
		if(SeedPouch.transform.position.x< -10f || SeedPouch2.transform.position.x< -10f || 
		   Hoshpipe.transform.position.x< -10f)
		{
			if(Hoshpipe)
			{
				// Only x is replaced; e.g. (-11, 4) becomes (-9.5, 4), and an object at exactly
				// -10 keeps its place.
				trovelTem.Set(Hoshpipe.transform.position.x< -10f ? -9.5f : Hoshpipe.transform.position.x,Hoshpipe.transform.position.y,0);		
			}
			Hoshpipe.transform.position = trovelTem;
			//-------------------------------
			if(SeedPouch)
			{
				trovelTem.Set(SeedPouch.transform.position.x< -10f ? -9.5f : SeedPouch.transform.position.x,SeedPouch.transform.position.y,0);		
			}
			SeedPouch.transform.position = trovelTem;
			//-------------------------------
			if(SeedPouch2)
			{
				trovelTem.Set(SeedPouch2.transform.position.x< -10f ? -9.5f : SeedPouch2.transform.position.x,SeedPouch2.transform.position.y,0);		
			}
			SeedPouch2.transform.position = trovelTem;
			//-------------------------------
		}
		// Right edge: any of the three at 10 or beyond moves to x = 9.5, keeping its y.
		if(SeedPouch.transform.position.x >= 10f || SeedPouch2.transform.position.x >= 10f || 
		   Hoshpipe.transform.position.x >= 10f)
		{
			if(Hoshpipe)
			{
				// Example: pouch at (10, 2) becomes (9.5, 2), since 10 itself counts as outside on
				// this edge.
				trovelTem.Set(Hoshpipe.transform.position.x >= 10f ? 9.5f : Hoshpipe.transform.position.x,Hoshpipe.transform.position.y,0);		
			}
			Hoshpipe.transform.position = trovelTem;
			//----------------------------
			if(SeedPouch)
			{
				trovelTem.Set(SeedPouch.transform.position.x >= 10f ? 9.5f : SeedPouch.transform.position.x,SeedPouch.transform.position.y,0);		
			}
			SeedPouch.transform.position = trovelTem;	
			//---------------------------
			if(SeedPouch2)
			{
				trovelTem.Set(SeedPouch2.transform.position.x >= 10f ? 9.5f : SeedPouch2.transform.position.x,SeedPouch2.transform.position.y,0);		
			}
			SeedPouch2.transform.position = trovelTem;
			//---------------------------
		}
	}
}
