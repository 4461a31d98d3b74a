/*
 * Drives a melee enemy that winds up and then charges the player, and tracks its health, slow and
 * burn effects. Update first expires slows. Once SafeDoorScript.ready is set, it chooses idle,
 * approach or stop by distance to the player, runs a timed charge cycle and swaps materials; burn
 * damage is applied regardless of that gate. OnCollisionEnter reads the static Player perk flags
 * to apply bullet damage, crits, life steal, slows and burning, and every collision pauses
 * movement briefly. death() grants rewards and may drop treasure, while undeath() removes the
 * enemy without rewards.
 */
using UnityEngine;

public class ChargeAI : MonoBehaviour
{
    public float enemyHP;
    public Transform you;
    public bool attacking;
    public float awareness = 10;
    public float agro=5;
    public float slowdown = 2.4f;
    public float expReward = 12;

    public float enemySpeed=1;
    public GameObject ply;
    public float dist;
    public float timer;
    public float atkSpeed = .3f;
    public float speed = 12;
    public Rigidbody proj;
    public Material walking;
    public Material idle;
    public Material dead;
    public bool idleB=false;
    public bool deadB=false;
    public float dTimer;
    public Material mat;
    public GameObject trans;
    public float cTimer;
    public bool charge;
    public float chargeS=20;
    public float chargeTime = .8f;
    public GameObject[] treasure;

    public GameObject re;

    public AudioClip shoot;
    public bool relax;
    public float rtimer;

    public bool slow11 = false;
    public bool slow22 = false;
    public bool slow33 = false;
    public float ES;
    public float Stimer;
    public float multi = 1;
    public float burning = 3;
    public ParticleSystem PE;
    
    void Start ()
    {
	ES=enemySpeed;
    }
    
