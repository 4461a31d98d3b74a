/*
 * Runs a ranged enemy every frame. It picks a target tagged Player and uses a forward raycast to
 * decide whether it can see it. Distance bands then choose between idling, stepping toward the
 * target, and firing projectiles from emite. Damage arrives by three routes: static Player flags
 * read in Update, collisions in OnCollisionEnter, and a burn that ticks while burning is under 3
 * seconds. Hits reset flashTimer, which tints every antizor renderer briefly. Static state on
 * Player, SafeDoorScript, MultiplayerNew and LoadingScript is read and written, and death() pays
 * out rewards, spawns temp and a random treasure, then destroys the object.
 */
using UnityEngine;

[System.Serializable]
public class AIRangeMulit : MonoBehaviour
{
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

	public GameObject[] treasure;

	public GameObject re;

	public AudioClip shoot;

	public bool relax;

	public float rtimer;

	public GameObject number;

	public GameObject temp;

	public bool boss;

	[System.NonSerialized]
	public static float bossHPY;

	public float bossHIP;

	public bool slow11;

	public bool slow22;

	public bool slow33;

	public float ES;

	public float Stimer;

	public float multi;

	public float burning;

	public ParticleSystem PE;

	[System.NonSerialized]
	public static bool bossB;

	public GameObject fire;

	public float fireTimer;

	public bool fireBoss;

	public float fireTuna;

	public Animation anim;

	public float wtime;

	public float init;

	public bool initB;

	public float itime;

	public float pTime;

	public Vector3 pPos;

	public float multer;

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

	public bool sB;

	public GameObject[] players;

	public GameObject closestEnemy;

	public float dister;

	public bool finder;

	/// <summary>
	/// Defaults for a fresh component; values saved in the Inspector replace them. burning starts
	/// at 3 so no burn is active, and sB allows the death sound to play once.
	/// </summary>
	public AIRangeMulit()
	{
		awareness = 10f;
		agro = 5f;
		slowdown = 2.4f;
		expReward = 12f;
		enemySpeed = 1f;
		atkSpeed = 0.3f;
		speed = 12f;
		multi = 1f;
		burning = 3f;
		fireTuna = 0.2f;
		wtime = 1.3f;
		itime = 1f;
		multer = 1f;
		sB = true;
	}

	// Use this for initialization
	public virtual void Start()
	{
		ES = enemySpeed;
		// Caches each renderer's original colors so the hit flash can restore them; c and be must
		// be at least as long as antizor. With antFuck set, only the first material's color is
		// cached.
		for (int j = 0; j < antizor.Length; j++)
		{
			c[j] = antizor[j].renderer.material.color;
			if (antFuck)
			{
				continue;
			}
			if (antizor[j].renderer.materials.Length > 1)
			{
				be[j] = antizor[j].renderer.materials[1].color;
			}
		}
		// Only the first object tagged Player; Update replaces it with the nearest one whenever
		// finder is true.
		ply = GameObject.FindWithTag("Player");
	}

