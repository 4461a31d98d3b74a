using UnityEngine;

[System.Serializable]
public class CinamodCustomCode : MonoBehaviour {
	

public float enemyHP;
public Transform you;
public float expReward = 12;	//Experience given on death
public float timer = 0;//Needed to prevent rapid recurring damage
public float atkSpeed = .3f;	//attack counter
public float speed = 12;
public Rigidbody proj;	//the other projectile
public Material walking;	//Looks like the player is moving
public Material idle;			//Looks as if the enemy is stopped
public Material dead;
public bool idleB;	//is the enemy stopped?
public bool deadB = false;
public float dTimer = 0;//counts how long we need to wait until after the explosion
public Material mat;//these are the material the explosion uses
public GameObject trans;//this is the explosion
public AudioClip shoot;
[System.NonSerialized]
public static bool alive = true;      //is the enemy dead?
public bool relax = false;	//Used to tell if the enemy has recently been shot
public float rtimer;			//If it has been more than a tenth of a second, the enemy will stop flashing.
public float flash = 1;			//Flashes 100% when it is under attack (white flash)
public bool slow11 = false;	//slows or isn't slowing depending on what level the slowdoom equipment is.
public bool slow22 = false;
public bool slow33 = false;
public float Stimer; //timer used to make the slowdoom effect take longer. Once this timer goes, the effect returns to normal
public float multi = 1;//used to increase damage on crit hits.
public float burning = 3;	//timer for enemy burning from firedoom
public ParticleSystem PE;
public Transform gswivel;
public Transform nswivel;
public bool lvl1 = false;
public float atkTimer = 0;
public int atkTime;
public int atkNum;
public bool swivel = false;

public Transform emit1;
public Transform emit2;
public Transform emit3;
public Transform emit4;
public Transform emit5;
public Rigidbody proj1;
public Rigidbody proj2;
public Rigidbody proj3;
public Rigidbody proj4;
public Rigidbody proj5;
public GameObject bigBoss;
public Rigidbody projS;
public Transform sum1;
public Transform sum2;
public Transform sum3;
public GameObject lizz;
public bool summon = true;
[System.NonSerialized]
public static float cinaHP;

public virtual void Start()
{
	// Integer Random.Range excludes the upper bound: atkTime is 3 to 9 seconds and the first
	// atkNum is 1 to 3, so the first pattern never summons.
	atkTime = Random.Range(3, 10);
	atkNum = Random.Range(1, 4);
	summon = true;
	SafeDoorScript.ready = true;
}
	
