/*
 * Drives one lizard enemy in a Unity scene. Awake scales health, experience, speed and damage from
 * AIBalancing tables indexed by Player.dunglvl. Update then runs a state machine driven by
 * distance and timers (idle, following, charging, biting, postattack), and every transition goes
 * through SwitchState, which toggles the chase and steering components and sets their top speed.
 * Collision and trigger handlers only lower enemyHP and restart the hit-flash, burn and slow
 * timers; Update turns those timers into material changes, damage over time and speed changes each
 * frame. Once health has stayed at or below zero for 0.2 seconds, death pays rewards into static
 * Player, MStats and LoadingScript fields and destroys the object.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class AILoungeLizard : MonoBehaviour
{
	public float agroDistance;

	private float expReward;

	public float enemySpeed;

	public float speed;

	public float dTimer;

	public Material mat;

	public GameObject[] treasure;

	public GameObject deathSpawn;

	public bool boss;

	/// <summary>
	/// Static, so it is shared by every instance: a boss copies its health here each frame, and
	/// every instance's Update raises Player.ssshhh while it is above zero.
	/// </summary>
	[NonSerialized]
	public static float bossHPY;

	public float bossHIP;

	public bool slow11;

	public bool slow22;

	public bool slow33;

	/// <summary>
	/// Base speed after level scaling, captured in Awake; slows divide it, and Update restores
	/// enemySpeed from it once the slow expires.
	/// </summary>
	private float ES;

	/// <summary>
	/// Seconds since the last slowing hit; hits reset it to 0, and slows last while it stays at or
	/// below 0.3.
	/// </summary>
	private float Stimer;

	public float multi;

	/// <summary>
	/// Seconds since the last fire hit; it starts at 3 so there is no burn at spawn, and the burn
	/// runs while it is below 3.
	/// </summary>
	public float burning;

	public ParticleSystem PE;

	[NonSerialized]
	public static bool bosdeathSoundTriggered;

	public Animation anim;

	public float init;

	public float flashTimer;

	public float flash;

	public bool deathSoundTriggered;

	public SteeringAgentComponent steer;

	public Interaction_Chase chase;

	public PathAgentComponent pather;

	public NavigationAgentComponent naver;

	public float sandxspeed;

	public float sandzspeed;

	public bool sandwigga;

	public Rigidbody lolrigid;

	public bool harlemshake;

	public int monNum;

	public ParticleSystem dust;

	public float bounceAgentX;

	public float bounceAgentY;

	public float bounceIntensity;

	public float correct;

	public float[] enemyHPIP;

	public float[] expRewIP;

	public float[] damageIP;

	private float damage;

	public NewTreasureScript treasureScript;

	public float enemyHP;

	public float dist;

	private float agroRatio;

	private float enemyHPAgroMax;

	/// <summary>
	/// Current behaviour; change it only through SwitchState so the components and
	/// timeInCurrentState stay in step.
	/// </summary>
	public LoungeState state;

	public float timeInCurrentState;

	public float bitingDistance;

	public float chargingDistance;

	public float maxChompTime;

	public float postAttackTime;

	public float maxChargingTime;

	public float chargingSpeedModifier;

	public Material[] materials;

	public float minTimeBetweenCharges;

	/// <summary>
	/// Time spent following since the last charge ended; a new charge needs it to exceed
	/// minTimeBetweenCharges.
	/// </summary>
	public float chargeDelayTimer;

	public ParticleSystem particleSlow;

	private GameObject ply;

	public Transform[] originalTransforms;

	public AILoungeLizard()
	{
		// Defaults that the Inspector can override; deathSoundTriggered starts true so the death
		// sound is requested once.
		agroDistance = 5f;
		expReward = 12f;
		enemySpeed = 1f;
		speed = 12f;
		multi = 1f;
		burning = 3f;
		deathSoundTriggered = true;
		bounceAgentX = 2f;
		bounceAgentY = 2f;
		bounceIntensity = 4f;
		state = LoungeState.idle;
		bitingDistance = 2.4f;
		chargingDistance = 3.5f;
		maxChompTime = 2f;
		postAttackTime = 2f;
		maxChargingTime = 3f;
		chargingSpeedModifier = 1.5f;
		minTimeBetweenCharges = 3f;
	}

	public virtual void Awake()
	{
		AIBalancing balancing = (AIBalancing)GetComponent(typeof(AIBalancing));
		// Example: baseLevelHP 100 with an hpPercents entry of 150 for the current level gives 150
		// HP. The level index must be valid for every percent array and for damageIP.
		enemyHP = balancing.baseLevelHP * (balancing.hpPercents[(int)Player.dunglvl] / 100f);
		expReward = balancing.baseLevelXP * (balancing.xpPercents[(int)Player.dunglvl] / 100f);
		enemySpeed *= balancing.speedPercents[(int)Player.dunglvl] / 100f;
		particleSlow.Stop(true);
		damage = damageIP[(int)Player.dunglvl];
		// ES is taken after level scaling, so slows and their reset work from the scaled speed.
		ES = enemySpeed;
		// An exact float comparison picks the tag from the damage value; any other value leaves
		// the prefab's tag unchanged.
		if (damage == 2f)
		{
			gameObject.tag = "lizard";
		}
		else if (damage == 3f)
		{
			gameObject.tag = "bear";
		}
		else if (damage == 4f)
		{
			gameObject.tag = "fourf";
		}
		else if (damage == 5f)
		{
			gameObject.tag = "demon";
		}
	}

	public virtual void Start()
	{
		chase.enabled = false;
		// Starting past 0.1 seconds keeps the hit material off until the first hit.
		flashTimer = 3f;
		// ply must be found here, because FacePlayer and Update dereference it with no null check.
		ply = GameObject.FindWithTag("Player");
		dust.Stop(true);
		particleSlow.Stop(true);
		FacePlayer();
		SwitchState(LoungeState.idle);
	}

	public virtual void ChangeMaterial(LoungeMaterial newMaterial)
	{
		// Searches from the "Lizard" child, and GetComponentsInChildren includes that child
		// itself. Materials are picked by the enum's integer value, so the materials array order
		// must match LoungeMaterial. Parts whose names contain "Eyes" keep their own material.
		Transform lizard = base.transform.Find("Lizard");
		Component[] componentsInChildren = lizard.GetComponentsInChildren(typeof(Transform));
		foreach (Transform child in componentsInChildren)
		{
			if (!child.name.Contains("Eyes") && child.renderer != null)
			{
				child.renderer.material = materials[(int)newMaterial];
			}
		}
	}

	public virtual void SwitchState(LoungeState newState)
	{
		particleSlow.Stop(true);
		// Leaving a charge undoes its effects before the new state is applied: dust stops, speed
		// and material return to normal, and the charge cooldown restarts.
		if (state == LoungeState.charging)
		{
			dust.Stop(true);
			steer.m_maxSpeed = enemySpeed;
			steer.enabled = true;
			chase.enabled = true;
			ChangeMaterial(LoungeMaterial.NORMAL);
			chargeDelayTimer = 0f;
		}
		// Idle, biting, postattack and timeFrozen all stop movement by disabling both components
		// and zeroing the top speed.
		if (newState == LoungeState.idle)
		{
			chase.enabled = false;
			steer.enabled = false;
			steer.m_maxSpeed = 0f;
		}
		else if (newState == LoungeState.following)
		{
			chase.enabled = true;
			steer.enabled = true;
			steer.m_maxSpeed = enemySpeed;
			chargeDelayTimer = 0f;
		}
		else if (newState == LoungeState.charging)
		{
			dust.Play(true);
			chase.enabled = true;
			steer.enabled = true;
			// With the default modifier 1.5 and enemySpeed 1, a charge moves at 1.5.
			steer.m_maxSpeed = enemySpeed * chargingSpeedModifier;
			ChangeMaterial(LoungeMaterial.CHARGING);
		}
		else if (newState == LoungeState.biting)
		{
			chase.enabled = false;
			steer.enabled = false;
			steer.m_maxSpeed = 0f;
		}
		else if (newState == LoungeState.postattack)
		{
			chase.enabled = false;
			steer.enabled = false;
			steer.m_maxSpeed = 0f;
		}
		else if (newState == LoungeState.timeFrozen)
		{
			chase.enabled = false;
			steer.enabled = false;
			steer.m_maxSpeed = 0f;
		}
		state = newState;
		// Every switch, even to the same state, restarts the state clock.
		timeInCurrentState = 0f;
	}

	public virtual void FacePlayer()
	{
		base.transform.LookAt(ply.transform);
	}

	public virtual void PlayAnim(string animName)
	{
		anim.Play(animName);
	}

	public virtual void Update()
	{
		// Until SafeDoorScript.ready, the lizard only turns toward the player and idles; no
		// timers, damage or states advance.
		if (!SafeDoorScript.ready)
		{
			FacePlayer();
			PlayAnim("idle");
			particleSlow.Stop(true);
		}
		else
		{
			dist = Vector3.Distance(ply.transform.position, base.transform.position);
			timeInCurrentState += Time.deltaTime;
			if (base.transform.position.x > ply.transform.position.x)
			{
				// Both branches reduce to 0.065 × bounceIntensity × (player x − lizard x), and
				// likewise for z, so the push handed to the player on contact points away from the
				// lizard. Example: a player 4 units further along x with intensity 4 gives 0.065 ×
				// 4 × 4 = 1.04.
				bounceAgentX = -0.065f * (base.transform.position.x - ply.transform.position.x) * bounceIntensity;
			}
			else
			{
				bounceAgentX = 0.065f * (ply.transform.position.x - base.transform.position.x) * bounceIntensity;
			}
			if (base.transform.position.z > ply.transform.position.z)
			{
				bounceAgentY = 0.065f * (ply.transform.position.z - base.transform.position.z) * bounceIntensity;
			}
			else
			{
				bounceAgentY = -0.065f * (base.transform.position.z - ply.transform.position.z) * bounceIntensity;
			}
			switch (state)
			{
			case LoungeState.idle:
				FacePlayer();
				PlayAnim("idle");
				// Only strictly inside agroDistance does the lizard start following; at exactly
				// that distance it stays idle.
				if (!(dist >= agroDistance))
				{
					SwitchState(LoungeState.following);
				}
				break;
			case LoungeState.following:
				FacePlayer();
				PlayAnim("walk");
				chargeDelayTimer += Time.deltaTime;
				// A charge needs the player within chargingDistance and the cooldown passed. With
				// the defaults, the lizard must follow for over 3 seconds and be inside 3.5 units.
				if (dist < chargingDistance && chargeDelayTimer > minTimeBetweenCharges)
				{
					SwitchState(LoungeState.charging);
				}
				break;
			case LoungeState.charging:
				FacePlayer();
				PlayAnim("run");
				// The time limit is checked first, so a charge that lasts past maxChargingTime
				// returns to following even if the player is within biting range on that frame.
				if (!(timeInCurrentState <= maxChargingTime))
				{
					SwitchState(LoungeState.following);
				}
				else if (!(dist >= bitingDistance))
				{
					SwitchState(LoungeState.biting);
				}
				break;
			case LoungeState.biting:
				FacePlayer();
				PlayAnim("idle");
				if (timeInCurrentState > maxChompTime)
				{
					SwitchState(LoungeState.postattack);
				}
				break;
			case LoungeState.postattack:
				FacePlayer();
				PlayAnim("idle");
				if (timeInCurrentState > postAttackTime)
				{
					SwitchState(LoungeState.following);
				}
				break;
			case LoungeState.timeFrozen:
				PlayAnim("idle");
				break;
			}
			// Runs after the switch, so leaving agro range overrides any transition made this
			// frame. While out of range, the lizard re-enters idle and resets timeInCurrentState
			// every frame.
			if (!(dist <= agroDistance))
			{
				SwitchState(LoungeState.idle);
			}
			if (sandwigga)
			{
				// Sand moves the lizard directly at a fifth of the trigger's speed; for example,
				// sandxspeed 10 moves it 2 units per second along x.
				float newX = base.transform.position.x + sandxspeed / 5f * Time.deltaTime;
				Vector3 position = base.transform.position;
				position.x = newX;
				base.transform.position = position;
				float newZ = base.transform.position.z + sandzspeed / 5f * Time.deltaTime;
				Vector3 position2 = base.transform.position;
				position2.z = newZ;
				base.transform.position = position2;
			}
			flashTimer += Time.deltaTime;
			// A hit sets flashTimer to 0, so the hit material shows for 0.1 seconds; otherwise the
			// material follows the charging state. ChangeMaterial runs every frame here.
			if (flashTimer < 0.1f)
			{
				ChangeMaterial(LoungeMaterial.HIT);
			}
			else if (state == LoungeState.charging)
			{
				ChangeMaterial(LoungeMaterial.CHARGING);
			}
			else
			{
				ChangeMaterial(LoungeMaterial.NORMAL);
			}
			if (bossHPY > 0f)
			{
				Player.ssshhh = true;
			}
			else
			{
				Player.ssshhh = false;
			}
			burning += Time.deltaTime;
			Stimer += Time.deltaTime;
			// The reset comes before the flag checks, so a hit within the last 0.3 seconds keeps
			// its slow. The checks run in order and the last true flag wins; with ES 1 the slowed
			// speeds are 0.667, 0.444 and 0.286.
			if (Stimer > 0.3f)
			{
				slow11 = false;
				slow22 = false;
				slow33 = false;
				enemySpeed = ES;
				particleSlow.Stop(true);
			}
			else
			{
				particleSlow.Play(true);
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
			// Re-applies the current speed to steering each frame, so slows and their expiry take
			// effect in the middle of a state.
			if (state == LoungeState.following)
			{
				steer.m_maxSpeed = enemySpeed;
			}
			else if (state == LoungeState.charging)
			{
				steer.m_maxSpeed = enemySpeed * chargingSpeedModifier;
			}
			if (boss)
			{
				bossHPY = enemyHP;
			}
			// Death waits until health has stayed at or below zero for over 0.2 seconds; healing
			// above zero resets dTimer. The sound flag is raised only once.
			if (enemyHP <= 0f)
			{
				dTimer += Time.deltaTime;
				if (deathSoundTriggered)
				{
					NewFxScript.chomperDie = true;
					deathSoundTriggered = false;
				}
				if (dTimer > 0.2f)
				{
					death();
				}
			}
			else
			{
				dTimer = 0f;
			}
			// Burn damage applies during the first 3 seconds after a fire hit and scales with how
			// many of fa1, fa2 and fa3 are set. Example: Player.damage 10 with two set deals 20 HP
			// per second, 60 over a full burn.
			if (!(burning < 3f))
			{
				if (PE.isPlaying)
				{
					PE.Stop(true);
				}
			}
			else
			{
				if (Player.fa1 || Player.fa2 || Player.fa3)
				{
					if (Player.fa1 && Player.fa2 || (Player.fa1 && Player.fa3) || (Player.fa2 && Player.fa3))
					{
						if (Player.fa1 && Player.fa2 && Player.fa3)
						{
							enemyHP -= Time.deltaTime * Player.damage * 3f;
						}
						else
						{
							enemyHP -= Time.deltaTime * Player.damage * 2f;
						}
					}
					else
					{
						enemyHP -= Time.deltaTime * Player.damage * 1f;
					}
				}
				if (!PE.isPlaying)
				{
					PE.Play(true);
				}
			}
		}
	}

	public virtual void death()
	{
		// Records this monster number as killed in PlayerPrefs, under "MON" followed by monNum.
		string key = RuntimeServices.op_Addition("MON", monNum);
		PlayerPrefs.SetInt(key, 1);
		LoadingScript.killd++;
		Player.exp += expReward;
		MStats.exp += expReward;
		// Example: expReward 12 at dunglvl 2 adds 12 × 102 = 1224 score.
		Player.score += expReward * (float)(Player.dunglvl + 100);
		// With any ls flag set, a kill heals by Player.dml, unless health is already at or above
		// maximum, in which case it is set to maximum.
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
		if (boss)
		{
			Bosser.BigBoss = false;
			LoadingScript.newBB = false;
			LoadingScript.BossBeater = true;
			// newBB was cleared just above, so this always stores 0.
			float value = (!LoadingScript.newBB) ? 0f : 1f;
			PlayerPrefs.SetFloat("newbb", value);
		}
		if (boss)
		{
			// The spawn is placed at height 1 under the lizard; a boss passes its own rotation,
			// others pass none.
			UnityEngine.Object.Instantiate(deathSpawn, new Vector3(base.transform.position.x, 1f, base.transform.position.z), base.transform.rotation);
		}
		else
		{
			UnityEngine.Object.Instantiate(deathSpawn, new Vector3(base.transform.position.x, 1f, base.transform.position.z), Quaternion.identity);
		}
		treasureScript.InstantiateTreasure();
		// Chase and steering are disabled and the path request is cancelled before Destroy.
		chase.deadPlayer();
		chase.enabled = false;
		steer.enabled = false;
		pather.CancelActiveRequest();
		UnityEngine.Object.Destroy(gameObject);
	}

	/// <summary>
	/// Removes the lizard without rewards, lowering LoadingScript.monsta by one.
	/// </summary>
	public virtual void undeath()
	{
		LoadingScript.monsta--;
		chase.enabled = false;
		steer.enabled = false;
		pather.CancelActiveRequest();
		UnityEngine.Object.Destroy(gameObject);
	}

	public virtual void OnCollisionEnter(Collision hit)
	{
		// Special projectiles each deal twice Player.damage; the slow one applies the strongest
		// slow, and the fire one starts a burn.
		if (hit.gameObject.tag == "EnemySlow")
		{
			flashTimer = 0f;
			enemyHP -= Player.damage * 2f;
			flash = 0f;
			slow33 = true;
			Stimer = 0f;
		}
		if (hit.gameObject.tag == "EnemyFire")
		{
			flashTimer = 0f;
			enemyHP -= Player.damage * 2f;
			flash = 0f;
			burning = 0f;
		}
		if (hit.gameObject.tag == "nitro")
		{
			flashTimer = 0f;
			enemyHP -= Player.damage * 2f;
			flash = 0f;
		}
		// Touching the player knocks it back with the push computed in Update and starts a bite.
		if (hit.gameObject.tag == "Player")
		{
			Player.knockers = 4f;
			Player.bounceX = bounceAgentX;
			Player.bounceY = bounceAgentY;
			SwitchState(LoungeState.biting);
		}
		if (hit.gameObject.tag == "bullet")
		{
			flashTimer = 0f;
			NewFxScript.chomperHit = true;
			if (Player.fa1 || Player.fa2 || Player.fa3)
			{
				burning = 0f;
			}
			// Random.Range with ints excludes 5, so roll is 0 to 4, and a crit happens on one roll
			// in five when any cr flag is set. multi becomes 2, 3 or 4 for one, two or three
			// flags.
			int roll = UnityEngine.Random.Range(0, 5);
			if (roll == 4 && (Player.cr1 || Player.cr2 || Player.cr3))
			{
				if (Player.cr1 && Player.cr2 || (Player.cr1 && Player.cr3) || (Player.cr2 && Player.cr3))
				{
					if (Player.cr1 && Player.cr2 && Player.cr3)
					{
						multi = 4f;
					}
					else
					{
						multi = 3f;
					}
				}
				else
				{
					multi = 2f;
				}
				Player.critTimer = 0f;
			}
			else
			{
				multi = 1f;
			}
			// With an ls flag set, the damage always lands; otherwise a boss takes bullet damage
			// only while mobyArmour is at or below zero.
			if (Player.ls1 || Player.ls2 || Player.ls3)
			{
				enemyHP -= Player.damage * multi;
				flash = 0f;
			}
			else
			{
				if (boss)
				{
					if (MobyRichardFightControl.mobyArmour <= 0f)
					{
						enemyHP -= Player.damage * multi;
					}
				}
				else
				{
					enemyHP -= Player.damage * multi;
				}
				flash = 0f;
			}
			// The slow level follows how many slow flags are set, and each hit restarts the
			// 0.3-second slow window.
			if (Player.slow1 || Player.slow2 || Player.slow3)
			{
				if (Player.slow1 && Player.slow2 || (Player.slow1 && Player.slow3) || (Player.slow2 && Player.slow3))
				{
					if (Player.slow1 && Player.slow2 && Player.slow3)
					{
						slow33 = true;
						Stimer = 0f;
					}
					else
					{
						slow22 = true;
						Stimer = 0f;
					}
				}
				else
				{
					slow11 = true;
					Stimer = 0f;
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
		// Resetting here keeps a crit multiplier from carrying into the next collision.
		multi = 1f;
	}

	public virtual void OnTriggerEnter(Collider hit)
	{
		if (hit.gameObject.tag == "shield")
		{
			NewFxScript.loungelizardHit = true;
			flashTimer = 0f;
			// The shield deals a flat Player.shieldD, with no crit roll or armour check.
			enemyHP -= Player.shieldD;
			if (Player.fa1 || Player.fa2 || Player.fa3)
			{
				burning = 0f;
			}
			if (Player.slow1 || Player.slow2 || Player.slow3)
			{
				if (Player.slow1 && Player.slow2 || (Player.slow1 && Player.slow3) || (Player.slow2 && Player.slow3))
				{
					if (Player.slow1 && Player.slow2 && Player.slow3)
					{
						slow33 = true;
						Stimer = 0f;
					}
					else
					{
						slow22 = true;
						Stimer = 0f;
					}
				}
				else
				{
					slow11 = true;
					Stimer = 0f;
				}
			}
		}
		if (hit.gameObject.tag == "bullet")
		{
			NewFxScript.chomperHit = true;
			flashTimer = 0f;
			if (Player.fa1 || Player.fa2 || Player.fa3)
			{
				burning = 0f;
			}
			int roll = UnityEngine.Random.Range(0, 5);
			if (roll == 4 && (Player.cr1 || Player.cr2 || Player.cr3))
			{
				if (Player.cr1 && Player.cr2 || (Player.cr1 && Player.cr3) || (Player.cr2 && Player.cr3))
				{
					if (Player.cr1 && Player.cr2 && Player.cr3)
					{
						multi = 4f;
					}
					else
					{
						multi = 3f;
					}
				}
				else
				{
					multi = 2f;
				}
				Player.critTimer = 0f;
			}
			else
			{
				multi = 1f;
			}
			if (Player.ls1 || Player.ls2 || Player.ls3)
			{
				enemyHP -= Player.damage * multi;
				flash = 0f;
			}
			else
			{
				if (boss)
				{
					if (MobyRichardFightControl.mobyArmour <= 0f)
					{
						enemyHP -= Player.damage * multi;
					}
				}
				else
				{
					enemyHP -= Player.damage * multi;
				}
				flash = 0f;
			}
			if (Player.slow1 || Player.slow2 || Player.slow3)
			{
				if (Player.slow1 && Player.slow2 || (Player.slow1 && Player.slow3) || (Player.slow2 && Player.slow3))
				{
					if (Player.slow1 && Player.slow2 && Player.slow3)
					{
						slow33 = true;
						Stimer = 0f;
					}
					else
					{
						slow22 = true;
						Stimer = 0f;
					}
				}
				else
				{
					slow11 = true;
					Stimer = 0f;
				}
			}
		}
	}

	public virtual void OnTriggerStay(Collider hit)
	{
		// Sand speeds are re-read on each physics step while inside, so the trigger's current
		// speed is always used.
		if (hit.gameObject.tag == "sand")
		{
			sandxspeed = ((MovableTrigger)hit.gameObject.GetComponent(typeof(MovableTrigger))).XspeedRet();
			sandzspeed = ((MovableTrigger)hit.gameObject.GetComponent(typeof(MovableTrigger))).ZspeedRet();
			sandwigga = true;
		}
		// harlemshake reflects only the last collider reported in the step; any other trigger
		// still in contact sets it back to false.
		if (hit.gameObject.tag == "timeFreeze")
		{
			harlemshake = true;
		}
		else
		{
			harlemshake = false;
		}
	}

	public virtual void OnTriggerExit(Collider hit)
	{
		if (hit.gameObject.tag == "sand")
		{
			sandwigga = false;
		}
		if (hit.gameObject.tag == "timeFreeze")
		{
			harlemshake = false;
		}
	}

	public virtual void Main()
	{
	}
}
