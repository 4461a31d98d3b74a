/*
 * Drives one enemy that wanders on the x–z plane around its spawn point, turns when contact
 * normals show it struck something, and loses HP to player attacks whose strength comes from
 * static Player flags. Awake scales HP, experience and speed by Player.dunglvl through AIBalancing
 * and picks a tag; Start then stores the spawn point and the scaled speed as ES, which slows
 * divide from. Each Update faces and moves the enemy and applies one-shot, slow and burning
 * damage. While SafeDoorScript.ready is set and the enemy is not frozen, HP held at or below zero
 * for 0.3 s calls death, which pays rewards and destroys the enemy with its six oneTwo objects.
 * Collision and trigger callbacks mostly set the timers, flags and HP that Update reads.
 */
using UnityEngine;

public class AIPinch : MonoBehaviour {

	public NewTreasureScript treasureScript;
	public float leftMax = -10;  public float rightMax = 10;  public float upMax = 10;  public float downMax = -10;
	public float speed = 1;  public float Occur = 2;
	/// <summary>
	/// upChange true moves the enemy toward +z and leftChange true toward +x; both collision
	/// handlers set them from the contact normal.
	/// </summary>
	public bool upChange = true;  public bool leftChange = true;

	public Transform thisTransform;
	public float speedUp;  public float speedLeft;
	/// <summary>
	/// When upTimer or downTimer passes UT or DT, Update draws a new threshold and speed and
	/// restarts that timer.
	/// </summary>
	public float upTimer;  public float downTimer;
	public float UT;  public float DT;  public float ZLock;
	
	public float swayLength = 1;  private float timer;  private bool sway = true;  public float swayIntencity = 2;
	
	public Vector3 originPos;  public float enemyHP = 15;  public bool deadB;  public float dTimer;  public float expReward = 30;
	/// <summary>
	/// dist is recomputed each Update and checked against awake to gate movement and collision
	/// hits.
	/// </summary>
	public GameObject re;  public float RMov = 4.3f;  public AudioClip shoot;  public float dist;
	public GameObject ply;  public float awake = 12;
	/// <summary>
	/// Stimer counts seconds since the last slow; ES is the unslowed speed captured in Start.
	/// </summary>
	public bool slow11;  public bool slow22;  public bool slow33;  public float ES;  public float Stimer;
	public GameObject temp;
	/// <summary>
	/// Crit multiplier for the current bullet hit; both bullet paths reset it to 1 after dealing
	/// damage.
	/// </summary>
	public float multi = 1;
	/// <summary>
	/// Seconds since the last burning hit; starting at 3 means no burn until a hit resets it.
	/// </summary>
	public float burning = 3;
	
	public ParticleSystem PE;
	public Animation anim;
	/// <summary>
	/// Set to 0 on each hit; the red body shows for its first 0.1 s.
	/// </summary>
	public bool beenhit;  public float flashTimer;
	public GameObject[] antizor;
	public Color[] c;  public Color acr;
	public bool sB = true;
	
	/// <summary>
	/// Seconds since the last contact-driven turn, giving a 0.05 s debounce.
	/// </summary>
	public float changeT;
	public float sandxspeed;
	public float sandzspeed;
	public bool sandwigga;
	
	public Rigidbody lolrigid;	
	/// <summary>
	/// Set while inside a timeFreeze trigger; Update then skips movement and the death countdown,
	/// though burning damage still runs.
	/// </summary>
	public bool harlemshake;	
	
	public int monNum;


	/// <summary>
	/// targ is moved to tarPot, a far point along the heading, so the enemy turns toward where it
	/// moves; oneTwo must hold at least six objects, all destroyed with the enemy.
	/// </summary>
	public Transform targ;  public Vector3 tarPot;  public float bounceAgentX = 2;  public float bounceAgentY = 2;  public float bounceIntensity = 4;	public GameObject[] oneTwo;

	/// <summary>
	/// redBod and norm swap between local y = correct (shown) and y = 24 to flash the enemy red.
	/// </summary>
	public Transform redBod;  public Animation redAnim;  public Transform norm;  public float correct;

	public int hita;
	
	public float rotationSpeed = 5;
	

	public float[] enemyHPIP;
	public float[] expRewIP;
	/// <summary>
	/// Indexed by Player.dunglvl in Awake, where the value only selects the tag.
	/// </summary>
	public float[] damageIP;	
	private float damage;	
	
