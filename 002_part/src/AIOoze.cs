/*
 * Runs one ranged enemy each frame. Awake scales its stats by Player.dunglvl, and Update sorts the
 * object tagged "Player" into distance bands that drive steering, facing and firing from emite.
 * Collision and trigger callbacks only change HP, flags and timers, which Update reads later:
 * flashTimer = 0 shows the HIT material for 0.1 s, Stimer = 0 holds a slow for 0.3 s, and burning
 * = 0 gives 3 s of burn damage. Once HP has stayed at or below 0 for more than 0.2 s, death()
 * spawns drops and sets deadMove, which parks the enemy at y = 20 with its pathing components
 * disabled.
 */
using UnityEngine;

[System.Serializable]
public class AIOoze : MonoBehaviour {

    public NewTreasureScript treasureScript;
	
	public float enemyHP;
	public Transform you;
	public bool attacking = false;
	
	
	public float awareness = 10;
	public float agro = 5;
	public float slowdown = 2.4f;
	public float expReward = 12;
	public float enemySpeed = 1;
	public GameObject ply;
	public float dist;
	public float timer;
	public float atkSpeed = 0.3f;
	public float bulletSpeed = 12f;
	public Rigidbody proj;
	
	public bool idleB;
	public bool deadB;
	public float dTimer;
	
	public Material mat;
	public Transform emite;
	public GameObject re;
	
	public AudioClip shoot;

	
	public bool relax = false;
	public float rtimer;
	
	public GameObject number;
	
	public GameObject temp;
	
	public bool boss = false;
	
	
	public static float bossHPY;
	
	public float bossHIP;
	
	public bool slow11;
	public bool slow22;
	public bool slow33;
	
	public float ES;
	public float Stimer;
	
	public float multi = 1;
	
	public float burning = 3;
	
	public ParticleSystem PE;
	
	public static bool bossB = false;
	
	public GameObject fire;
	
	public float fireTimer;
	
	public bool fireBoss = false;
	
	public float fireTuna = 0.2f;
	
	public Animation anim;
	
	public float wtime = 1.3f;
	public float init = 0;
	public bool initB = false;
	public float itime = 1;
	public float pTime = 0;
	public Vector3 pPos;
	public float multer = 1;
	
	public bool failSafe = false;
	
	public bool beenhit = false;
	
	public bool SeeY = false;
	
	public GameObject plyy;
	
	public float flashTimer;
	
	public GameObject[] antizor;
	public Color[] c;
	public Color[] be;
	public Color acr;
	public Color secondary;
	
	public bool antFuck = false;
	
	public GameObject ooze;
	
	public bool sB = true;
	
	public bool deadMove = false;
	
	public SteeringAgentComponent steer;
	public Interaction_Chase chase;
	public PathAgentComponent pather;
	public NavigationAgentComponent naver;
	
	public float sandxspeed;
	public float sandzspeed;
	public bool sandwigga = false;
	
	public Rigidbody lolrigid;
	
	public bool harlemshake = false;
	
	public int monNum;
	
	public Transform norm;
	
	public float correct = 0;


	
	/// <summary>
	/// Needs an AIBalancing component on the same object. HP and XP come from the base values times
	/// a per-level percent, so baseLevelHP 100 with hpPercents[lvl] = 150 gives 150 HP. Speed
	/// multiplies the Inspector value instead. bulletIP and fireRateIP need an entry for every
	/// dungeon level, and they replace proj and atkSpeed.
	/// </summary>
	public void Awake()
	{
		AIBalancing enemyBalance = GetComponent(typeof(AIBalancing)) as AIBalancing;
		enemyHP = enemyBalance.baseLevelHP * (enemyBalance.hpPercents[(int)Player.dunglvl] / 100f);
		expReward = enemyBalance.baseLevelXP * (enemyBalance.xpPercents[(int)Player.dunglvl] / 100f);
		enemySpeed = enemySpeed * (enemyBalance.speedPercents[(int)Player.dunglvl] / 100f);

		proj = bulletIP[(int)Player.dunglvl];
		atkSpeed = fireRateIP[(int)Player.dunglvl];

		particleSlow.Stop();
	}
	
	/// <summary>
	/// ES keeps the speed that Awake has already scaled, so the slow effects in Update can divide
	/// it and later restore it.
	/// </summary>
	public void Start () {
        deadMove = false;
		ES = enemySpeed;
		particleSlow.Stop();
	}
	
