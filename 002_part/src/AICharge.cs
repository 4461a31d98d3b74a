/*
 * Drives one charging enemy. Awake scales HP, XP reward, speed and damage by Player.dunglvl, and
 * Start stores the base and charge speeds. Each Update either parks a dead enemy and shuts down
 * its A* movement, or picks behaviour by distance to the player, runs the wind-up and charge
 * cycle, and applies knockback, hit flashes, slows, burning and death. Collision and trigger
 * handlers subtract HP and reset flashTimer, Stimer, burning and the slow flags, which Update then
 * reads. death and undeath both set deadMove; only death pays rewards and destroys the object.
 */
using UnityEngine;

[System.Serializable]
public class AICharge : MonoBehaviour 
{
	public NewTreasureScript treasureScript;
	public float enemyHP;
	public Transform you;
	public bool attacking;
	/// <summary>
	/// awareness, agro and slowdown are distance bands tested in Update from nearest to farthest,
	/// so their order slowdown &lt; agro &lt; awareness (2.4, 5, 10) matters.
	/// </summary>
	public float awareness = 10,agro = 5,slowdown = 2.4f,expReward = 12,enemySpeed = 1;
	public GameObject ply;
	public float dist;
	public float timer;
	public float atkSpeed = 0.3f,bulletSpeed = 12;
	public Rigidbody proj;
	public bool idleB;
	public bool deadB;
	public float dTimer;
	public Material mat;
	public GameObject trans;
	public float cTimer;
	public bool charge;
	public float chargeS = 20,chargeTime = 0.8f;
	public GameObject re;
	public AudioClip shoot;
	public bool relax;
	public float rtimer;
	public GameObject temp;
	/// <summary>
	/// Hits set these flags and Update clears all three once Stimer passes 0.3 s; when several are
	/// set, the strongest wins because the checks run in order.
	/// </summary>
	public bool slow11,slow22,slow33,	// SLOWS
		burningup;
	/// <summary>
	/// ES holds the unslowed speed. Stimer counts seconds since the last slow hit. multi is the
	/// crit multiplier for one hit. burning counts seconds since the last fire hit, and burn damage
	/// runs while it is below 3, so the default of 3 starts with no burn.
	/// </summary>
	public float ES,Stimer,multi = 1,	// STATUS
		burning = 3;
	public ParticleSystem PE;
	public ParticleSystem PE2;
	public Animation anim;
	public bool beenhit,SeeY;
	public GameObject plyy;
	public float flashTimer;
	public GameObject[] antizor;
	public Color[] c;
	public Color arc;
	public bool ooze,sB = true;
	
	// A* DEATH
	public bool deadMove;
    // A*  MOVEMENT
    public  SteeringAgentComponent steer;
    public  Interaction_Chase chase;
    public  PathAgentComponent pather;
    public  NavigationAgentComponent naver;

    //PINCH
    public bool pinch;
    public GameObject[] p1;

    // KNOCKBACK
    public float bounceAgentX = 2, bounceAgentY = 2;
    public float bounceIntensity = 4;

    // STATUS EFFECT

    public float sandxspeed, sandzspeed;
    public bool sandwigga;
    public Rigidbody lolrigid;
    public bool harlemshake;

    // SOUND REGION
    public int monNum;

    public Transform norm;
    public float correct,basic,tripple;
    public bool warmUp;
    /// <summary>
    /// atkTimea is the standing wind-up at the start of a warm-up. bTimer counts time outside
    /// warm-up, and a new warm-up needs it above bWait.
    /// </summary>
    public float atkTimea = 0.7f,bTimer,bWait = 1.2f;
	public Material[] materials;

	/// <summary>
	/// Each array is indexed by Player.dunglvl; only damageIP is read in this class.
	/// </summary>
	public float[] enemyHPIP,expRewIP,damageIP;
	private float damage;
	public ParticleSystem particleSlow;
	// Use this for initialization
	public virtual void Awake ()
	{
		AIBalancing AIB = GetComponent (typeof(AIBalancing)) as AIBalancing;
		// Percent tables are divided by 100f so the result is a float: baseLevelHP 100 with
		// hpPercents 150 gives 150 HP. Awake runs before Start, so basic and tripple use the
		// scaled speed.
		enemyHP = AIB.baseLevelHP * (AIB.hpPercents[(int)Player.dunglvl] / 100f);
		expReward = AIB.baseLevelXP * (AIB.xpPercents[(int)Player.dunglvl] / 100f);
		enemySpeed *= AIB.speedPercents[(int)Player.dunglvl] / 100f;

		particleSlow.Stop (true);
		damage = damageIP[(int)Player.dunglvl];
		// Damage values 2 to 5 each pick a tag; any other value keeps the prefab's tag.
		if (damage == 2) gameObject.tag = "lizard";
		else if (damage == 3) gameObject.tag = "bear";
		else if (damage == 4) gameObject.tag = "fourf";
		else if (damage == 5) gameObject.tag = "demon";
	}