	public ParticleSystem particleSlow;

	public virtual void Awake () {
		// Needs an AIBalancing component here, with percent arrays covering every dungeon level;
		// baseLevelHP 20 with a 150 entry gives 30 HP.
		AIBalancing AIBalance = (AIBalancing) GetComponent(typeof(AIBalancing));
		enemyHP = AIBalance.baseLevelHP * (AIBalance.hpPercents[(int)Player.dunglvl] / 100f);
		expReward = AIBalance.baseLevelXP * (AIBalance.xpPercents[(int)Player.dunglvl] / 100f);
		speed *= AIBalance.speedPercents[(int)Player.dunglvl] / 100f;
		
		particleSlow.Stop();
		
		damage = damageIP[(int)Player.dunglvl];
		
		
		// Values other than 2 to 5 leave the tag unchanged.
		if (damage == 2) {
			gameObject.tag = "lizard";
		}
		else if (damage == 3) {
			gameObject.tag = "bear";
		}
		else if (damage == 4) {
			gameObject.tag = "fourf";
		}
		else if (damage == 5) {
			gameObject.tag = "demon";
		}
		
		
	}
	
	public virtual void Start () {
		thisTransform = (Transform) GetComponent(typeof(Transform));
		originPos = thisTransform.position;
		particleSlow.Stop();
		// Awake runs before Start, so ES already includes the level speed scaling.
		ES = speed;
		// Starting above 0.1 keeps the red body hidden until the first hit.
		flashTimer = 3;
		
		rotationSpeed = 6;
	}
	
