/*
 * Drives one melee enemy that chases and damages the player and dies with rewards. Awake scales
 * its stats to the dungeon level, and Start caches the player and the unslowed speed in ES. Each
 * Update picks a movement state from pause, death, retreat and distance bands, then applies hit
 * flashes, slows, burning, freeze and the death check. Collision and trigger handlers only set
 * flags, timers and HP, which Update reads on the next frame. Many fields are public so that other
 * scripts and the Inspector can set them.
 */
using UnityEngine;

[System.Serializable]
public class AISnake : MonoBehaviour {
	public NewTreasureScript treasureScript;
	public float enemyHP;
	public Transform you; 
	public bool attacking;
	public float awareness = 10;
	public float agro = 5;
	public float slowdown = 2.4f;
	public float expReward = 12;
	public float enemySpeed = 1;
	public GameObject ply; 
	public float dist;
	public float timer; 
	public float atkSpeed = 0.3f; 
	public float speed = 12;
	public Rigidbody proj;
	public bool idleB;
	public bool deadB;
	public float dTimer; 
	public Material mat;	
	public Transform emite;
	public GameObject re;
	public AudioClip shoot;
	public bool relax;
	public float rtimer;
	public GameObject number; 

	public GameObject temp;
	public bool boss;
	public static float bossHPY;
	public float bossHIP;

	//slow
	public bool slow11;
	public bool slow22;
	public bool slow33;
	public float ES;
	public float Stimer; 
	
	public float multi = 1;

	public float burning = 3;
	public ParticleSystem PE;

	public static bool bossB;

	public GameObject fire;
	public float fireTimer;
	public bool fireBoss;
	public float fireTuna = 0.2f;

	public Animation anim;

	//attack pattern for bosses
	public float wtime = 1.3f;
	public float init = 0;
	public bool initB = false;
	public float itime = 1;

	public float pTime = 0;
	public Vector3 pPos;
	public float multer = 1;
	public bool failSafe = false;
	public bool beenhit;
	public bool SeeY;
	public GameObject plyy;
	public float flashTimer;
	public GameObject[] antizor;

	//Player Color
	public Color[] c;
	public Color[] be;
	public Color acr;
	
	public Color secondary;

	public bool antFuck;

	public bool sB = true; 

	public GameObject[] players;
	public GameObject closestEnemy;
	
	public float dister;
	public bool finder;


	public bool pauseGuy;
	public float pauseTimer;
	public float postHitPauseTime = 1.2f;
	public GameObject plya;

	public SteeringAgentComponent steer;
	public Interaction_Chase chase;
	public bool deadMove; 
	public PathAgentComponent pather;
	public NavigationAgentComponent naver;

	//sand
	public bool anunce;
	public float sandxspeed;
	public float sandzspeed; 
	public bool sandwigga;
	//sand


	public Rigidbody lolrigid;
	
	//freeze
	public bool harlemshake;
	public int monNum;
	public bool safetyCheck;
	//freeze

	//elec
	public bool shocking;
	public float shockingTimer;
	//elec

	//MobyRichardStuff
	public bool moby; 
	public bool mobyCheck;
	public float mobyTimer;
	public float mobySwitch = 3;
	public bool oneMob;

	public Transform emite21;
	public GameObject proj2;

	public bool imu; 
	public GameObject[] mobArm;
	public Texture[] tex;
	public bool check7;
	//MobyRichard

	public Transform redBod;
	public Animation redAnim; 
	public Transform norm;
	public float correct;

	//rat boss trigger
	public bool level1sub; 
	//RatTrigger

	public float rotationSpeed = 5;

	//RedBoss
	
	public bool doFreeze; 
	public Transform timerFreeze;

	public float perfectDist = 4;
	public float distFre;
	//RedBoss

	public bool retreat;
	public GameObject targertR;
	public float shotTimer;
	public GameObject spikeShot;
	public float rTimer;
	public float charged = 2;

