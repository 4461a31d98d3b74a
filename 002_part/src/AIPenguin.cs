/*
 * Runs one penguin enemy. Awake scales its HP, XP reward, speed and tag from the dungeon level.
 * Each frame, Update then picks one state: walking toward the player, sliding at them, standing
 * dizzy, or idling, based on distance and flags. Collisions and triggers only record hits by
 * lowering HP and resetting timers such as flashTimer, burning and Stimer, and Update turns those
 * into the red flash, burn damage, slowed speed and death. Once death or undeath sets deadMove,
 * Update parks the body at height 20 and keeps its chase, steering and navigation components
 * switched off.
 */
using UnityEngine;
using Boo.Lang;

[System.Serializable]
public class AIPenguin : MonoBehaviour
{
    public NewTreasureScript treasureScript;
    public float enemyHP;
    public Transform you;
    public bool attacking;
    /// <summary>
    /// Distance thresholds, checked nearest first in the walk branch: inside slowdown the penguin
    /// stops, inside agro it may start a slide, inside awareness it chases, and beyond that it
    /// idles.
    /// </summary>
    public float awareness = 10;
    public float agro = 5;
    public float slowdown = 2.4f;    
    
    /// <summary>
    /// Both inspector values are replaced in Awake: expReward outright from AIBalancing, and
    /// enemySpeed scaled by a percentage of its set value.
    /// </summary>
    public float expReward = 12;
    public float enemySpeed = 1;
    
    public GameObject ply;
    public float dist;
    public float timer;
    public float atkSpeed = 0.3f;
    public float speed = 12;
    public Rigidbody proj;
    public bool idleB = false;
    public bool deadB = false;
    /// <summary>
    /// Counts how long HP has stayed at or below zero. death runs once it passes 0.2 seconds, and
    /// it resets to zero whenever HP is above zero again.
    /// </summary>
    public float dTimer = 0;
    public Material mat;
    public GameObject trans;
    public float cTimer = 0;
    public bool charge = false;
    public float chargeS = 20;
    public float chargeTime = 0.8f;
 
    public GameObject[] treasure;
    public GameObject re;
        
    public AudioClip shoot;
    
    public bool relax = false;
    public float rtimer = 0;
    
    public GameObject temp;
    
    /// <summary>
    /// Set by hits according to how many slow upgrades the player holds. While set, Update divides
    /// ES by 1.5, 2.25 or 3.5, and all three clear 0.3 seconds after the last slowing hit.
    /// </summary>
    public bool slow11 = false, slow22 = false, slow33 = false;
    
    /// <summary>
    /// Base speed captured in Start after Awake's level scaling, so each slow divides the unslowed
    /// speed instead of compounding on an already slowed one.
    /// </summary>
    public float ES;
    
    public float Stimer = 0;
    
    /// <summary>
    /// Crit multiplier for the current hit. Both hit handlers reset it to 1 afterwards.
    /// </summary>
    public float multi = 1;
    
    /// <summary>
    /// Starts at 3 so a penguin that has never been hit does not burn. A hit while fire upgrades
    /// are held sets it to 0, and Update burns the penguin while it stays below 3.
    /// </summary>
    public float burning = 3;
    
    public ParticleSystem PE;
    
    public Animation anim;
    /// <summary>
    /// Latches after the first litd damage, so the static Player.litd flags take HP once per
    /// penguin rather than every frame; nothing in this class clears it.
    /// </summary>
    public bool beenhit = false;
    
    public GameObject plyy;
    
    /// <summary>
    /// Reset to 0 on a hit. For the next 0.1 seconds Update shows redBod at the body's height and
    /// moves norm up to 24.
    /// </summary>
    public float flashTimer = 0;
    public GameObject[] antizor;
    
    public Color[] c;
    public Color arc;
    
    public float bumpBack = 0.1f;
	public float bumpTimer;
	public bool bumppp = true;
	
	public bool ooze;
	public bool sB = true;
	
	/// <summary>
	/// Set by death or undeath. From then on Update runs only the dead branch.
	/// </summary>
	public bool deadMove;
	
	// basic
	public SteeringAgentComponent steer;
    public Interaction_Chase chase;
    public PathAgentComponent pather;
    public NavigationAgentComponent naver;
    