	public virtual void Update () {
		ply = GameObject.FindWithTag("Player");
		dist = Vector3.Distance(ply.transform.position, thisTransform.position);
		
		
		targ.position = new Vector3(tarPot.x, tarPot.y, tarPot.z);
		
		// Slerp by deltaTime × rotationSpeed eases the facing toward targ instead of snapping.
		Quaternion targetLok = Quaternion.LookRotation(targ.position - transform.position);
		transform.rotation = Quaternion.Slerp(transform.rotation, targetLok, Time.deltaTime * rotationSpeed);
		
		if (thisTransform.position.x <= ply.transform.position.x) {
			// On both axes the knockback points from enemy to player. Example: player 2 units right
			// of the enemy with intensity 4 gives 0.065*2*4 = 0.52.
			bounceAgentX = 0.065f*(ply.transform.position.x - thisTransform.position.x)*bounceIntensity;	
		}		
		
		if (thisTransform.position.z <= ply.transform.position.z) {
			bounceAgentY = -0.065f*(thisTransform.position.z - ply.transform.position.z)*bounceIntensity;	
		}		
		
		if (thisTransform.position.z > ply.transform.position.z) {
			bounceAgentY = 0.065f*(ply.transform.position.z - thisTransform.position.z)*bounceIntensity;
		}		
		
		if (thisTransform.position.x > ply.transform.position.x) {
			bounceAgentX = -0.065f*(thisTransform.position.x - ply.transform.position.x)*bounceIntensity;	
		}		
				
		
		
		// Example: sandxspeed 10 drifts the enemy 2 units per second along x.
		if (sandwigga == true) {
			Vector3 sandPos = transform.position;
			sandPos.x += sandxspeed/5*Time.deltaTime;
			sandPos.z += sandzspeed/5*Time.deltaTime;
			transform.position = sandPos;
		}	
		
		flashTimer += Time.deltaTime;
		changeT += Time.deltaTime;
		
		if (flashTimer < 0.1f) {
			redBod.localPosition = new Vector3(0, correct, 0);
			norm.localPosition = new Vector3(0, 24, 0);
		}
		else {
			redBod.localPosition = new Vector3(0, 24, 0);
			norm.localPosition = new Vector3(0, correct, 0);
		}		
		
		// beenhit is only set here, so the litd flags damage this enemy in one frame at most;
		// flags set together stack, litd1 with litd3 taking 5 × damage.
		if (beenhit == false) {
			if (Player.litd1) {
				enemyHP -= Player.damage;
				beenhit = true;
			}

			if (Player.litd2) {
				enemyHP -= Player.damage*2.5f;
				beenhit = true;
			}

			if (Player.litd3) {
				enemyHP -= Player.damage*4;
				beenhit = true;
			}
		
		}
		anim.Play("run");
		redAnim.Play("run");
		burning += Time.deltaTime;
		Stimer += Time.deltaTime;
		
		// OnTriggerEnter resets Stimer when it slows, so a slow lasts 0.3 s unless refreshed, with
		// the slow particles playing meanwhile.
		if (Stimer > 0.3f)
		{
			slow11 = false; slow22 = false; slow33 = false; speed = ES;
			particleSlow.Stop();
		}
		else {
			particleSlow.Play();
		}
		
		// The strongest set flag wins because it is checked last; ES 3 with slow22 gives about
		// 1.33.
		if (slow11)  speed = ES/1.5f;
		if (slow22)  speed = ES/2.25f;
		if (slow33)  speed = ES/3.5f;
		
		if (harlemshake == true) {
			//Do nothing
		}
		else {
		if (SafeDoorScript.ready) {
			// sB makes the die effect flag fire only once per enemy.
			if (enemyHP <= 0) {
				deadB = true;
				dTimer += Time.deltaTime;
				
				if (sB == true) {
					NewFxScript.pinchtailDie = true;
					
					sB = false;
				}
				
				if (dTimer > 0.3f) {
					death();
				}
			}
			else {
				deadB = false;
				dTimer = 0;
			}
			
			upMax = originPos.z + RMov;
			downMax = originPos.z - RMov;
			leftMax = originPos.x - RMov;
			rightMax = originPos.x + RMov;
			upTimer += Time.deltaTime;
			downTimer += Time.deltaTime;
			
			timer += Time.deltaTime;
			// With UT and DT starting at 0, the first frame within awake distance rolls both.
			if (dist < awake) {
			
			
			if (upTimer > UT) {
				// Integer Random.Range excludes its upper bound, giving 7 to 10; with Occur 2, UT
				// and speedUp fall between 3.5 and 5.
				UT = Random.Range(7, 11) / Occur;
				speedUp = Random.Range(7, 11) / Occur;
				upTimer = 0;
			}
			
				
			if (downTimer > DT) {
				// Both divisions are integer: 4 to 8 gives DT 2, 3 or 4 whole seconds, and 4 to 9
				// gives speedLeft 2, 3 or 4.
				DT = Random.Range(4, 9) / 2;
				speedLeft = Random.Range(4, 10) / 2;
				downTimer = 0;
			}				
				
			
			Vector3 movePos;
			if (upChange) {
				movePos = thisTransform.position;
				movePos.z 	+= 	speedUp*Time.deltaTime*speed;
				thisTransform.position = movePos;
				// The 1000 factor puts tarPot far enough that it points near the heading from
				// anywhere; speedUp 4 and speedLeft 3 give x 3000, z 4000.
				tarPot.z = speedUp*1000;
			}
			else {
				movePos = thisTransform.position;
				movePos.z 	-= 	speedUp*Time.deltaTime*speed;
				thisTransform.position = movePos;
				tarPot.z = speedUp*-1000;
			}

			if (leftChange) {
				movePos = thisTransform.position;
				movePos.x 	+= 	speedLeft*Time.deltaTime*speed;
				thisTransform.position = movePos;
				tarPot.x = speedLeft*1000;
			}
			else {
				movePos = thisTransform.position;
				movePos.x 	-= 	speedLeft*Time.deltaTime*speed;
				thisTransform.position = movePos;
				tarPot.x = speedLeft*-1000;
			}
			
			
		}
		}
		}
		// Damage per second is Player.damage times the number of fa flags set, so damage 10 with
		// two flags removes 20 HP per second.
		if (burning < 3) {
			if (Player.fa1 || Player.fa2 || Player.fa3) {
				if (Player.fa1 && Player.fa2 || Player.fa1 && Player.fa3 || Player.fa2 && Player.fa3) {
					if (Player.fa1 && Player.fa2 && Player.fa3) {
						enemyHP -= Time.deltaTime*Player.damage*3;
					}
					else {
						enemyHP -= Time.deltaTime*Player.damage*2;
					}
				} else {
						enemyHP -= Time.deltaTime*Player.damage*1;
				}
			}


			if (PE.isPlaying) 	{

			}	
			else {
				PE.Play();
			}
		}
		else {
			// PE plays through the 3 s burn window and stops once it ends.
			if (PE.isPlaying) 	{
				PE.Stop();
			}
		}
	}
	
