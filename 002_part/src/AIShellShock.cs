/*
 * Drives a shell-type enemy that switches between two phases. In the spinning phase it wanders
 * inside a square around its spawn point and fires at the player. In the prone phase it stands
 * still, and only then do bullet and shield hits count. Awake scales HP, XP, speed, projectile and
 * fire rate from AIBalancing by Player.dunglvl, and Start records the spawn point and base speed.
 * Update runs the timers for hit flash, phase, slow, burning and death and moves the enemy, while
 * the collision and trigger callbacks mostly set the HP, flags and timers that Update acts on.
 */
using UnityEngine;

public class AIShellShock : MonoBehaviour
{
	public NewTreasureScript treasureScript;

	/// <summary>
	/// Update recalculates these four bounds from originPos and RMov before each move, so the
	/// values set in the inspector do not last.
	/// </summary>
	public float leftMax = -10;
	public float rightMax = 10;
	public float upMax = 10;
	public float downMax = -10;
	/// <summary>
	/// Current speed multiplier. ES keeps the unslowed value so that the slow timer can restore it.
	/// </summary>
	public float speed = 1;
	/// <summary>
	/// Divisor for the random z phase. Random.Range(4, 11) returns 4 to 10, so with Occur at 2, UT
	/// is 2 to 5 seconds.
	/// </summary>
	public float Occur = 2;
	
	/// <summary>
	/// When upChange is true the enemy moves toward +z, and when leftChange is true it moves toward
	/// +x.
	/// </summary>
	public bool upChange = true;
	public bool leftChange = true;

	public Transform thisTransform;
	public float speedUp;
	public float speedLeft;
	/// <summary>
	/// upTimer and downTimer count up to UT and DT, the random lengths after which speedUp and
	/// speedLeft are rolled again.
	/// </summary>
	public float upTimer;
	public float downTimer;
	public float UT;
	public float DT;
	public float ZLock;
	
	public float swayLength = 1;
	private float timer;
	private bool sway = true;
	public float swayIntencity = 2;
	
	public Vector3 originPos;
	
	/// <summary>
	/// Awake replaces this with the balanced value for the dungeon level.
	/// </summary>
	public float enemyHP = 15;
	public bool deadB = false;
	public float dTimer;
	
	public float expReward = 30;
	public GameObject re;

	public float RMov = 4.3f;
	
	public AudioClip shoot;
	
	public float dist;
	public GameObject ply;
	/// <summary>
	/// Range within which the enemy moves, shoots and reacts to nitro, player and bullet contacts.
	/// </summary>
	public float awake = 12;
	
	public bool slow11;
	public bool slow22;
	public bool slow33;
	public float ES;
	/// <summary>
	/// Seconds since the last slow was applied. The slow holds while this is at most 0.3.
	/// </summary>
	public float Stimer;
	
	public GameObject temp;

	public float multi = 1;
	
	/// <summary>
	/// Seconds since the last fire hit. Any value below 3 means the enemy is burning.
	/// </summary>
	public float burning = 3;
	public ParticleSystem PE;

	public Animation anim;
	
	public bool beenhit = false;
	/// <summary>
	/// Seconds since the last hit. Below 0.1 the red body is shown. Start sets it to 3 so there is
	/// no flash on spawn.
	/// </summary>
	public float flashTimer = 3;
	public Color acr;
	
	public bool sB = true;
	
	/// <summary>
	/// Seconds since the last direction change from a collision. Contacts closer together than 0.05
	/// s are ignored.
	/// </summary>
	public float changeT;
	public float sandxspeed;
	public float sandzspeed;
	public bool sandwigga = false;

	public Rigidbody lolrigid;

	/// <summary>
	/// True while the enemy is inside a timeFreeze trigger. It stops movement, shooting and the
	/// death check in Update.
	/// </summary>
	public bool harlemshake;

	public int monNum;

	public bool prone = false;
	public float proneTimer;
	public float teaTimer;
	/// <summary>
	/// x is the length of the prone phase and y the length of the spinning phase, both in seconds.
	/// </summary>
	public Vector2 dur;

	public Transform emite;
	public float Attimer;
	public float atkSpeed = 0.2f;

	public Rigidbody proj;
	public float bulSpeed =  10;

	public Texture[] texHurt;

	public bool hurtCheck;


	public float bounceAgentX = 2;
	public float bounceAgentY = 2;
	public float bounceIntensity = 4;