	// Update is called once per frame
	public virtual void Update()
	{
		// finder turns on only beyond awareness and off inside the awareness band, so this search
		// runs while the enemy is idle. With players at 8 and 5 units, the one at 5 becomes ply;
		// with none found, closestEnemy keeps its old value.
		if (finder)
		{
			players = GameObject.FindGameObjectsWithTag("Player");
			if (players.Length > 0)
			{
				closestEnemy = players[0];
				dister = Vector3.Distance(transform.position, closestEnemy.transform.position);
				for (int i = 0; i < players.Length; i++)
				{
					float num = Vector3.Distance(transform.position, players[i].transform.position);
					if (num < dister)
					{
						closestEnemy = players[i];
						dister = num;
					}
				}
			}
			ply = closestEnemy;
		}
		// For the first 0.1 s after a hit zeroes flashTimer, every renderer shows acr; after that
		// the cached colors come back.
		flashTimer += Time.deltaTime;
		if (flashTimer < 0.1f)
		{
			for (int i = 0; i < antizor.Length; i++)
			{
				if (antFuck)
				{
					antizor[i].renderer.material.color = acr;
				}
				else if (antizor[i].renderer.materials.Length > 1)
				{
					antizor[i].renderer.material.color = acr;
					antizor[i].renderer.materials[1].color = acr;
				}
				else
				{
					antizor[i].renderer.material.color = acr;
				}
			}
		}
		else
		{
			for (int i = 0; i < antizor.Length; i++)
			{
				if (antFuck)
				{
					antizor[i].renderer.material.color = c[i];
				}
				else if (antizor[i].renderer.materials.Length > 1)
				{
					antizor[i].renderer.material.color = c[i];
					antizor[i].renderer.materials[1].color = be[i];
				}
				else
				{
					antizor[i].renderer.material.color = c[i];
				}
			}
		}
		plyy = GameObject.FindWithTag("Player");
		Ray ray = new Ray(transform.position, transform.forward);
		RaycastHit rayHit;
		// SeeY changes only when the ray hits something; a miss keeps the previous value. Hits on
		// the player, bullets, enemies or lizards count as sight, so those don't block it.
		if (Physics.Raycast(ray, out rayHit))
		{
			if (rayHit.transform == plyy.transform || rayHit.transform.tag == "bullet" || rayHit.transform.tag == "enemy" || rayHit.transform.tag == "lizard")
			{
				SeeY = true;
			}
			else
			{
				SeeY = false;
			}
		}
		// Nothing in this class clears beenhit, so these flags can cost HP only on one frame. If
		// several are set that frame, all apply: damage 10 with litd1 and litd3 removes 10 + 40 =
		// 50.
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
		if (failSafe)
		{
			initB = false;
		}
		// Stillness check: pPos is sampled in the first 0.05 s of each wtime cycle (1.3 s). If x
		// and z are both still within 0.05 of it after 1.0 s, initB starts a timer that ends after
		// itime. failSafe forces initB off each frame.
		pTime += Time.deltaTime;
		if (pTime < 0.05f)
		{
			pPos = you.position;
		}
		if (pTime > wtime)
		{
			pTime = 0f;
		}
		if (you.position.x - pPos.x > -0.05f && you.position.x - pPos.x < 0.05f)
		{
			if (you.position.z - pPos.z > -0.05f && you.position.z - pPos.z < 0.05f)
			{
				if (pTime > wtime - 0.3f)
				{
					initB = true;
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
			init = 0f;
		}
		if (SeeY)
		{
			if (idleB && attacking)
			{
				anim.Play("idleAtk");
			}
			else if (!idleB && attacking)
			{
				anim.Play("runAtk");
			}
			else if (!idleB)
			{
				anim.Play("run");
			}
			else
			{
				anim.Play("idle");
				initB = false;
			}
		}
		else
		{
			anim.Play("idle");
			// Without sight the rigidbody is stopped so physics doesn't carry the enemy.
			transform.rigidbody.velocity = new Vector3(0f, 0f, 0f);
		}
		if (fireBoss)
		{
			fireTimer += Time.deltaTime;
			// A fire object spawns every fireTuna seconds (0.2 by default), aimed along emite.
			if (fireTimer > fireTuna)
			{
				Object.Instantiate(fire, transform.position, emite.rotation);
				fireTimer = 0f;
			}
		}
		// bossHPY is static, shared by every instance and written by any boss each frame, so all
		// enemies agree on this flag.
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
		// Bullets with slow flags zero Stimer; 0.3 s without one clears the slows. With ES = 1 the
		// speeds are 0.667, 0.444 and 0.286, and the last flag checked that is set decides.
		if (Stimer > 0.3f)
		{
			slow11 = false;
			slow22 = false;
			slow33 = false;
			enemySpeed = ES;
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
		// Until the door is ready the enemy only faces ply: timers stay still and no death or
		// attack logic runs.
		if (!SafeDoorScript.ready)
		{
			anim.Play("idle");
			initB = false;
			you.LookAt(ply.transform);
		}
		else
		{
			rtimer += Time.deltaTime;
			timer += Time.deltaTime;
			// Death waits 0.2 s of zero or lower HP so the sound and flash can show, and sB keeps
			// the sound to one play.
			if (enemyHP <= 0f)
			{
				deadB = true;
				dTimer += Time.deltaTime;
				if (sB)
				{
					audio.PlayOneShot(shoot);
					sB = false;
				}
				if (dTimer > 0.2f)
				{
					death();
				}
			}
			else
			{
				deadB = false;
				dTimer = 0f;
			}
			// With defaults: under 2.4 it attacks in place, under 5 it chases and attacks, under
			// 10 it chases without firing, and beyond that it idles and searches again. Chasing
			// steps x and z separately by enemySpeed × deltaTime and stops within 0.2 on each
			// axis.
			dist = Vector3.Distance(ply.transform.position, you.position);
			if (dist < slowdown)
			{
				attacking = true;
				idleB = false;
			}
			else if (dist < agro)
			{
				if (SeeY)
				{
					if (you.position.x - ply.transform.position.x <= -0.2f || you.position.x - ply.transform.position.x >= 0.2f)
					{
						if (you.position.x != ply.transform.position.x)
						{
							Vector3 pos = you.position;
							if (you.position.x > ply.transform.position.x)
							{
								pos.x = you.position.x - enemySpeed * Time.deltaTime;
							}
							else
							{
								pos.x = you.position.x + enemySpeed * Time.deltaTime;
							}
							you.position = pos;
						}
					}
					if (you.position.z - ply.transform.position.z <= -0.2f || you.position.z - ply.transform.position.z >= 0.2f)
					{
						if (you.position.z != ply.transform.position.z)
						{
							Vector3 pos = you.position;
							if (you.position.z > ply.transform.position.z)
							{
								pos.z = you.position.z - enemySpeed * Time.deltaTime;
							}
							else
							{
								pos.z = you.position.z + enemySpeed * Time.deltaTime;
							}
							you.position = pos;
						}
					}
				}
				attacking = true;
				idleB = false;
			}
			else if (dist < awareness)
			{
				finder = false;
				if (SeeY)
				{
					if (you.position.x - ply.transform.position.x <= -0.2f || you.position.x - ply.transform.position.x >= 0.2f)
					{
						if (you.position.x != ply.transform.position.x)
						{
							Vector3 pos = you.position;
							if (you.position.x > ply.transform.position.x)
							{
								pos.x = you.position.x - enemySpeed * Time.deltaTime;
							}
							else
							{
								pos.x = you.position.x + enemySpeed * Time.deltaTime;
							}
							you.position = pos;
						}
					}
					if (you.position.z - ply.transform.position.z <= -0.2f || you.position.z - ply.transform.position.z >= 0.2f)
					{
						if (you.position.z != ply.transform.position.z)
						{
							Vector3 pos = you.position;
							if (you.position.z > ply.transform.position.z)
							{
								pos.z = you.position.z - enemySpeed * Time.deltaTime;
							}
							else
							{
								pos.z = you.position.z + enemySpeed * Time.deltaTime;
							}
							you.position = pos;
						}
					}
				}
				you.LookAt(ply.transform);
				attacking = false;
				idleB = false;
			}
			else
			{
				finder = true;
				idleB = true;
				attacking = false;
			}
			// A shot leaves every atkSpeed seconds at speed along emite's forward. When connected,
			// Network.Instantiate creates it on every peer.
			if (attacking)
			{
				you.LookAt(ply.transform);
				if (timer > atkSpeed)
				{
					if (MultiplayerNew.conn)
					{
						Rigidbody shot = (Rigidbody)Network.Instantiate(proj, emite.position, emite.rotation, 0);
						shot.velocity = emite.TransformDirection(new Vector3(0f, 0f, speed));
						timer = 0f;
					}
					else
					{
						Rigidbody shot = (Rigidbody)Object.Instantiate(proj, emite.position, emite.rotation);
						shot.velocity = emite.TransformDirection(new Vector3(0f, 0f, speed));
						timer = 0f;
					}
				}
			}
		}
		// Burn damage per second is Player.damage times the number of fa flags set. With damage 10
		// and two flags, that is 20 per second until burning passes 3 s after the last bullet. The
		// particles play through that window even if no flag is set.
		if (burning < 3f)
		{
			if (Player.fa1 || Player.fa2 || Player.fa3)
			{
				if (Player.fa1 && Player.fa2 || (Player.fa1 && Player.fa3 || (Player.fa2 && Player.fa3)))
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
	}

	public virtual void death()
	{
		// Score scales with dungeon level: expReward 12 at dunglvl 5 adds 12 × 105 = 1260.
		LoadingScript.killd++;
		Player.exp += expReward;
		MStats.exp += expReward;
		Player.score += expReward * (Player.dunglvl + 100f);
		// Random.Range excludes the upper bound, so any treasure index can be picked, and treasure
		// must not be empty.
		int num = Random.Range(0, treasure.Length);
		// A boss kill clears the boss-related static flags.
		if (boss)
		{
			Bosser.BigBoss = false;
			LoadingScript.newBB = false;
			LoadingScript.BossBeater = true;
		}
		re = treasure[num];
		if (boss)
		{
			Object.Instantiate(temp, new Vector3(transform.position.x, 1f, transform.position.z), transform.rotation);
		}
		else
		{
			Object.Instantiate(temp, new Vector3(transform.position.x, 1f, transform.position.z), Quaternion.identity);
		}
		Object.Instantiate(re, new Vector3(transform.position.x, 1f, transform.position.z), Quaternion.identity);
		// Uses Network.Destroy when connected, matching the networked spawn.
		if (MultiplayerNew.conn)
		{
			Network.Destroy(gameObject);
		}
		else
		{
			Object.Destroy(gameObject);
		}
	}

	/// <summary>
	/// Removes the enemy with no rewards, only lowering the monster count, and always destroys it
	/// locally.
	/// </summary>
	public virtual void undeath()
	{
		LoadingScript.monsta--;
		Object.Destroy(gameObject);
	}

	public virtual void OnCollisionEnter(Collision hit)
	{
		if (hit.gameObject.tag == "nitro")
		{
			flashTimer = 0f;
			enemyHP -= Player.damage * 2f;
		}
		// While the stillness timer runs, each collision flips multer between 1 and -1.
		if (initB)
		{
			if (multer == 1f)
			{
				multer = -1f;
			}
			else
			{
				multer = 1f;
			}
		}
		if (hit.gameObject.tag == "bullet")
		{
			flashTimer = 0f;
			if (Player.fa1 || Player.fa2 || Player.fa3)
			{
				burning = 0f;
			}
			// Range(0, 5) yields 0 to 4, so a crit is a 1-in-5 chance; multi becomes 2, 3 or 4 for
			// one, two or three cr flags.
			int num = Random.Range(0, 5);
			if (num == 4)
			{
				if (Player.cr1 || Player.cr2 || Player.cr3)
				{
					if (Player.cr1 && Player.cr2 || (Player.cr2 && Player.cr3 || (Player.cr1 && Player.cr3)))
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
			}
			// With any lifesteal flag, each bullet also heals Player.dml unless the player is
			// already at or above max HP.
			if (Player.ls1 || Player.ls2 || Player.ls3)
			{
				enemyHP -= Player.damage * multi;
				if (Player.curHP >= Player.maxHP)
				{
					Player.curHP = Player.maxHP;
				}
				else
				{
					Player.curHP += Player.dml;
				}
			}
			else
			{
				enemyHP -= Player.damage * multi;
			}
			// The slow level follows how many slow flags are set, and Stimer restarts the 0.3 s
			// window.
			if (Player.slow1 || Player.slow2 || Player.slow3)
			{
				if (Player.slow1 && Player.slow2 || (Player.slow1 && Player.slow3 || (Player.slow2 && Player.slow3)))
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
		// Resetting here limits a crit multiplier to this one collision, including any mbullet
		// damage in it.
		multi = 1f;
	}

	public virtual void Main()
	{
	}
}
