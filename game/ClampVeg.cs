/*
 * Holds trovel and a group of six objects, five seed pouches and Hoshpipe, inside a rectangle on
 * every frame. Update calls ClampForTrowel before clampForSeedpouch. Each method checks the top,
 * bottom, left and right edges in that order. Later checks read positions already changed by
 * earlier ones, so an object past a corner is pulled back on both axes in one frame. For the
 * group, one combined test per edge gates each block; every member is then rewritten from its own
 * coordinates, with only the axis past the edge replaced. The shared vector trovelTem carries each
 * new position, and every Set writes z as 0.
 */
using UnityEngine;
/// <summary>
/// Same bounds as Clamp, but the group holds five seed pouches and the hose; only those past an
/// edge are moved.
/// </summary>
public class ClampVeg : MonoBehaviour {
	
	/// <summary>
	/// Scratch vector shared by both clamp methods; its value carries no meaning from one frame to
	/// the next.
	/// </summary>
	public Vector3 trovelTem;
	/// <summary>
	/// All seven objects are read every frame by the edge tests, so each must be assigned in the
	/// Inspector.
	/// </summary>
	public GameObject trovel;
	public GameObject SeedPouch;
	public GameObject SeedPouch2;
	public GameObject SeedPouch3;
	public GameObject SeedPouch4;
	public GameObject SeedPouch5;
	public GameObject Hoshpipe;
	// Use this for initialization
	void Start () {}
	
