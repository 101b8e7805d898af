/*
 * Runs a timed round in which the player taps fruit. Start freezes time behind an instruction
 * panel until OnPlayClick starts a 60-second countdown. Update advances the clock and spawns a
 * projectile from FruitPref about once a second. On a tap it ray-casts through uiCam, crushes the
 * clone that was hit and scores it through ProgressBarScript. PrefFruits ends the round when the
 * countdown reaches zero and shows the stars ProgressBarScript reports. A bomb hit shakes the
 * camera and slows time for one real second.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;


public class InstantiateScript : MonoBehaviour 

{
	
	public static InstantiateScript instance;

	public bool resumeIn3Seconds;

	public GameObject FruitPref;
	public GameObject GameOverPanel;

	/// <summary>
	/// The whole second after which the next projectile may spawn; it rises by one after each
	/// spawn.
	/// </summary>
	public int timeInteval = 1;
	/// <summary>
	/// Elapsed seconds of play, which OnPlayClick resets to 0. The remaining time shown is GameTime
	/// minus this value, rounded.
	/// </summary>
	public float timer =60.0f;  //60 Seconds 

	public AudioClip soundCrush;
	public AudioClip soundBomb;
	public AudioClip FireFruits;
	public AudioClip GameOver;

	public Sprite[] FruitSprite;
	public ParticleEmitter BombEffect;

	public GameObject BombPref;
	public bool isFruit;
	public Sprite Bomb;
	public Sprite[] CrushSprites;
	public GameObject temp;
	public int GameTime;
	public Text leftTimeText;
	public Text instructionText;

	public GameObject InstructionPanel;

	public float timeCount;
	public GameObject Crush;

	public string hitObjName;
	public string hitObjTag;
	public Camera uiCam;

	public GameObject canon;
	public float time;
	public bool isBomb;
	public GameObject[] Star;

	public bool isAppleSprite;
	public bool isPineSprite;
	public bool isStrawberySprite;
	public bool isMangoSprite;
	private Vector3 movingVector = new Vector3( 1.0f, 0.0f, 0.0f );


	void Awake()
	{
		resumeIn3Seconds = false;
	}

	void Start()
	{
		instance = this;
		leftTimeText.enabled = false;

		instructionText.text = "Tap on Fruits to crush";

		// With timeScale at 0, deltaTime is 0, so timer and time stay still and nothing spawns
		// until OnPlayClick.
		Time.timeScale = 0.0f;
		InstructionPanel.SetActive(true);
		instructionText.enabled = true;
	}

	public void OnPlayClick()
	{
		Time.timeScale = 1.0f;
		leftTimeText.enabled = true;
		InstructionPanel.SetActive(false);

		FruitPref.SetActive(true);
		timer = 0.0f;
		GameTime = 60;
	}


	void Update()
	{
		timer += Time.deltaTime;
		// For example, timer 12.6 rounds to 13, which shows 47 when GameTime is 60.
		leftTimeText.text = string.Empty+(GameTime - Mathf.RoundToInt(timer));

		if(Input.GetKeyDown(KeyCode.Mouse0)) 
		{ 
			hitObjName = string.Empty;
			hitObjTag = string.Empty;
			
			// If the ray hits nothing, hitObjName stays empty and the check below is skipped, so
			// hit is read only after a successful cast.
			Ray ray = uiCam.ScreenPointToRay( Input.mousePosition );
			RaycastHit hit = new RaycastHit();
			
			if ( Physics.Raycast( ray, out hit ) ) 
			{ 				
				hitObjName = hit.collider.gameObject.name;
				hitObjTag = hit.collider.gameObject.tag;
				
			}		


			// Only the spawned clone's name is checked; temp then becomes the clone that was hit, so
			// a tapped older fruit is judged and hidden, not the most recently spawned one.
			if(hitObjName == "FruitApple(Clone)" )
			{
				temp = hit.collider.gameObject;

				// The sprite name set in PrefFruits picks the crush child: 0 for apple, 1 for
				// mango, 2 for pineapple and 3 for strawberry. The other children are hidden so
				// that only one shows.
				if(temp.GetComponent<SpriteRenderer>().sprite.name == "apple")
				{
					Crush.transform.GetChild(0).gameObject.SetActive(true);
					// The apple effect stays for one second and the others for half a second.
					Invoke("DisableCrush",1.0f);
					Crush.transform.GetChild(1).gameObject.SetActive(false);
					Crush.transform.GetChild(2).gameObject.SetActive(false);
					Crush.transform.GetChild(3).gameObject.SetActive(false);
					isAppleSprite = true;
					isFruit = true;
					ProgressBarScript.instance.ProgressHealth();
					this.transform.GetComponent<AudioSource>().PlayOneShot (soundCrush);
				}

				if(temp.GetComponent<SpriteRenderer>().sprite.name == "mango")
				{
					Crush.transform.GetChild(1).gameObject.SetActive(true);
					Invoke("DisableCrush",0.5f);
					Crush.transform.GetChild(0).gameObject.SetActive(false);
					Crush.transform.GetChild(2).gameObject.SetActive(false);
					Crush.transform.GetChild(3).gameObject.SetActive(false);
					isFruit = true;
					isMangoSprite = true;
					ProgressBarScript.instance.ProgressHealth();
					this.transform.GetComponent<AudioSource>().PlayOneShot (soundCrush);
				}

				if(temp.GetComponent<SpriteRenderer>().sprite.name == "Pineapple")
				{
					Crush.transform.GetChild(2).gameObject.SetActive(true);
					Invoke("DisableCrush",0.5f);
					Crush.transform.GetChild(1).gameObject.SetActive(false);
					Crush.transform.GetChild(0).gameObject.SetActive(false);
					Crush.transform.GetChild(3).gameObject.SetActive(false);
					isFruit = true;
					isPineSprite = true;
					ProgressBarScript.instance.ProgressHealth();
					this.transform.GetComponent<AudioSource>().PlayOneShot (soundCrush);
				}

				if(temp.GetComponent<SpriteRenderer>().sprite.name == "strobery")
				{
					Crush.transform.GetChild(3).gameObject.SetActive(true);
					Invoke("DisableCrush",0.5f);
					Crush.transform.GetChild(2).gameObject.SetActive(false);
					Crush.transform.GetChild(1).gameObject.SetActive(false);
					Crush.transform.GetChild(0).gameObject.SetActive(false);
					isFruit = true;
					isStrawberySprite = true;
					ProgressBarScript.instance.ProgressHealth();
					this.transform.GetComponent<AudioSource>().PlayOneShot (soundCrush);
				}


				// A bomb shows no crush child but still calls ProgressHealth, with isBomb set
				// instead of isFruit.
				if(temp.GetComponent<SpriteRenderer>().sprite.name == "bomb")
				{
					Crush.transform.GetChild(2).gameObject.SetActive(false);
					Crush.transform.GetChild(1).gameObject.SetActive(false);
					Crush.transform.GetChild(0).gameObject.SetActive(false);
					Crush.transform.GetChild(3).gameObject.SetActive(false);

					isBomb = true;
					ProgressBarScript.instance.ProgressHealth();
					this.transform.GetComponent<AudioSource>().PlayOneShot (soundBomb);

					GameObject.Find("Main Camera").GetComponent<CameraShake>().shake = 0.05f;
					ResumeInOneSecond();
				}


				
				temp.SetActive(false);
				// Moves the crush effect to the position of the projectile that was hit, bombs
				// included.
				Crush.transform.position = new Vector3(temp.transform.position.x,temp.transform.position.y,temp.transform.position.z);
			} 
		}

		// Convert.ToInt32 rounds to the nearest integer, with ties going to the even one. With
		// timeInteval at 1, the first spawn comes when time reaches 1.5, and later spawns follow
		// about every second.
		if(System.Convert.ToInt32(time) > timeInteval)
		{
			PrefFruits();
			timeInteval = timeInteval + 1;
		}

		time = time + Time.deltaTime;
	}

	/// <summary>
	/// Hides every crush child whose flag is set. A call left pending from one tap therefore also
	/// clears the effect of any later tap made before it runs.
	/// </summary>
	void DisableCrush()
	{
		if(isAppleSprite == true)
		{
			Crush.transform.GetChild(0).gameObject.SetActive(false);
			isAppleSprite = false;
		}

		if(isStrawberySprite == true)
		{
			Crush.transform.GetChild(3).gameObject.SetActive(false);
			isStrawberySprite = false;
		}

		if(isPineSprite == true)
		{
			Crush.transform.GetChild(2).gameObject.SetActive(false);
			isPineSprite = false;
		}

		if(isMangoSprite == true)
		{
			Crush.transform.GetChild(1).gameObject.SetActive(false);
			isMangoSprite = false;
		}


	}

	void PrefFruits()
	{
		
		temp = Instantiate(FruitPref, FruitPref.transform.position, Quaternion.identity) as GameObject;
		// Random.Range with int bounds excludes the upper bound, so any valid sprite index can be
		// picked.
		temp.GetComponent<SpriteRenderer>().sprite = FruitSprite[Random.Range(0, FruitSprite.Length)];

		// Uses the legacy rigidbody shortcut, which needs a Rigidbody on the prefab.
		temp.rigidbody.AddForce(Vector3.left*450);

		canon.GetComponent<Animation>().Play("CanonAnim");

		leftTimeText.text = string.Empty+(GameTime - Mathf.RoundToInt(timer));

		this.transform.GetComponent<AudioSource>().PlayOneShot (FireFruits);

		// Game over is tested only when a projectile spawns, on any remaining time of zero or
		// less, so a skipped "0" still ends the game.
		if(GameTime - Mathf.RoundToInt(timer) <= 0)
		{
			this.transform.GetComponent<AudioSource>().PlayOneShot(GameOver);
			GameOverPanel.SetActive(true);

			if(ProgressBarScript.instance.isFirstStar == true)
			{
				Star[0].SetActive(true);
			}

			if(ProgressBarScript.instance.isSecondStar == true)
			{
				Star[1].SetActive(true);
			}

			if(ProgressBarScript.instance.isThirdStar == true)
			{
				Star[2].SetActive(true);
			}

			// With timeScale at zero, time stops advancing, so Update spawns no more projectiles.
			Time.timeScale = 0.0f;
			leftTimeText.enabled = false;

			canon.GetComponent<Animation>().Stop("CanonAnim");
		}




	
	}

	void ResumeInOneSecond()
	{
		resumeIn3Seconds = true;
		if(resumeIn3Seconds == true){
			StartCoroutine(ResumeAfterSeconds(1));
		}
	}

	IEnumerator ResumeAfterSeconds(int resumeTime) 
	{
		// A timeScale near zero slows the game almost to a stop. realtimeSinceStartup ignores
		// timeScale, so the wait lasts resumeTime real seconds, checked once per frame through
		// yield return null.
		Time.timeScale = 0.001f;
		float pauseEndTime = Time.realtimeSinceStartup + resumeTime;
		while (Time.realtimeSinceStartup < pauseEndTime)
		{
			yield return null;
		}
		resumeIn3Seconds = false;
		Time.timeScale = 1; 
	}



}