	// New Texture changing thing
	public Transform redBod;
	public Animation redAnim;
	public Transform norm;
	/// <summary>
	/// Local y of whichever body is visible. The hidden body is moved to y 24.
	/// </summary>
	public float correct;


	public float[] enemyHPIP;
	public float[] expRewIP;
	/// <summary>
	/// These tables are indexed by Player.dunglvl in Awake.
	/// </summary>
	public Rigidbody[] bulletIP;
	public float[] fireRateIP;
	public float globalSpeed = 1;

	public ParticleSystem particleSlow;
	
	public virtual void Awake ()
	{
		// HP and XP are the base value times the level's percentage. For example, base 20 HP at
		// 150 percent gives 30. globalSpeed is multiplied, so its inspector value carries through.
		AIBalancing a = (AIBalancing)GetComponent(typeof(AIBalancing));
		enemyHP = a.baseLevelHP * (a.hpPercents[(int)Player.dunglvl] / 100f);
		expReward = a.baseLevelXP * (a.xpPercents[(int)Player.dunglvl] / 100f);
		globalSpeed *= a.speedPercents[(int)Player.dunglvl] / 100f;

		proj = bulletIP[(int)Player.dunglvl];
		atkSpeed = fireRateIP[(int)Player.dunglvl];
		
		particleSlow.Stop(true);
	}
	
	public virtual void Start ()
	{
		thisTransform = (Transform)GetComponent(typeof(Transform));
		// originPos anchors the wandering square for the enemy's whole life.
		originPos = thisTransform.position;
		ES = speed;
		flashTimer = 3;
		ply = GameObject.FindWithTag("Player");

		particleSlow.Stop(true);
	}
	