    /// <summary>
    /// When set, p1 must hold at least three objects, because the dead branch destroys indices 0 to
    /// 2.
    /// </summary>
    public bool pinch = false;
    public GameObject[] p1;
    /// <summary>
    /// Penguin position minus player position on X and Z, captured on the first slide frame. The
    /// slide moves along the negated offset, toward the player, at a speed proportional to how far
    /// away the slide began.
    /// </summary>
    public float bounceAgentX = 2;
    public float bounceAgentY = 2;
    /// <summary>
    /// Knockback handed to the player on contact, recomputed every live frame. Both branches of
    /// each axis reduce to 0.065 * bounceIntensity * (player - penguin). For example, with the
    /// player at x=4, the penguin at x=2 and intensity 4, the result is 0.52, pushing the player
    /// away from the penguin.
    /// </summary>
    public float bounceAgentX2 = 2;
    public float bounceAgentY2 = 2;
    public float bounceIntensity = 4;
    /// <summary>
    /// Copied from the MovableTrigger while inside sand. Update drifts the penguin by a fifth of
    /// each per second.
    /// </summary>
    public float sandxspeed;
    public float sandzspeed;
    public bool sandwigga = false;
    public Rigidbody lolrigid;
    /// <summary>
    /// True while inside a timeFreeze trigger. Update then zeroes steering speed and skips the
    /// death check.
    /// </summary>
    public bool harlemshake = false;
    
    /// <summary>
    /// Death stores 1 under the PlayerPrefs key "MON" followed by this number.
    /// </summary>
    public int monNum;
    
    public Transform redBod;
    public Animation redAnim;
    public Transform norm;
    
    /// <summary>
    /// Local height for whichever body is visible. The hidden one is moved to 24.
    /// </summary>
    public float correct;
    public Transform target;
    /// <summary>
    /// True on every walk frame, so the first slide frame captures the offset once and clears the
    /// flag, which fixes the slide direction.
    /// </summary>
    public bool pengCheck;
    /// <summary>
    /// Time since the slide began. The first 0.33 seconds play toSlide and later frames play slide.
    /// </summary>
    public float pengTimer;
    
    /// <summary>
    /// Walking time since the last slide frame. Inside agro a slide may start only after 2.5
    /// seconds of walking, which spaces slides apart.
    /// </summary>
    public float backTimer;
    public float slideSpeed;
    public float rotationSpeed = 6;
    public float[] enemyHPIP;
    public float[] expRewIP;
    /// <summary>
    /// Only damageIP is read here: Awake indexes it by dungeon level to choose the tag, so it needs
    /// an entry for every level used.
    /// </summary>
    public float[] damageIP;
    private float damage;
    
    //for dizzy
    public float dizzyTime = 3f;
    private float dizzyTimer = 0f;
    public bool isDizzy;
    public GameObject dizzyObj;
    /// <summary>
    /// The first part of dizzyTime, during which the get-up animation plays before the dizzy loop.
    /// </summary>
    public float dizzyGetUpTime = 0.33f;
    public ParticleSystem particleSlow;
    
    // Use this for initialization
    public virtual void Awake()
    {
        // AIBalancing must be on the same object. Its percent arrays are indexed by the dungeon
        // level; for example, baseLevelHP 100 with hpPercents of 150 gives 150 HP.
        AIBalancing difficultyBalancer = GetComponent<AIBalancing>();
        enemyHP = difficultyBalancer.baseLevelHP * (difficultyBalancer.hpPercents[(int)Player.dunglvl] / 100f);
        expReward = difficultyBalancer.baseLevelXP * (difficultyBalancer.xpPercents[(int)Player.dunglvl] / 100f);
        enemySpeed *= difficultyBalancer.speedPercents[(int)Player.dunglvl] / 100f;
        
        damage = damageIP[(int)Player.dunglvl];
        // Damage values from 2 to 5 map to a tag. Any other value leaves the tag unchanged.
        if (damage == 2)
            gameObject.tag = "lizard";
        else if (damage == 3)
            gameObject.tag = "bear";
        else if (damage == 4)
            gameObject.tag = "fourf";
        else if (damage == 5)
            gameObject.tag = "demon";
        
        particleSlow.Stop(true);
        dizzyObj.active = false;
    }
    
    
    public virtual void Start()
    {
        deadMove = false;
        
        // Start runs after Awake, so ES holds the level-scaled speed.
        ES = enemySpeed;
        
        backTimer = 0;
        
        particleSlow.Stop(true);
    }

