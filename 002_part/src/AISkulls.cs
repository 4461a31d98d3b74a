using System;
using UnityEngine;

[Serializable]
public class AISkulls : MonoBehaviour
{
	public NewTreasureScript treasureScript;

	public float globalSpeed;

	public float leftMax;

	public float rightMax;

	public float upMax;

	public float downMax;

	public float speed;

	public float Occur;

	public bool upChange;

	public bool leftChange;

	public Transform thisTransform;

	public float speedUp;

	public float speedLeft;

	public float upTimer;

	public float downTimer;

	public float UT;

	public float DT;

	public float ZLock;

	private float timer;

	public Vector3 originPos;

	public float enemyHP;

	public bool deadB;

	public float dTimer;

	public float expReward;

	public GameObject re;

	public float RMov;

	public AudioClip shoot;

	public float dist;

	public GameObject ply;

	public float awake;

	public bool slow11;

	public bool slow22;

	public bool slow33;

	public float ES;

	public float Stimer;

	public GameObject temp;

	public float multi;

	public float burning;

	public ParticleSystem PE;

	public Animation anim;

	public bool beenhit;

	public float flashTimer;

	public GameObject[] antizor;

	public Color[] c;

	public Color acr;

	public bool sB;

	public float changeT;

	public float sandxspeed;

	public float sandzspeed;

	public bool sandwigga;

	public Rigidbody lolrigid;

	public bool harlemshake;

	public int monNum;

	public Transform redBod;

	public Animation redAnim;

	public Transform norm;

	public float correct;

	public float bounceAgentX;

	public float bounceAgentY;

	public float bounceIntensity;

	public float[] enemyHPIP;

	public float[] expRewIP;

	public float fireRate;

	private float fireRateTimer;

	public float bulletSpeed;

	public Rigidbody bulletObj;

	private bool isVerticalShot;

	public float bulletLookAhead;

	public Rigidbody[] bulletIP;

	public float[] fireRateIP;

	public ParticleSystem particleSlow;

	/// <summary>
	/// Defaults set here are serialized starting values; Awake replaces enemyHP, expReward,
	/// bulletObj and fireRate and scales speed, so these mostly matter for fields Awake leaves
	/// alone.
	/// </summary>
	public AISkulls()
	{
		globalSpeed = 1f;
		leftMax = -10f;
		rightMax = 10f;
		upMax = 10f;
		downMax = -10f;
		speed = 1f;
		Occur = 2f;
		upChange = true;
		leftChange = true;
		enemyHP = 15f;
		expReward = 30f;
		RMov = 4.3f;
		awake = 12f;
		multi = 1f;
		burning = 3f;
		sB = true;
		bounceAgentX = 2f;
		bounceAgentY = 2f;
		bounceIntensity = 4f;
		fireRate = 1f;
		bulletSpeed = 8f;
		isVerticalShot = true;
		bulletLookAhead = 3f;
	}

	/// <summary>
	/// Reads per-level tuning from the AIBalancing component on the same object, indexed by
	/// Player.dunglvl, so every IP and percent array needs an entry for each dungeon level.
	/// Example: baseLevelHP 100 with hpPercents[level] 150 gives enemyHP 150.
	/// </summary>
	public virtual void Awake()
	{
		AIBalancing aIBalancing = (AIBalancing)GetComponent(typeof(AIBalancing));
		enemyHP = aIBalancing.baseLevelHP * (aIBalancing.hpPercents[(int)Player.dunglvl] / 100f);
		expReward = aIBalancing.baseLevelXP * (aIBalancing.xpPercents[(int)Player.dunglvl] / 100f);
		speed *= aIBalancing.speedPercents[(int)Player.dunglvl] / 100f;
		bulletObj = bulletIP[(int)Player.dunglvl];
		fireRate = fireRateIP[(int)Player.dunglvl];
		particleSlow.Stop(true);
	}