	public virtual void Update () 												//Attack patterns, damage over time and death
	{	
		// Copied before this frame's burn damage, so cinaHP lags burn damage by one frame; the
		// static holds whichever instance ran Update last.
		cinaHP = enemyHP;
		rtimer +=Time.deltaTime;			//listing any timers
		timer +=Time.deltaTime;
		atkTimer +=Time.deltaTime;
		burning +=Time.deltaTime;
		
		if(atkTimer > atkTime)
		{
		atkTimer = 0;
		atkTime = Random.Range(3, 10);
		// From here on atkNum is 1 to 4, so later periods can summon.
		atkNum = Random.Range(1, 5);
		// Re-armed every period so each pick of pattern 4 spawns exactly one set of minions.
		summon = true;
		}
		
		// Aim is applied before this frame's pattern sets swivel, so the target switches one frame
		// after the pattern changes.
		if(swivel)
		you.LookAt(gswivel);
		else
		you.LookAt(nswivel);
		
		if(atkNum == 1)
		{
			atkSpeed = 0.2f;
			swivel = true;
			// timer is shared by all patterns and reset after each volley; at 0.2 s that is about
			// 5 volleys of three bullets per second.
			if(timer > atkSpeed)
			{
				proj1 = Instantiate(proj, emit1.position, emit1.rotation) as Rigidbody;
				proj1.velocity = emit1.TransformDirection(new Vector3(0,0,speed));
			   
				proj2 = Instantiate(proj, emit2.position, emit2.rotation) as Rigidbody;
				proj2.velocity = emit2.TransformDirection(new Vector3(0,0,speed));
			  
				proj3 = Instantiate(proj, emit3.position, emit3.rotation) as Rigidbody;
				proj3.velocity = emit3.TransformDirection(new Vector3(0,0,speed));
		   
				timer = 0;
			}
		}
		
		if(atkNum == 2)
		{
			atkSpeed = 0.2f;
			swivel = true;
			if(timer > atkSpeed)
			{
				proj1 = Instantiate(projS, emit1.position, emit1.rotation) as Rigidbody;
				proj1.velocity = emit1.TransformDirection(new Vector3(0,0,speed));
			   
				proj2 = Instantiate(projS, emit2.position, emit2.rotation) as Rigidbody;
				proj2.velocity = emit2.TransformDirection(new Vector3(0,0,speed));
			  
				proj3 = Instantiate(projS, emit3.position, emit3.rotation) as Rigidbody;
				proj3.velocity = emit3.TransformDirection(new Vector3(0,0,speed));
		   
				timer = 0;
			}
		}
		
		if(atkNum == 3)
		{
			atkSpeed = 0.1f;
			swivel = false;
			if(timer > atkSpeed)
			{
				proj1 = Instantiate(proj, emit1.position, emit1.rotation) as Rigidbody;
				proj1.velocity = emit1.TransformDirection(new Vector3(0,0,speed));
			   
				proj2 = Instantiate(proj, emit2.position, emit2.rotation) as Rigidbody;
				proj2.velocity = emit2.TransformDirection(new Vector3(0,0,speed));
			  
				proj3 = Instantiate(proj, emit3.position, emit3.rotation) as Rigidbody;
				proj3.velocity = emit3.TransformDirection(new Vector3(0,0,speed));
			   
				proj4 = Instantiate(proj, emit4.position, emit4.rotation) as Rigidbody;
				proj4.velocity = emit4.TransformDirection(new Vector3(0,0,speed));
			   
				proj5 = Instantiate(proj, emit5.position, emit5.rotation) as Rigidbody;
				proj5.velocity = emit5.TransformDirection(new Vector3(0,0,speed));
		   
				timer = 0;
			}
		}
		
		if(atkNum == 4)
		{
			swivel = false;
			if(summon)
			{
				GameObject minion1 = Instantiate(lizz, sum1.position, sum1.rotation) as GameObject;
				GameObject minion2 = Instantiate(lizz, sum2.position, sum2.rotation) as GameObject;
				GameObject minion3 = Instantiate(lizz, sum3.position, sum3.rotation) as GameObject;
			}
			// Cleared after the first frame of pattern 4, limiting it to three minions per attack
			// period.
			summon = false;
		}
		
		if(atkNum == 5)
		{
			atkSpeed = 0.1f;
			swivel = true;
			if(timer > atkSpeed)
			{
				proj1 = Instantiate(proj, emit1.position, emit1.rotation) as Rigidbody;
				proj1.velocity = emit1.TransformDirection(new Vector3(0,0,speed));
			   
				proj2 = Instantiate(proj, emit2.position, emit2.rotation) as Rigidbody;
				proj2.velocity = emit2.TransformDirection(new Vector3(0,0,speed));
			  
				proj3 = Instantiate(proj, emit3.position, emit3.rotation) as Rigidbody;
				proj3.velocity = emit3.TransformDirection(new Vector3(0,0,speed));
			   
				proj4 = Instantiate(proj, emit4.position, emit4.rotation) as Rigidbody;
				proj4.velocity = emit4.TransformDirection(new Vector3(0,0,speed));
			   
				proj5 = Instantiate(proj, emit5.position, emit5.rotation) as Rigidbody;
				proj5.velocity = emit5.TransformDirection(new Vector3(0,0,speed));
		   
				timer = 0;
			}
		}
		
		// Firing and aiming run above this check, so they continue while ready is false; death and
		// burn only run when it is true.
		if(!SafeDoorScript.ready)
		return;
		
		
		if(rtimer > .1f)						//Stops the flash effect after the set amount of time.
		relax = false;
			
		// HP must stay at or below zero for more than 0.3 s before death runs; the clip is started
		// on the first frame of that wait.
		if(enemyHP <= 0)						//listing the enemy hp
		{
			if(deadB == false) audio.PlayOneShot(shoot);
			deadB = true;
			dTimer+=Time.deltaTime;
			
			
			if(dTimer > 0.3f)
			{
				if(lvl1)
				death();
				else
				death();
			}
		}
		else
		{
			deadB = false;
			dTimer = 0;
		}
		
		// burning starts at 3, so no burn happens before the first fire-upgraded hit sets it to 0.
		if(burning < 3)			//If the enemy is being shot, the particles will not stop firing for 3 seconds after the last shot. Until then it will continue taking damage.
		{
			if(Player.fa1 || Player.fa2 || Player.fa3)
			{
				// Burn per second is Player.damage times the number of fire upgrades: damage 10
				// with two upgrades burns 20 per second, 60 over the full 3 seconds.
				if((Player.fa1 && Player.fa2) || (Player.fa1 && Player.fa3) || (Player.fa2 && Player.fa3))
				{
					if(Player.fa1 && Player.fa2 && Player.fa3)
					enemyHP -= Time.deltaTime * Player.damage * 3;
					else
					enemyHP -= Time.deltaTime * Player.damage * 2;
				}
				else
				enemyHP -= Time.deltaTime * Player.damage * 1;
			}
			
			PE.Play(true);
		}
		else
		{
			PE.Stop(true);
		}
	}
	