	public bool checkRet;
	//Blink
	public BlinkSpikes bl1;
	public BlinkSpikes bl2;
	public BlinkSpikes bl3;
	public BlinkSpikes bl4;
	public BlinkSpikes bl5;
	public bool cbl4;

	//toptier
	public float[]  enemyHPIP;
	public float[] expRewIP;
	public GameObject[] spikeTV;
	//toptier

	//bounce
	public float bounceAgentX = 2;
	public float bounceAgentY = 2;
	public float bounceIntensity = 4;

	public GameObject shotDetonator;
	public ParticleSystem particleSlow;



	/// <summary>
	/// Runs before Start, so ES in Start captures the level-scaled speed. Stats are percentages of
	/// a base value, indexed by Player.dunglvl. For example, baseLevelHP 100 with hpPercents[lvl]
	/// 150 gives enemyHP 150.
	/// </summary>
	public virtual void Awake() {
		
		spikeShot = spikeTV[(int)Player.dunglvl];
	
		AIBalancing aIBalancing = (AIBalancing)GetComponent(typeof(AIBalancing));
		enemyHP = aIBalancing.baseLevelHP * (aIBalancing.hpPercents[(int)Player.dunglvl] / 100f);
		expReward = aIBalancing.baseLevelXP * (aIBalancing.xpPercents[(int)Player.dunglvl] / 100f);
		enemySpeed = enemySpeed * (aIBalancing.speedPercents[(int)Player.dunglvl] / 100f); 
		particleSlow.Stop();

	}
	/// <summary>
	/// ply and plya both hold the object tagged Player. ply is used for facing and bounce, and plya
	/// for distance checks.
	/// </summary>
	public virtual void Start(){			//Pathfind
		chase.enabled = false;
		deadMove = false;
		// ES keeps the unslowed speed that every slow divides and that the slow timeout restores.
		ES = enemySpeed;

		ply = GameObject.FindWithTag ("Player");

		plya = GameObject.FindWithTag("Player"); 

		perfectDist = 4;
		retreat = false;
		particleSlow.Stop();

		shotDetonator = null;
	}
	public virtual void Update(){

		// Set by a collision with the player. It halts steering for postHitPauseTime seconds, 1.2
		// by default. The distance branch below is skipped while the pause is active.
		if (pauseGuy) {

			anim.Play ("run");
			redAnim.Play ("run");

			finder = true;
			idleB = true;
			attacking = false;

			steer.m_maxSpeed = 0;
			steer.enabled = false;

			chase.enabled = false;

			pather.enabled = false;

			pauseTimer += Time.deltaTime;

			if (pauseTimer > postHitPauseTime) {
				pauseTimer = 0; 
				pauseGuy = false;
			}

		}

		// Both branches of each axis work out to 0.065 * bounceIntensity * (player minus enemy).
		// With intensity 4, enemy x 10 and player x 5, this gives -1.3. The values are handed to
		// Player on contact.
		if (transform.position.x > ply.transform.position.x) {
			bounceAgentX = (-.065f * (transform.position.x - ply.transform.position.x)) * bounceIntensity;

		} else {
			bounceAgentX = (.065f * (ply.transform.position.x - transform.position.x)) * bounceIntensity;
		}

		if (transform.position.z > ply.transform.position.z) {
			bounceAgentY = (.065f * (ply.transform.position.z - transform.position.z)) * bounceIntensity;
			
		} else {
			bounceAgentY = (-.065f * (transform.position.z - ply.transform.position.z)) * bounceIntensity;
		}

		//harlemshake
		if (doFreeze) {
			distFre = Vector3.Distance (transform.position, timerFreeze.position);
			
			if (distFre < perfectDist) {
				harlemshake = true;
				
			} else {
				harlemshake = false;
				
			}

		}

		// Clears the freeze for one frame when another script sets safetyCheck. The doFreeze check
		// recomputes it on the next frame.
		if (safetyCheck) {

			harlemshake = false; 
			safetyCheck = false;

		}



		// Drifts the enemy at a fifth of the sand speeds set in OnTriggerStay. For example,
		// sandxspeed 10 moves it 2 units per second along x.
		if (sandwigga) {
			transform.position = new Vector3 (transform.position.x + ((sandxspeed / 5) * Time.deltaTime), transform.position.y, transform.position.z);


			transform.position = new Vector3 (transform.position.x, transform.position.y, transform.position.z + ((sandzspeed / 5) * Time.deltaTime));
		}

	//Dead

		if (deadMove) {
			transform.position = new Vector3(transform.position.x, 20, transform.position.z);
			chase.enabled = false;
			steer.enabled = false;
			if (pather.HasActiveRequest())
				pather.CancelActiveRequest();
			naver.CancelActiveRequest();
			pather.enabled = false;
			naver.enabled = false;
		} else {
		//Transitions

		dist = Vector3.Distance (plya.transform.position, you.position);

		//redspike&retreat

		if (retreat) {
			rTimer += Time.deltaTime; 

			if (rTimer > charged) {
					retreat = false; 
			}

			shotTimer += Time.deltaTime; 

			FacePlayer ();

			if (checkRet) {

				chase.enabled = false;
				rigidbody.velocity = Vector3.zero;
				steer.m_maxSpeed = 0; 
				
				
				
				anim.Play ("run");
				redAnim.Play ("run");
				bl1.goRed (true);
				
				bl2.goRed (true);
				bl3.goRed (true);
				bl4.goRed (true);
				bl5.goRed (true);
				// cbl4 allows only one spikeShot per retreat. The last one is kept in
				// shotDetonator so that death can destroy it.
				if (cbl4) {
					shotDetonator = (GameObject)Instantiate (spikeShot, transform.position, transform.rotation);
					cbl4 = false;
				}
				if (rTimer > 1) {
					checkRet = false; 
				}

			} else {
				bl1.goRed (false);
				
				bl2.goRed (false);
				bl3.goRed (false);
				bl4.goRed (false);
				bl5.goRed (false);
			if (shotTimer < 2.33f || checkRet) {
					chase.enabled = false;
					rigidbody.velocity = Vector3.zero;
					steer.m_maxSpeed = 0; 				
					anim.Play ("spikesRegrow");
					redAnim.Play ("spikesRegrow");
				} else {
					chase.enabled = false;
					steer.enabled = false;
					steer.m_maxSpeed = 0; 
					anim.Play ("run");
					redAnim.Play ("run");
				}
			}

		} else {
			// Re-arms the retreat timers and one-shot flags while the enemy is not retreating, so
			// each new retreat starts from zero.
			if (!pauseGuy) {
				cbl4 = true; 
				rTimer = 0;
				checkRet = true;
				shotTimer = 0;


			// The bands are checked from nearest to farthest, with defaults 2.4, 5 and 10. For
			// example, dist 3 falls in the agro band, so the enemy chases and attacks. Beyond
			// awareness it idles and pathing is disabled.
			if (dist < slowdown) {
				
				attacking = true;
				idleB = false;
				
				steer.m_maxSpeed = 0; 
				steer.enabled = false;
				
				chase.enabled = false;
				anim.Play ("run");
				redAnim.Play ("run");
			} else if (dist < agro) {
				
				attacking = true;
				idleB = false;
				
				steer.m_maxSpeed = enemySpeed; 
				steer.enabled = true;
				
				chase.enabled = true; 
				anim.Play ("run");
				redAnim.Play ("run");
			}else if (dist < awareness) {
				finder = false;
				FacePlayer();
				
				
				attacking = false;
				idleB = false;
				
				steer.m_maxSpeed = enemySpeed; 
				steer.enabled = true;
				chase.enabled = true; 
				anim.Play ("run");
				redAnim.Play ("run");
			} else {
				finder = true;
				idleB = true;
				attacking = false;
				steer.m_maxSpeed = 0;
				steer.enabled = false;
				
				chase.enabled = false;
				
				pather.enabled = false;
				anim.Play ("run");
				redAnim.Play ("run");
			}
			}
		}
		// Hits reset flashTimer. For 0.1 s the red body sits at height correct and the normal body
		// at 24, and after that the two swap back.
		flashTimer += Time.deltaTime;
		if (flashTimer >= .1f) {
			redBod.localPosition = new Vector3(0,24,0);
			norm.localPosition = new Vector3(0,correct,0);
		
		}else {
			redBod.localPosition = new Vector3(0,correct,0);
			norm.localPosition = new Vector3(0,24,0);


		}


					// Once beenhit is set, these flag-based hits stop; nothing in this class
					// clears it. The flags stack, so litd1 and litd3 together deal damage * 5.
					if (beenhit == true) {
						
					}
					else{
							if (Player.litd1 == true) {
								enemyHP = enemyHP - Player.damage;
			
								beenhit = true;
							}
								
							if (Player.litd2 == true) {
								enemyHP = enemyHP - Player.damage*2.5f;
			
								beenhit = true;
							}
						
							if (Player.litd3 == true) {
								enemyHP = enemyHP - Player.damage*4;
			
								beenhit = true;
							}
							
						}
		
		
		if (failSafe) {
			initB = false;
		}
		
		
		// pPos is sampled during the first 0.05 s of each wtime cycle. If, after wtime - 0.3 s,
		// the enemy is still within 0.05 of that sample on x and z, initB runs for itime seconds.
		// While initB is set, each collision flips multer.
		pTime+= Time.deltaTime;
		if (pTime < 0.05f) {
			pPos = you.position;
			
		}
		
		if (pTime > wtime) {
			pTime = 0;
		}
		
			if (you.position.x - pPos.x > -0.05f) {
				if (you.position.x - pPos.x < 0.05f) {
					if (you.position.z - pPos.z > -0.05f) {
						if (you.position.z - pPos.z < 0.05f) {
							if (pTime > (wtime - 0.3f)) {
								initB = true;
								
							}
						}
					}
				}
			}
		if (initB == true) {
			init+=Time.deltaTime;
		}
		if (init > itime) {
			initB = false;
			init = 0;
		}
		if (fireBoss) {
			fireTimer += Time.deltaTime;
			if (fireTimer > fireTuna) {
				Instantiate(fire,transform.position, emite.rotation);
				fireTimer = 0;							
			}
		}
		
		// bossHPY is static, so any boss with HP above zero sets the player flag for all enemies.
		if (bossHPY > 0) {
			
			Player.ssshhh = true;
			}else {
				Player.ssshhh = false;

			}

		
		burning += Time.deltaTime;

		// A slow lasts 0.3 s after the last slowing hit. The reset runs first, so a flag set
		// within the window still applies below.
		Stimer += Time.deltaTime; 

		if (Stimer > 0.3f) {
			slow11 = false;
			slow22 = false;
			slow33 = false;
			enemySpeed = ES;
			particleSlow.Stop ();
		}else {
			particleSlow.Play ();

		}
		
		// The checks run in order, so the strongest set flag wins. With ES 1, slow33 gives a speed
		// of about 0.286.
		if (slow11 == true) {
			enemySpeed = ES / 1.5f;
		}

		if (slow22 == true) {
			enemySpeed = ES / 2.25f;
		}

		if (slow33 == true) {
			enemySpeed = ES / 3.5f;
		}
		
	//FreezeTag

			//freeze
			if (harlemshake) {
			initB = false;
			FacePlayer();
			
			steer.m_maxSpeed = 0;
			steer.enabled = false;
			
			
		}else {
				if (SafeDoorScript.ready == false) {
					
					initB = false;
					FacePlayer();
					
					steer.m_maxSpeed = 0;
					steer.enabled = false;
					particleSlow.Stop();
			
		}else {

			rtimer += Time.deltaTime;
			timer += Time.deltaTime;

			// HP must stay at or below zero for more than 0.2 s of accumulated frames before death
			// runs. sB raises the death sound flag once.
			if (enemyHP <= 0) {
				deadB = true;
				dTimer += Time.deltaTime;
				
				if (sB) {
					NewFxScript.snakespikeDie = true; 
					sB = false;
				}

				if (dTimer > 0.2f) {
					death();
				}
			}else {
				deadB = false;
				dTimer = 0;
			
			}
		
			dist = Vector3.Distance(plya.transform.position, you.position); 

		//attacking
		if (attacking == true) {
			FacePlayer();
		}
		
		
		}

		// Burning lasts 3 s after a fire hit. The loss per second is Player.damage times the
		// number of fa flags set. For example, damage 10 with two flags gives 20 per second.
		if (burning < 3) {
			if (Player.fa1 == true || Player.fa2 == true || Player.fa3 == true) {
				if (Player.fa1 == true && Player.fa2 == true && Player.fa3 == true) {
					enemyHP = enemyHP - (Time.deltaTime * Player.damage * 3);
				}
				else if ((Player.fa1 == true && Player.fa2 == true) || (Player.fa1 == true && Player.fa3 == true) || (Player.fa2 == true && Player.fa3 == true)) {
					enemyHP = enemyHP - (Time.deltaTime * Player.damage * 2);
				}
				else {
					enemyHP = enemyHP - (Time.deltaTime * Player.damage);
				}
			}

			if (!PE.isPlaying) {
				PE.Play ();
			}
		} else if (PE.isPlaying) {
			PE.Stop ();
		}
		}
		}
	}
	