	public virtual void OnCollisionStay (Collision hit) { 
		if ( (dist < awake) && (changeT > 0.05f) ) {
			float ZLock = hit.contacts[0].normal.z;
			float XLock = hit.contacts[0].normal.x;
			int sixpesik = 0;
			
			// Later checks override earlier ones, so x beyond ±0.5 beats z, and a normal with both
			// within ±0.5 stays 0, handled like z below −0.5.
			if (ZLock < -0.5) { sixpesik = 0; }
			if (ZLock > 0.5) { sixpesik = 2; }
			if (XLock > 0.5) { sixpesik = 1; }
			if (XLock < -0.5) { sixpesik = 3; }
			
			// Example: two x-side contacts bring hita to 2; the next z-side contact resets it
			// without flipping upChange, and the one after can flip it again.
			if (sixpesik == 1) {					leftChange = true;  hita++;		}
			else if (sixpesik == 3) {				leftChange = false;  hita++;	}
			else if (sixpesik == 0) {	if (hita < 2) upChange = false;  else hita = 0;   }			
			else {						if (hita < 2) upChange = true;  else hita = 0;  }			
			changeT = 0;
		}
	}		
	
	public virtual void OnCollisionEnter(Collision hit) {
		// Passes the knockback computed in Update, whatever the distance.
		if (hit.gameObject.tag == "Player") {
			Player.knockers = 4;		
			Player.bounceX = bounceAgentX;
			Player.bounceY = bounceAgentY;
			NewFxScript.knockback = true;
		}
		// Only these hits need awake distance; the shield and bullet triggers in OnTriggerEnter do
		// not.
		if (dist < awake) {
			if (hit.gameObject.tag == "nitro") {
				flashTimer = 0;
				
				enemyHP -= Player.damage*2;
			}

			if (hit.gameObject.tag == "bullet") {
				flashTimer = 0;
				NewFxScript.pinchtailHit = true;
				
				if (Player.fa1 || Player.fa2 || Player.fa3) {
					burning = 0;	
				}
				
				
				// Random.Range(0, 5) is 0 to 4, so one bullet in five rolls a crit, using multi 2, 3
				// or 4 by how many cr flags are set.
				int rand = Random.Range(0, 5);
				if (rand == 4) {
					
						if (Player.cr1 || Player.cr2 || Player.cr3) {
							
							if (Player.cr1 && Player.cr2 || Player.cr2 && Player.cr3 || Player.cr1 && Player.cr3) {
								if (Player.cr1 && Player.cr2 && Player.cr3) {
									multi = 4;
								}
								else multi = 3;
							} else multi = 2;
						
							Player.critTimer = 0;
						}
						else {
							multi = 1;
						}
				}
						
						if (Player.ls1 || Player.ls2 || Player.ls3) {
							enemyHP -= Player.damage * multi;				
						}
						else {
							
							enemyHP -= Player.damage* multi;
						}						
						
				
				
					
				}
				
				
			
			// Removes the enemy through undeath, with no experience, score or treasure.
			if (hit.gameObject.tag == "Coldeath") {
				undeath();
			}
							
				
			
			
			// Same normal classification as OnCollisionStay but without the hita count, so each
			// qualifying contact turns.
			if (changeT > 0.05f) {
			
			
			
			
			float ZLock = hit.contacts[0].normal.z;
			float XLock = hit.contacts[0].normal.x;
			int sixpesik = 0;
			
			if (ZLock < -0.5) { sixpesik = 0; }
			if (ZLock > 0.5) { sixpesik = 2; }
			if (XLock > 0.5) { sixpesik = 1; }
			if (XLock < -0.5) { sixpesik = 3; }
			
			if (sixpesik == 1) leftChange = true;
			else if (sixpesik == 3) leftChange = false;
			else if (sixpesik == 0) upChange = false;
			else upChange = true;
			changeT = 0;
			}
			multi = 1;
		}
		
	}
		