	public virtual void death()				//what happens when the enemy dies
	{          
		Player.exp += expReward;			//gives the gun experience
		
		// For example, expReward 12 at dunglvl 5 adds 12 × 105 = 1260.
		Player.score += expReward * (Player.dunglvl + 100); //adds to the total score
		
		alive = false;
		
		Destroy(this.gameObject);
	
	}

	public virtual void undeath()				//Removes the enemy when it reaches the Coldeath area
	{
			Destroy(this.gameObject);
	}

	public virtual void lvl2()
	{
		// The boss is placed at ground height 0, whatever this object's height.
		Instantiate(bigBoss, new Vector3(transform.position.x, 0, transform.position.z), Quaternion.identity);
	}
	
	public virtual void OnCollisionEnter(Collision hit)		//Is it a bullet/what happens when the two run into each other.
	{
		if(hit.gameObject.tag == "bullet")
		{
			// cr is 0 to 4, so a crit is rolled on 1 hit in 5.
			int cr = Random.Range(0, 5);

			if(Player.fa1||Player.fa2||Player.fa3)					//make the player produce fire
			burning = 0;
			
			if(cr == 4)
			{
				if(Player.cr1 || Player.cr2 || Player.cr3)		//if you have crit upgrades, this is how to calculate crits with them.
				{					//based on how many times crit appears, you can have x2, x3 and x4 damage crits
					if((Player.cr1 && Player.cr2) || (Player.cr2 && Player.cr3) || (Player.cr1 && Player.cr3))
					{
						if(Player.cr1 && Player.cr2 && Player.cr3)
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
			
			if(Player.ls1 || Player.ls2 || Player.ls3)			//lifesteal heals the player for each hit, up to the maximum hp
			{
				enemyHP -= Player.damage * multi;		
				flash = 0;
				if(Player.curHP >= Player.maxHP)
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
			flash = 0;					//Flash effect shows whenever the enemy is shot
			}

			if(Player.slow1 || Player.slow2 || Player.slow3)
			{
				if((Player.slow1 && Player.slow2) || (Player.slow1 && Player.slow3) || (Player.slow2 && Player.slow3))
				{
					if(Player.slow1 && Player.slow2 && Player.slow3)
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
		
		// Removes the boss with no experience or score, and alive stays unchanged.
		if(hit.gameObject.tag == "Coldeath")
		undeath();
		
		// Runs for every collision, bullet or not; resetting multi here confines a crit to the hit
		// that rolled it.
		relax = true;				//Restarts the flash effect
		rtimer = 0;
		multi = 1;
	}
}