	public virtual void Update ()
	{

		// Bounce Comparison
		if (transform.position.x <= ply.transform.position.x)
			bounceAgentX = -0.065f * (transform.position.x - ply.transform.position.x) * bounceIntensity;
		else
			bounceAgentX = 0.065f * (ply.transform.position.x - transform.position.x) * bounceIntensity;
		// In both branches each value works out to 0.065 × (player − enemy) × bounceIntensity on
		// that axis. With the player 2 units ahead in z and intensity 4, bounceAgentY is 0.52.
		// OnCollisionEnter hands these values to Player on contact.
		if (transform.position.z <= ply.transform.position.z)
			bounceAgentY = 0.065f * (ply.transform.position.z - transform.position.z) * bounceIntensity;
		else
			bounceAgentY = -0.065f * (transform.position.z - ply.transform.position.z) * bounceIntensity;

		// Inside sand, the enemy drifts by a fifth of the trigger's speeds per second, on top of
		// its own movement.
		if (sandwigga == true)
		{
			Vector3 sandPos = transform.position;
			sandPos.x += ((sandxspeed / 5) * Time.deltaTime);
			transform.position = sandPos;
			sandPos = transform.position;
			sandPos.z += ((sandzspeed / 5) * Time.deltaTime);
			transform.position = sandPos;
		}

		flashTimer += Time.deltaTime;
		changeT += Time.deltaTime;
		// For 0.1 s after a hit the red body takes the visible height and the normal body is moved
		// out of view, then they swap back.
		if (flashTimer >= 0.1f)
		{
			redBod.localPosition = new Vector3(0, 24, 0);
			norm.localPosition = new Vector3(0, correct, 0);
		}
		else
		{
			redBod.localPosition = new Vector3(0, correct, 0);
			norm.localPosition = new Vector3(0, 24, 0);
		}
		
		// Each litd flag that is set applies its damage of 1×, 2.5× or 4× Player.damage, all in
		// the same frame. Nothing in this class clears beenhit, so this happens at most once.
		if (beenhit == false)
		{
			if (Player.litd1 == true)
			{
				enemyHP -= (Player.damage);
				beenhit = true;
			}
			if (Player.litd2 == true)
			{
				enemyHP -= (Player.damage * 2.5f);
				beenhit = true;
			}
			if (Player.litd3 == true)
			{
				enemyHP -= (Player.damage * 4);
				beenhit = true;
			}
		}

		// While prone, the first 0.33 s plays proneOut and the rest plays prone. teaTimer is kept
		// at 0 so the next spinning phase starts from its intro.
		if (prone == true)
		{
			proneTimer += Time.deltaTime;
			if (proneTimer <= 0.33f)
			{
				anim.Play("proneOut");
				redAnim.Play ("proneOut");
			}
			else
			{
				anim.Play("prone");
				redAnim.Play ("prone");
			}
		    teaTimer = 0;

			
			// Leaving prone rolls the speeds again with integer division, so Random.Range(7, 14) /
			// 2 gives 3 to 6. Each direction has a 30 percent chance to flip.
			if (proneTimer >= dur.x)
			{
				speedUp = Random.Range(7, 14) / 2;
				speedLeft = Random.Range(5, 11) / 2;
				if (Random.Range(0, 100) < 30)
				{
					leftChange = !leftChange;
				}
				if (Random.Range(0, 100) < 30)
				{
					upChange = !upChange;
				}
				prone = false;
			}
		}
		else
		{
		    proneTimer = 0;
		    teaTimer += Time.deltaTime;
			if (teaTimer <= 0.33f)
			{
				anim.Play("proneIn");
				redAnim.Play ("proneIn");
			}
			else
			{
				anim.Play("proneSpin");
				redAnim.Play ("proneSpin");
			}
		    // After dur.y seconds of spinning, including the 0.33 s proneIn intro, the enemy goes
		    // prone.
		    if (teaTimer >= dur.y)
		        prone = true;
		}

		burning += Time.deltaTime;
		

		Stimer += Time.deltaTime;

		{
			// For 0.3 s after a slow hit the slow particles play. After that every slow flag is
			// cleared and speed goes back to ES.
			if (Stimer <= 0.3f)
			{
				particleSlow.Play(true);
			}
			else
			{
				slow11 = false;
				slow22 = false;
				slow33 = false;
				speed = ES;
				particleSlow.Stop(true);
			}

			// Later checks override earlier ones, so the strongest slow that is set wins. With ES
			// at 1, slow22 gives 0.44 and slow33 gives about 0.29.
			if (slow11 == true)
			{
				speed = (ES / 1.5f);
			}
			if (slow22 == true)
			{
				speed = (ES / 2.25f);
			}
			if (slow33 == true)
			{
				speed = (ES / 3.5f);
			}

			if(harlemshake == false)
			{
				// Death, movement and shooting run only when the enemy is not frozen and
				// SafeDoorScript.ready is set.
				if(SafeDoorScript.ready == true)
				{
					ply = GameObject.FindWithTag("Player");
					dist = Vector3.Distance(ply.transform.position, thisTransform.position);
					
					
					// Once HP reaches 0, the death sound plays once, and death runs after more
					// than 0.3 s. If HP rises above 0 before then, the delay resets.
					if(enemyHP <= 0)
					{
						deadB = true;
						dTimer += Time.deltaTime;
						if(sB == true)
						{
							GetComponent<AudioSource>().PlayOneShot(shoot);
							sB = false;
						}
						if(dTimer > 0.3f)
						{
							death();
						}
					}
					else
					{
						deadB = false;
						dTimer = 0;
					}
					
					// The wandering square is RMov on each side of the spawn point, which is 8.6
					// units across at the default.
					upMax = originPos.z + RMov;
					downMax = originPos.z - RMov;
					leftMax = originPos.x - RMov;
					rightMax = originPos.x + RMov;
					
					upTimer += Time.deltaTime;
					downTimer += Time.deltaTime;
					timer += Time.deltaTime;
					Attimer += Time.deltaTime;
					// The enemy moves and shoots only while spinning, after the 0.33 s intro.
					if(prone == false)
					{
						if (teaTimer > 0.33f)
						{
							if(dist < awake)
							{
								// A shot is fired at most once per atkSpeed seconds, along emite's
								// forward axis at bulSpeed.
								if(Attimer > atkSpeed)
								{
									Rigidbody rigo;
									rigo = (Rigidbody) Instantiate(proj, emite.position, emite.rotation);
									rigo.velocity = emite.TransformDirection(new Vector3(0,0,bulSpeed));
									Attimer = 0;
								}
								
								if (upTimer > UT)
								{
									// The int result is divided by the float Occur, so fractions
									// remain. For example, 7 / 2 gives 3.5.
									UT = Random.Range (4, 11) / Occur;
									speedUp = Random.Range (7, 14) / Occur * globalSpeed;
									upTimer = 0;
								}
								
								if (downTimer > DT)
								{
									// Both operands here are integers, so DT is 0 to 4 and
									// speedLeft is 2 to 5 before globalSpeed applies. A DT of 0
									// means another roll on the next frame.
									DT = Random.Range (1, 9) / 2;
									speedLeft = Random.Range (5, 11) / 2 * globalSpeed;
									downTimer = 0;
								}
								
								if (upChange == true)
								{
									// Each axis moves by its own speed × speed multiplier ×
									// deltaTime, toward the side its flag selects.
									Vector3 movePos = thisTransform.position;
									movePos.z += speedUp * Time.deltaTime * speed;
									thisTransform.position = movePos;
								}
								else
								{
									Vector3 movePos = thisTransform.position;
									movePos.z -= speedUp * Time.deltaTime * speed;
									thisTransform.position = movePos;
								}
								if (leftChange == true)
								{
									Vector3 movePos = thisTransform.position;
									movePos.x += (speedLeft) * 
										Time.deltaTime * speed;
									thisTransform.position = movePos;
								}
								else
								{
									Vector3 movePos = thisTransform.position;
									movePos.x -= (speedLeft) * 
										Time.deltaTime * speed;
									thisTransform.position = movePos;
								}
								
								// Crossing an edge turns the flag back inward. The position is not
								// clamped, so the enemy can overshoot by one frame's step.
								if (thisTransform.position.x > rightMax)
								{
									leftChange = false;
								}
								if (thisTransform.position.x < leftMax)
								{
									leftChange = true;
								}
								if (thisTransform.position.z > upMax)
								{
									upChange = false;
								}
								if (thisTransform.position.z < downMax)
								{
									upChange = true;
								}
								
							}
						}
					}
				}
			}
		}
		
		
		// burning handler
		if (burning < 3)
		{
			// A burn deals Player.damage per second for each fa flag set, so 1, 2 or 3 times, and
			// lasts 3 s from the last fire hit.
			if(Player.fa1 == true || Player.fa2 == true || Player.fa3 == true)
			{
				if (Player.fa1 == true && Player.fa2 == true || Player.fa1 == true && Player.fa3 == true || Player.fa2 == true && Player.fa3 == true)
				{
					if(Player.fa1 == true && Player.fa2 == true && Player.fa3 == true)
					{
						enemyHP -= Time.deltaTime * Player.damage * 3;
					}
					else
					{
						enemyHP -= Time.deltaTime * Player.damage * 2;
					}
				}
				else
				{
					enemyHP -= Time.deltaTime * Player.damage * 1;
				}
			}
			// The burn particles start when a burn begins and stop once burning reaches 3.
			if (PE.isPlaying == true)
			{
				
			}
			else
			{
				PE.Play(true);
			}
		}
		else if (PE.isPlaying == true)
		{
			PE.Stop(true);
		}
	}
	