	public virtual void undeath () {
		// Lowers the live monster count before destroying the six linked objects and this enemy.
		LoadingScript.monsta--;
		Destroy(oneTwo[0]);
		Destroy(oneTwo[1]);
		Destroy(oneTwo[2]);
		Destroy(oneTwo[3]);
		Destroy(oneTwo[4]);
		Destroy(oneTwo[5]);
		Destroy(gameObject);
		
		
	}
	
	
	public virtual void death() {
		// Any ls flag heals Player.dml per kill, or clamps HP to maxHP if it is already there or
		// above.
		if (Player.ls1 || Player.ls2 || Player.ls3) {
			if (Player.curHP >= Player.maxHP) {
				Player.curHP = Player.maxHP;
			}
			else Player.curHP+= Player.dml;
		}

		
		string MonNum = "MON" + monNum;
		// Records the kill under "MON" plus monNum, so monNum 7 uses key MON7.
		PlayerPrefs.SetInt(MonNum, 1);
		Player.exp += expReward;
		// Example: expReward 30 at dunglvl 2 adds 30 × 102 = 3060 score.
		Player.score += expReward * (Player.dunglvl+100);
		LoadingScript.killd++;
		
		
		treasureScript.InstantiateTreasure();
				
		
		// Spawns temp at the enemy's x and z, with y fixed at 1.
		Instantiate(temp, new Vector3(transform.position.x, 1, transform.position.z), transform.rotation);

		Destroy(oneTwo[0]);
		Destroy(oneTwo[1]);
		Destroy(oneTwo[2]);
		Destroy(oneTwo[3]);
		Destroy(oneTwo[4]);
		Destroy(oneTwo[5]);
		
		Destroy(gameObject);		
}

public virtual void OnTriggerStay(Collider hit) {
	if (hit.gameObject.tag == "sand") {
		// Re-read on every physics step inside the sand, so speed changes are picked up.
		sandxspeed = ((MovableTrigger) hit.gameObject.GetComponent(typeof(MovableTrigger))).XspeedRet();
		sandzspeed = ((MovableTrigger) hit.gameObject.GetComponent(typeof(MovableTrigger))).ZspeedRet();
		sandwigga = true;
	}	
	
	if (hit.gameObject.tag == "timeFreeze") {
		harlemshake = true;
	}	
	
}		

public virtual void OnTriggerExit(Collider hit) {
	// Leaving either trigger clears the state OnTriggerStay set.
	if (hit.gameObject.tag == "sand") {
		sandwigga = false;
	}	
		
	if (hit.gameObject.tag == "timeFreeze") {
		harlemshake = false;
	}	
			
}						
				
public virtual void OnTriggerEnter(Collider hit) {
	// Shield hits deal Player.shieldD, may start burning, and slow by how many slow flags are set:
	// one gives slow11, two slow22, three slow33.
	if (hit.gameObject.tag == "shield") {
		NewFxScript.pinchtailHit = true;
		flashTimer = 0;
		enemyHP -= Player.shieldD;
		
		if (Player.fa1 || Player.fa2 || Player.fa3) {
			burning = 0;	
		}
		

		if (Player.slow1 || Player.slow2 || Player.slow3) {
		
			if (Player.slow1 && Player.slow2 || Player.slow1 && Player.slow3 || Player.slow2 && Player.slow3) {
				if (Player.slow1 && Player.slow2 && Player.slow3) {
					slow33 = true;
					Stimer = 0;
				}
				else {
					slow22 = true;
					Stimer = 0;
				}
			
			}
			else {
				slow11 = true;
				Stimer = 0;
			}
		}
	}	
	
	// Same crit roll and damage as the collision bullet path.
	if (hit.gameObject.tag == "bullet") {
			NewFxScript.pinchtailHit = true;	
			flashTimer = 0;
			
			if (Player.fa1 || Player.fa2 || Player.fa3) {
				burning = 0;	
			}
			
			
				// The one-in-five roll only sets multi; it is reset after the damage, as the
				// collision path does.
				int rand = Random.Range(0, 5);
				if (rand == 4) {
					
						if (Player.cr1 || Player.cr2 || Player.cr3) {
							
							if (Player.cr1 && Player.cr2 || Player.cr2 && Player.cr3 || Player.cr1 && Player.cr3) {
								if (Player.cr1 && Player.cr2 && Player.cr3) {
									multi = 4;
								}
								else multi = 3;
							}	else multi = 2;
							
							Player.critTimer = 0;
						}
						else {
							multi = 1;
						}
				}
						
						
						if (Player.ls1 || Player.ls2 || Player.ls3) {
							enemyHP -= Player.damage * multi;				
						}
						else {
							
							enemyHP -= Player.damage* multi;
						}						
						multi = 1;
				
				
			}
			
			
			
					
					}

}