	/// <summary>
	/// Slerps toward the player at rotationSpeed. It then writes back the raw quaternion x and z
	/// components taken before the turn, so an upright enemy keeps turning only about the vertical
	/// axis.
	/// </summary>
	public virtual void FacePlayer(){
		Quaternion rotation = Quaternion.LookRotation(ply.transform.position - transform.position);


		float px = transform.rotation.x; 
		float pz = transform.rotation.z; 

		transform.rotation = Quaternion.Slerp (transform.rotation, rotation, Time.deltaTime * rotationSpeed);

		float x = px; 
		Quaternion rotX = transform.rotation;
		rotX.x = x; 
		transform.rotation = rotX;
		float z = pz; 
		Quaternion rotZ = transform.rotation;
		rotZ.z = z; 
		transform.rotation = rotZ;

	}

	public virtual void death(){

		if (level1sub) {
			NewFxScript.firstKey = true;
		}


		if (shotDetonator != null) {
			
			Destroy (shotDetonator);
		}

		// With any lifesteal flag set, the player gains Player.dml unless already at or above max
		// HP, in which case HP is clamped to max.
		if (Player.ls1 == true || Player.ls2 == true || Player.ls3 == true) {
			if (Player.curHP >= Player.maxHP) {
				Player.curHP = Player.maxHP; 
			}else {
				Player.curHP = Player.curHP + Player.dml; 
			}

		}
		
		// Records this monster as killed under the key MON plus monNum, with the value 1.
		string monMonkey = "MON" + monNum; 
		
		PlayerPrefs.SetInt (monMonkey, 1);

		LoadingScript.killd = LoadingScript.killd + 1; 

		Player.exp = Player.exp + expReward;
		// Score is expReward * (dunglvl + 100). For example, 12 with dunglvl 2 gives 1224.
		Player.score = Player.score + (expReward * (Player.dunglvl + 100)); 
		Instantiate (temp, new Vector3 (transform.position.x, 1, transform.position.z),
			Quaternion.identity);			                     
			
		treasureScript.InstantiateTreasure ();

		deadMove = true;

		chase.deadPlayer(); 
		chase.enabled = false;

		steer.enabled = false;
		
	}