    void Update ()
    {
	burning += Time.deltaTime;
	// A slowing bullet hit zeroes Stimer. For 0.3 s the slow flags stay set; after that they clear
	// and enemySpeed returns to the base speed ES captured in Start.
	Stimer += Time.deltaTime;
	if(Stimer <= .3f)
	{
	}
	else{
		slow11 = false;
		slow22 = false;
		slow33 = false;
		enemySpeed = ES;
	}

	// Later lines win, so the strongest set flag decides; with ES 1 the speeds are about 0.67,
	// 0.44 and 0.29.
	if(slow11){enemySpeed = ES / 1.5f;}
	if(slow22){enemySpeed = ES / 2.25f;}
	if(slow33){enemySpeed = ES / 3.50f;}

	if (SafeDoorScript.ready == false)
	{
	}
	else
	{
	ply = GameObject.FindWithTag("Player");
	you.LookAt(ply.transform);
	// Any collision sets relax. Because this check comes before rtimer advances, movement stays
	// paused for roughly 0.1 s after a hit.
	if(rtimer <= .1f)
	{
	}else{relax = false;}
	rtimer += Time.deltaTime;
	timer += Time.deltaTime;

	if(enemyHP>0)
	{
		deadB = false;
		dTimer =0;
	}
	else
	{
		// deadB still false means this is the first frame at zero or below health.
		if(deadB == false)
		{
			audio.PlayOneShot(shoot);
		}
		deadB = true;
		dTimer+=Time.deltaTime;
		// The sound is played once on the first dead frame, about 0.3 seconds before death() removes
		// the object.
		if(dTimer <= .3f)
		{
		}
		else
		{
			death();
		}
	}

	ply = GameObject.FindWithTag("Player");
	dist = Vector3.Distance(ply.transform.position,you.position);
	if(deadB==false)
	{
		if(idleB){trans.renderer.material = idle;}
		else{trans.renderer.material = walking;}
	}
	else
	{trans.renderer.material = dead;}
	// Distance bands: under slowdown it stops and does not attack. From slowdown up to agro it
	// approaches and attacks. From agro up to awareness it approaches, faces the player and
	// attacks. Beyond awareness it idles.
	if (dist < slowdown)
	{
		attacking = false;
		idleB = false;
	}
	else
	{
		if (dist < agro)
		{
			if(charge){}
			else
			{
				if(relax){}
				else
				{
					// A 0.2 dead zone per axis keeps it from jittering once it is level with the
					// player; x and z are stepped separately at enemySpeed per second.
					if(you.position.x - ply.transform.position.x > -.2f && you.position.x - ply.transform.position.x < .2f)
					{}
					else
					if(you.position.x != ply.transform.position.x)
					{
						if(you.position.x > ply.transform.position.x)
						{
						you.position = new Vector3(you.position.x - 1 * enemySpeed * Time.deltaTime, you.position.y, you.position.z);
						}
						else
						{
							you.position = new Vector3(you.position.x + 1 * enemySpeed * Time.deltaTime, you.position.y, you.position.z);
						}
					}
					if(you.position.z - ply.transform.position.z > -.2f && you.position.z - ply.transform.position.z < .2f)
					{}
					else
					if(you.position.z != ply.transform.position.z)
					{
						if(you.position.z > ply.transform.position.z)
						{
							you.position = new Vector3(you.position.x, you.position.y, you.position.z - 1 * enemySpeed * Time.deltaTime);
						}
						else
						{
							you.position = new Vector3(you.position.x, you.position.y, you.position.z + 1 * enemySpeed * Time.deltaTime);
						}
					}
				}
			}
			attacking = true;
			idleB = false;
		}
		else
		{
			if(dist<awareness)
			{
				if(charge){}
				else
				{
				if(relax){}
				else
				{
					if(you.position.x - ply.transform.position.x > -.2f && you.position.x - ply.transform.position.x < .2f)
					{}
					else
					if(you.position.x != ply.transform.position.x)
					{
						if(you.position.x > ply.transform.position.x)
						{
							you.position = new Vector3(you.position.x - 1 * enemySpeed * Time.deltaTime, you.position.y, you.position.z);
						}
						else
						{
							you.position = new Vector3(you.position.x + 1 * enemySpeed * Time.deltaTime, you.position.y, you.position.z);
						}
					}
					if(you.position.z - ply.transform.position.z > -.2f && you.position.z - ply.transform.position.z < .2f)
					{}
					else
					if(you.position.z != ply.transform.position.z)
					{
						if(you.position.z > ply.transform.position.z)
						{
							you.position = new Vector3(you.position.x, you.position.y, you.position.z - 1 * enemySpeed * Time.deltaTime);
						}
						else
						{
							you.position = new Vector3(you.position.x, you.position.y, you.position.z + 1 * enemySpeed * Time.deltaTime);
						}
					}
				}
				}
				you.LookAt(ply.transform);
				attacking = true;
				idleB = false;
			}
			else
			{
				idleB = true;
				attacking = false;
			}
		}
	}
	if(attacking)
	{
		if(dist < 1.2f)
		{
		}
		else
		{
			you.LookAt(ply.transform);
		}

		// Charge cycle: for the first chargeTime seconds of attacking, charge is true and blocks
		// movement as a wind-up. After that, enemySpeed is set to chargeS each frame, replacing
		// the slow values computed above, so the approach runs at 20 with the defaults. Leaving
		// the attacking state resets the cycle.
		if(cTimer<chargeTime)
		{
			cTimer+= Time.deltaTime;
			charge = true;
		}
		else
		{
			charge=false;
			enemySpeed=chargeS;
		}
	}
	else
	{
		cTimer = 0;
	}
	}

	// burning starts at 3 and is zeroed by a bullet hit while any fire perk is held, so damage
	// runs for 3 seconds. The rate is Player.damage per second times the number of fa flags set;
	// for example, damage 10 with two flags removes 20 HP per second. The particle effect plays
	// only during that window.
	if(burning < 3)
	{
		if(Player.fa1 || Player.fa2 || Player.fa3)
		{
			if(Player.fa1 && Player.fa2 || Player.fa1 && Player.fa3 || Player.fa2 && Player.fa3){
				if(Player.fa1 && Player.fa2 && Player.fa3){enemyHP -= Time.deltaTime * Player.damage * 3;}
				else{enemyHP -= Time.deltaTime * Player.damage * 2;}
			}
			else{
				enemyHP -= Time.deltaTime * Player.damage * 1;}
		}

		if(PE.isPlaying){}
		else
		{
			PE.Play(true);
		}
	}
	else
	{
		if(PE.isPlaying)
		{
			PE.Stop(true);
		}
	}

	}
	