	public virtual void OnCollisionStay (Collision hit)
	{
		// The contact normal picks the new direction. An x normal above 0.5 sends the enemy toward
		// +x and one below −0.5 toward −x. A z normal above 0.5 sends it toward +z. Anything else
		// sends it toward −z. The x checks come last, so they win. A floor normal of (0, 1, 0)
		// leaves change at 0 and sets upChange false.
		if (changeT > 0.05f)
		{
			
			float colZ = hit.contacts[0].normal.z;
			float colX = hit.contacts[0].normal.x;
			int change = 0;
			
			if (colZ < -0.5f)
				change = 0;
			if (colZ > 0.5f)
				change = 2;
			if (colX > 0.5f)
				change = 1;
			if (colX < -0.5f)
				change = 3;
			
			if (change == 1)
				leftChange = true;
			else if (change == 3)
				leftChange = false;
			else if (change == 0)
				upChange = false;
			else
				upChange = true;

			changeT = 0;
		}
	}
	
	public virtual void OnCollisionEnter (Collision hit)
	{
		// Slow and fire projectiles count at any distance and in either phase.
		if(hit.gameObject.tag == "EnemySlow")
		{
			flashTimer = 0;
			enemyHP -= Player.damage * 2;
			slow33 = true;
			Stimer = 0;
		}
		if(hit.gameObject.tag == "EnemyFire")
		{
			flashTimer = 0;
			enemyHP -= Player.damage * 2;
			burning = 0;
		}

		// dist keeps the value from the last Update that reached the movement block.
		if (dist < awake)
		{
			if(hit.gameObject.tag == "nitro")
			{
				flashTimer = 0;
				enemyHP -= Player.damage * 2;
			}
			if(hit.gameObject.tag == "Player")
			{
				// Player.knockers is set to 4 and the bounce values are handed over, so the player
				// is pushed away from the enemy.
				Player.knockers = 4;
				Player.bounceX = bounceAgentX;
				Player.bounceY = bounceAgentY;
			}

			if (prone == true)
			{
				if(hit.gameObject.tag == "bullet")
				{
					NewFxScript.shellshockHit = true;
					flashTimer = 0;
					if(Player.fa1 == true || Player.fa2 == true || Player.fa3 == true)
					{
						burning = 0;
					}
					// Random.Range(0, 5) returns 0 to 4, so one hit in five is a crit. Its
					// multiplier is 2, 3 or 4 for one, two or three cr flags. Otherwise multi
					// keeps its current value, normally 1.
					int hitCount = Random.Range(0,5);
					if(hitCount == 4)
					{
						if(Player.cr1 == true || Player.cr2 == true || Player.cr3 == true)
						{
							if (Player.cr1 == true && Player.cr2 == true || Player.cr2 == true && Player.cr3 == true || Player.cr1 == true && Player.cr3 == true)
							{
								if(Player.cr1 == true && Player.cr2 == true && Player.cr3 == true)
								{
									multi = 4;
								}
								else
								{
									multi = 3;
								}
							}
							else
							{
								multi = 2;
							}
							Player.critTimer = 0;
						}
						else
						{
							multi = 1;
						}
					}
					if(Player.ls1 == true || Player.ls2 == true || Player.ls3 == true)
					{
						
						enemyHP -= Player.damage * multi;
					}
					else
					{
						enemyHP -= Player.damage * multi;
					}
					// The slow strength follows how many slow flags are set, and Stimer restarts
					// the 0.3 s window.
					if(Player.slow1 == true || Player.slow2 == true || Player.slow3 == true)
					{
						if (Player.slow1 == true && Player.slow2 == true || Player.slow1 == true && Player.slow3 == true || Player.slow2 == true && Player.slow3 == true)
						{
							if(Player.slow1 == true && Player.slow2 == true && Player.slow3 == true)
							{
								slow33 = true;
								Stimer = 0;
							}
							else
							{
								slow22 = true;
								Stimer = 0;
							}
						}
						else
						{
							slow11 = true;
							Stimer = 0;
						}
					}
				}
			}

			if (hit.gameObject.tag == "Coldeath")
			{
				// The enemy is removed without any reward.
				undeath();
			}

			// Redirects the enemy by the same normal rules as OnCollisionStay.
			if (changeT > 0.05f)
			{
				
				float colZ = hit.contacts[0].normal.z;
				float colX = hit.contacts[0].normal.x;
				int change = 0;
				
				if (colZ < -0.5f)
					change = 0;
				if (colZ > 0.5f)
					change = 2;
				if (colX > 0.5f)
					change = 1;
				if (colX < -0.5f)
					change = 3;
				
				if (change == 1)
					leftChange = true;
				else if (change == 3)
					leftChange = false;
				else if (change == 0)
					upChange = false;
				else
					upChange = true;

				changeT = 0;
			}

			// multi is reset after collision handling. OnTriggerEnter also resets it after each
			// bullet hit.
			multi = 1;

		}
		
	}

	
	public virtual void undeath ()
	{
		// Lowers the live monster count and destroys the enemy, with no experience, score or
		// treasure.
		LoadingScript.monsta -= 1;
		Destroy (gameObject);
	}
	public virtual void death ()
	{
		// Stores the MON key with this monNum as 1 in PlayerPrefs.
		string monstaDeath = "MON" + monNum;
		PlayerPrefs.SetInt(monstaDeath, 1);
		
		Player.exp += expReward;
		// Score is expReward × (dunglvl + 100). For example, 30 XP at dungeon level 2 gives 3060.
		Player.score += (expReward * (Player.dunglvl + 100));

		LoadingScript.killd += 1;
		NewFxScript.shellshockDie = true;
		// With any ls flag set, a kill clamps HP at full health to maxHP, or otherwise adds
		// Player.dml.
		if (Player.ls1 == true || Player.ls2 == true || Player.ls3 == true)
		{
			if (!(Player.curHP < Player.maxHP))
			{
				Player.curHP =  Player.maxHP;
			}
			else
			{
				Player.curHP = (Player.curHP + Player.dml);
			}
		}
		
		treasureScript.InstantiateTreasure();
		
		// The temp object spawns at the enemy's x and z, at height 1.
		Instantiate (temp, new Vector3(transform.position.x, 1, transform.position.z), transform.rotation);
		Destroy (gameObject);
	}
	