	/// <summary>
	/// ES keeps the level-scaled speed (Awake has already run) so slow effects can later restore
	/// it; speedUp and speedLeft are the per-axis patrol rates.
	/// </summary>
	public virtual void Start()
	{
		thisTransform = (Transform)GetComponent(typeof(Transform));
		originPos = thisTransform.position;
		ES = speed;
		flashTimer = 3f;
		ply = GameObject.FindWithTag("Player");
		speedUp = speed * globalSpeed;
		speedLeft = speed * globalSpeed;
		particleSlow.Stop(true);
	}

	/// <summary>
	/// Runs the whole per-frame cycle: knockback vector, sand drift, hit flash, global hit flags,
	/// slow and burn timers, patrol, death and firing.
	/// </summary>
	public virtual void Update()
	{
		// Both branches reduce to 0.065 × (player − skull) × bounceIntensity. Example: skull x 1,
		// player x 3, intensity 4 gives 0.52. OnCollisionEnter hands these values to Player.
		if (base.transform.position.x <= ply.transform.position.x)
		{
			bounceAgentX = (0f - 0.065f) * (base.transform.position.x - ply.transform.position.x) * bounceIntensity;
		}
		else
		{
			bounceAgentX = 0.065f * (ply.transform.position.x - base.transform.position.x) * bounceIntensity;
		}
		if (base.transform.position.z <= ply.transform.position.z)
		{
			bounceAgentY = 0.065f * (ply.transform.position.z - base.transform.position.z) * bounceIntensity;
		}
		else
		{
			bounceAgentY = (0f - 0.065f) * (base.transform.position.z - ply.transform.position.z) * bounceIntensity;
		}
		// While inside a sand trigger, the skull drifts by a fifth of the trigger's reported speed
		// per second, even when patrol is paused.
		if (sandwigga)
		{
			float newX = base.transform.position.x + sandxspeed / 5f * Time.deltaTime;
			Vector3 position = base.transform.position;
			position.x = newX;
			base.transform.position = position;
			float newZ = base.transform.position.z + sandzspeed / 5f * Time.deltaTime;
			position = base.transform.position;
			position.z = newZ;
			base.transform.position = position;
		}
		flashTimer += Time.deltaTime;
		changeT += Time.deltaTime;
		// For 0.1 s after a hit the red body is moved to the visible height and the normal body is
		// parked at y 24, then they swap back.
		if (flashTimer >= 0.1f)
		{
			redBod.localPosition = new Vector3(0f, 24f, 0f);
			norm.localPosition = new Vector3(0f, correct, 0f);
		}
		else
		{
			redBod.localPosition = new Vector3(0f, correct, 0f);
			norm.localPosition = new Vector3(0f, 24f, 0f);
		}
		// beenhit is never cleared in this class, so these global Player.litd damage flags can
		// damage a skull only once. In that frame, every set flag adds its own damage.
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
				enemyHP -= Player.damage * 4f;
				beenhit = true;
			}
		}
		anim.Play("run");
		redAnim.Play("run");
		burning += Time.deltaTime;
		Stimer += Time.deltaTime;
		// A slow lasts 0.3 s from the last Stimer reset. After that the flags clear and speed
		// returns to ES.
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
		// Later checks overwrite earlier ones, so the strongest active tier wins. With slow11 and
		// slow33 both set, speed is ES / 3.5.
		if (slow11)
		{
			speed = ES / 1.5f;
		}
		if (slow22)
		{
			speed = ES / 2.25f;
		}
		if (slow33)
		{
			speed = ES / 3.5f;
		}
		// Movement and death handling pause inside a timeFreeze trigger and until
		// SafeDoorScript.ready is true. dist is refreshed only here, so OnCollisionEnter sees the
		// last value computed here.
		if (!harlemshake && SafeDoorScript.ready)
		{
			ply = GameObject.FindWithTag("Player");
			dist = Vector3.Distance(ply.transform.position, thisTransform.position);
			if (enemyHP > 0f)
			{
				deadB = false;
				dTimer = 0f;
			}
			else
			{
				// Death waits until HP has stayed at zero or below for 0.3 s. sB makes the die
				// effect flag fire only once.
				deadB = true;
				dTimer += Time.deltaTime;
				if (sB)
				{
					NewFxScript.sculliesDie = true;
					sB = false;
				}
				if (dTimer > 0.3f)
				{
					death();
				}
			}
			// The patrol box is originPos ± RMov on x and z. Example: origin x 10 and RMov 4.3
			// give 5.7 to 14.3.
			upMax = originPos.z + RMov;
			downMax = originPos.z - RMov;
			leftMax = originPos.x - RMov;
			rightMax = originPos.x + RMov;
			upTimer += Time.deltaTime;
			downTimer += Time.deltaTime;
			timer += Time.deltaTime;
			// The skull patrols only when the player is closer than awake. Each axis moves
			// diagonally and reverses once the position crosses the box edge on that axis.
			if (dist < awake)
			{
				if (upChange)
				{
					float newZ = thisTransform.position.z + speedUp * Time.deltaTime * speed;
					Vector3 position = thisTransform.position;
					position.z = newZ;
					thisTransform.position = position;
				}
				else
				{
					float newZ = thisTransform.position.z - speedUp * Time.deltaTime * speed;
					Vector3 position = thisTransform.position;
					position.z = newZ;
					thisTransform.position = position;
				}
				if (leftChange)
				{
					float newX = thisTransform.position.x + speedLeft * Time.deltaTime * speed;
					Vector3 position = thisTransform.position;
					position.x = newX;
					thisTransform.position = position;
				}
				else
				{
					float newX = thisTransform.position.x - speedLeft * Time.deltaTime * speed;
					Vector3 position = thisTransform.position;
					position.x = newX;
					thisTransform.position = position;
				}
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
		// burning is reset to 0 by fire hits, so for 3 s the skull loses Player.damage per second
		// times the number of fa flags set (one, two or three).
		if (burning < 3f)
		{
			if (Player.fa1 || Player.fa2 || Player.fa3)
			{
				if ((Player.fa1 && Player.fa2) || (Player.fa1 && Player.fa3) || (Player.fa2 && Player.fa3))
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
		else if (PE.isPlaying)
		{
			PE.Stop(true);
		}
		// Firing needs only SafeDoorScript.ready, not the awake range or timeFreeze. Every
		// fireRate seconds, two bullets go out 180° apart.
		if (SafeDoorScript.ready)
		{
			fireRateTimer += Time.deltaTime;
			if (fireRateTimer > fireRate)
			{
				int shotCount = 2;
				int angleStep = 180;
				int angle = 0;
				// Volleys alternate between the z axis (0° and 180°) and the x axis (90° and
				// 270°); isVerticalShot is flipped after each volley.
				if (isVerticalShot)
				{
					angle = 0;
				}
				else
				{
					angle = 90;
				}
				for (int i = 0; i < shotCount; i++)
				{
					// Bullets spawn ahead along the current diagonal heading, at one frame's
					// movement times bulletLookAhead, with signs taken from the direction flags.
					float offsetX = speedLeft * Time.deltaTime * speed * bulletLookAhead;
					float offsetZ = speedUp * Time.deltaTime * speed * bulletLookAhead;
					if (!upChange)
					{
						offsetZ = 0f - offsetZ;
					}
					if (!leftChange)
					{
						offsetX = 0f - offsetX;
					}
					Vector3 position = new Vector3(base.transform.position.x + offsetX, base.transform.position.y, base.transform.position.z + offsetZ);
					Rigidbody rigidbody = (Rigidbody)UnityEngine.Object.Instantiate(bulletObj, position, Quaternion.identity);
					rigidbody.velocity = new Vector3(0f, 0f, bulletSpeed);
					rigidbody.velocity = Quaternion.Euler(0f, angle, 0f) * rigidbody.velocity;
					angle += angleStep;
				}
				isVerticalShot = !isVerticalShot;
				fireRateTimer = 0f;
			}
		}
	}

	/// <summary>
	/// Bounces off whatever it keeps touching, limited to once every 0.05 s by changeT. The contact
	/// normal is classified into a side, and later x checks override z checks.
	/// </summary>
	public virtual void OnCollisionStay(Collision hit)
	{
		if (changeT > 0.05f)
		{
			float z = hit.contacts[0].normal.z;
			float x = hit.contacts[0].normal.x;
			int side = 0;
			// If no normal component exceeds 0.5, side stays 0 and upChange becomes false.
			if (z < -0.5f)
			{
				side = 0;
			}
			if (z > 0.5f)
			{
				side = 2;
			}
			if (x > 0.5f)
			{
				side = 1;
			}
			if (x < -0.5f)
			{
				side = 3;
			}
			if (side == 1)
			{
				leftChange = true;
			}
			else if (side == 3)
			{
				leftChange = false;
			}
			else if (side == 0)
			{
				upChange = false;
			}
			else
			{
				upChange = true;
			}
			changeT = 0f;
		}
	}

	/// <summary>
	/// Hits count only while the player was within awake range at the last movement update.
	/// </summary>
	public virtual void OnCollisionEnter(Collision hit)
	{
		if (!(dist < awake))
		{
			return;
		}
		if (hit.gameObject.tag == "EnemySlow")
		{
			flashTimer = 0f;
			enemyHP -= Player.damage * 2f;
			slow33 = true;
			Stimer = 0f;
		}
		if (hit.gameObject.tag == "EnemyFire")
		{
			flashTimer = 0f;
			enemyHP -= Player.damage * 2f;
			burning = 0f;
		}
		if (hit.gameObject.tag == "nitro")
		{
			flashTimer = 0f;
			enemyHP -= Player.damage * 2f;
		}
		// Touching the player hands the bounce vector to Player along with a knockers count of 4.
		if (hit.gameObject.tag == "Player")
		{
			Player.knockers = 4;
			Player.bounceX = bounceAgentX;
			Player.bounceY = bounceAgentY;
		}
		if (hit.gameObject.tag == "bullet")
		{
			flashTimer = 0f;
			NewFxScript.sculliesHit = true;
			if (Player.fa1 || Player.fa2 || Player.fa3)
			{
				burning = 0f;
			}
			// Range(0, 5) with ints returns 0 to 4, so a crit roll happens 1 time in 5. multi
			// becomes 2, 3 or 4 for one, two or three cr flags set.
			int roll = UnityEngine.Random.Range(0, 5);
			if (roll == 4)
			{
				if (Player.cr1 || Player.cr2 || Player.cr3)
				{
					if ((Player.cr1 && Player.cr2) || (Player.cr2 && Player.cr3) || (Player.cr1 && Player.cr3))
					{
						multi = ((!Player.cr1 || !Player.cr2 || !Player.cr3) ? 3 : 4);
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
			}
			if (Player.ls1 || Player.ls2 || Player.ls3)
			{
				enemyHP -= Player.damage * multi;
			}
			else
			{
				enemyHP -= Player.damage * multi;
			}
		}
		if (hit.gameObject.tag == "Coldeath")
		{
			undeath();
		}
		// This bounce runs only inside the 0.05 s window after the last direction change, the
		// opposite of the OnCollisionStay throttle.
		if (changeT < 0.05f)
		{
			float z = hit.contacts[0].normal.z;
			float x = hit.contacts[0].normal.x;
			int side = 0;
			if (z < -0.5f)
			{
				side = 0;
			}
			if (z > 0.5f)
			{
				side = 2;
			}
			if (x > 0.5f)
			{
				side = 1;
			}
			if (x < -0.5f)
			{
				side = 3;
			}
			if (side == 1)
			{
				leftChange = true;
			}
			else if (side == 3)
			{
				leftChange = false;
			}
			else if (side == 0)
			{
				upChange = false;
			}
			else
			{
				upChange = true;
			}
			changeT = 0f;
		}
		// multi is reset so a crit applies to one hit only.
		multi = 1f;
	}

	/// <summary>
	/// Removes the skull without rewards, only lowering the LoadingScript.monsta count.
	/// </summary>
	public virtual void undeath()
	{
		LoadingScript.monsta--;
		UnityEngine.Object.Destroy(base.gameObject);
	}

	/// <summary>
	/// Records the kill under key "MON" plus monNum and grants rewards. Score is expReward ×
	/// (dunglvl + 100); for example 30 XP at level 2 gives 3060.
	/// </summary>
	public virtual void death()
	{
		string key = "MON" + monNum;
		PlayerPrefs.SetInt(key, 1);
		Player.exp += expReward;
		Player.score += expReward * (Player.dunglvl + 100);
		LoadingScript.killd++;
		// With any ls flag set, a kill adds Player.dml if HP is below max; otherwise HP is set to
		// max.
		if (Player.ls1 || Player.ls2 || Player.ls3)
		{
			if (Player.curHP < Player.maxHP)
			{
				Player.curHP += Player.dml;
			}
			else
			{
				Player.curHP = Player.maxHP;
			}
		}
		treasureScript.InstantiateTreasure();
		// The temp object spawns at the skull's x and z with y fixed at 1.
		UnityEngine.Object.Instantiate(temp, new Vector3(base.transform.position.x, 1f, base.transform.position.z), base.transform.rotation);
		UnityEngine.Object.Destroy(base.gameObject);
	}

	/// <summary>
	/// Sand keeps drift speeds refreshed every physics step while the skull overlaps it. timeFreeze
	/// holds harlemshake true until OnTriggerExit clears it.
	/// </summary>
	public virtual void OnTriggerStay(Collider hit)
	{
		if (hit.gameObject.tag == "sand")
		{
			sandxspeed = hit.gameObject.GetComponent<MovableTrigger>().XspeedRet();
			sandzspeed = hit.gameObject.GetComponent<MovableTrigger>().ZspeedRet();
			sandwigga = true;
		}
		if (hit.gameObject.tag == "timeFreeze")
		{
			harlemshake = true;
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

	public virtual void OnTriggerEnter(Collider hit)
	{
		// Shield contact deals Player.shieldD and can start burning. It also starts a slow whose
		// tier follows how many slow flags are set: 1.5, 2.25 or 3.5 times slower.
		if (hit.gameObject.tag == "shield")
		{
			NewFxScript.sculliesHit = true;
			flashTimer = 0f;
			enemyHP -= Player.shieldD;
			if (Player.fa1 || Player.fa2 || Player.fa3)
			{
				burning = 0f;
			}
			if (Player.slow1 || Player.slow2 || Player.slow3)
			{
				if ((Player.slow1 && Player.slow2) || (Player.slow1 && Player.slow3) || (Player.slow2 && Player.slow3))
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
		// Trigger bullets use the same crit and damage rules as collision bullets, and also reset
		// multi at the end.
		if (!(hit.gameObject.tag == "bullet"))
		{
			return;
		}
		NewFxScript.sculliesHit = true;
		flashTimer = 0f;
		if (Player.fa1 || Player.fa2 || Player.fa3)
		{
			burning = 0f;
		}
		int roll = UnityEngine.Random.Range(0, 5);
		if (roll == 4)
		{
			if (Player.cr1 || Player.cr2 || Player.cr3)
			{
				if ((Player.cr1 && Player.cr2) || (Player.cr2 && Player.cr3) || (Player.cr1 && Player.cr3))
				{
					multi = ((!Player.cr1 || !Player.cr2 || !Player.cr3) ? 3 : 4);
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
		}
		if (Player.ls1 || Player.ls2 || Player.ls3)
		{
			enemyHP -= Player.damage * multi;
		}
		else
		{
			enemyHP -= Player.damage * multi;
		}
		multi = 1f;
	}
}