    public virtual void Start()
    {

		deadMove = false;
        ES = enemySpeed;

        basic = enemySpeed;
        tripple = enemySpeed*1.5f;

        Stimer = 3;

		particleSlow.Stop (true);

    }

	/// <summary>
	/// Assigns materials[(int)newMaterial] to every renderer under the "Slimer" child, Slimer
	/// included, except objects whose names contain "Eyes", so the materials array must follow
	/// ChargeMaterial's order.
	/// </summary>
	public virtual void ChangeMaterial (ChargeMaterial newMaterial)
	{
		Transform slimer = this.transform.Find("Slimer");
		Component[] t = slimer.GetComponentsInChildren(typeof(Transform));
		foreach(Transform ua in t) {
			if (ua.name.Contains("Eyes") == false && ua.renderer != null)
				ua.renderer.material = materials[(int)newMaterial];
				
		}
	}

    // Update is called once per frame

	public virtual void Update () 
	{
		
		
		if (!ooze && this.charge)
		{
			PE2.Play(true);
		}
		else if (!ooze && charge == false)
		{
			PE2.Stop(true);
		}

        if (sandwigga)
        {
            // Sand drifts the enemy at one fifth of the trigger's speed per second on x and z.
            transform.position = new Vector3((transform.position.x + (sandxspeed / 5) * Time.deltaTime), transform.position.y, transform.position.z);
            transform.position = new Vector3(transform.position.x, transform.position.y, (transform.position.z + (sandzspeed / 5) * Time.deltaTime));
        }
		
        if (deadMove == true)
        {
			
            // While deadMove is set, this runs every frame: it lifts the body to y=20, disables
            // the chase and nav components and cancels pending path requests. Pinch enemies also
            // destroy p1[0..2].
            this.transform.position = new Vector3(transform.position.x, 20, transform.position.z);
            chase.enabled = false;
            steer.enabled = false;

            if(pather.HasActiveRequest() == true) 
            {
                pather.CancelActiveRequest();
            }
            naver.CancelActiveRequest();

            pather.enabled = false;
            naver.enabled = false;
            
            if(pinch == true) 
            {
                Destroy(p1[0]);
                Destroy(p1[1]);
                Destroy(p1[2]);
            }
		  
        }




        else 
        {
			
			// The player is looked up by tag each frame, and dist is measured from the `you`
			// transform.
			ply = GameObject.FindWithTag("Player");
			dist = Vector3.Distance(ply.transform.position,this.you.position);
			
			// BEGIN CHANGES

			if (warmUp == true)
			{
				 // For the first atkTimea seconds (0.7) the enemy stands still. After that it
				 // charges at tripple speed with chase on, until a Player collision clears warmUp.
				 cTimer += Time.deltaTime;
				if (cTimer <= atkTimea)
				{
					charge = false;
					enemySpeed = basic;
					steer.m_maxSpeed = 0;
					chase.enabled = false;
					rigidbody.velocity = Vector3.zero;
				}
				else
				{
					charge = true;
					enemySpeed = tripple;
					steer.m_maxSpeed = enemySpeed;
					chase.enabled = true;
				}
				// Holding bTimer at 0 here means that after a charge ends, bWait (1.2 s) must pass
				// before the next warm-up.
				bTimer = 0;
			}
			else if (warmUp == false)
			{
				charge = false;
				cTimer = 0;
				enemySpeed = basic;
				charge = false;
				bTimer += Time.deltaTime;
				// Inside slowdown the enemy stops and attacks. Inside agro it chases and attacks.
				// Either can start a warm-up, but the awareness band only chases and never does.
				if (dist < slowdown)
				{
					if (bTimer > bWait)
					{
						warmUp = true;
					}
					attacking = true;
					idleB = false;
					steer.m_maxSpeed = 0;
					rigidbody.velocity = Vector3.zero;
					chase.enabled = false;
				}
				else if (dist < agro)
				{
					if (bTimer > bWait)
					{
						warmUp = true;
					}
					attacking = true;
					idleB = false;
					steer.m_maxSpeed = enemySpeed;
					chase.enabled = true;
				}
				else if (dist < awareness)
				{
					this.you.LookAt(ply.transform);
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
			}

			// END CHANGES

            if (you.position.x <= ply.transform.position.x)
                bounceAgentX = 0.065F * (ply.transform.position.x - you.position.x) * bounceIntensity;
            else
                bounceAgentX = -0.065F * (you.position.x - ply.transform.position.x) * bounceIntensity;

            // Both branches on each axis reduce to 0.065 × (player − enemy) × bounceIntensity, so
            // the knockback points from enemy to player; for example, a z offset of 2 with
            // intensity 4 gives 0.52.
            if (you.position.z <= ply.transform.position.z)
                bounceAgentY = 0.065F * (ply.transform.position.z - you.position.z) * bounceIntensity;
            else
                bounceAgentY = -0.065F * (you.position.z - ply.transform.position.z) * bounceIntensity;


			// Hits zero flashTimer, so the HIT material shows for 0.1 s and then NORMAL is
			// reapplied every frame.
			flashTimer += Time.deltaTime;
			if (flashTimer >= 0.1f)
			{
				ChangeMaterial(ChargeMaterial.NORMAL);
			}
			else
			{
				ChangeMaterial(ChargeMaterial.HIT);
			}

					
			plyy = GameObject.FindWithTag("Player");
			
			
			Ray aRay =new Ray(this.transform.position,this.transform.forward);  
	   
			RaycastHit hit = new RaycastHit();  
	   
			// SeeY is set only when the forward ray hits something: true for the player or for
			// bullet, enemy or lizard tags, false for anything else, and unchanged on a miss.
			if(Physics.Raycast(aRay,out hit))         
			{  
				if(hit.transform == plyy.transform)          
				{  
				
					SeeY = true;
				}    
				else if (hit.transform.tag == "bullet" ||hit.transform.tag == "enemy" || hit.transform.tag == "lizard")
				{
			
					SeeY = true;
				}
				else          
				{  
					SeeY = false;
				}

			}  

			
				// Nothing in this class clears beenhit, so the litd damage lands once. If several
				// litd flags are set in that frame they stack: damage 10 with all three costs 10 +
				// 25 + 40 = 75 HP.
				if (!beenhit)
				{
					if (Player.litd1 == true )
					{
						enemyHP -= Player.damage;
						beenhit = true;
					}	
					if (Player.litd2 == true )
					{
						enemyHP -= (Player.damage * 2.5f);
						beenhit = true;
					}	
					if (Player.litd3 == true )
					{
						enemyHP -= (Player.damage * 4);
						beenhit = true;
					}			
				}
			
			// Ooze enemies always play idle. Others play idle only during the wind-up part of a
			// warm-up, and run otherwise.
			if (charge) {
				if (!ooze) {
					anim.Play ("run");
				} else {
					anim.Play ("idle");
				}
			} else {
				if (!ooze) {
					if (warmUp) {
						anim.Play ("idle");
					} else {
						anim.Play ("run");
					}
				} else {
					anim.Play ("idle");
				}

			}

			burning += Time.deltaTime;
			Stimer += Time.deltaTime;		
			// A slow lasts 0.3 s after its last hit. Once it expires, every frame restores ES and
			// stops the slow particles.
			if (Stimer > 0.3f)
			{
				slow11 = slow22 = slow33 = false;
				enemySpeed = ES;
				particleSlow.Stop(true);
			}
			else
			{
				particleSlow.Play(true);
			}

			// Later checks overwrite earlier ones: with ES 1, slow33 gives about 0.29.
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
			// The slowed speed is applied only while the agent is already moving, so states that
			// set max speed to 0 stay stopped.
			if ((slow11 || slow22 || slow33) && steer.m_maxSpeed > 0)
			{
				steer.m_maxSpeed = enemySpeed;
			}

            // A time freeze, or SafeDoorScript.ready being false, holds the enemy in place and
            // skips the death check, so an enemy at 0 HP does not die while frozen.
            if (harlemshake == true)
            {
                anim.Play("idle");
                you.LookAt(ply.transform);
                steer.m_maxSpeed = 0;
            }
            else if (SafeDoorScript.ready == false) {
                anim.Play("idle");
                you.LookAt(ply.transform);
                steer.m_maxSpeed = 0;
				particleSlow.Stop(true);
            }
			else
			{
			//GESTURES
				timer += Time.deltaTime;
               // IF IM DEAD
				if (enemyHP <= 0)
				{
					deadB = true;
					// Death needs HP at or below zero for more than 0.2 s, and dTimer resets
					// whenever HP is positive.
					dTimer += Time.deltaTime;
					Debug.Log("what the");
					// sB makes the death effect flag fire only once.
					if (this.sB)
					{
						if (this.ooze)
						{
							Debug.Log("die slime");
							NewFxScript.slimeswirlDie = true;
						}
						else
						{
							NewFxScript.loungelizardDie = true;
						}
						this.sB = false;
					}
					if (dTimer > 0.2f)
						this.death();
				}
				else
				{
					deadB = false;
					dTimer = 0;
				}
                // IF IM ATTACKING
				if (attacking == true)
				{
					// The enemy keeps facing the player while attacking, except within 1.2 units.
					if (dist >= 1.2f)
					{
						you.LookAt(ply.transform);
					}
				}
			}			
		// Burn damage per second is Player.damage times the number of fa flags set; two flags with
		// damage 10 give 20/s. It runs even during a freeze.
		if (burning < 3)
		{
			if (Player.fa1 == true ||Player.fa2 == true ||Player.fa3 == true )
			{				
				if (Player.fa1 == true && Player.fa2 == true || Player.fa1 == true && Player.fa3 == true ||Player.fa2 == true && Player.fa3 == true ) 
				{
					if (Player.fa1 && Player.fa2 && Player.fa3 )
					{
						enemyHP -= (Time.deltaTime * Player.damage * 3);
					}
					else
					{
						enemyHP -= (Time.deltaTime * Player.damage * 2);
					}
				}
				else
				{
					enemyHP -= (Time.deltaTime * Player.damage * 1);
				}
			}
			// The fire particles follow the 3-second burning window.
			if (!PE.isPlaying)
			{
				
				PE.Play(true);
			}
		}
		else
		{
			if (PE.isPlaying)
			{
				
				
				PE.Stop(true);
			}
		}
        }
	}
		public virtual void death()
	{
		// The kill is recorded in PlayerPrefs as "MON" plus monNum set to 1.
		string nome = "MON" + monNum;
		PlayerPrefs.SetInt(nome, 1);

		Player.exp += expReward;
		// Score is expReward × (dunglvl + 100): reward 12 at level 2 gives 1224.
		Player.score += (expReward * (Player.dunglvl + 100));
		Instantiate(temp, new Vector3(transform.position.x,1,transform.position.z),transform.rotation);
		treasureScript.InstantiateTreasure();


		// With any ls flag set, a kill heals Player.dml, unless HP is already at or above max.
		if (Player.ls1 == true ||Player.ls2 == true ||Player.ls3 == true ) 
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
		
		
		
		Debug.Log("dead ooze");
		LoadingScript.killd++;
		// deadMove is set before Destroy, which takes effect at the end of the frame.
		this.deadMove = true;
		chase.deadPlayer();
		((PathAgentComponent)this.GetComponent(typeof(PathAgentComponent))).CancelActiveRequest();
		Destroy(this.gameObject);
	}

    /// <summary>
    /// Ends the enemy without rewards or destruction. It decrements LoadingScript.monsta instead of
    /// killd, and Update then parks the object at y=20.
    /// </summary>
    public virtual void undeath()
    {
        LoadingScript.monsta--;
        this.deadMove = true;
        chase.deadPlayer();
    }
	
    /// <summary>
    /// EnemySlow, EnemyFire and nitro contacts each deal 2× Player.damage; slow also applies the
    /// strongest slow, and fire restarts burning.
    /// </summary>
    public virtual void OnCollisionEnter(Collision hit)
    {
        if (hit.gameObject.tag == "EnemySlow")
		{
			flashTimer = 0;
		    enemyHP -= Player.damage*2;
			slow33 = true;
			Stimer = 0;
			
		}
		if (hit.gameObject.tag == "EnemyFire")
		{
			flashTimer = 0;
		    enemyHP -= Player.damage*2;
			burning = 0;
			
		}
		if (hit.gameObject.tag == "nitro")
		{
			flashTimer = 0;
		    enemyHP -= Player.damage*2;
		}

            if (hit.gameObject.tag == "Player")
            {
                // An ooze with 1 HP or less dies when it touches the player and gives no
                // knockback. Any other contact knocks the player back and ends the warm-up, which
                // restarts the bWait delay.
                if (ooze == true && enemyHP <= 1)
                {
					Debug.Log("ooze hit");
                    enemyHP = 0;
                    deadMove = true;
                    Player.bounceX = 0;
                    Player.bounceY = 0;
                    NewFxScript.knockback = true;
                    warmUp = false;
                    death();
                }
                else
                {
                    Player.bounceX = bounceAgentX;
                    Player.bounceY = bounceAgentY;
                    NewFxScript.knockback = true;
                    warmUp = false;
                }

            }
        if (hit.gameObject.tag == "bullet")
        {
            flashTimer = 0;
			
            if (ooze)
            {
                NewFxScript.slimeswirlHit = true;
            }
            else
            {
                NewFxScript.loungelizardHit = true;
            }
	        
			if (Player.fa1 == true ||Player.fa2 == true ||Player.fa3 == true )
			{
				burning = 0;
			}
			// Random.Range with ints excludes the upper bound, so 4 comes up 1 time in 5. A crit
			// then sets multi to 2, 3 or 4 by how many cr flags are set; with no cr flag it stays
			// 1.
			int intRand = Random.Range(0,5);
			if (intRand == 4)
			{
				if (Player.cr1 || Player.cr2 || Player.cr3 )
				{
					if (Player.cr1 && Player.cr2 || Player.cr2 && Player.cr3 || Player.cr1 && Player.cr3)
					{
						if (Player.cr1 && Player.cr2 && Player.cr3)
						{
							multi = 4;
						}
						else {
							multi = 3;
						}
					}
					else {
						multi = 2;
					}
					Player.critTimer = 0;
				}
				else {
					multi = 1;
				}
			}
				// Both branches subtract the same amount.
				if (Player.ls1 || Player.ls2 || Player.ls3 )
				{
		    		enemyHP -= (Player.damage*multi);
				}
				else
				{
				    enemyHP -= (Player.damage*multi);
				}
				// The slow tier follows how many slow flags are set: one gives slow11, two slow22,
				// three slow33. Each restarts the 0.3 s timer.
				if (Player.slow1 || Player.slow2 || Player.slow3 )
				{
					if (Player.slow1 && Player.slow2 || Player.slow2 && Player.slow3 || Player.slow1 && Player.slow3)
					{
						if (Player.slow1 && Player.slow2 && Player.slow3)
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
			// multi returns to 1 after every collision, so a crit affects only the hit that rolled
			// it.
			multi = 1;
      
    }

    /// <summary>
    /// While the enemy is inside sand, speeds are reread from the MovableTrigger each frame;
    /// OnTriggerExit clears sandwigga and harlemshake.
    /// </summary>
    public virtual void OnTriggerStay(Collider hit)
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
	  	
		if (hit.gameObject.tag == "shield")
		{
			NewFxScript.loungelizardHit = true;
			flashTimer = 0;
		 	// Shield contact deals Player.shieldD and always raises the lizard hit effect, even
		 	// for ooze enemies.
		 	enemyHP -= Player.shieldD;
			if (Player.fa1 == true ||Player.fa2 == true ||Player.fa3 == true )
			{
				burning = 0;
			}
			if (Player.slow1 || Player.slow2 || Player.slow3 )
			{
				if (Player.slow1 && Player.slow2 || Player.slow2 && Player.slow3 || Player.slow1 && Player.slow3)
				{
					if (Player.slow1 && Player.slow2 && Player.slow3)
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
		// A bullet arriving as a trigger goes through the same crit, fire and slow steps as the
		// collision path.
		if (hit.gameObject.tag == "bullet")
		{ 
            if (ooze)
            {
                NewFxScript.slimeswirlHit = true;
            }
            else
            {
                NewFxScript.loungelizardHit = true;
            }
			flashTimer = 0;
		if (Player.fa1 == true ||Player.fa2 == true ||Player.fa3 == true )
			{
				burning = 0;
			}
			int intRand = Random.Range(0,5);
			if (intRand == 4)
			{
				if (Player.cr1 || Player.cr2 || Player.cr3 )
				{
					if (Player.cr1 && Player.cr2 || Player.cr2 && Player.cr3 || Player.cr1 && Player.cr3)
					{
						if (Player.cr1 && Player.cr2 && Player.cr3)
						{
							multi = 4;
						}
						else {
							multi = 3;
						}
					}
					else {
						multi = 2;
					}
					Player.critTimer = 0;
				}
				else {
					multi = 1;
				}
			}
				if (Player.ls1 || Player.ls2 || Player.ls3 )
				{
		    		enemyHP -= (Player.damage*multi);
				}
				else
				{
				    enemyHP -= (Player.damage*multi);
				}
				if (Player.slow1 || Player.slow2 || Player.slow3 )
				{
					if (Player.slow1 && Player.slow2 || Player.slow2 && Player.slow3 || Player.slow1 && Player.slow3)
					{
						if (Player.slow1 && Player.slow2 && Player.slow3)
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