    // Update is called once per frame
    public virtual void Update()
    {
        // Sand drift is applied before the dead check, so it also moves a dead penguin.
        if(sandwigga)
        {
        Vector3 sandPos = transform.position;
        sandPos.x = sandPos.x + sandxspeed/5 * Time.deltaTime;
        sandPos.z = sandPos.z + sandzspeed/5 * Time.deltaTime;
        transform.position = sandPos;
        }
        
        // Repeats every dead frame. Active path requests are cancelled before the agents are
        // disabled.
        if(deadMove)
        {
            Vector3 deadPos = transform.position;
            deadPos.y = 20;
            transform.position = deadPos;
            chase.enabled = false;
            steer.enabled = false;
            if(pather.HasActiveRequest()) 
            pather.CancelActiveRequest();
            naver.CancelActiveRequest();
            pather.enabled = false;
            naver.enabled = false;
            if(pinch)
            {
                Destroy(p1[0]);
                Destroy(p1[1]);
                Destroy(p1[2]);
            }
        }
        else
        {
            // Looked up by tag every frame. A tagged player object must exist, or the distance
            // line fails.
            ply = GameObject.FindWithTag("Player");
            dist = Vector3.Distance(ply.transform.position, you.position);
            
            // Until the door is ready, no movement state runs at all.
            if (!SafeDoorScript.ready)
            {
                particleSlow.Stop(true);
            }
            
            else if (isDizzy)
            {
                dizzyTimer += Time.deltaTime;
                
                if (dizzyTimer < dizzyGetUpTime)
                {
                    anim.Play ("fromSlide");
                    redAnim.Play ("fromSlide");
                }
              
                else
                {
                    anim.Play ("dizzy");
                    redAnim.Play ("dizzy");
                    
                    // dizzyTimer counts from MakeDizzy, so the get-up time is part of dizzyTime
                    // rather than added to it.
                    if (dizzyTimer > dizzyTime)
                        MakeUnDizzy();
                }
            }
            
            else if (attacking)
            {
                // Steering and chase are switched off and the position is moved directly. Nothing
                // in this branch clears attacking; the slide lasts until a collision calls
                // MakeDizzy.
                idleB = false;
                steer.enabled = false;
                steer.m_maxSpeed = 0;
                chase.enabled = false;
                backTimer = 0;
                // slide
                pengTimer += Time.deltaTime;
                
                if(pengCheck)
                {
                    bounceAgentX = you.position.x - ply.transform.position.x;
                    bounceAgentY = you.position.z - ply.transform.position.z;
                    pengCheck = false;
                }
                
                if(pengTimer < 0.33f)
                {
                    anim.Play ("toSlide");
                    redAnim.Play ("toSlide");
                }
                else
                {
                    anim.Play ("slide");
                    redAnim.Play ("slide");
                }
                // For example, an offset of (3, 0) with slideSpeed 2 moves the penguin 6 units per
                // second toward negative X.
                Vector3 slidePos = transform.position;
                slidePos.x = slidePos.x + slideSpeed * -bounceAgentX * Time.deltaTime;
                slidePos.z = slidePos.z + slideSpeed * -bounceAgentY * Time.deltaTime;
                transform.position = slidePos;
            }
            else
            {
                steer.enabled = true;
                Quaternion targetRotation = Quaternion.LookRotation(ply.transform.position - transform.position);
                transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation, Time.deltaTime * rotationSpeed);
                pengTimer = 0;
                // walk
                backTimer += Time.deltaTime;
                anim.Play ("walk");
                redAnim.Play ("walk");
                pengCheck = true;
                 
                // For example, with the defaults 2.4, 5 and 10, a distance of 4 falls in the agro
                // band.
                if (dist < slowdown)
                {
                    attacking = false;
                    idleB = false;
                    steer.m_maxSpeed = 0;
                    rigidbody.velocity = Vector3.zero;
                    chase.enabled = false;
                }
                else if (dist < agro)
                {
                    // Only setting attacking waits on backTimer. The speed and chase lines below
                    // run on every frame spent in this band.
                    if(backTimer > 2.5f)
                    attacking = true;
                    idleB = false;
                    steer.m_maxSpeed = enemySpeed;
                    chase.enabled = false;
                }
                else if (dist < awareness)
                {
                    Quaternion targetRotation2 = Quaternion.LookRotation(ply.transform.position - transform.position);
                    transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation2, Time.deltaTime * rotationSpeed);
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
            
            // propulsion part
            if (you.position.x > ply.transform.position.x)
                bounceAgentX2 = -0.065f * (you.position.x - ply.transform.position.x) * bounceIntensity;
            else
                bounceAgentX2 = 0.065f * (ply.transform.position.x - you.position.x) * bounceIntensity;
            
            // Uses the same formula as the X axis, with the branches written in the opposite
            // sense.
            if (you.position.z > ply.transform.position.z)
                bounceAgentY2 = 0.065f * (ply.transform.position.z - you.position.z) * bounceIntensity;
            else
                bounceAgentY2 = -0.065f * (you.position.z - ply.transform.position.z) * bounceIntensity;
                
            
            flashTimer += Time.deltaTime;
            if(flashTimer < 0.1f)
            {
                redBod.localPosition = new Vector3(0,correct,0);
                norm.localPosition = new Vector3(0,24,0);
            }
            else
            {
            redBod.localPosition = new Vector3(0,24,0);
            norm.localPosition = new Vector3(0,correct,0);
            }
            
            plyy = GameObject.FindWithTag("Player");
            // Only the first litd flag found set contributes per frame's check order, but all set
            // flags subtract in that one frame before the latch closes.
            if(beenhit == false)
            {
                if(Player.litd1)
                {
                    enemyHP -= Player.damage;
                    beenhit = true;
                }
                if(Player.litd2)
                {
                    enemyHP -= Player.damage * 2.5f;
                    beenhit = true;
                }
                if(Player.litd3)
                {
                    enemyHP -= Player.damage * 4;
                    beenhit = true;
                }
            }
            
            burning += Time.deltaTime;
            Stimer += Time.deltaTime;
                
                // Past 0.3 seconds without a slowing hit, every slow clears and speed returns to
                // ES. Otherwise the slow particles keep playing.
                if(Stimer > 0.3f)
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
                
                // These checks run after the reset. If several flags are set, the last true one
                // wins, so slow33 overrides the others.
                if(slow11)
                enemySpeed = ES/1.5f;
                
                if(slow22)
                enemySpeed = ES/2.25f;
                
                if(slow33)
                enemySpeed = ES/3.5f;
            
            
            // A frozen or door-locked penguin faces the player with zero speed and skips the death
            // check below, so it cannot die until released.
            if (harlemshake)
            {
            you.LookAt(ply.transform);
            steer.m_maxSpeed = 0;
            }
            else if (SafeDoorScript.ready == false)
            {
                you.LookAt(ply.transform);
                steer.m_maxSpeed = 0;
            }
            else
            {
            timer += Time.deltaTime;
            
            if (enemyHP <= 0)
            {
                deadB = true;
                dTimer += Time.deltaTime;
                // sB makes the die effect flag fire only once, even across the 0.2 second delay.
                if(sB)
                {
                NewFxScript.penguiDie = true;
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
            }
            
            // Burn takes Player.damage per second times the number of fire upgrades held; for
            // example, damage 10 with two upgrades drains 20 HP per second for up to 3 seconds.
            if(burning < 3)
            {
                if(Player.fa1 || Player.fa2 || Player.fa3)
                {
                    if( (Player.fa1 && Player.fa2) || (Player.fa1 && Player.fa3) || (Player.fa2 && Player.fa3))
                    {
                        if(Player.fa1 && Player.fa2 && Player.fa3)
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
                
                // The effect is started only if it is not already playing, so it is not restarted
                // every frame.
                if(PE.isPlaying)
                {
                }
                else
                {
                    PE.Play(true);
                }
            }
            else
            {
                if(PE.isPlaying)
                PE.Stop(true);
            }
        }
    }

    public virtual void death ()
    {
        // A TrailRenderer must be on this object.
        transform.GetComponent<TrailRenderer>().enabled = false;
        string g = "MON" + monNum;
        PlayerPrefs.SetInt(g, 1);
        Player.exp += expReward;
        // For example, 12 XP on dungeon level 2 adds 12 * 102 = 1224 to the score.
        Player.score += expReward * (Player.dunglvl + 100);
        // Lifesteal on a kill adds dml unless HP is already at or above maximum, in which case HP
        // is clamped to the maximum.
        if(Player.ls1 || Player.ls2 || Player.ls3)
        {
            if (Player.curHP >= Player.maxHP)
            Player.curHP = Player.maxHP;
            else
            Player.curHP += Player.dml;
        }
        // The temp object is spawned at height 1, under the penguin's X and Z.
        GameObject.Instantiate(temp, new Vector3(transform.position.x, 1, transform.position.z), transform.rotation);
        treasureScript.InstantiateTreasure();
        LoadingScript.killd++;
        // Hands control to Update's dead branch, which parks the body and shuts down the agents.
        deadMove = true;
        chase.deadPlayer();
    }
    
    /// <summary>
    /// Leaves without rewards: it lowers the monster count instead of raising the kill count.
    /// </summary>
    public virtual void undeath ()
    {
        LoadingScript.monsta--;
        deadMove = true;
        chase.deadPlayer();
    }
    
    // Dizzy methods
    public virtual void MakeDizzy()
    {
        anim.Play ("dizzy");
        dizzyObj.SetActive(true);
        isDizzy = true;
        dizzyTimer = 0;
        chase.enabled = false;
        steer.enabled = false;
        attacking = false;
        transform.transform.rigidbody.constraints |= RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionZ;
    }
    
    /// <summary>
    /// XOR flips the two freeze bits. Every caller checks isDizzy first, so the bits being flipped
    /// are the ones MakeDizzy set.
    /// </summary>
    public virtual void MakeUnDizzy()
    {
        dizzyObj.SetActive(false);
        dizzyTimer = 0;
        isDizzy = false;
        transform.transform.rigidbody.constraints ^= RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionZ;
    }
    
    public virtual void OnCollisionEnter(Collision hit)
    {
        // Nitro does double player damage without a crit roll and only triggers the flash.
        if(hit.gameObject.tag == "nitro")
        {
            flashTimer = 0;
            enemyHP -= Player.damage * 2;
        }
        
        else if(hit.gameObject.tag == "Player")
        {
            // Touching the player hands this frame's knockback to the Player statics and leaves
            // the penguin dizzy.
            bumpTimer = 0;
            Player.knockers = 4;
	    	Player.bounceX = bounceAgentX2;
			Player.bounceY = bounceAgentY2;
            NewFxScript.knockback = true;
            MakeDizzy();
        }
     
        else if(hit.gameObject.tag == "bullet")
        {
            // A bullet hit ends dizziness early.
            if (isDizzy)
                MakeUnDizzy();
                
            flashTimer = 0;
            NewFxScript.penguiHit = true;
            
            if(Player.fa1 || Player.fa2 || Player.fa3)
            {
                burning = 0;
            }
            
            // The integer range is 0 to 4, so a crit happens on one hit in five. The multiplier
            // becomes 2, 3 or 4 for one, two or three crit upgrades.
            int producc = Random.Range(0,5);
            
            if(producc == 4)
            {
                if(Player.cr1 || Player.cr2 || Player.cr3)
                {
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
                multi = 1;
            }
            
            if(Player.ls1 || Player.ls2 || Player.ls3)
            {
                enemyHP -= Player.damage * multi;
                    // Lifesteal on each bullet hit adds dml without clamping to maximum HP.
                    Player.curHP += Player.dml;
            }
            else
            {
                enemyHP -= Player.damage * multi;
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
		
		// Runs for any collision tag, so whatever the penguin hits while sliding ends the slide
		// with dizziness.
		if (attacking) 
			MakeDizzy();
		
		if(hit.gameObject.tag == "Coldeath")
			undeath();
		
		// Resets the multiplier after every collision so a crit affects only the hit that rolled
		// it.
		multi = 1;    
    }
    
    public virtual void OnTriggerStay(Collider other)
    {
        if(other.gameObject.tag == "sand")
        {
        // The sand object must carry a MovableTrigger. Speeds are refreshed every physics step
        // while inside it.
        sandxspeed = other.gameObject.GetComponent<MovableTrigger>().XspeedRet();
        sandzspeed = other.gameObject.GetComponent<MovableTrigger>().ZspeedRet();
        sandwigga = true;
        }
        if(other.gameObject.tag == "timeFreeze")
        harlemshake = true;
    }
    
    public virtual void OnTriggerExit(Collider other)
    {
        if(other.gameObject.tag == "sand")
        sandwigga = false;
        if(other.gameObject.tag == "timeFreeze")
        harlemshake = false;
    }
    
    public virtual void OnTriggerEnter(Collider otherSHIELD)
    {
        // A shield deals a fixed Player.shieldD with no crit roll, but still applies burn and
        // slow.
        if(otherSHIELD.gameObject.tag == "shield")
        {
            NewFxScript.penguiHit = true;
            flashTimer = 0;
            enemyHP -= Player.shieldD;
            
            if(Player.fa1 || Player.fa2 || Player.fa3)
            {
                burning = 0;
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
        
        if(otherSHIELD.gameObject.tag == "bullet")
        {
            if (isDizzy)
                MakeUnDizzy();
                
            NewFxScript.penguiHit = true;
            flashTimer = 0;
            if(Player.fa1 || Player.fa2 || Player.fa3)
            {
                burning = 0;
            }
            
            // Trigger bullets follow the same damage rules as colliding ones. As in the collision
            // path, multi is reset afterwards, so each hit uses its own crit roll.
            int produc = Random.Range(0,5);
            
            if(produc == 4)
            {
                if(Player.cr1 || Player.cr2 || Player.cr3)
                {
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
                multi = 1;
            }
            
            if(Player.ls1 || Player.ls2 || Player.ls3)
            {
                enemyHP -= Player.damage * multi;
                
                Player.curHP += Player.dml;
            }
            else
            {
                enemyHP -= Player.damage * multi;
            }
            multi = 1;
            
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
    }
}