	/// <summary>
	/// Retires the enemy without rewards. It lowers the LoadingScript.monsta count and sets
	/// deadMove so Update parks it.
	/// </summary>
	public virtual void undeath(){
		LoadingScript.monsta = LoadingScript.monsta - 1; 
		
		chase.enabled = false;

		steer.enabled = false;
		deadMove = true;
		
	}
	
	/// <summary>
	/// Each tag applies its own damage or effect, and several blocks can run for one hit. multi is
	/// reset to 1 at the end, so a crit affects only the hit that rolled it.
	/// </summary>
	public virtual void OnCollisionEnter(Collision hit){

		if (hit.gameObject.tag == "EnemySlow") {
			flashTimer = 0; 
			enemyHP -= Player.damage * 2;
			slow33 = true;
			Stimer = 0;
		}

		if (hit.gameObject.tag == "EnemyFire") {
			flashTimer = 0; 
			enemyHP -= Player.damage * 2;
			burning = 0; 
		}
		
		if (hit.gameObject.tag == "nitro") {
			flashTimer = 0; 
			enemyHP -= Player.damage * 2;

		}
		
		// Contact hands the precomputed bounce to Player and starts this enemy's post-hit pause.
		if (hit.gameObject.tag == "Player") {
			Player.knockers = 4; 
			Player.bounceX = bounceAgentX;
			Player.bounceY = bounceAgentY;
			pauseGuy = true;
			pauseTimer = 0; 
			
		}
		
			if (initB == true) {
				if(multer == 1) {
					multer = -1;
				}
				else {
					multer = 1;
				}
			}
		
		if (hit.gameObject.tag == "bullet") {

			// A retreat starts only if HP exceeds one base hit, checked before this hit's damage
			// is subtracted.
			if (!retreat) {
				if (enemyHP > Player.damage) {
					retreat = true;
				}
			}

            NewFxScript.snakespikeHit = true; 

			flashTimer = 0; 
			if (Player.fa1 == true || Player.fa2 == true || Player.fa3 == true) {
				burning = 0;
				
				
			}
			
			
			// Range over ints excludes 5, so a crit is one roll in five. With a crit, one, two or
			// all three cr flags give multipliers of 2, 3 or 4.
			int crit = UnityEngine.Random.Range(0,5);
			
			if (crit == 4) {
				if (Player.cr1 == true || Player.cr2 == true || Player.cr3 == true) {
					if (Player.cr1 == true && Player.cr2 == true && Player.cr3 == true) {
						multi = 4;
					}
					else if ((Player.cr1 == true && Player.cr2 == true) || (Player.cr2 == true && Player.cr3 == true) || (Player.cr1 == true && Player.cr3 == true)) {
						multi = 3;
					}
					else {
						multi = 2;
					}
					
					Player.critTimer = 0;
				}else {
					multi = 1;
				}
			}
			
			if (Player.ls1 == true || Player.ls2 == true || Player.ls3 == true) {
				
				enemyHP = enemyHP - ((Player.damage * multi));}
			else {
				
				enemyHP = enemyHP - ((Player.damage * multi));}
			
			
			if (Player.slow1 == true || Player.slow2 == true || Player.slow3 == true) {
				
				if (Player.slow1 == true && Player.slow2 == true && Player.slow3 == true) {
					slow33 = true;
					Stimer = 0;
				}
				else if ((Player.slow1 == true && Player.slow2 == true) || (Player.slow2 == true && Player.slow3 == true) || (Player.slow1 == true && Player.slow3 == true)) {
					slow22 = true;
					Stimer = 0;
				}
				else {
					slow11 = true;
					Stimer = 0;
				}
				
			}
			
		}
		
		if (hit.gameObject.tag == "Coldeath") {
			undeath();
		}
		

		
		// Uses MStats.damage, scaled by the current multi.
		if (hit.gameObject.tag == "mbullet") {
			
			
			enemyHP = enemyHP - ((MStats.damage * multi));}
		
		multi = 1;
	}