	public virtual void OnTriggerStay (Collider hit)
	{
		if (hit.gameObject.tag == "sand")
		{
			// The sand speeds are read again every frame, so a moving trigger's current speed
			// applies.
			sandxspeed = ((MovableTrigger)(hit.gameObject.GetComponent(typeof(MovableTrigger)))).XspeedRet();
			sandzspeed = ((MovableTrigger)(hit.gameObject.GetComponent(typeof(MovableTrigger)))).ZspeedRet();
			sandwigga = true;
		}
		if(hit.gameObject.tag == "timeFreeze")
		{
			harlemshake = true;
		}
	}
	/// <summary>
	/// Leaving a trigger undoes the drift or freeze that OnTriggerStay set.
	/// </summary>
	public virtual void OnTriggerExit (Collider hit)
	{
		if (hit.gameObject.tag == "sand")
		{
			sandwigga = false;
		}
		if(hit.gameObject.tag == "timeFreeze")
		{
			harlemshake = false;
		}
	}
	public virtual void OnTriggerEnter (Collider hit)
	{
		// Shield and bullet triggers count only while the enemy is prone.
		if (prone == true)
		{
			if(hit.gameObject.tag == "shield")
			{
				NewFxScript.shellshockHit = true;
				flashTimer = 0;
				// A shield hit deals Player.shieldD with no crit roll, but it can still start a
				// burn or a slow.
				enemyHP -= Player.shieldD;
				if(Player.fa1 == true || Player.fa2 == true || Player.fa3 == true)
				{
					burning = 0;
				}
				if(Player.slow1 == true || Player.slow2 == true || Player.slow3 == true)
				{
					if (Player.slow1 == true && Player.slow2 == true || Player.slow1 == true && Player.slow3 == true || Player.slow2 == true && Player.slow3 == true)
					{
						if(Player.slow1 == true && Player.slow2 == true && Player.slow3 == true)
						{
							slow33 = true;
							Stimer = 0;
						}
						else
						{
							slow22 = true;
							Stimer = 0;
						}
					}
					else
					{
						slow11 = true;
						Stimer = 0;
					}
				}
			}
			if(hit.gameObject.tag == "bullet")
			{
				NewFxScript.shellshockHit = true;
				flashTimer = 0;
				if(Player.fa1 == true || Player.fa2 == true || Player.fa3 == true)
				{
					burning = 0;
				}
				int hitCount = Random.Range(0,5);
				if(hitCount == 4)
				{
					if(Player.cr1 == true || Player.cr2 == true || Player.cr3 == true)
					{
						if (Player.cr1 == true && Player.cr2 == true || Player.cr2 == true && Player.cr3 == true || Player.cr1 == true && Player.cr3 == true)
						{
							if(Player.cr1 == true && Player.cr2 == true && Player.cr3 == true)
							{
								multi = 4;
							}
							else
							{
								multi = 3;
							}
						}
						else
						{
							multi = 2;
						}
						Player.critTimer = 0;
					}
					else
					{
						multi = 1;
					}
				}
				if(Player.ls1 == true || Player.ls2 == true || Player.ls3 == true)
				{
					
					enemyHP -= Player.damage * multi;
				}
				else
				{
					enemyHP -= Player.damage * multi;
				}
				// multi returns to 1 right after the damage, so a crit never carries over to the
				// next hit.
				multi = 1;
				if(Player.slow1 == true || Player.slow2 == true || Player.slow3 == true)
				{
					if (Player.slow1 == true && Player.slow2 == true || Player.slow1 == true && Player.slow3 == true || Player.slow2 == true && Player.slow3 == true)
					{
						if(Player.slow1 == true && Player.slow2 == true && Player.slow3 == true)
						{
							slow33 = true;
							Stimer = 0;
						}
						else
						{
							slow22 = true;
							Stimer = 0;
						}
					}
					else
					{
						slow11 = true;
						Stimer = 0;
					}
				}
			}
		}

	}


	public void Main ()
	{
	}

}