	// Update is called once per frame
	void Update () 
	{
		// Runs every frame, so a position past an edge lasts at most until this component's next
		// Update.
		ClampForTrowel();
		clampForSeedpouch();
	}
	void ClampForTrowel() 
	{		//---------------------------------------------------Clamp For Trovel----------------------------------------------
		// Top edge: a y at or above 7.5 goes to 6.5, a full unit inside, and x is kept.
		if(trovel.transform.position.y >= 7.5f)
		{
			trovelTem.Set(trovel.transform.position.x,6.5f,0);
			trovel.transform.position = trovelTem;		
		}
		// Checked after the top fix; e.g. (0, -4) becomes (0, -3). The target sits 0.66 above the
		// threshold.
		if(trovel.transform.position.y < -3.66f)
		{
			trovelTem.Set(trovel.transform.position.x,-3f,0);
			trovel.transform.position = trovelTem;
		}
		// Left edge uses a strict test: an x of exactly -10 stays, and anything smaller goes to
		// -9.5.
		if(trovel.transform.position.x< -10f)
		{
			trovelTem.Set(-9.5f,trovel.transform.position.y,0);
			trovel.transform.position = trovelTem;
		}
		// Right edge uses >=, so an x of exactly 10 moves to 9.5, unlike -10 on the left side.
		if(trovel.transform.position.x >= 10f)
		{
			trovelTem.Set(9.5f,trovel.transform.position.y,0);
			trovel.transform.position = trovelTem;
		}
	}
	void clampForSeedpouch()
	{		//---------------------------------------------------Clamp For SeedPouch----------------------------------------------
		// Each object past y 7.5 moves to y = 6.5, keeping its own x; e.g. a pouch at (2, 8) and
		// the hose at (-4, 1) end at (2, 6.5) and (-4, 1).
		if(SeedPouch.transform.position.y >= 7.5f || SeedPouch2.transform.position.y >= 7.5f || SeedPouch3.transform.position.y >= 7.5f 
		    || SeedPouch4.transform.position.y >= 7.5f || SeedPouch5.transform.position.y >= 7.5f ||
		   Hoshpipe.transform.position.y >= 7.5f)
		{
			// The order inside each block (hose, then pouches one to five) does not change the
			// result, since each Set reads only that member's own position.
			if(Hoshpipe)
			{
				trovelTem.Set(Hoshpipe.transform.position.x,Hoshpipe.transform.position.y >= 7.5f ? 6.5f : Hoshpipe.transform.position.y,0);		
			}
			// Every member is assigned, even one still inside; the ternary then writes back its
			// own x and y unchanged and sets z to 0.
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
			if(SeedPouch3)
			{
				trovelTem.Set(SeedPouch3.transform.position.x,SeedPouch3.transform.position.y >= 7.5f ? 6.5f : SeedPouch3.transform.position.y,0);		
			}
			SeedPouch3.transform.position = trovelTem;
			//---------------------------------
			if(SeedPouch4)
			{
				trovelTem.Set(SeedPouch4.transform.position.x,SeedPouch4.transform.position.y >= 7.5f ? 6.5f : SeedPouch4.transform.position.y,0);		
			}
			SeedPouch4.transform.position = trovelTem;
			//---------------------------------
			if(SeedPouch5)
			{
				trovelTem.Set(SeedPouch5.transform.position.x,SeedPouch5.transform.position.y >= 7.5f ? 6.5f : SeedPouch5.transform.position.y,0);		
			}
			SeedPouch5.transform.position = trovelTem;
			//---------------------------------
		}
		// Bottom edge for the group: any of the six below -3.66 moves to y = -3.
		if(SeedPouch.transform.position.y < -3.66f || SeedPouch2.transform.position.y < -3.66f || SeedPouch3.transform.position.y < -3.66f ||
		   SeedPouch4.transform.position.y < -3.66f || SeedPouch5.transform.position.y < -3.66f ||
		   Hoshpipe.transform.position.y < -3.66f)
		{
			// Example: SeedPouch3 at (5, -4.2) moves to (5, -3), while the hose at (0, -3.5) is
			// above -3.66 and keeps its y.
			if(Hoshpipe)
			{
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
			if(SeedPouch3)
			{
				trovelTem.Set(SeedPouch3.transform.position.x,SeedPouch3.transform.position.y < -3.66f ? -3f : SeedPouch3.transform.position.y,0);		
			}
			SeedPouch3.transform.position = trovelTem;
			//--------------------------------
			if(SeedPouch4)
			{
				trovelTem.Set(SeedPouch4.transform.position.x,SeedPouch4.transform.position.y < -3.66f ? -3f : SeedPouch4.transform.position.y,0);		
			}
			SeedPouch4.transform.position = trovelTem;
			//--------------------------------
			if(SeedPouch5)
			{
				trovelTem.Set(SeedPouch5.transform.position.x,SeedPouch5.transform.position.y < -3.66f ? -3f : SeedPouch5.transform.position.y,0);		
			}
			SeedPouch5.transform.position = trovelTem;
			//--------------------------------
		}
		// Left edge for the group: any of the six past -10 moves to x = -9.5.
		if(SeedPouch.transform.position.x< -10f || SeedPouch2.transform.position.x< -10f || SeedPouch3.transform.position.x< -10f
		   ||SeedPouch4.transform.position.x< -10f || SeedPouch5.transform.position.x< -10f || Hoshpipe.transform.position.x< -10f)
		{
			// Example: SeedPouch5 at (-10.4, 2) becomes (-9.5, 2), and the other five keep their
			// x.
			if(Hoshpipe)
			{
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
			if(SeedPouch3)
			{
				trovelTem.Set(SeedPouch3.transform.position.x< -10f ? -9.5f : SeedPouch3.transform.position.x,SeedPouch3.transform.position.y,0);		
			}
			SeedPouch3.transform.position = trovelTem;
			//-------------------------------
			if(SeedPouch4)
			{
				trovelTem.Set(SeedPouch4.transform.position.x< -10f ? -9.5f : SeedPouch4.transform.position.x,SeedPouch4.transform.position.y,0);		
			}
			SeedPouch4.transform.position = trovelTem;
			//-------------------------------
			if(SeedPouch5)
			{
				trovelTem.Set(SeedPouch5.transform.position.x< -10f ? -9.5f : SeedPouch5.transform.position.x,SeedPouch5.transform.position.y,0);		
			}
			SeedPouch5.transform.position = trovelTem;
			//-------------------------------
		}
		// Right edge for the group: any of the six at 10 or beyond moves to x = 9.5.
		if(SeedPouch.transform.position.x >= 10f || SeedPouch2.transform.position.x >= 10f || SeedPouch3.transform.position.x >= 10f || 
		   SeedPouch4.transform.position.x >= 10f ||SeedPouch5.transform.position.x >= 10f ||Hoshpipe.transform.position.x >= 10f)
		{
			// Example: SeedPouch4 at (10, 0) counts as outside because of >=, and ends at (9.5,
			// 0).
			if(Hoshpipe)
			{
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
			if(SeedPouch3)
			{
				trovelTem.Set(SeedPouch3.transform.position.x >= 10f ? 9.5f : SeedPouch3.transform.position.x,SeedPouch3.transform.position.y,0);		
			}
			SeedPouch3.transform.position = trovelTem;
			//---------------------------
			if(SeedPouch4)
			{
				trovelTem.Set(SeedPouch4.transform.position.x >= 10f ? 9.5f : SeedPouch4.transform.position.x,SeedPouch4.transform.position.y,0);		
			}
			SeedPouch4.transform.position = trovelTem;
			//---------------------------
			if(SeedPouch5)
			{
				trovelTem.Set(SeedPouch5.transform.position.x >= 10f ? 9.5f : SeedPouch5.transform.position.x,SeedPouch5.transform.position.y,0);		
			}
			SeedPouch5.transform.position = trovelTem;
			//---------------------------
		}
	}
}