	/// <summary>
	/// Shield hits deal Player.shieldD and can start burning and slows, but never crit.
	/// </summary>
	public virtual void OnTriggerEnter(Collider hit){


		if(hit.gameObject.tag == "shield") {

            NewFxScript.snakespikeHit = true; 

            flashTimer = 0; 
			
			enemyHP = enemyHP - (Player.shieldD);
			
			if (Player.fa1 == true || Player.fa2 == true || Player.fa3 == true) {
				burning = 0;
				
				
			}
			
			
			if (Player.slow1 == true || Player.slow2 == true || Player.slow3 == true) {
				
				if (Player.slow1 == true && Player.slow2 == true && Player.slow3 == true) {
					slow33 = true;
					Stimer = 0;
				}
				else if ((Player.slow1 == true && Player.slow2 == true) || (Player.slow2 == true && Player.slow3 == true) || (Player.slow1 == true && Player.slow3 == true)) {
					slow22 = true;
					Stimer = 0;
				}
				else {
					slow11 = true;
					Stimer = 0;
				}
				
			}
		}
		

		
		if (hit.gameObject.tag == "Elec") {
			if (imu) {
				
				
				
			}else {
				shocking = true;
			}
		}
		
		// Through a trigger, a boss takes no bullet damage while
		// MobyRichardFightControl.mobyArmour is above zero, unless a lifesteal flag is set. Unlike
		// the collision path, this does not start a retreat.
		if (hit.gameObject.tag == "bullet") {
            NewFxScript.snakespikeHit = true; 

            flashTimer = 0; 
			if (Player.fa1 == true || Player.fa2 == true || Player.fa3 == true) {
				burning = 0;
				
				
			}
			
			
			
			int crit = UnityEngine.Random.Range(0,5);
			
			if (crit == 4) {
				
				if (Player.cr1 == true || Player.cr2 == true || Player.cr3 == true) {
					if (Player.cr1 == true && Player.cr2 == true && Player.cr3 == true) {
						multi = 4;
					}
					else if ((Player.cr1 == true && Player.cr2 == true) || (Player.cr2 == true && Player.cr3 == true) || (Player.cr1 == true && Player.cr3 == true)) {
						multi = 3;
					}
					else {
						multi = 2;
					}
					
					Player.critTimer = 0;
				}else {
					multi = 1;
				}
				
			}
			
			
			
			if (Player.ls1 == true || Player.ls2 == true || Player.ls3 == true) {
				
				enemyHP = enemyHP - ((Player.damage * multi));}
			else {
				
				if (boss == true) {
					if (MobyRichardFightControl.mobyArmour > 0) {
						
						
					}else {

						enemyHP = enemyHP - ((Player.damage * multi));}
				}else {
					
					enemyHP = enemyHP - ((Player.damage * multi));}
				
			}
			multi = 1;
			
			if (Player.slow1 == true || Player.slow2 == true || Player.slow3 == true) {
				
				if (Player.slow1 == true && Player.slow2 == true && Player.slow3 == true) {
					slow33 = true;
					Stimer = 0;
				}
				else if ((Player.slow1 == true && Player.slow2 == true) || (Player.slow2 == true && Player.slow3 == true) || (Player.slow1 == true && Player.slow3 == true)) {
					slow22 = true;
					Stimer = 0;
				}
				else {
					slow11 = true;
					Stimer = 0;
				}
				
			}
			
			
		}
		
		
		
	}


	/// <summary>
	/// Sand speeds are re-read from MovableTrigger every frame the enemy stays inside, so a moving
	/// sand zone can change them.
	/// </summary>
	public virtual void OnTriggerStay(Collider hit){
		if (hit.gameObject.tag == "sand") {
			
			sandxspeed = ((MovableTrigger)hit.gameObject.GetComponent(typeof(MovableTrigger))).XspeedRet();
			sandzspeed = ((MovableTrigger)hit.gameObject.GetComponent(typeof(MovableTrigger))).ZspeedRet();
			
			sandwigga = true;
		}
		if (hit.gameObject.tag == "Elec") {
			if (imu) {
				
				
				
			}else {
				shocking = true;
			}
			
			
		}
	}
	
	
	/// <summary>
	/// Leaving sand stops the drift. An Elec zone sets shocking on exit as well as on enter and
	/// stay, unless imu is set.
	/// </summary>
	public virtual void OnTriggerExit(Collider hit){
		
		
		if (hit.gameObject.tag == "sand") {
			sandwigga = false;
		}
		
		
		if (hit.gameObject.tag == "Elec") {
			if (imu) {
				
				
				
			}else {
				shocking = true;
			}
			
			
		}
	}

}
