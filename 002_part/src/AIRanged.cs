/*
 * Drives one ranged enemy each frame. It measures the distance to the object tagged Player, picks
 * a behaviour band (stand and shoot, chase and shoot, turn and approach, or idle), plays matching
 * animations and fires projectiles on a timer. Collision and trigger callbacks lower enemyHP and
 * set slow, burn and crit state, which Update later reads and decays. Once HP has stayed at or
 * below zero for more than 0.2 s, death() pays out rewards and spawns loot or the boss explosion,
 * and deadMove then parks the object and shuts down its movement components. Boss state reaches
 * other scripts through statics such as bossHPY and mobyDead.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class AIRanged : MonoBehaviour
{
	public NewTreasureScript treasureScript;
	
	public TreasureFountainScript treasureFountain;
	
	public GameObject bossKey;
	
	public float enemyHP;
	
	public Transform you;
	
	public bool attacking;
	
	public float awareness;
	
	public float agro;
	
	public float slowdown;
	
	public float expReward;
	
	public float enemySpeed;
	
	public GameObject ply;
	
	public float dist;
	
	public float timer;
	
	public float atkSpeed;
	
	public float speed;
	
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
	
	/// <summary>
	/// Static, so every instance shares one value; only instances with boss set write it, and every
	/// instance reads it to set Player.ssshhh.
	/// </summary>
	[NonSerialized]
	public static float bossHPY;
	
	public float bossHIP;
	
	public bool slow11;
	
	public bool slow22;
	
	public bool slow33;
	
	public float ES;
	
	public float Stimer;
	
	/// <summary>
	/// Damage multiplier for the current hit; a crit roll raises it and it is put back to 1 after
	/// the hit is applied.
	/// </summary>
	public float multi = 1;
	
	/// <summary>
	/// Seconds since the last burn hit. Burn damage runs while this is below 3, so starting at 3
	/// means not burning.
	/// </summary>
	public float burning = 3;
	
	public ParticleSystem PE;
	
	[NonSerialized]
	public static bool bossB;
	
	public GameObject fire;
	
	public float fireTimer;
	
	public bool fireBoss;
	
	/// <summary>
	/// Interval in seconds between fire spawns when fireBoss is set.
	/// </summary>
	public float fireTuna = 0.2f;
	
	public Animation anim;
	
	/// <summary>
	/// Length in seconds of the cycle that Update uses to detect a stalled position.
	/// </summary>
	public float wtime = 1.3f;
	
	public float init;
	
	public bool initB;
	
	public float itime = 1;
	
	public float pTime;
	
	public Vector3 pPos;
	
	/// <summary>
	/// Flipped between 1 and -1 by collisions while initB is set.
	/// </summary>
	public float multer = 1;
	
	public bool failSafe;
	
	public bool beenhit;
	
	public bool SeeY;
	
	public GameObject plyy;
	
	public float flashTimer;
	
	public GameObject[] antizor;
	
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
	
	public GameObject plya;
	
	public SteeringAgentComponent steer;
	
	public Interaction_Chase chase;
	
	public bool deadMove;
	
	public PathAgentComponent pather;
	
	public NavigationAgentComponent naver;
	
	public bool anunce;
	
	public float sandxspeed;
	
	public float sandzspeed;
	
	public bool sandwigga;
	
	public Rigidbody lolrigid;
	
	public bool harlemshake;
	
	public int monNum;
	
	public bool safetyCheck;
	
	public bool shocking;
	
	public float shockingTimer;
	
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
	
	public Transform redBod;
	
	public Animation redAnim;
	
	public Transform norm;
	
	public float normalY;
	
	public float awareY;
	
	public float agroY;
	
	public bool level1sub;
	
	public bool doFreeze;
	
	public Transform timerFreeze;
	
	/// <summary>
	/// Start resets this to 4, so an inspector value does not survive into play.
	/// </summary>
	public float perfectDist = 4;
	
	public float distFre;
	
	public Rigidbody[] bulletIP;
	
	public float[] fireRateIP;
	
	[NonSerialized]
	public static bool mobyDead;
	
	public bool specialAnt;
	
	/// <summary>
	/// Slerp factor scaled by deltaTime; higher values turn toward the player faster.
	/// </summary>
	public float rotationSpeed = 6.5f;
	
	public float explodeTime = 6.35f;
	
	public bool isExploding;
	
	public Vector3 explodeOffset;
	
	public float doorClosedY = -1.5f;
	
	public ParticleSystem particleSlow;
	
	/// <summary>
	/// These defaults hold until serialized inspector values replace them. Awake also overwrites
	/// expReward and atkSpeed for enemies that are neither boss nor specialAnt.
	/// </summary>
	public AIRanged()
	{
		awareness = 10;
		agro = 5;
		slowdown = 2.4f;
		expReward = 12;
		enemySpeed = 1;
		atkSpeed = 0.3f;
		speed = 12;
	}
	
	public virtual void Awake()
	{
		treasureFountain = (TreasureFountainScript)UnityEngine.Object.FindObjectOfType(typeof(TreasureFountainScript));
		// Ordinary enemies scale HP and XP by dungeon level through AIBalancing. For example,
		// baseLevelHP 100 with hpPercents[level] 150 gives enemyHP 150. Player.dunglvl indexes
		// hpPercents, xpPercents, bulletIP and fireRateIP, so each array needs an entry for every
		// level that can occur.
		if (!specialAnt && !boss)
		{
			AIBalancing aIBalancing = (AIBalancing)GetComponent(typeof(AIBalancing));
			enemyHP = aIBalancing.baseLevelHP * (aIBalancing.hpPercents[(int)Player.dunglvl] / 100f);
			expReward = aIBalancing.baseLevelXP * (aIBalancing.xpPercents[(int)Player.dunglvl] / 100f);
			proj = bulletIP[(int)Player.dunglvl];
			atkSpeed = fireRateIP[(int)Player.dunglvl];
		}
		// The slow particle stays off until a slow hit sets Stimer back below 0.3.
		particleSlow.Stop(true);
	}
	
	public virtual void Start()
	{
		particleSlow.Stop(true);
		// Chase starts off. The distance bands in Update turn it on once the player is within agro
		// or awareness.
		chase.enabled = false;
		deadMove = false;
		// ES keeps the base speed so the slow effects can divide it and later restore it.
		ES = enemySpeed;
		// The red flash shows only while flashTimer is under 0.1, so a start value of 3 means no
		// flash.
		flashTimer = 3;
		ply = GameObject.FindWithTag("Player");
		plya = GameObject.FindWithTag("Player");
		perfectDist = 4;
		anim.Play("run");
		redAnim.Play("run");
		// Local y 24 moves the red body out of view. Swapping redBod and norm between 24 and
		// normalY is how the hit flash is shown.
		redBod.localPosition = new Vector3(0, 24, 0);
		norm.localPosition = new Vector3(0, normalY, 0);
		// Starting at 3 puts Stimer past the 0.3 s slow window, so no slow is active at spawn.
		Stimer = 3;
	}
	
	public virtual void Update()
	{
		// Special enemies die once the boss has set mobyDead. The deadMove check keeps death() and
		// its rewards from running again.
		if (specialAnt && mobyDead && !deadMove)
		{
			death();
		}
		// Within perfectDist of timerFreeze, harlemshake is set, and the later branch then freezes
		// movement and only turns toward the player.
		if (doFreeze)
		{
			distFre = Vector3.Distance(transform.position, timerFreeze.position);
			if (distFre < perfectDist)
			{
				harlemshake = true;
			}
			else
			{
				harlemshake = false;
			}
		}
		// The seven armour pieces swap textures by armour level. At 3 every piece uses tex[1].
		// Each lower level switches more pieces to tex[0] or tex[2], and 0 or below gives the same
		// layout.
		if (moby)
		{
			if (MobyRichardFightControl.mobyArmour <= 0)
			{
				mobArm[0].transform.renderer.material.mainTexture = tex[0];
				mobArm[1].transform.renderer.material.mainTexture = tex[2];
				mobArm[2].transform.renderer.material.mainTexture = tex[0];
				mobArm[3].transform.renderer.material.mainTexture = tex[0];
				mobArm[4].transform.renderer.material.mainTexture = tex[0];
				mobArm[5].transform.renderer.material.mainTexture = tex[0];
				mobArm[6].transform.renderer.material.mainTexture = tex[2];
			}
			else
			{
				float armour = MobyRichardFightControl.mobyArmour;
				if (armour == 3)
				{
					mobArm[0].transform.renderer.material.mainTexture = tex[1];
					mobArm[1].transform.renderer.material.mainTexture = tex[1];
					mobArm[2].transform.renderer.material.mainTexture = tex[1];
					mobArm[3].transform.renderer.material.mainTexture = tex[1];
					mobArm[4].transform.renderer.material.mainTexture = tex[1];
					mobArm[5].transform.renderer.material.mainTexture = tex[1];
					mobArm[6].transform.renderer.material.mainTexture = tex[1];
				}
				else if (armour == 2)
				{
					mobArm[0].transform.renderer.material.mainTexture = tex[0];
					mobArm[1].transform.renderer.material.mainTexture = tex[2];
					mobArm[2].transform.renderer.material.mainTexture = tex[0];
					mobArm[3].transform.renderer.material.mainTexture = tex[1];
					mobArm[4].transform.renderer.material.mainTexture = tex[1];
					mobArm[5].transform.renderer.material.mainTexture = tex[1];
					mobArm[6].transform.renderer.material.mainTexture = tex[1];
				}
				else if (armour == 1)
				{
					mobArm[0].transform.renderer.material.mainTexture = tex[0];
					mobArm[1].transform.renderer.material.mainTexture = tex[2];
					mobArm[2].transform.renderer.material.mainTexture = tex[0];
					mobArm[3].transform.renderer.material.mainTexture = tex[0];
					mobArm[4].transform.renderer.material.mainTexture = tex[0];
					mobArm[5].transform.renderer.material.mainTexture = tex[1];
					mobArm[6].transform.renderer.material.mainTexture = tex[1];
				}
				else if (armour == 0)
				{
					mobArm[0].transform.renderer.material.mainTexture = tex[0];
					mobArm[1].transform.renderer.material.mainTexture = tex[2];
					mobArm[2].transform.renderer.material.mainTexture = tex[0];
					mobArm[3].transform.renderer.material.mainTexture = tex[0];
					mobArm[4].transform.renderer.material.mainTexture = tex[0];
					mobArm[5].transform.renderer.material.mainTexture = tex[0];
					mobArm[6].transform.renderer.material.mainTexture = tex[2];
				}
			}
		}
		if (shocking)
		{
			// While shocked, the enemy is pinned in place. After 2 s it ends the shock and sets
			// imu.
			rigidbody.velocity = Vector3.zero;
			shockingTimer += Time.deltaTime;
			if (shockingTimer >= 2)
			{
				imu = true;
				shockingTimer = 0;
				shocking = false;
			}
			anim.Play("Elec");
			// mobyCheck limits armour loss to one point per shock episode. It is set true again on
			// the first frame without a shock.
			if (moby && mobyCheck)
			{
				MobyRichardFightControl.mobyArmour -= 1;
				NewFxScript.mobyArmour = true;
				mobyCheck = false;
			}
			attacking = false;
			idleB = false;
			steer.m_maxSpeed = 0;
			steer.enabled = false;
			chase.enabled = false;
			// check7 marks a finished shock, so the next frame without a shock sets
			// MobyRichardFightControl.shockD exactly once.
			check7 = true;
		}
		else
		{
			if (check7)
			{
				MobyRichardFightControl.shockD = true;
				check7 = false;
			}
			// imu lasts 1.5 s after a shock, and Elec triggers cannot start a new shock during
			// that time.
			if (imu)
			{
				if (shockingTimer >= 1.5f)
				{
					imu = false;
					shockingTimer = 0;
				}
				else
				{
					shockingTimer += Time.deltaTime;
				}
			}
			else
			{
				shockingTimer = 0;
			}
			mobyCheck = true;
			if (safetyCheck)
			{
				harlemshake = false;
				safetyCheck = false;
			}
			// Sand drift moves the object at one fifth of the trigger's x and z speeds per second,
			// writing each axis separately.
			if (sandwigga)
			{
				Vector3 position = transform.position;
				position.x = transform.position.x + sandxspeed / 5 * Time.deltaTime;
				transform.position = position;
				position = transform.position;
				position.z = transform.position.z + sandzspeed / 5 * Time.deltaTime;
				transform.position = position;
			}
			// A dead enemy is held at y 20 every frame, and its chase, steering and path
			// components are disabled. The pather request is cancelled only when one is active,
			// while naver is cancelled unconditionally.
			if (deadMove)
			{
				Vector3 deadPosition = transform.position;
				deadPosition.y = 20;
				transform.position = deadPosition;
				chase.enabled = false;
				steer.enabled = false;
				if (pather.HasActiveRequest())
				{
					pather.CancelActiveRequest();
				}
				naver.CancelActiveRequest();
				pather.enabled = false;
				naver.enabled = false;
			}
			else
			{
				// Bands are checked nearest first. With the defaults slowdown 2.4, agro 5 and
				// awareness 10: at dist 2 it stands and shoots, at 3 it chases and shoots, at 7 it
				// turns and approaches without shooting, and at 12 it idles. oneMob overrides
				// every band and makes it stand and attack.
				dist = Vector3.Distance(plya.transform.position, you.position);
				if (oneMob)
				{
					attacking = true;
					idleB = false;
					steer.m_maxSpeed = 0;
					steer.enabled = false;
					rigidbody.velocity = Vector3.zero;
					chase.enabled = false;
				}
				else if (dist < slowdown)
				{
					attacking = true;
					idleB = false;
					steer.m_maxSpeed = 0;
					steer.enabled = false;
					chase.enabled = false;
				}
				else if (dist < agro)
				{
					attacking = true;
					idleB = false;
					steer.m_maxSpeed = enemySpeed;
					steer.enabled = true;
					chase.enabled = true;
				}
				else if (dist < awareness)
				{
					finder = false;
					Quaternion quaternion = Quaternion.LookRotation(ply.transform.position - transform.position);
					transform.rotation = Quaternion.Slerp(transform.rotation, quaternion, Time.deltaTime * rotationSpeed);
					attacking = false;
					idleB = false;
					steer.m_maxSpeed = enemySpeed;
					steer.enabled = true;
					chase.enabled = true;
				}
				else
				{
					finder = true;
					idleB = true;
					anim.Play("idle");
					redAnim.Play("idle");
					attacking = false;
					steer.m_maxSpeed = 0;
					steer.enabled = false;
					chase.enabled = false;
					pather.enabled = false;
					rigidbody.velocity = Vector3.zero;
				}
				// The litd hits apply only while beenhit is false, and beenhit is never cleared
				// here. If all three flags are set together, one frame removes Player.damage times
				// 7.5 (1 + 2.5 + 4).
				if (!beenhit)
				{
					if (Player.litd1)
					{
						enemyHP -= Player.damage;
						beenhit = true;
					}
					if (Player.litd2)
					{
						enemyHP -= Player.damage * 2.5f;
						beenhit = true;
					}
					if (Player.litd3)
					{
						enemyHP -= Player.damage * 4;
						beenhit = true;
					}
				}
				if (failSafe)
				{
					initB = false;
				}
				// Stall detection: pTime cycles from 0 to wtime, and pPos is sampled in the first
				// 0.05 s of each cycle. If, by wtime - 0.3 (1.0 s with the default 1.3), the enemy
				// has moved less than 0.05 on both x and z, initB is set. init then counts up to
				// itime and clears it.
				pTime += Time.deltaTime;
				if (pTime < 0.05f)
				{
					pPos = you.position;
				}
				if (pTime > wtime)
				{
					pTime = 0;
				}
				if (!(you.position.x - pPos.x <= -0.05f))
				{
					if (!(you.position.x - pPos.x >= 0.05f))
					{
						if (!(you.position.z - pPos.z <= -0.05f))
						{
							if (!(you.position.z - pPos.z >= 0.05f) && !(pTime <= wtime - 0.3f))
							{
								initB = true;
							}
						}
					}
				}
				if (initB)
				{
					init += Time.deltaTime;
				}
				if (init > itime)
				{
					initB = false;
					init = 0;
				}
				// Only oneMob (Atk2) and attacking while moving (runAtk) get their own clips.
				// Every other combination plays run.
				if (idleB && attacking)
				{
					if (oneMob)
					{
						anim.Play("Atk2");
						redAnim.Play("Atk2");
					}
					else
					{
						anim.Play("run");
						redAnim.Play("run");
					}
				}
				else if (!idleB && attacking)
				{
					if (oneMob)
					{
						anim.Play("Atk2");
						redAnim.Play("Atk2");
					}
					else
					{
						anim.Play("runAtk");
						redAnim.Play("runAtk");
					}
				}
				else if (!idleB)
				{
					if (oneMob)
					{
						anim.Play("Atk2");
						redAnim.Play("Atk2");
					}
					else
					{
						anim.Play("run");
						redAnim.Play("run");
					}
				}
				else
				{
					if (oneMob)
					{
						anim.Play("Atk2");
						redAnim.Play("Atk2");
					}
					else
					{
						anim.Play("run");
						redAnim.Play("run");
					}
					initB = false;
				}
				// fireBoss spawns a fire object at the enemy's own position with emite's rotation
				// every fireTuna seconds.
				if (fireBoss)
				{
					fireTimer += Time.deltaTime;
					if (fireTimer > fireTuna)
					{
						UnityEngine.Object.Instantiate(fire, transform.position, emite.rotation);
						fireTimer = 0;
					}
				}
				if (bossHPY > 0)
				{
					Player.ssshhh = true;
				}
				else
				{
					Player.ssshhh = false;
				}
				// Both timers advance every frame. burning controls the burn block further down,
				// and Stimer controls the 0.3 s slow window.
				burning += Time.deltaTime;
				Stimer += Time.deltaTime;
				// While Stimer is at most 0.3 the slow particle plays. After that, all slow flags
				// clear and speed returns to ES. The checks below apply the strongest active slow
				// last; for example, slow33 with ES 1 gives 1 / 3.5 ≈ 0.29.
				if (!(Stimer > 0.3f))
				{
					particleSlow.Play(true);
				}
				else
				{
					slow11 = false;
					slow22 = false;
					slow33 = false;
					enemySpeed = ES;
					particleSlow.Stop(true);
				}
				if (slow11)
				{
					enemySpeed = ES / 1.5f;
				}
				if (slow22)
				{
					enemySpeed = ES / 2.25f;
				}
				if (slow33)
				{
					enemySpeed = ES / 3.5f;
				}
				if (boss)
				{
					bossHPY = enemyHP;
				}
				// When frozen (harlemshake) or while SafeDoorScript.ready is false, the enemy only
				// turns toward the player. Attack timers, shooting and the death check run only in
				// the final branch, so an enemy at zero HP is not removed in these states.
				if (harlemshake)
				{
					anim.Play("idle");
					initB = false;
					Quaternion quaternion2 = Quaternion.LookRotation(ply.transform.position - transform.position);
					transform.rotation = Quaternion.Slerp(transform.rotation, quaternion2, Time.deltaTime * rotationSpeed);
					steer.m_maxSpeed = 0;
					steer.enabled = false;
				}
				else if (!SafeDoorScript.ready)
				{
					anim.Play("idle");
					initB = false;
					particleSlow.Stop(true);
					Quaternion quaternion3 = Quaternion.LookRotation(ply.transform.position - transform.position);
					transform.rotation = Quaternion.Slerp(transform.rotation, quaternion3, Time.deltaTime * rotationSpeed);
					steer.m_maxSpeed = 0;
					steer.enabled = false;
				}
				else
				{
					rtimer += Time.deltaTime;
					timer += Time.deltaTime;
					// HP must stay at or below zero for more than 0.2 s before death() runs. sB
					// raises the die sound flag only once. death() sets deadMove, and from the
					// next frame the deadMove branch skips this code.
					if (enemyHP > 0)
					{
						deadB = false;
						dTimer = 0;
					}
					else
					{
						deadB = true;
						dTimer += Time.deltaTime;
						if (sB)
						{
							NewFxScript.antrapDie = true;
							sB = false;
						}
						if (dTimer > 0.2f)
						{
							death();
						}
					}
					dist = Vector3.Distance(plya.transform.position, you.position);
					if (attacking)
					{
						Quaternion quaternion4 = Quaternion.LookRotation(ply.transform.position - transform.position);
						transform.rotation = Quaternion.Slerp(transform.rotation, quaternion4, Time.deltaTime * rotationSpeed);
						// The boss alternates between pound and shot attacks only once its armour
						// is gone. mobyTimer is compared with a new random value between 2 and
						// mobySwitch each frame, and oneMob flips when the timer passes it.
						if (moby)
						{
							if (MobyRichardFightControl.mobyArmour <= 0)
							{
								mobyTimer += Time.deltaTime;
							}
							else
							{
								mobyTimer = 0;
							}
							if (mobyTimer >= UnityEngine.Random.Range(2, mobySwitch))
							{
								if (!oneMob)
								{
									oneMob = true;
								}
								else
								{
									oneMob = false;
								}
								mobyTimer = 0;
							}
							if (oneMob)
							{
								// The pound spawns proj2 every 1.5 s. Otherwise bullets fire every
								// atkSpeed seconds.
								if (timer > 1.5f)
								{
									NewFxScript.mobyPound = true;
									UnityEngine.Object.Instantiate(proj2, emite.position, emite.rotation);
									timer = 0;
								}
							}
							else if (timer > atkSpeed)
							{
								NewFxScript.pixelboyshoot = true;
								Rigidbody bullet = (Rigidbody)UnityEngine.Object.Instantiate(proj, emite.position, emite.rotation);
								// TransformDirection turns emite's local forward into a world
								// velocity of length speed, which is 12 by default.
								bullet.velocity = emite.TransformDirection(new Vector3(0, 0, speed));
								timer = 0;
							}
						}
						else if (timer > atkSpeed)
						{
							// When connected, the bullet is network-instantiated in group 0 so it
							// also exists for connected peers.
							if (MultiplayerNew.conn)
							{
								Rigidbody bullet = (Rigidbody)UnityEngine.Network.Instantiate(proj, emite.position, emite.rotation, 0);
								bullet.velocity = emite.TransformDirection(new Vector3(0, 0, speed));
								timer = 0;
							}
							else
							{
								Rigidbody bullet = (Rigidbody)UnityEngine.Object.Instantiate(proj, emite.position, emite.rotation);
								bullet.velocity = emite.TransformDirection(new Vector3(0, 0, speed));
								timer = 0;
							}
						}
					}
				}
				// Burn damage per second depends on how many fa flags are set: one gives
				// Player.damage, two give double and all three give triple. For example, damage 10
				// with two flags over 0.5 s removes 10 HP.
				if (burning < 3)
				{
					if (Player.fa1 || Player.fa2 || Player.fa3)
					{
						if (!Player.fa1 || !Player.fa2)
						{
							if (!Player.fa1 || !Player.fa3)
							{
								if (!Player.fa2 || !Player.fa3)
								{
									enemyHP -= Time.deltaTime * Player.damage * 1;
								}
								else
								{
									enemyHP -= Time.deltaTime * Player.damage * 2;
								}
							}
							else
							{
								enemyHP -= Time.deltaTime * Player.damage * 2;
							}
						}
						else if (!Player.fa1 || !Player.fa2 || !Player.fa3)
						{
							enemyHP -= Time.deltaTime * Player.damage * 2;
						}
						else
						{
							enemyHP -= Time.deltaTime * Player.damage * 3;
						}
					}
					if (!PE.isPlaying)
					{
						PE.Play(true);
					}
				}
				else if (PE.isPlaying)
				{
					PE.Stop(true);
				}
			}
		}
		// Set only by a boss death. The countdown randomizes flashTimer to 0 to 0.13 each frame so
		// the red body flickers. At zero it moves the treasure fountain here, starts it, spawns
		// the key at a fixed point, sets the achievement and destroys this object.
		if (isExploding)
		{
			explodeTime -= Time.deltaTime;
			flashTimer = UnityEngine.Random.Range(0, 0.13f);
			if (explodeTime <= 0)
			{
				treasureFountain.transform.position = transform.position;
				treasureFountain.StartFountain();
				UnityEngine.Object.Instantiate(bossKey, new Vector3(-3.8f, 0.74f, 26), Quaternion.identity);
				Steamworks.SetAchieve("ACH_BOSS1");
				UnityEngine.Object.Destroy(gameObject);
			}
		}
		// Hits reset flashTimer to 0. For the next 0.1 s the red body takes normalY and the normal
		// body moves to 24. While the door is not ready, the normal body is forced back and idle
		// plays.
		flashTimer += Time.deltaTime;
		if (!SafeDoorScript.ready)
		{
			redBod.localPosition = new Vector3(0, 24, 0);
			norm.localPosition = new Vector3(0, normalY, 0);
			anim.Play("idle");
			redAnim.Play("idle");
		}
		else if (flashTimer < 0.1f)
		{
			redBod.localPosition = new Vector3(0, normalY, 0);
			norm.localPosition = new Vector3(0, 24, 0);
		}
		else
		{
			redBod.localPosition = new Vector3(0, 24, 0);
			norm.localPosition = new Vector3(0, normalY, 0);
		}
	}
	
	public virtual void death()
	{
		if (level1sub)
		{
			NewFxScript.firstKey = true;
		}
		// With any ls flag, a kill heals Player.dml when curHP is below maxHP. At or above maxHP,
		// curHP is set to maxHP.
		if (Player.ls1 || Player.ls2 || Player.ls3)
		{
			if (Player.curHP >= Player.maxHP)
			{
				Player.curHP = Player.maxHP;
			}
			else
			{
				Player.curHP += Player.dml;
			}
		}
		// The key is built from "MON" and monNum and stored as 1, which records this kill in
		// PlayerPrefs.
		string key = RuntimeServices.op_Addition("MON", monNum);
		PlayerPrefs.SetInt(key, 1);
		LoadingScript.killd++;
		Player.exp += expReward;
		MStats.exp += expReward;
		// Score gains expReward times (dunglvl + 100). For example, 12 XP at level 2 adds 1224.
		Player.score += expReward * (Player.dunglvl + 100);
		if (boss)
		{
			ActComplete.act2Load = true;
			PlayerPrefs.SetInt("actLoad", 1);
			NarratorFX.boss1Kill = true;
			Bosser.BigBoss = false;
			mobyDead = true;
			// newBB is cleared just before it is tested, so this path always stores 0 under
			// "newbb".
			LoadingScript.newBB = false;
			LoadingScript.BossBeater = true;
			float value;
			if (LoadingScript.newBB)
			{
				value = 1;
			}
			else
			{
				value = 0;
			}
			PlayerPrefs.SetFloat("newbb", value);
			PlayerPrefs.SetInt("AC", 1);
			// A boss spawns the BossExplode prefab at explodeOffset and starts the countdown that
			// Update uses to destroy it. Other enemies drop treasure instead.
			GameObject original = Resources.Load<GameObject>("BossExplode");
			UnityEngine.Object.Instantiate(original, transform.position + explodeOffset, Quaternion.identity);
			isExploding = true;
		}
		else
		{
			treasureScript.InstantiateTreasure();
		}
		// The temp object spawns at y 1 under the enemy. Only a boss passes on its own rotation.
		if (boss)
		{
			UnityEngine.Object.Instantiate(temp, new Vector3(transform.position.x, 1, transform.position.z), transform.rotation);
		}
		else
		{
			UnityEngine.Object.Instantiate(temp, new Vector3(transform.position.x, 1, transform.position.z), Quaternion.identity);
		}
		// deadMove is set on both paths. It parks the object in Update and keeps the death
		// branches from running again.
		if (MultiplayerNew.conn)
		{
			deadMove = true;
		}
		else
		{
			deadMove = true;
		}
		chase.deadPlayer();
		chase.enabled = false;
		steer.enabled = false;
		// anunce makes this kill post a message and resets Player.eTimer.
		if (anunce)
		{
			Player.eTimer = 0;
			Player.str = "Dodge and Shoot monsters as they will not hesitate to pixelate you!";
		}
		// Cancels any remaining path request; Update also disables the path and navigation agents
		// while deadMove is set.
		pather.CancelActiveRequest();
	}
	
	/// <summary>
	/// Removes the enemy without rewards: it lowers the monsta count and sets deadMove so Update
	/// parks it. A Coldeath collision calls it.
	/// </summary>
	public virtual void undeath()
	{
		LoadingScript.monsta--;
		chase.enabled = false;
		steer.enabled = false;
		deadMove = true;
	}
	
	public virtual void OnCollisionEnter(Collision hit)
	{
		// Nitro, slow and fire collisions each deal double Player.damage and start the flash.
		// EnemySlow also applies the strongest slow, and EnemyFire starts a 3 s burn.
		if (hit.gameObject.tag == "nitro")
		{
			flashTimer = 0;
			enemyHP -= Player.damage * 2;
		}
		if (hit.gameObject.tag == "EnemySlow")
		{
			flashTimer = 0;
			enemyHP -= Player.damage * 2;
			slow33 = true;
			Stimer = 0;
		}
		if (hit.gameObject.tag == "EnemyFire")
		{
			flashTimer = 0;
			enemyHP -= Player.damage * 2;
			burning = 0;
		}
		if (initB)
		{
			if (multer == 1)
			{
				multer = -1;
			}
			else
			{
				multer = 1;
			}
		}
		// Bullet hits reset burn when any fa flag is set, then roll Random.Range(0, 5), whose
		// integer form excludes 5, so crits happen 1 time in 5. One cr flag gives a multiplier of
		// 2, two give 3 and all three give 4.
		if (hit.gameObject.tag == "bullet")
		{
			if (boss)
			{
				NewFxScript.mobyHit = true;
			}
			else
			{
				NewFxScript.antrapHit = true;
			}
			flashTimer = 0;
			if (Player.fa1 || Player.fa2 || Player.fa3)
			{
				burning = 0;
			}
			int roll = UnityEngine.Random.Range(0, 5);
			if (roll == 4)
			{
				if (Player.cr1 || Player.cr2 || Player.cr3)
				{
					if (!Player.cr1 || !Player.cr2)
					{
						if (!Player.cr1 || !Player.cr3)
						{
							if (!Player.cr2 || !Player.cr3)
							{
								multi = 2;
							}
							else if (Player.cr1 && Player.cr2 && Player.cr3)
							{
								multi = 4;
							}
							else
							{
								multi = 3;
							}
						}
						else if (Player.cr1 && Player.cr2 && Player.cr3)
						{
							multi = 4;
						}
						else
						{
							multi = 3;
						}
					}
					else if (Player.cr1 && Player.cr2 && Player.cr3)
					{
						multi = 4;
					}
					else
					{
						multi = 3;
					}
					Player.critTimer = 0;
				}
				else
				{
					multi = 1;
				}
			}
			// With any ls flag, damage ignores boss armour. Otherwise a boss loses a fixed 1, 2 or
			// 3 HP at armour 3, 2 or 1, and full damage at any other armour value.
			if (Player.ls1 || Player.ls2 || Player.ls3)
			{
				enemyHP -= Player.damage * multi;
			}
			else
			{
				if (boss)
				{
					if (MobyRichardFightControl.mobyArmour == 3)
					{
						enemyHP -= 1;
					}
					else if (MobyRichardFightControl.mobyArmour == 2)
					{
						enemyHP -= 2;
					}
					else if (MobyRichardFightControl.mobyArmour == 1)
					{
						enemyHP -= 3;
					}
					else
					{
						enemyHP -= Player.damage * multi;
					}
				}
				else
				{
					enemyHP -= Player.damage * multi;
				}
			}
			// One slow flag sets slow11 (speed ÷1.5), two set slow22 (÷2.25) and three set slow33
			// (÷3.5). Stimer restarts the 0.3 s window each time.
			if (Player.slow1 || Player.slow2 || Player.slow3)
			{
				if (!Player.slow1 || !Player.slow2)
				{
					if (!Player.slow1 || !Player.slow3)
					{
						if (!Player.slow2 || !Player.slow3)
						{
							slow11 = true;
							Stimer = 0;
						}
						else if (Player.slow1 && Player.slow2 && Player.slow3)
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
					else if (Player.slow1 && Player.slow2 && Player.slow3)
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
				else if (Player.slow1 && Player.slow2 && Player.slow3)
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
		}
		if (hit.gameObject.tag == "Coldeath")
		{
			undeath();
		}
		if (hit.gameObject.tag == "mbullet")
		{
			enemyHP -= MStats.damage * multi;
		}
		// Resetting here keeps a crit from carrying into the next collision.
		multi = 1;
	}
	
	public virtual void OnTriggerEnter(Collider hit)
	{
		// Elec contact shocks the enemy unless it has imu.
		if (hit.gameObject.tag == "Elec" && !imu)
		{
			shocking = true;
		}
		// Shield contact deals Player.shieldD and applies the same burn and slow rules as a
		// bullet, but with no crit roll.
		if (hit.gameObject.tag == "shield")
		{
			NewFxScript.antrapHit = true;
			flashTimer = 0;
			enemyHP -= Player.shieldD;
			if (Player.fa1 || Player.fa2 || Player.fa3)
			{
				burning = 0;
			}
			if (Player.slow1 || Player.slow2 || Player.slow3)
			{
				if (!Player.slow1 || !Player.slow2)
				{
					if (!Player.slow1 || !Player.slow3)
					{
						if (!Player.slow2 || !Player.slow3)
						{
							slow11 = true;
							Stimer = 0;
						}
						else if (Player.slow1 && Player.slow2 && Player.slow3)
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
					else if (Player.slow1 && Player.slow2 && Player.slow3)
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
				else if (Player.slow1 && Player.slow2 && Player.slow3)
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
		}
		// This matches the collision bullet path, except that a boss with armour above zero takes
		// no bullet damage here and multi is reset before the slow is applied.
		if (hit.gameObject.tag == "bullet")
		{
			if (boss)
			{
				NewFxScript.mobyHit = true;
			}
			else
			{
				NewFxScript.antrapHit = true;
			}
			flashTimer = 0;
			if (Player.fa1 || Player.fa2 || Player.fa3)
			{
				burning = 0;
			}
			int roll = UnityEngine.Random.Range(0, 5);
			if (roll == 4)
			{
				if (Player.cr1 || Player.cr2 || Player.cr3)
				{
					if (!Player.cr1 || !Player.cr2)
					{
						if (!Player.cr1 || !Player.cr3)
						{
							if (!Player.cr2 || !Player.cr3)
							{
								multi = 2;
							}
							else if (Player.cr1 && Player.cr2 && Player.cr3)
							{
								multi = 4;
							}
							else
							{
								multi = 3;
							}
						}
						else if (Player.cr1 && Player.cr2 && Player.cr3)
						{
							multi = 4;
						}
						else
						{
							multi = 3;
						}
					}
					else if (Player.cr1 && Player.cr2 && Player.cr3)
					{
						multi = 4;
					}
					else
					{
						multi = 3;
					}
					Player.critTimer = 0;
				}
				else
				{
					multi = 1;
				}
			}
			if (Player.ls1 || Player.ls2 || Player.ls3)
			{
				enemyHP -= Player.damage * multi;
			}
			else
			{
				if (boss)
				{
					if (MobyRichardFightControl.mobyArmour <= 0)
					{
						enemyHP -= Player.damage * multi;
					}
				}
				else
				{
					enemyHP -= Player.damage * multi;
				}
			}
			multi = 1;
			if (Player.slow1 || Player.slow2 || Player.slow3)
			{
				if (!Player.slow1 || !Player.slow2)
				{
					if (!Player.slow1 || !Player.slow3)
					{
						if (!Player.slow2 || !Player.slow3)
						{
							slow11 = true;
							Stimer = 0;
						}
						else if (Player.slow1 && Player.slow2 && Player.slow3)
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
					else if (Player.slow1 && Player.slow2 && Player.slow3)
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
				else if (Player.slow1 && Player.slow2 && Player.slow3)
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
		}
	}
	
	public virtual void OnTriggerStay(Collider hit)
	{
		// Sand speeds are read from MovableTrigger every frame the enemy stays inside, so a moving
		// surface can change the drift live.
		if (hit.gameObject.tag == "sand")
		{
			sandxspeed = ((MovableTrigger)hit.gameObject.GetComponent(typeof(MovableTrigger))).XspeedRet();
			sandzspeed = ((MovableTrigger)hit.gameObject.GetComponent(typeof(MovableTrigger))).ZspeedRet();
			sandwigga = true;
		}
		if (hit.gameObject.tag == "Elec")
		{
			if (!imu)
			{
				shocking = true;
			}
		}
	}
	
	public virtual void OnTriggerExit(Collider hit)
	{
		// Leaving sand stops the drift. Leaving an Elec trigger also starts a shock unless imu is
		// set.
		if (hit.gameObject.tag == "sand")
		{
			sandwigga = false;
		}
		if (hit.gameObject.tag == "Elec")
		{
			if (!imu)
			{
				shocking = true;
			}
		}
	}
}