	void OnCollisionEnter (Collision hit)
	{
		if (hit.gameObject.tag == "bullet")
		{
			if(Player.fa1 || Player.fa2 || Player.fa3)
			{
				burning = 0;
			}

			// Random.Range with ints excludes the upper bound, so rande is 0 to 4 and a crit
			// happens on one bullet in five; multi is then 2, 3 or 4 by how many cr flags are set.
			int rande = Random.Range(0,5);
			if(rande == 4)
			{
				if(Player.cr1 || Player.cr2 || Player.cr3)
				{
					if(Player.cr1 && Player.cr2 || Player.cr1 && Player.cr3 || Player.cr2 && Player.cr3){
						if(Player.cr1 && Player.cr2 && Player.cr3){multi = 4;}
						else{multi = 3;}
					}
					else{
						multi = 2;}
					Player.critTimer = 0;
				}
				else
				{
					multi = 1;
				}

			}
		
				// Damage is Player.damage times multi, so 10 with a two-flag crit deals 30. With
				// any ls flag the player also heals Player.dml, or is set to maxHP once at or
				// above it.
				if(Player.ls1 || Player.ls2 || Player.ls3)
				{
					enemyHP -= (Player.damage * multi);

					if(Player.curHP < Player.maxHP){Player.curHP += Player.dml;}
					else{Player.curHP = Player.maxHP;}
				}
				else
				{
					enemyHP -= (Player.damage * multi);
				}

			
			// Setting a slow flag and zeroing Stimer starts the 0.3 s slow window handled in
			// Update.
			if(Player.slow1 || Player.slow2 || Player.slow3)
			{
				if(Player.slow1 && Player.slow2 || Player.slow1 && Player.slow3 || Player.slow2 && Player.slow3){
					if(Player.slow1 && Player.slow2 && Player.slow3){slow33 = true;Stimer = 0;}
					else{slow22 = true;Stimer = 0;}
				}
				else{
					slow11 = true;Stimer = 0;}
			}
		}
		if(hit.gameObject.tag == "Coldeath")
		{
			undeath();
		}

			// Runs on every collision, not only bullets, pausing movement and clearing any crit
			// multiplier before the next hit.
			relax = true;
			rtimer = 0;
			multi = 1;
	}

    public virtual void death()
    {
	Player.exp+=expReward;

	// Score scales with dungeon level: expReward 12 at dunglvl 3 adds 12 * 103 = 1236.
	Player.score+=(expReward * (Player.dunglvl+100));
	// One-in-four chance (values 0 to 3) of dropping a random treasure, placed at ground height y
	// = 0.
	int param1 = Random.Range(0,4);

	if(param1 == 0)
	{
	int param = Random.Range(0,treasure.Length);
	re = treasure[param];
	Instantiate(re, new Vector3(transform.position.x,0,transform.position.z), Quaternion.identity);
	}
	LoadingScript.killd+=1;
	Destroy(gameObject);
    }
    public virtual void undeath()
    {
	// Removes the enemy without experience, score or drops, and lowers LoadingScript.monsta
	// instead of raising killd.
	LoadingScript.monsta-=1;
	Destroy (gameObject);
    }
}