	public Material[] materials;
	public float[] enemyHPIP;
	public float[] expRewIP;
	public Rigidbody[] bulletIP;
	public float[] fireRateIP;
	public ParticleSystem particleSlow;
	
	/// <summary>
	/// Swaps the material on every Transform under the "SlimeSwirl" child, the child itself
	/// included, skipping names containing "Eyes" and objects without a renderer. The enum value
	/// indexes materials, so that array needs a slot for each value passed. Update calls this every
	/// frame.
	/// </summary>
	public void ChangeMaterial( OozeMaterial newMaterial )
	{ 
        Transform slimeSwirlChildTrans = transform.Find("SlimeSwirl");
        Component[] lol = slimeSwirlChildTrans.GetComponentsInChildren(typeof(Transform));
        foreach (Transform i in lol)
        {
            if (!i.name.Contains("Eyes") && i.renderer != null)
                i.renderer.material = materials[(int)newMaterial];
        }
	}
	
	public void Update () {
        // Drifts the enemy by one fifth of the MovableTrigger speeds per second, using the values
        // OnTriggerStay stores while the enemy overlaps a "sand" trigger.
        if (sandwigga)
        {
            Vector3 sandPos = transform.position;
            sandPos.x = transform.position.x + (sandxspeed)/5 * Time.deltaTime;
            transform.position = sandPos;
            sandPos = transform.position;
            sandPos.z = transform.position.z + (sandzspeed)/5 * Time.deltaTime;
            transform.position = sandPos;
        }
		
        // After death() the object is pinned at y = 20 every frame, and chase, steering, path and
        // navigation are switched off. All of the later Update logic except the burn block is
        // skipped.
        if (deadMove)
        {
            Vector3 deadPos = transform.position;
            deadPos.y = 20;
            transform.position = deadPos;
            chase.enabled = false;
            steer.enabled = false;
            if (pather.HasActiveRequest())
                pather.CancelActiveRequest();
            naver.CancelActiveRequest();
            pather.enabled = false;
            naver.enabled = false;
        }
        else
        {
		ply = GameObject.FindWithTag("Player");
		dist = Vector3.Distance (ply.transform.position, you.position);
		
		// Bands are checked nearest first. Inside slowdown it stops and attacks, inside agro it
		// chases and attacks, inside awareness it chases and faces without attacking, and
		// otherwise it idles. With the defaults 2.4, 5 and 10, a distance of 4 means chasing while
		// firing.
		if (dist < slowdown)
		{
				attacking = true;
				idleB = false;
		
				
				steer.m_maxSpeed = 0;
				rigidbody.velocity = Vector3.zero;
				chase.enabled = false;
				
		}
		else if (dist < agro)
		{
					attacking = true;
					idleB = false;
				
					
					steer.m_maxSpeed = enemySpeed;
					chase.enabled = true;
		}
		else if (dist < awareness)
		{
				you.LookAt(ply.transform);
				attacking = false;
				idleB = false;	
				
				
				steer.m_maxSpeed = enemySpeed;
				chase.enabled = true;
				
		}
		else
		{
				idleB = true;
				attacking = false;	
				
				
				steer.m_maxSpeed = 0;
				chase.enabled = false;
				rigidbody.velocity = Vector3.zero;
		}
		
		
		// Hits reset flashTimer to 0, so the first 0.1 s after a hit shows the HIT material.
		flashTimer = flashTimer + Time.deltaTime;
		
		if (flashTimer < 0.1f)
			ChangeMaterial(OozeMaterial.HIT);
		else
			ChangeMaterial (OozeMaterial.NORMAL);
		
		plyy = GameObject.FindWithTag("Player");
		Ray ray = new Ray(transform.position, transform.forward);
		RaycastHit hit;
		
        // When the forward ray hits nothing, SeeY keeps its previous value.
        if (Physics.Raycast(ray, out hit))
            if (hit.transform == plyy.transform || hit.transform.tag == "bullet" || hit.transform.tag == "enemy" || hit.transform.tag == "lizard")
            {
                SeeY = true;
            }
            else
            {
                SeeY = false;
            }
		
        // beenhit latches after the first frame any litd flag is set, and that source never
        // damages this enemy again. The flags add up within that frame, so litd1 and litd3
        // together subtract damage × 5.
        if (beenhit == false)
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
			initB = false;
		
		
		
		// pTime cycles from 0 to wtime, and pPos samples the position during the first 0.05 s of
		// each cycle. If the enemy is still within 0.05 of that sample on x and z after pTime
		// passes wtime − 0.3 (1.0 with the defaults), initB is set. init then counts up to itime,
		// after which both reset. While initB holds, OnCollisionEnter flips multer.
		pTime = pTime + Time.deltaTime;
		
		if (pTime < 0.05f)
		pPos = you.position;
		
		if (pTime > wtime)
			pTime = 0;
		
	
		if (!(you.position.x - pPos.x <= -0.05f))
			if (!(you.position.x - pPos.x >= 0.05f))
				if (!(you.position.z - pPos.z <= -0.05f))
					if (!(you.position.z - pPos.z >= 0.05f))
						if (!(pTime <= wtime - 0.3f ) )
							initB = true;
		
		

		if (initB)
		init = init + Time.deltaTime;
		
		if (init > itime)
		{
			initB = false;	
			init = 0;
		}
		
		

		// Every branch plays "idle". Only the idle, non-attacking case also clears initB.
		if (idleB == true && attacking == true)
			anim.Play("idle");
		else if (idleB == false && attacking == true )
			anim.Play("idle");
		else if (idleB == false)
			anim.Play("idle");
		else
		{
			anim.Play("idle");
			initB = false;
		}  
		
		
		// Spawns fire at emite's rotation every fireTuna seconds while fireBoss is set.
		if (fireBoss)
		{
			fireTimer = fireTimer + Time.deltaTime;
			
			if (fireTimer > fireTuna)
			{
				Instantiate(fire, transform.position, emite.rotation);
				fireTimer = 0;
			}
			
		}
		
		// bossHPY is static and shared by every instance, and only boss instances write it further
		// down. Because the check comes first, Player.ssshhh follows the boss HP from an earlier
		// update.
		if (bossHPY > 0)
			Player.ssshhh = true;
		else
			Player.ssshhh = false;
		
		burning = burning + Time.deltaTime;
		
		Stimer = Stimer + Time.deltaTime;
		
		// A slow hit sets Stimer to 0. For 0.3 s the slow flags stay set and the particles play,
		// then the flags clear and the speed returns to ES. The checks run in order, so the
		// strongest flag wins: ES = 1 with slow22 gives about 0.44. The new speed reaches
		// steer.m_maxSpeed in the distance block of the next frame.
		if (Stimer > 0.3f)
		{
			 slow11 = false;
	         slow22 = false;
			 slow33 = false;
			 enemySpeed = ES;
			 particleSlow.Stop();
		}
		else
		particleSlow.Play();
		
		if (slow11)
		{
			enemySpeed = ES/1.5f;
		}
		if (slow22)
		{
			enemySpeed = ES/2.25f;
		}
		if (slow33)
		{
		         enemySpeed = ES/3.5f;
		}
		
		if (boss)
			bossHPY = enemyHP;
		
		
		
		// harlemshake is set inside a "timeFreeze" trigger. Both it and SafeDoorScript.ready being
		// false freeze the enemy facing the player, and both skip the death check and firing.
		if (harlemshake)
		{
				anim.Play("idle");
				you.LookAt(ply.transform);
				steer.m_maxSpeed = 0;
		}
		else
			if (!SafeDoorScript.ready)
			{
				anim.Play("idle");
				initB = false;
				steer.m_maxSpeed = 0;
				you.LookAt(ply.transform);
				particleSlow.Stop();
			}
			else
			{
		
		
		rtimer = rtimer + Time.deltaTime;
		timer = timer + Time.deltaTime;
		
			// HP must stay at or below 0 for more than 0.2 s, because dTimer resets whenever HP is
			// positive. sB makes slimeswirlDie fire only once, but death() can run again on any
			// later frame that still passes this check.
			if (enemyHP <= 0)
			{
		        deadB = true;
				dTimer = dTimer + Time.deltaTime;
                if (sB)
                {
                  NewFxScript.slimeswirlDie = true;
                    sB = false;
                }
                if (dTimer > 0.2f)
				death();
			}
			else
			{
				deadB = false;
				dTimer = 0;
			}
			
			
				
			// This second pass only refreshes attacking and idleB for the firing check. It does
			// not touch steering.
			ply = GameObject.FindWithTag("Player");
			dist = Vector3.Distance (ply.transform.position, you.position);
		
		
		if (dist < slowdown)
		{
				attacking = true;
				idleB = false;
		
		}
		else if (dist < agro)
		{
					attacking = true;
					idleB = false;
		}
		else if (dist < awareness)
		{
				you.LookAt(ply.transform);
				attacking = false;
				idleB = false;	
		}
		else
		{
				idleB = true;
				attacking = false;	
		}
		
		
		if (attacking)
		{
			you.LookAt(ply.transform);
			
			
            // The projectile leaves emite at bulletSpeed along emite's forward axis. Resetting
            // timer spaces the shots atkSpeed apart, so 0.3 gives roughly three shots per second.
            if (timer > atkSpeed)
            {
                Rigidbody lol = (Rigidbody)Instantiate(proj, emite.position, emite.rotation);
                lol.velocity = emite.TransformDirection(new Vector3(0, 0, bulletSpeed));
                timer = 0;
            }
			
		}
        }

        
			// Runs even after death. Burn damage per second is Player.damage times the number of
			// fa flags set, so two flags with damage 10 cost 20 HP/s until burning reaches 3. PE
			// plays for as long as the burn lasts.
			if (burning < 3)
			{
				if (Player.fa1 || Player.fa2 || Player.fa3)
				{
					if ((Player.fa1 && Player.fa2) || (Player.fa1 && Player.fa3) || (Player.fa2 && Player.fa3))
					{
						if (Player.fa1 && Player.fa2 && Player.fa3)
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
				
				if (PE.isPlaying)
				{
					
				}
				else
				PE.Play();
			}
			else
			{
				if (PE.isPlaying)
				PE.Stop();
			}
        }
				
	}
	
	

	
	/// <summary>
	/// Records the kill in PlayerPrefs under "MON" plus monNum, spawns three ooze at 0.5 offsets
	/// and y = 0.74, and drops treasure. It adds 1 to killd and 2 to monsta. The object is not
	/// destroyed here; deadMove keeps it parked.
	/// </summary>
	public void death()
	{
       string monJohnz = "MON" + monNum;
        PlayerPrefs.SetInt(monJohnz, 1);
	
	Instantiate(ooze, new Vector3(transform.position.x - 0.5f, 0.74f, transform.position.z), Quaternion.identity);
	Instantiate(ooze, new Vector3(transform.position.x + 0.5f, 0.74f, transform.position.z), Quaternion.identity);
	Instantiate(ooze, new Vector3(transform.position.x, 0.74f, transform.position.z-0.5f), Quaternion.identity);
	
	
		// With any ls flag set, curHP rises by dml when it is below maxHP, and it is set to maxHP
		// otherwise.
		if (Player.ls1 || Player.ls2 || Player.ls3)
		{
			if (Player.curHP >= Player.maxHP)
			{
				Player.curHP = Player.maxHP;
			}
			else
			Player.curHP = Player.curHP + Player.dml;
			
		}
	
		
	treasureScript.InstantiateTreasure();
		
	Instantiate(temp, new Vector3(transform.position.x, 1, transform.position.z), Quaternion.identity);
		
	LoadingScript.killd++;
	LoadingScript.monsta++;
	LoadingScript.monsta++;
        deadMove = true;
	chase.deadPlayer();
	}
	
	/// <summary>
	/// Called on contact with "Coldeath". It subtracts 1 from monsta and destroys this GameObject.
	/// </summary>
	public void undeath()
	{
		LoadingScript.monsta--;
		Destroy (this.gameObject);
	}
	
    public void OnCollisionEnter( Collision hit )
    {
	if (hit.gameObject.tag == "nitro")
	{
		flashTimer = 0;
		enemyHP = enemyHP - (Player.damage*2);
	}
	
	if (initB)	
	{
		if (multer == 1)
			multer = -1;
		else
			multer = 1;
	}
	
	if (hit.gameObject.tag == "bullet")
	{
		flashTimer = 0;
		NewFxScript.slimeswirlHit = true;
		if (Player.fa1 || Player.fa2 || Player.fa3)
		burning = 0;
		
		// Random.Range with integers excludes the upper bound, so z falls in 0–4 and a crit is a
		// 1-in-5 roll. It gives multi 2, 3 or 4 depending on how many cr flags are set.
		int z = Random.Range(0,5);
		
		if (z == 4)
		{
			if (Player.cr1 || Player.cr2 || Player.cr3)
			{
				if ((Player.cr1 && Player.cr2) || (Player.cr2 && Player.cr3) || (Player.cr1 && Player.cr3))
				{
					if ((Player.cr1 && Player.cr2 && Player.cr3))
					{
						multi = 4;
					}
					else
						multi = 3;
				}
				else
					multi = 2;
				
				Player.critTimer = 0;
			}
			else
				multi = 1;
		}
		
		// Both branches subtract damage × multi.
		if (Player.ls1 || Player.ls2 || Player.ls3)
		{
			enemyHP = enemyHP - (Player.damage*multi);
		}
		else
		{
			enemyHP = enemyHP - (Player.damage*multi);
		}
		
		// The slow tier matches the number of slow flags set, and each tier restarts Stimer.
		if (Player.slow1 || Player.slow2 || Player.slow3)
		{
			if ((Player.slow1 && Player.slow2) || (Player.slow1 && Player.slow3) || (Player.slow2 && Player.slow3))
			{
				if ((Player.slow1 && Player.slow2 && Player.slow3))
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
	
	if (hit.gameObject.tag == "Coldeath")
	{
		undeath();
	}

		if (hit.gameObject.tag == "mbullet")
	{
		enemyHP = enemyHP - (MStats.damage*multi);
	}
		// Resetting multi here keeps a crit from carrying over into the next collision.
		multi = 1;
	}

    /// <summary>
    /// Requires a MovableTrigger component on every "sand" trigger. The speeds are read again on
    /// each physics step while the two overlap.
    /// </summary>
    public void OnTriggerStay(Collider hit)
    {
        if (hit.gameObject.tag == "sand")
        {
            sandxspeed = ((MovableTrigger)hit.gameObject.GetComponent(typeof(MovableTrigger))).XspeedRet();
            sandzspeed = ((MovableTrigger)hit.gameObject.GetComponent(typeof(MovableTrigger))).ZspeedRet();
            sandwigga = true;
        }

        if (hit.gameObject.tag == "timeFreeze")
        {
            harlemshake = true;
        }
    }

    public void OnTriggerExit(Collider hit)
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

    public void OnTriggerEnter(Collider hit)
    {
		// Shield contact deals Player.shieldD with no crit roll, but it can still start a burn and
		// a slow.
		if (hit.gameObject.tag == "shield")
		{
            NewFxScript.slimeswirlHit = true;
			flashTimer = 0;
			enemyHP = enemyHP - Player.shieldD;
			if (Player.fa1 || Player.fa2 || Player.fa3)
			burning = 0;
			
			
			
			if (Player.slow1 || Player.slow2 || Player.slow3)
			{
				if ((Player.slow1 && Player.slow2) || (Player.slow1 && Player.slow3) || (Player.slow2 && Player.slow3))
				{
					if ((Player.slow1 && Player.slow2 && Player.slow3))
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
		
		if (hit.gameObject.tag == "bullet")
		{
            NewFxScript.slimeswirlHit = true;
			flashTimer = 0;
			
			if (Player.fa1 || Player.fa2 || Player.fa3)
			burning = 0;
			
			int z = Random.Range(0,5);
			
			if (z == 4)
			{
			
			if (Player.cr1 || Player.cr2 || Player.cr3)
			{
				if ((Player.cr1 && Player.cr2) || (Player.cr2 && Player.cr3) || (Player.cr1 && Player.cr3))
				{
					if ((Player.cr1 && Player.cr2 && Player.cr3))
					{
						multi = 4;
					}
					else
						multi = 3;
				}
				else
					multi = 2;
					
				Player.critTimer = 0;
			}
			else
				multi = 1;
			}

			if (Player.ls1 || Player.ls2 || Player.ls3)
			{
				enemyHP = enemyHP - (Player.damage*multi);
			}
			else
			{
			// Mirrors the collision bullet path, except that bosses take no bullet damage while
			// MobyRichardFightControl.mobyArmour is above 0. The ls branch above skips this check.
			if (boss)
			{
                if (MobyRichardFightControl.mobyArmour > 0)
                {
                }
                else
				    enemyHP = enemyHP - (Player.damage*multi);
			}
			else
            {
				enemyHP = enemyHP - (Player.damage*multi);
            }
			}
			
			
			if (Player.slow1 || Player.slow2 || Player.slow3)
			{
				if ((Player.slow1 && Player.slow2) || (Player.slow1 && Player.slow3) || (Player.slow2 && Player.slow3))
				{
					if ((Player.slow1 && Player.slow2 && Player.slow3))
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
			multi = 1;
		}
	}
}
