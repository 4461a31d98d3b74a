/*
 * Drives one flying enemy in a Unity scene. Awake scales its health, experience, speed and attack
 * spacing from per-dungeon-level tables, and Update moves it each frame through a four-state
 * cycle: it wanders a box around its start point, flies to a spot near the player, pauses, drops a
 * bomb, and recovers. Collision and trigger callbacks lower enemyHP and reset the timers
 * (flashTimer, burning, Stimer) that Update reads to flash the model red, slow it down and apply
 * burn damage. Once enemyHP reaches zero, Update waits 0.3 seconds and then calls death, which
 * records the kill and hands out rewards. Sand and time-freeze triggers set flags that make the
 * bat drift or freeze its movement and death handling.
 */
using System;
using System.Linq;
using UnityEngine;

[Serializable]
public class AIBat : MonoBehaviour 
	{
	
	/// <summary>
	/// death calls InstantiateTreasure on this reference, so it must be assigned before the bat can
	/// die.
	/// </summary>
	public NewTreasureScript treasureScript;
	/// <summary>
	/// These four bounds form the wander box on x (leftMax/rightMax) and z (upMax/downMax). While
	/// the bat is active, Update overwrites them every frame with originPos plus or minus RMov.
	/// </summary>
	public float leftMax  = -10; // Initial value for this variable.
	public float  rightMax= 10;
	public float upMax = 10;
	public float downMax = -10;
	/// <summary>
	/// Multiplier on every movement step. Update resets it from ES when slows expire and divides ES
	/// while a slow is active.
	/// </summary>
	public float speed = 1; // Initial value for this variable.
	/// <summary>
	/// Divisor for the random wander interval UT and wander speed speedUp.
	/// </summary>
	public float Occur = 2;
	/// <summary>
	/// When true the wandering bat moves toward +z, otherwise toward -z. It flips at the box bounds
	/// and on collisions.
	/// </summary>
	public bool upChange = true; // Initial value for this variable.
	/// <summary>
	/// When true the wandering bat moves toward +x, otherwise toward -x.
	/// </summary>
	public bool leftChange = true; // Initial value for this variable.
	public Transform thisTransform;
	/// <summary>
	/// Per-second wander speeds on z and x, rerolled whenever upTimer passes UT or downTimer passes
	/// DT.
	/// </summary>
	public float speedUp;
	public float speedLeft;
	
	/// <summary>
	/// These timers count up until they pass UT and DT. Both limits start at 0, so the first active
	/// frame rolls the wander speeds.
	/// </summary>
	public float upTimer;
	public float downTimer;
	public float UT;
	public float DT;
	public float ZLock;
	
	public float swayLength  = 1;
	private float timer;
	private bool sway = true;  // Initial value for this variable.
	public float swayIntencity = 2;
	
	/// <summary>
	/// Captured once in Start. It is the centre of the wander box.
	/// </summary>
	public Vector3 originPos;
	
	/// <summary>
	/// Replaced in Awake with the balanced value for the current dungeon level.
	/// </summary>
	public float enemyHP = 15; // Initial value for this variable.
	/// <summary>
	/// deadB is true while enemyHP is at or below zero. dTimer counts that time, and death runs
	/// once it passes 0.3 seconds.
	/// </summary>
	public bool deadB;
	public float dTimer;
	public float expReward = 30; // Initial value for this variable.
	
	public GameObject re;
	/// <summary>
	/// Half-width of the wander box. With origin x = 5 and RMov 4.3, x turns around outside 0.7 to
	/// 9.3.
	/// </summary>
	public float RMov = 4.3f;
	public AudioClip shoot; 
	/// <summary>
	/// Distance to the player, recomputed at the top of every Update and also read by
	/// OnCollisionEnter.
	/// </summary>
	public float dist;
	public GameObject ply;
	/// <summary>
	/// Movement, attacks, and nitro or bullet collision damage only happen while dist is below this
	/// value.
	/// </summary>
	public float awake = 12;
	
	/// <summary>
	/// Three slow tiers that divide ES by 1.5, 2.25 and 3.5. All are cleared once Stimer passes 0.3
	/// seconds.
	/// </summary>
	public bool slow11;
	public bool slow22;
	public bool slow33;
	/// <summary>
	/// ES holds the unslowed speed copied in Start. Stimer is the time since the last slowing hit.
	/// </summary>
	public float ES;
	public float Stimer;
	
	/// <summary>
	/// Spawned at y = 1 under the bat when it dies.
	/// </summary>
	public GameObject temp;
	
	/// <summary>
	/// Damage multiplier for one bullet hit, set by a critical roll and put back to 1 after the
	/// hit.
	/// </summary>
	public float multi = 1;
	/// <summary>
	/// Seconds since the bat was last set alight. Burn damage and PE run while this is below 3, so
	/// the start value of 3 means not burning.
	/// </summary>
	public float burning  = 3; // Initial value for this variable.
	public ParticleSystem PE;
	
	public Animation anim;
	/// <summary>
	/// Once true, the Player.litd damage checks in Update stop. Nothing in this class sets it back
	/// to false.
	/// </summary>
	public bool beenhit;
	/// <summary>
	/// Seconds since the last hit. Below 0.1 the model is tinted red and the red body is swapped
	/// in. Start sets it to 3 so the bat does not flash on spawn.
	/// </summary>
	public float flashTimer;
	
	/// <summary>
	/// Indexed by dungeon level. Materials 0 and 2 of the chosen renderer are tinted, so each entry
	/// needs at least three materials.
	/// </summary>
	public GameObject[] antizor;
	
	public Color[] c;
	public Color acr;
	
	public bool sB  = true;// Initial value for this variable.
	
	/// <summary>
	/// Time since collisions last flipped the wander directions. Flips need more than 0.6 seconds
	/// between them.
	/// </summary>
	public float changeT;
	/// <summary>
	/// Drift speeds read from a MovableTrigger while inside a sand trigger, and applied divided by
	/// 5 while sandwigga is true.
	/// </summary>
	public float sandxspeed;
	public float sandzspeed;
	public bool sandwigga;
	public Rigidbody lolrigid;
	/// <summary>
	/// True while inside a timeFreeze trigger. It skips all movement, attacking and death handling
	/// in Update.
	/// </summary>
	public bool harlemshake;
	
	
	/// <summary>
	/// Forms the PlayerPrefs key written in death, for example "MON7" when monNum is 7.
	/// </summary>
	public int monNum;
	
	
	//Attacking Stuff
	public Transform targ;
	public Transform targ2;
	/// <summary>
	/// Look-at point copied into targ at the start of every frame. While wandering, x and z are set
	/// 1000 times the wander speed out along the heading so the bat faces where it is going.
	/// </summary>
	public Vector3 tarPot;
	/// <summary>
	/// The wander timer only runs while the player is closer than rangeA. chance is the percent
	/// roll that starts an attack.
	/// </summary>
	public float rangeA = 3; // Initial value for this variable.
	public float chance  = 100f; // Initial value for this variable.
	public bool checkAtk;
	public bool atkThem;
	/// <summary>
	/// Landing point of the current attack. It is the player's position offset on x and z, so its y
	/// is the player's height.
	/// </summary>
	public Vector3 spot;
	/// <summary>
	/// Units per second on each axis during an attack, scaled by speed. globalSpeed scales the
	/// wander speeds and is rebalanced in Awake.
	/// </summary>
	public float attackSpeed  = 15;
	public float globalSpeed  = 1f; // Initial value for this variable.
	
	/// <summary>
	/// The distance the monster will land from the player in a drop attack.
	/// </summary>
	public float minDistanceLandFromPlayer = 2f;
	
	/// <summary>
	/// The maximum distance the monster can land from the player in a drop attack.
	/// </summary>
	public float maxDistanceLandFromPlayer = 3f;
	
	/// <summary>
	/// The time between monster's targeting of the player and when the monster drops the attack
	/// </summary>
	public float preAttackDelayTime = 1f;
	
	/// <summary>
	/// the time between when the monster drops the attack and when the monster returns to attacking normally
	/// </summary>
	public float postAttackDelayTime = 0.6f;
	
	/// <summary>
	/// The current time in the targeting phase of dropping an attack
	/// </summary>
	public float preAttackTimer;
	
	/// <summary>
	/// The current time in the post attacking phase of dropping an attack
	/// </summary>
	public float postAttackTimer;
	
	/// <summary>
	/// The current state the monster is in.  Determines what the monster does in Update()
	/// </summary>
	public state curState = state.wandering;
	
	/// <summary>
	/// The minimum time that can pass between attacks.
	/// </summary>
	public float minTimeBetweenAttacks = 3f;
	
	/// <summary>
	/// The mamimum time that can pass between attacks.
	/// </summary>
	public float maxTimeBetweenAttacks = 20f;
	
	/// <summary>
	/// Time spent wandering within rangeA since the last attack or failed roll.
	/// </summary>
	public float wanderTimer;
	/// <summary>
	/// Bomb prefab for the current level, taken from bombSquad in Awake. bCheck makes each approach
	/// drop at most one bomb.
	/// </summary>
	public Transform bomb;
	public bool bCheck = false;
	/// <summary>
	/// During a flash, redBod and norm swap local heights: one sits at correct and the other is
	/// parked at y = 24.
	/// </summary>
	public Transform redBod;
	public Animation redAnim;
	public Transform norm;
	public float correct;
	
	
	/// <summary>
	/// The maximum height the bat can go.
	/// </summary>
	public float maxHeightBat = 6.5f;
	
	/// <summary>
	/// The speed the bat rotates when in a hover or attack sequence.
	/// </summary>
	public float rotationSpeed = 6;
	/// <summary>
	/// Indexed by Player.dunglvl, so it needs an entry for every level reached.
	/// </summary>
	public GameObject[] bombSquad;
	
	/// <summary>
	/// Percentage, per dungeon level, of the minimum 
	/// time between attacks that is used as the real 
	/// minimum time between attacks.
	/// </summary>
	public float[] pctTimeBetweenDrops;
	
	/// <summary>
	/// This is the particle system shown while the monster is slowed.
	/// </summary>
	public ParticleSystem particleSlow;

	/// <summary>
	/// Needs an AIBalancing component on the same object, and every per-level array needs an index
	/// for Player.dunglvl. Percent values are divided by 100: a baseLevelHP of 20 with hpPercents
	/// 150 gives 30 HP.
	/// </summary>
	public void Awake ()
		{
		bomb = bombSquad[(int)Player.dunglvl].transform;
		AIBalancing balance = (AIBalancing) ((MonoBehaviour) this).GetComponent(typeof(AIBalancing));
		enemyHP = balance.baseLevelHP * (balance.hpPercents[(int)Player.dunglvl] /100f);
		expReward = balance.baseLevelXP * (balance.xpPercents[(int)Player.dunglvl] /100f);
		globalSpeed = globalSpeed * (balance.speedPercents[(int)Player.dunglvl] /100f);
		// For example, 3 seconds with a table value of 50 gives a real minimum of 1.5 seconds
		// between attacks.
		this.minTimeBetweenAttacks = minTimeBetweenAttacks * (pctTimeBetweenDrops[(int)Player.dunglvl] /100f);
		}

	
	
	
	
	
	/// <summary>
	/// Captures the spawn position as the wander centre and copies speed into ES before any slow
	/// can change it.
	/// </summary>
	public virtual void Start ()
		{
		this.thisTransform = (Transform) ((MonoBehaviour) this).GetComponent(typeof(Transform));	
		
		originPos = thisTransform.position;
		ply = GameObject.FindWithTag("Player");
		
		ES=speed;
		
		flashTimer = 3;
			
		}
	
	
	/// <summary>
	/// Wanders near the player until minTimeBetweenAttacks has passed, then moves into an attack 
	/// at a random place near the player and drops a bomb. The phases are tracked by curState.
	/// </summary>
	public virtual void Update ()
		{
		
		anim.Play("Fly");
		redAnim.Play("Fly");
		
		// The player is looked up by tag every frame, and dist drives every range check that
		// follows.
		ply = GameObject.FindWithTag("Player");	
		dist = Vector3.Distance(ply.transform.position,thisTransform.position);
		// targ takes tarPot as left by the previous frame's wander or attack code.
		targ.position= new Vector3(tarPot.x, tarPot.y, tarPot.z);
		
		float newDistance;
		float distanceToGo;
		// The else below pairs with the chance roll, so a failed roll restarts the full wait. With
		// chance 100, the integer roll (0 to 99) always passes.
		if(curState == state.wandering && dist < rangeA)
				{
				wanderTimer +=Time.deltaTime;
				if(wanderTimer > minTimeBetweenAttacks)
				if(UnityEngine.Random.Range(0, 100) < chance)
					{
						curState = state.attacking;
						spot = ply.transform.position;
						// newDistance offsets x and distanceToGo offsets z. Each is drawn between
						// min and max, then negated half the time. With rolls of 0.4 and 0.9, spot
						// is the player's position plus (±2.4, 0, ±2.9).
						newDistance = minDistanceLandFromPlayer + UnityEngine.Random.Range(0 , maxDistanceLandFromPlayer - minDistanceLandFromPlayer);
						distanceToGo = minDistanceLandFromPlayer + UnityEngine.Random.Range(0 , maxDistanceLandFromPlayer - minDistanceLandFromPlayer);
						if(UnityEngine.Random.Range(0 , 100) < 50)
							newDistance = -newDistance;
						if(UnityEngine.Random.Range(0 , 100) < 50)
							distanceToGo = -distanceToGo;
						spot.x += newDistance;	
						spot.z += distanceToGo;
						tarPot = spot;
						targ.position = spot;
						}
				
				else
					wanderTimer = 0;
				}
			
		
		// Sand drift runs in every state, even during a time freeze. A sandxspeed of 5 moves the
		// bat 1 unit per second on x.
		if(sandwigga==true)
					{
			
					{
				    Vector3 v=new Vector3();
					transform.position = v=new Vector3(transform.position.x+sandxspeed/5*Time.deltaTime, 
					transform.position.y, transform.position.z);
					Vector3 vec=new Vector3(transform.position.x, transform.position.y, transform.position.z+sandzspeed/5*Time.deltaTime);
					transform.position=(vec);
					 
					}
						
			
					}	
		flashTimer +=Time.deltaTime;
		changeT+=Time.deltaTime;
		// For 0.1 seconds after any hit, the level's model materials turn red.
		if(flashTimer < 0.1f)
				{
				antizor[(int)Player.dunglvl].GetComponent<Renderer>().materials[0].color = Color.red;
				antizor[(int)Player.dunglvl].GetComponent<Renderer>().materials[2].color = Color.red;
				}
		else 
				{
				antizor[(int)Player.dunglvl].GetComponent<Renderer>().materials[0].color = Color.white;
				antizor[(int)Player.dunglvl].GetComponent<Renderer>().materials[2].color = Color.white;
				}
		
		if(flashTimer < 0.1f)
				{
				redBod.localPosition= new Vector3(0, correct, 0);
				norm.localPosition = new Vector3(0, 24, 0);
				}
		else 
				{
				redBod.localPosition= new Vector3(0, 24, 0);
				norm.localPosition = new Vector3(0, correct, 0);
				}
			
		// Each flag is checked on its own, so if several are set in one frame their damage stacks:
		// 1, 2.5 and 4 times Player.damage.
		if(beenhit == false)
			{
				if(Player.litd1 == true)
					{
					enemyHP = enemyHP-Player.damage;
					beenhit=true;
					}
				if(Player.litd2 == true)
					{
					enemyHP = enemyHP-(Player.damage*2.5f);
					beenhit=true;
					}
				if(Player.litd3 == true)
					{
					enemyHP = enemyHP-(Player.damage*4);
					beenhit=true;
					}
			}
		
		burning+=Time.deltaTime;
		Stimer+=Time.deltaTime;
		
		// Slows last 0.3 seconds after the last slowing hit. Past that, all flags clear and speed
		// goes back to ES, so the checks below leave it unchanged.
		if(Stimer > 0.3f)
			{
			
			
			slow11 = false;
			slow22 = false;
			slow33 = false;
			speed=ES;
			particleSlow.Stop(true);
			}
		else particleSlow.Play(true);
		
		// speed is always recomputed from ES, so slows never compound. If several flags are set,
		// the last check that passes wins. With ES 6 and slow22, speed is about 2.67.
		if(slow11 == true)
			{
			speed=ES/1.5f;
			}
		if(slow22 == true)
			{
			speed=ES/2.25f;
			}
		if(slow33 == true)
			{
			speed=ES/3.5f;
			}
		if(harlemshake==true)
			{
			}
		else
			{
				
			// All death and movement handling waits until SafeDoorScript.ready is true.
			if(SafeDoorScript.ready == true)
				{
				if(enemyHP > 0)
					{
					deadB=false;
					dTimer = 0;
					}
				else
					{
					deadB=true;
					
					
					dTimer +=Time.deltaTime;
					// sB makes sure the death sound flag is raised only once, on the first frame
					// at zero HP. The bat keeps moving during the 0.3 second delay.
					if(sB == true)
						{
						
						NewFxScript.batbratDie=true;
						
						sB = false;
						}
	
					if(dTimer > 0.3f)
						{
						this.death();
						}
					}
				
				this.upMax = this.originPos.z + this.RMov;
				this.downMax = this.originPos.z - this.RMov;
				this.leftMax = this.originPos.x - this.RMov;
				this.rightMax = this.originPos.x + this.RMov;
				
				upTimer +=Time.deltaTime;
				downTimer +=Time.deltaTime;
				timer +=Time.deltaTime;
				if(dist < awake)
					{
					anim.Play("Fly");
					redAnim.Play("Fly");
					
					// Attack approach: x and z each step toward spot only when more than 0.1 away,
					// while y always steps up or down. At attackSpeed 15, speed 1 and a 0.02
					// second frame, each step is 0.3 units.
					if(this.curState == state.attacking)
						{
						float distan = Vector3.Distance(this.transform.position, this.spot);
						if(distan > 0.2f)
							{
							if(spot.x - this.transform.position.x <= -0.1f || spot.x - this.transform.position.x >= 0.1f)
								{
								if ( spot.x  > this.transform.position.x)
									{
									this.thisTransform.position = new Vector3(thisTransform.position.x + (attackSpeed*Time.deltaTime) * speed, 
								                               thisTransform.position.y, 
								                               thisTransform.position.z);
									}
								else
									{
									this.thisTransform.position = new Vector3(thisTransform.position.x - (attackSpeed*Time.deltaTime) * speed, 
								                               thisTransform.position.y, 
								                               thisTransform.position.z);
									}
								}
							
							if(spot.z - this.transform.position.z <= -0.1f || spot.z - this.transform.position.z >= 0.1f)
								{
								if ( spot.z  > this.transform.position.z)
									{
									this.thisTransform.position = new Vector3(thisTransform.position.x, 
								                               thisTransform.position.y, 
								                               thisTransform.position.z + (attackSpeed*Time.deltaTime) * speed);
									}
								else
									{
									this.thisTransform.position = new Vector3(thisTransform.position.x, 
								                               thisTransform.position.y, 
								                               thisTransform.position.z - (attackSpeed*Time.deltaTime) * speed);
									}
								}
							
							if(spot.y > this.transform.position.y)
								{
								this.thisTransform.position = new Vector3(thisTransform.position.x, 
							                               thisTransform.position.y + (attackSpeed*Time.deltaTime) * speed, 
							                               thisTransform.position.z);
								}
							else
								{
								this.thisTransform.position = new Vector3(thisTransform.position.x, 
							                               thisTransform.position.y - (attackSpeed*Time.deltaTime) * speed, 
							                               thisTransform.position.z);
								}
							
							// targ now holds spot (tarPot was set to spot when the attack began),
							// so the bat faces its landing point. It only turns to the player when
							// right on top of them.
							if(dist > 0.3f)
								{
								Quaternion rot = Quaternion.LookRotation(targ.position - this.transform.position);
								this.transform.rotation = Quaternion.Slerp(this.transform.rotation, rot, Time.deltaTime * rotationSpeed);
								}
							else
								{
								Quaternion rot = Quaternion.LookRotation(ply.transform.position - this.transform.position);
								this.transform.rotation = Quaternion.Slerp(this.transform.rotation, rot, Time.deltaTime * rotationSpeed);
								}
							// Marks that an approach happened, so preAttack drops exactly one
							// bomb.
							bCheck = true;
							}
						else
							{
							// Arrival within 0.2 units starts the pause before the drop.
							curState = state.preAttack;
							preAttackTimer = 0;
							}
						}
					else if(this.curState == state.preAttack)
						{
						// The bat hovers facing the player for preAttackDelayTime, then drops the
						// bomb at spot rather than at its own position.
						Quaternion rot = Quaternion.LookRotation(ply.transform.position - this.transform.position);
						this.transform.rotation = Quaternion.Slerp(this.transform.rotation, rot, Time.deltaTime * rotationSpeed);
						
						
						preAttackTimer += Time.deltaTime;
						if(preAttackTimer >= preAttackDelayTime)
							{
							if(bCheck == true)
								Instantiate(bomb, spot, Quaternion.identity);
							bCheck = false;
							curState = state.postAttack;
							postAttackTimer = 0;
							}
						}
					else if(this.curState == state.postAttack)
						{
						// After postAttackDelayTime, wanderTimer is cleared, so the full minimum
						// time must pass again before the next attack.
						Quaternion rot = Quaternion.LookRotation(ply.transform.position - this.transform.position);
						this.transform.rotation = Quaternion.Slerp(this.transform.rotation, rot, Time.deltaTime * rotationSpeed);
						
						postAttackTimer += Time.deltaTime;
						if(postAttackTimer > postAttackDelayTime)
							{
							wanderTimer = 0;
							curState = state.wandering;
							}
						}
					else
						{
						// Wandering: the bat climbs until it reaches maxHeightBat. Setting
						// tarPot.y to 6.5 keeps its look target level at that height.
						if(this.transform.position.y < maxHeightBat)
							{
							this.transform.position = new Vector3(this.transform.position.x, 
						                           this.transform.position.y + (attackSpeed*Time.deltaTime) * speed, 
						                           this.transform.position.z);
							}
						tarPot.y = 6.5f;
						Quaternion rot = Quaternion.LookRotation(targ.position - this.transform.position);
						this.transform.rotation = Quaternion.Slerp(this.transform.rotation, rot, Time.deltaTime * rotationSpeed);
						// Random.Range with ints excludes its upper bound. With Occur 2, UT falls
						// between 2 and 5 seconds and speedUp between 2 and 6.5, times
						// globalSpeed.
						if(upTimer > UT)
							{
							UT = (UnityEngine.Random.Range( 4, 11) / (Occur));
							speedUp = (UnityEngine.Random.Range( 4, 14) / (Occur)) * globalSpeed;
							upTimer =0;
							}
						
						
						if(downTimer > DT)
							{
							// Both divisions here are integer divisions. DT is 0 to 4, and
							// speedLeft is 0 to 5 before globalSpeed. A roll of 7 gives 3, and a
							// roll of 1 gives 0, which stops x drift until the next reroll.
							DT = UnityEngine.Random.Range( 1, 9)/2;
							speedLeft = (UnityEngine.Random.Range( 1, 11)/2) * globalSpeed;
							downTimer =0;
							}
						
						if(upChange == true)
							{
							thisTransform.position = new Vector3(thisTransform.position.x, thisTransform.position.y, 
						                          thisTransform.position.z + (speedUp*Time.deltaTime)*speed);
							// For example, speedUp 3 puts tarPot.z at 3000, a look target far out
							// along the current z heading.
							tarPot.z = speedUp*1000;
							}
						else
							{
							thisTransform.position = new Vector3(thisTransform.position.x, thisTransform.position.y, 
						                          thisTransform.position.z - (speedUp*Time.deltaTime)*speed);
							tarPot.z = speedUp*-1000;
							}
						
						if(leftChange == true)
							{
							thisTransform.position = new Vector3(thisTransform.position.x + (speedLeft*Time.deltaTime)*speed, 
						                          thisTransform.position.y, thisTransform.position.z);
							tarPot.x = speedLeft*1000;
							}
						else
							{
							thisTransform.position = new Vector3(thisTransform.position.x - (speedLeft*Time.deltaTime)*speed, 
						                          thisTransform.position.y, thisTransform.position.z);
							tarPot.x = speedLeft*-1000;
							}
						
						
						// Reversing only the axis that crossed its bound keeps the bat bouncing
						// inside the box.
						if(thisTransform.position.x > rightMax)
							{
							this.leftChange = false;
							}
						if(thisTransform.position.x < leftMax)
							{
							this.leftChange = true;
							}
						if(thisTransform.position.z > upMax)
							{
							upChange = false;
							}
						if(thisTransform.position.z < downMax)
							{
							upChange = true;
							}
						}
					}
				}
			}
			
			
		// Burn damage per second is Player.damage times the number of fa flags set (1, 2 or 3). It
		// runs even during a time freeze. With damage 4 and two flags, the bat loses 8 HP per
		// second.
		if(burning < 3)
			{
			if(Player.fa1 == true||Player.fa2 == true||Player.fa3 == true)
				{
					if(Player.fa1 == true && Player.fa2 == true|| Player.fa1 == true && Player.fa3 == true || Player.fa2 == true && Player.fa3 == true)
						{
							if(Player.fa1 == true && Player.fa2 == true && Player.fa3 == true)
							enemyHP = enemyHP - Time.deltaTime * Player.damage*3;
						else
							enemyHP = enemyHP - Time.deltaTime * Player.damage*2;
						
						}
					else
						enemyHP = enemyHP - Time.deltaTime * Player.damage*1;
				}
			
			if(PE.isPlaying == true)
				{
				}
			else PE.Play(true);
			}
		else if(PE.isPlaying == true)
			PE.Stop(true);
			
		}
	
	
	
	
	/// <summary>
	/// While touching anything, both wander directions flip, but at most once every 0.6 seconds.
	/// </summary>
	public virtual void OnCollisionStay ( Collision hit )
		{
		if(changeT > 0.6f)
			{
			if(leftChange == true)
					{
					leftChange= false;
					changeT = 0;
					}
				else 
					{
					leftChange = true;
					changeT = 0;
					}
				
				if(upChange == true)
					{
					upChange= false;
					changeT = 0;
					}
				else 
					{
					upChange = true;
					changeT = 0;
					}
			
			}
			
			
		}

	
	
	
	public virtual void OnCollisionEnter ( Collision hit )
		{
			// Slow and fire projectiles hit at any distance. Both deal double damage, and the slow
			// one applies the strongest slow tier.
			if(hit.gameObject.tag == "EnemySlow")
			{
			flashTimer = 0;
			enemyHP = enemyHP-(Player.damage*2);
			slow33 = true;
			Stimer=0;
			}
			if(hit.gameObject.tag == "EnemyFire")
			{
			flashTimer = 0;
				enemyHP = enemyHP-(Player.damage*2);
			
			burning=0;
			}
		
		if(dist < awake)
			{
			if(hit.gameObject.tag == "nitro")
				{
				flashTimer = 0;
				enemyHP= enemyHP-(Player.damage*2);
				}
				
				// Bullet hit: a critical is a 1 in 5 roll. It sets multi to 2, 3 or 4 for one, two
				// or three cr flags. Lifesteal adds Player.dml while curHP is below maxHP. The
				// slow tier also follows the number of slow flags set.
				if(hit.gameObject.tag == "bullet")
					{
						flashTimer = 0;
					NewFxScript.batbratHit = true;
					if(Player.fa1 == true||Player.fa2 == true||Player.fa3 == true)
					burning=0;
					int Critical = UnityEngine.Random.Range(0 , 5);
					if(Critical == 4)
				{
				if(Player.cr1 == true||Player.cr2 == true||Player.cr3 == true)
					{
					if(Player.cr1 == true && Player.cr2 == true|| Player.cr1 == true && Player.cr3 == true || Player.cr2 == true && Player.cr3 == true)
						{
							if(Player.cr1 == true && Player.cr2 == true && Player.cr3 == true)
							multi = 4;
						else
							multi = 3;
						
						}
					else
						multi = 2;
					
					Player.critTimer=0;
					}
				else
					multi = 1;
				}
				
				
				if(Player.ls1 ==true||Player.ls2 == true||Player.ls3 == true)
				{
					enemyHP=enemyHP-(Player.damage*multi);
					if(Player.curHP >= Player.maxHP)
						Player.curHP= Player.maxHP;
					else Player.curHP=Player.curHP+Player.dml;
				}
				else enemyHP=enemyHP-(Player.damage*multi);
				
				if(Player.slow1 == true||Player.slow2 == true||Player.slow3 == true)
				{
					if(Player.slow1 == true && Player.slow2 == true|| Player.slow1 == true && Player.slow3 == true || Player.slow2 == true && Player.slow3 == true)
						{
						if(Player.slow1 == true && Player.slow2 == true && Player.slow3 == true)
							{
							slow33 = true;
							Stimer=0;
							}
						else 
							{
							slow22 = true;
							Stimer=0;
							}
						}
					else
						{
						slow11 = true;
						Stimer=0;
						}
				}
					// The bullet object is destroyed here. The trigger path in OnTriggerEnter
					// leaves it in place.
					Destroy(hit.gameObject);
				}
			// Removal through undeath grants no experience or score.
			if(hit.gameObject.tag == "Coldeath")
				{
				
				
				
				this.undeath();
				
				}
			if(changeT > 0.6f)
			{
			if(leftChange == true)
					{
					leftChange= false;
					changeT = 0;
					}
				else 
					{
					leftChange = true;
					changeT = 0;
					}
				
				if(upChange == true)
					{
					upChange= false;
					changeT = 0;
					}
				else 
					{
					upChange = true;
					changeT = 0;
					}
			
			}
			// Clears any critical multiplier so the next hit starts at 1.
			multi=1;
			}
		}

	
	
	
	/// <summary>
	/// Decrements LoadingScript.monsta, then removes the bat without any reward.
	/// </summary>
	public virtual void undeath (  )
		{
		LoadingScript.monsta = LoadingScript.monsta -1;
		UnityEngine.Object.Destroy(this.gameObject);
		}

	
	
	
	/// <summary>
	/// Score is expReward times (dunglvl + 100). With expReward 30 on level 2, that adds 3060.
	/// </summary>
	public virtual void death (  )
		{
		string str = ("MON") + monNum;
		PlayerPrefs.SetInt(str, 1);
		
		Player.exp = Player.exp+expReward;
		Player.score = Player.score+ (expReward * (Player.dunglvl + 100));
		LoadingScript.killd+=1;
		UnityEngine.Object.Instantiate(temp, new Vector3(transform.position.x, 1, transform.position.z), transform.rotation);
		treasureScript.InstantiateTreasure();
		
		UnityEngine.Object.Destroy(this.gameObject);
	
		}

	
	
	
	/// <summary>
	/// Same bullet handling as OnCollisionEnter, but without the awake distance check, without
	/// destroying the bullet and without flipping direction.
	/// </summary>
	public virtual void OnTriggerEnter ( Collider hit )
		{
		if(hit.gameObject.tag == "bullet")
		{
			NewFxScript.batbratHit = true;
			flashTimer = 0;
			if(Player.fa1 == true||Player.fa2 == true||Player.fa3 == true)
					burning=0;
			int critical = UnityEngine.Random.Range(0 , 5);
			if(critical == 4)
				{
				if(Player.cr1 == true||Player.cr2 == true||Player.cr3 == true)
					{
					if(Player.cr1 == true && Player.cr2 == true|| Player.cr2 == true && Player.cr3 == true || Player.cr1 == true && Player.cr3 == true)
						{
						if(Player.cr1 == true && Player.cr2 == true && Player.cr3 == true)
							multi = 4;
						else
							multi = 3;
						}
					else
						multi = 2;
					
					Player.critTimer=0;
					}
				else
					multi = 1;
				}
			
			if(Player.ls1 ==true||Player.ls2 == true||Player.ls3 == true)
				{
				enemyHP=enemyHP-(Player.damage*multi);
				if(Player.curHP >= Player.maxHP)
					Player.curHP= Player.maxHP;
				else Player.curHP=Player.curHP+Player.dml;
				}
			else enemyHP=enemyHP-(Player.damage*multi);
			
			if(Player.slow1 == true||Player.slow2 == true||Player.slow3 == true)
				{
				if(Player.slow1 == true && Player.slow2 == true|| Player.slow1 == true && Player.slow3 == true || Player.slow2 == true && Player.slow3 == true)
					{
					if(Player.slow1 == true && Player.slow2 == true && Player.slow3 == true)
						{
						slow33 = true;
						Stimer=0;
						}
					else 
						{
						slow22 = true;
						Stimer=0;
						}
					}
				else
					{
					slow11 = true;
					Stimer=0;
					}
				}
			multi=1;
		}
		}

	
	
	
	/// <summary>
	/// Sand speeds are read again on every frame inside the trigger, so a MovableTrigger whose
	/// speeds change keeps steering the drift.
	/// </summary>
	public virtual void OnTriggerStay ( Collider hit )
		{
		if (hit.gameObject.tag == "sand")
			{

			sandxspeed = hit.gameObject.GetComponent<MovableTrigger>().XspeedRet();
			sandzspeed = hit.gameObject.GetComponent<MovableTrigger>().ZspeedRet();
			sandwigga=true;
			}
		if(hit.gameObject.tag == "timeFreeze")
			harlemshake=true;

		}

	
	
	
	/// <summary>
	/// Leaving a sand or timeFreeze trigger clears its flag, which ends the drift or the freeze.
	/// </summary>
	public virtual void OnTriggerExit ( Collider hit )
		{
		if (hit.gameObject.tag == "sand")
			{
			sandwigga=false;
			}
		if(hit.gameObject.tag == "timeFreeze")
			harlemshake=false;
		
		}

}
