/*
 * Drives a flying enemy that wanders inside a square around its spawn point, sometimes lands at a
 * random spot near the player, fires projectiles and then takes off again. Awake scales HP, XP,
 * projectile prefab and fire rate by Player.dunglvl using an AIBalancing component on the same
 * object. Start caches the transform, spawn point and base speed. Update runs all movement,
 * attack, damage-over-time, slow and death logic from timers. The collision and trigger handlers
 * only set shared fields such as flashTimer, burning, the slow flags, atkThem and the direction
 * flags, and Update acts on them in later frames.
 */
using UnityEngine;

[System.Serializable]
public class AIBird : MonoBehaviour
{
	/// <summary>
	/// Wander bounds. Update overwrites them each frame from originPos ± RMov whenever the movement
	/// block runs, so the inspector values are only used before that.
	/// </summary>
	public float leftMax = -10;
	public float rightMax = 10;
	public float upMax = 10;
	public float downMax = -10;
	public float speed = 1;
	/// <summary>
	/// Divisor for the z-axis reroll. Random.Range(4, 11) gives 4 to 10, so with Occur 2 the
	/// interval UT is 2 to 5 seconds.
	/// </summary>
	public float Occur = 2;
	/// <summary>
	/// Direction flags: true moves toward +z (upChange) or +x (leftChange). False moves the
	/// opposite way.
	/// </summary>
	public bool upChange = true;
	public bool leftChange = true;

	public Transform thisTransform;
	public float speedUp;
	public float speedLeft;

	/// <summary>
	/// upTimer and UT time the rerolls of speedUp (z axis). downTimer and DT time the rerolls of
	/// speedLeft (x axis).
	/// </summary>
	public float upTimer;
	public float downTimer;
	public float UT;
	public float DT;
	public float ZLock; //Bigger,Tighter and Slower  ----  (0.25 - 5)
	public float swayLength = 1;
	float timer;
	private bool sway = true;
	public float swayIntencity = 2;
	public Vector3 originPos;
	
	//HP
	public float enemyHP = 15;
	/// <summary>
	/// deadB marks HP at or below zero. dTimer counts how long that has lasted, and death() runs
	/// after 0.3 s.
	/// </summary>
	public bool deadB;
	public float dTimer;
	
	//Drops
	public float expReward = 30;
	/// <summary>
	/// Death spawns one random element. An empty array makes treasure[0] throw.
	/// </summary>
	public GameObject[] treasure;
	public GameObject re;
	/// <summary>
	/// Half-width of the wander square around originPos.
	/// </summary>
	public float RMov = 4.3f;
	public AudioClip shoot;
	
	//Wakeup
	public float dist;
	public GameObject ply;
	/// <summary>
	/// Radius around the player inside which wandering, attacking and collision damage from bullets
	/// and nitro take effect.
	/// </summary>
	public float awake = 12;
	
	/// <summary>
	/// Slow tiers set by hits. ES is the unslowed speed saved in Start. Stimer counts time since
	/// the last slow hit.
	/// </summary>
	public bool slow11;
	public bool slow22;
	public bool slow33;
	public float ES = 0; //expected speed
	public float Stimer;

	public GameObject temp;
	/// <summary>
	/// Crit multiplier for the current bullet hit. It is reset to 1 after each hit.
	/// </summary>
	public float multi = 1;
	/// <summary>
	/// Seconds since the last fire hit. Burn damage applies while it is below 3, and the starting
	/// value 3 means no burn at spawn.
	/// </summary>
	public float burning = 3;
	public ParticleSystem PE;

	public Animation anim;
	public bool beenhit;
	/// <summary>
	/// Seconds since the last hit. For the first 0.1 s the red body is shown instead of the normal
	/// one.
	/// </summary>
	public float flashTimer;
	public GameObject[] antizor;
	public Color[] c;
	public Color acr;
	/// <summary>
	/// Makes sure NewFxScript.flyguyDie is raised only once per death.
	/// </summary>
	public bool sB = true;
	
	/// <summary>
	/// Cooldown so collisions flip the direction flags at most once every 0.6 s.
	/// </summary>
	public float changeT;
	
	/// <summary>
	/// Drift from a sand trigger. Each axis moves speed/5 units per second while sandwigga is true.
	/// </summary>
	public float sandxspeed;
	public float sandzspeed;
	public bool sandwigga;
	public Rigidbody lolrigid;
	
	/// <summary>
	/// True while inside a timeFreeze trigger. This skips the whole movement, attack and death
	/// block in Update.
	/// </summary>
	public bool harlemshake;
	
	//Trigger Attack Stuffs
	public int monNum;
	/// <summary>
	/// targ is moved to tarPot every frame and serves as the look-at target while flying.
	/// </summary>
	public Transform targ;
	public Transform targ2;
	public Vector3 tarPot;
	public float rangeA = 3;
	/// <summary>
	/// Chance out of 100: Random.Range(0, 100) &lt; chance, so 3 means 3 in 100 rolls.
	/// </summary>
	public float chance = 3;
	/// <summary>
	/// checkAtk allows an attack roll. atkThem is true during a swoop. spot is the landing point.
	/// </summary>
	public bool checkAtk;
	public bool atkThem = false;
	public Vector3 spot;
	
	public float speedFly = 15;
	/// <summary>
	/// timerD measures the time on the ground. Shots are allowed once it passes burst, and the bird
	/// leaves once it passes burst*2.
	/// </summary>
	public float timerD;
	public float lag = 0.6f;
	public Transform bomb;
	
	public bool bCheck;
	public Transform emite;
	public Rigidbody proj;
	public float burst = 0.3f;
	public float bulSpeed = 10;
	/// <summary>
	/// Time since the last shot, compared against atkSpeed. It advances only while landed and
	/// carries over between landings.
	/// </summary>
	public float downTimer2;
	public float atkSpeed = 0.24f;
	
	/// <summary>
	/// Animation clock. Taking off plays FPrep below 0.24 s, FTakeOff below 0.36 s, then Fly.
	/// Landed plays FLand below 0.36 s, then FAtk.
	/// </summary>
	public float timer3;
	
	/// <summary>
	/// The normal and red bodies swap by moving one to local height correct and the other to 24.
	/// </summary>
	public Transform redBod;
	public Animation redAnim;
	public Transform norm;
	public float correct;
	
	/// <summary>
	/// The attack is cancelled when the player is farther than goHome and more than 1 s has passed
	/// since it started (gTimer).
	/// </summary>
	public float goHome = 8;
	public float gTimer;
	
	public float rotationSpeed = 5;
	public bool @lock;
	public bool stat;
	public float dist2;
	
	//Item Progression
	public float[] enemyHPIP;
	public float[] expRewIP;
	/// <summary>
	/// Indexed by (int)Player.dunglvl in Awake, so these arrays need an entry for every dungeon
	/// level.
	/// </summary>
	public Rigidbody[] bulletIP;
	public float[] fireRateIP;
	
	/// <summary>
	/// cAtkTimer re-arms checkAtk once it exceeds atkGap.
	/// </summary>
	float cAtkTimer;
	public float atkGap = 0.6f;

	public float targetMiss = 2.0f;
	/// <summary>
	/// Multiplier applied to both rerolled wander speeds.
	/// </summary>
	public float globalSpeed = 1.0f;
	//Trigger Attack stuffs end

	public AIState curState = AIState.normal; // The state variable of our AI

	public float preAttackDelayTime = 1.0f; // The delay before attacking
	public float postAttackDelayTime = 1.0f; // The delay after attacking
	public float preAttackTimer = 0.0f;
	public float postAttackTimer = 0.0f;
	public float minDistanceLandFromPlayer = 2.0f; // The minimum distance we attack to the player after landing
	public float maxDistanceLandFromPlayer = 3.0f; // The maximum distance we attack to the player after landing
	public float minTimeBetweenAttacks = 3.0f; // The minimum time between attacks
	public float maxTimeBetweenAttacks = 20.0f; // The maximum time between attacks
	/// <summary>
	/// Counts in-range time while checkAtk is set. Every minTimeBetweenAttacks seconds one attack
	/// roll is made.
	/// </summary>
	public float wanderTimer = 0.0f;
	
	public ParticleSystem particleSlow;

	public virtual void Awake()
	{
		// A missing AIBalancing component makes the next line throw.
		AIBalancing AIBalancing = (AIBalancing)GetComponent(typeof(AIBalancing));
		
		// Example: baseLevelHP 100 with hpPercents[level] 150 gives 150 HP.
		enemyHP = (AIBalancing.baseLevelHP) *  (AIBalancing.hpPercents[(int)Player.dunglvl]/100.0f);
		Debug.Log("Enemy HP: " + enemyHP);
		
		expReward = (AIBalancing.baseLevelXP) *  (AIBalancing.xpPercents[(int)Player.dunglvl]/100.0f);
		Debug.Log("Enemy XP: " + expReward);
		
		proj = bulletIP[(int)Player.dunglvl];
		atkSpeed = fireRateIP[(int)Player.dunglvl];
	}

	public virtual void Start()
	{
		thisTransform = (Transform)GetComponent(typeof (Transform));
		originPos = thisTransform.position;
		ply = GameObject.FindWithTag("Player");
		// The current speed is restored to ES whenever the slows expire.
		ES = speed;
		// Starting past 0.1 keeps the red flash off at spawn.
		flashTimer = 3;
	}

	public virtual void Update()
	{
		cAtkTimer += Time.deltaTime;
		if(cAtkTimer > atkGap)
		{
			checkAtk = true;
		}
		// Looked up every frame. Without an object tagged Player the distance call throws.
		ply = GameObject.FindWithTag("Player");
		dist = Vector3.Distance(ply.transform.position, thisTransform.position);
		
		targ.position = new Vector3(tarPot.x, tarPot.y, tarPot.z);
		
		gTimer += Time.deltaTime;
		
		// In preAttack the bird faces the player and holds FLand. After preAttackDelayTime it
		// switches to attacking. The postAttack branch mirrors this and also clears atkThem, then
		// returns to normal.
		if(curState == AIState.preAttack){
		    transform.rotation = Quaternion.Slerp(transform.rotation,
		    Quaternion.LookRotation(ply.transform.position - transform.position),
		    Time.deltaTime * rotationSpeed);	
			
		    anim.Play("FLand");
			redAnim.Play("FLand");
			
			checkAtk = false;
			
			preAttackTimer += Time.deltaTime;
			
			if(preAttackTimer > preAttackDelayTime){
				curState = AIState.attacking;
				preAttackTimer = 0;
			}
		}
		else if(curState == AIState.postAttack){
		    transform.rotation = Quaternion.Slerp(transform.rotation,
		    Quaternion.LookRotation(ply.transform.position - transform.position),
		    Time.deltaTime * rotationSpeed);	
			
		    anim.Play("FLand");
			redAnim.Play("FLand");
			
			checkAtk = false;
			atkThem = false;
			
			postAttackTimer += Time.deltaTime;
			
			if(postAttackTimer > postAttackDelayTime){
				curState = AIState.normal;
				postAttackTimer = 0;
			}
		}
		
		// Leash check. gTimer is reset when a swoop begins.
		if(gTimer > 1 && dist > goHome)
		{
			atkThem = false;
		}
		
		if(dist < rangeA)
		{
			if(checkAtk == true)
			{
				wanderTimer += Time.deltaTime;
				
				// Example: with minTimeBetweenAttacks 3 and chance 3, the bird makes one 3% roll
				// for each 3 s it spends in range and armed.
				if(wanderTimer > minTimeBetweenAttacks){
					wanderTimer = 0;
					if(Random.Range(0, 100) < chance)
					{
						gTimer = 0;
						atkThem = true;
						spot = ply.transform.position;
						
						// Each axis offset has a size between min and max and a random sign. With
						// 2 and 3 the spot lies 2.83 to 4.24 units from the player.
						float locationPercentX = minDistanceLandFromPlayer + Random.Range(0.0f, (maxDistanceLandFromPlayer-minDistanceLandFromPlayer));
						float locationPercentZ = minDistanceLandFromPlayer + Random.Range(0.0f, (maxDistanceLandFromPlayer-minDistanceLandFromPlayer));
						
						if(Random.Range(0, 100) < 50)
						{
							locationPercentX = -locationPercentX;
						}
						if(Random.Range(0, 100) < 50)
						{
							locationPercentZ = -locationPercentZ;
						}
						
						spot.x += locationPercentX;
						spot.z += locationPercentZ;
						
						tarPot = spot;
						targ.position = spot;
					}
					// The roll is consumed whether or not it succeeded, so the next try waits for
					// atkGap again.
					checkAtk = false;
					cAtkTimer = 0;
				}
			}
		}
		else
		{
			// Out of range and not swooping, the next roll is armed immediately.
			if(atkThem == false){
				checkAtk = true;
			}
		}
		
		if(sandwigga == true){
			thisTransform.position = new Vector3(transform.position.x + ((sandxspeed/5) * Time.deltaTime), transform.position.y, transform.position.z);
			thisTransform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + ((sandzspeed/5) * Time.deltaTime));
		}
		
		flashTimer += Time.deltaTime;
		changeT += Time.deltaTime;
		
		if(flashTimer < 0.1f){
			redBod.localPosition = new Vector3(0,correct,0);
			norm.localPosition = new Vector3(0,24,0);
		}
		else{
			redBod.localPosition = new Vector3(0,24,0);
			norm.localPosition = new Vector3(0,correct,0);
		}
		// Nothing in this class clears beenhit, so these flags deal damage at most once. Flags set
		// together stack, for example litd1 and litd2 deal 3.5× damage.
		if(beenhit == false)
		{
			if(Player.litd1 == true) {enemyHP -= Player.damage; beenhit = true;}
			if(Player.litd2 == true) {enemyHP -= (Player.damage*2.5f); beenhit = true;}
			if(Player.litd3 == true) {enemyHP -= (Player.damage*4); beenhit = true;}
		}
		
		burning += Time.deltaTime;
		Stimer += Time.deltaTime;
		
		// Slows last 0.3 s after the latest hit. Speed is reset to ES first, and then the active
		// tiers apply. slow33 is checked last and wins, so ES 1 becomes about 0.29.
		if(Stimer > 0.3f)
		{
			slow11 = false;
			slow22 = false;
			slow33 = false;
			speed = ES;
			particleSlow.Stop(true);
		}
		else
		{
			particleSlow.Play(true);
		}
		
		if(slow11 == true){
			speed = ES/1.5f;
		}
		if(slow22 == true){
			speed = ES/2.25f;
		}
		if(slow33 == true){
			speed = ES/3.5f;
		}
		
		//Picky Vacuum
		if(harlemshake == true)
		{
		}
		
		//Doors Locked
		else 
			if(SafeDoorScript.ready == true)
			{
				// Runs only when not frozen and SafeDoorScript.ready is true. Returning above zero
				// HP resets the death delay.
				if(enemyHP <= 0) 
				{
					deadB = true;
					dTimer += Time.deltaTime;
					
					if(sB == true)
					{
						NewFxScript.flyguyDie = true;
						sB = false;
					}
					if(dTimer > 0.3f) 
					{
						death();
					}
				}
				else{deadB = false; dTimer = 0;}
				
			// Bounds are recomputed from the spawn point so the square stays centered on
			// originPos.
			upMax = originPos.z + (RMov);
			downMax = originPos.z - (RMov);
			leftMax = originPos.x - (RMov);
			rightMax = originPos.x + (RMov);
			
			upTimer += Time.deltaTime; //Determine Speeds
			downTimer += Time.deltaTime;
			
			timer += Time.deltaTime;
			
			// Beyond awake the bird stays where it is.
			if(dist < awake)
			{
				if(atkThem == true)
				{
					// spot keeps the player's y value, so dist2 includes height.
					dist2 = Vector3.Distance(transform.position, spot);
					if(dist2 < 1.8f) stat = true;
					if(dist2 < 0.75f)
					{
						@lock = false;
					}
					if(dist2 > 0.75f)                                              
					{
						if(@lock == true)
						{
							// A 0.1-unit dead zone keeps the bird from jittering around spot. The
							// x and z axes each move at full speed, so diagonal flight is faster.
							if(spot.x - transform.position.x >= 0.1f || spot.x - transform.position.x <= -0.1f)
							{
								if(spot.x > transform.position.x)
								{
									thisTransform.position = new Vector3(thisTransform.position.x + (speedFly * Time.deltaTime * speed),
									thisTransform.position.y, thisTransform.position.z);
								}
								else
								{
									thisTransform.position = new Vector3(thisTransform.position.x - (speedFly * Time.deltaTime * speed),
									thisTransform.position.y, thisTransform.position.z);
								}
							}

							if(spot.z - transform.position.z >= 0.1f || spot.z - transform.position.z <= -0.1f)
							{
								if(spot.z > transform.position.z)
								{
									thisTransform.position = new Vector3(thisTransform.position.x,
									thisTransform.position.y, thisTransform.position.z + (speedFly * Time.deltaTime * speed));
								}
								else
								{
									thisTransform.position = new Vector3(thisTransform.position.x, 
									thisTransform.position.y, thisTransform.position.z - (speedFly * Time.deltaTime * speed));
								}
							}

							// Climbs when below 0.75 and sinks otherwise, aiming at landing
							// height.
							if(0.75f > transform.position.y)
							{
								thisTransform.position = new Vector3(thisTransform.position.x,
								thisTransform.position.y + (speedFly * Time.deltaTime * speed), thisTransform.position.z);
							}
							else
							{
								thisTransform.position = new Vector3(thisTransform.position.x,
								thisTransform.position.y - (speedFly * Time.deltaTime * speed), thisTransform.position.z);
							}
							
							// Presetting timerD to burst lets the bird fire as soon as it lands.
							timerD = burst;
							
							Quaternion ALook = Quaternion.LookRotation(targ.position - transform.position);
					        transform.rotation = Quaternion.Slerp(transform.rotation, 
							ALook, Time.deltaTime * rotationSpeed);
							bCheck = true;
							
							// Restarts the landing animation at FLand.
							timer3 = 0;
						}
						else
						{
							if(curState == AIState.normal){
								curState = AIState.preAttack;
							}
							
							// Cancels any physics velocity while the bird is on the ground.
							rigidbody.velocity = Vector3.zero;
							
							timer3 += Time.deltaTime;
							
							if(timer3 >= 0.36f){
								anim.Play("FAtk");
								redAnim.Play("FAtk");
							}
							else{                        
								anim.Play("FLand");
								redAnim.Play("FLand");
							}
							
							timerD += Time.deltaTime;
							downTimer2 += Time.deltaTime;
							
							// Pins the bird to landing height 0.74.
							thisTransform.position = new Vector3(thisTransform.position.x,//down
							0.74f, thisTransform.position.z);
							
							Quaternion ALook = Quaternion.LookRotation(ply.transform.position - transform.position);
					        transform.rotation = Quaternion.Slerp(transform.rotation, 
							ALook, Time.deltaTime * rotationSpeed);
							
							// Example: with burst 0.3 the bird lands with timerD 0.3 and fires
							// whenever downTimer2 exceeds atkSpeed. It leaves once timerD passes
							// 0.6, which is about 0.3 s on the ground.
							if(timerD > burst)
							{
								thisTransform.position = new Vector3(thisTransform.position.x,//down
								0.74f, thisTransform.position.z);
								
								if(downTimer2 > atkSpeed)
								{
									thisTransform.position = new Vector3(thisTransform.position.x,//down
									0.74f, thisTransform.position.z);
									
									// Fires along emite's forward axis at bulSpeed. proj must be a
									// Rigidbody prefab for the cast.
									Rigidbody bullet1 = (Rigidbody)Instantiate(proj, emite.position, emite.rotation);
					                bullet1.velocity = emite.TransformDirection(new Vector3(0, 0, bulSpeed));
					                downTimer2 = 0;
								}
							}
							
							// Clearing atkThem sends the next frame into the take-off branch.
							if(timerD > (burst*2))
							{
								timerD = 0;
								curState = AIState.postAttack;
								atkThem = false;
							}
						}
					}
					else
					{
						// Same landed sequence used when already within 0.75 of spot. Here
						// velocity is not zeroed and timerD is not preset.
						if(curState == AIState.normal){
							curState = AIState.preAttack;
						}
						
						timer3 += Time.deltaTime;
						
						if(timer3 >= 0.36f){
							anim.Play("FAtk");
							redAnim.Play("FAtk");
						}
						else{                        
							anim.Play("FLand");
							redAnim.Play("FLand");
						}
						
						timerD += Time.deltaTime;
						downTimer2 += Time.deltaTime;
												
						Quaternion ALook = Quaternion.LookRotation(ply.transform.position - transform.position);
					    transform.rotation = Quaternion.Slerp(transform.rotation, 
						ALook, Time.deltaTime * rotationSpeed);
						
						thisTransform.position = new Vector3(thisTransform.position.x,//down
						0.74f, thisTransform.position.z);
						
						if(timerD > burst)
						{
							if(downTimer2 > atkSpeed)
							{
								thisTransform.position = new Vector3(thisTransform.position.x,//down
								0.74f, thisTransform.position.z);
								
								Rigidbody bullet2 = (Rigidbody)Instantiate(proj, emite.position, emite.rotation);
				                bullet2.velocity = emite.TransformDirection(new Vector3(0, 0, bulSpeed));
				                downTimer2 = 0;
							}
						}
						if(timerD > (burst*2))
						{
							timerD = 0;
							curState = AIState.postAttack;
							atkThem = false;
						}
					}
				}
				else
				{
					// dist2 = 10 only keeps the value above both thresholds until the next swoop.
					@lock = true;
					stat = false;
					dist2 = 10;
					
					timer3 += Time.deltaTime;
					
					if(timer3 < 0.24f){                        
						anim.Play("FPrep");
						redAnim.Play("FPrep");
					}
					else if(timer3 < 0.36f){
						anim.Play("FTakeOff");
						redAnim.Play("FTakeOff");
					}
					else{
						anim.Play("Fly");
						redAnim.Play("Fly");
						// Climbs to cruising height 3.7.
						if(transform.position.y < 3.7f){
							thisTransform.position = new Vector3(thisTransform.position.x,
							thisTransform.position.y + (speedFly * Time.deltaTime * speed), thisTransform.position.z);
						}
					}
					// Keeps the look target at roughly cruising height.
					tarPot.y = 4;
					
					Quaternion ALook = Quaternion.LookRotation(targ.position - transform.position);
					transform.rotation = Quaternion.Slerp(transform.rotation, 
					ALook, Time.deltaTime * rotationSpeed);
					
					if(upTimer > UT)
					{
						// Random.Range with ints excludes the maximum, so this gives 4 to 10
						// before dividing.
						UT = Random.Range(4, 11)/Occur;
						speedUp =  Random.Range(4, 14)/Occur * globalSpeed;
						upTimer = 0;
					}
					
					if(downTimer > DT)
					{
						// Integer division: Random.Range(1, 9) gives 1 to 8, so DT becomes 0 to 4,
						// and 5/2 gives 2. speedLeft likewise becomes 0 to 5 before globalSpeed.
						DT = Random.Range(1, 9)/2;
						speedLeft =  Random.Range(1, 11)/2 * globalSpeed;			
						downTimer = 0;
					}
					
					if(upChange == true)
					{
						thisTransform.position = new Vector3(thisTransform.position.x,
						thisTransform.position.y, thisTransform.position.z + (speedUp * Time.deltaTime * speed));
						// Placing tarPot thousands of units away along the travel direction makes
						// the bird turn to face its heading.
						tarPot.z = speedUp * 1000;
					}
					else
					{
						thisTransform.position = new Vector3(thisTransform.position.x,
						thisTransform.position.y, thisTransform.position.z - (speedUp * Time.deltaTime * speed));
						tarPot.z = speedUp * -1000;
					}
					
					if(leftChange == true)
					{
						thisTransform.position = 
						new Vector3(thisTransform.position.x + (speedLeft * Time.deltaTime * speed), thisTransform.position.y, thisTransform.position.z);
						tarPot.x = speedLeft * 1000;
					}
					else
					{
						thisTransform.position =
						new Vector3(thisTransform.position.x - (speedLeft * Time.deltaTime * speed), thisTransform.position.y, thisTransform.position.z);
						tarPot.x = speedLeft * -1000;
					}
					
					// Reverses direction on reaching a bound, bouncing inside the square.
					if(thisTransform.position.x > rightMax) leftChange = false;
					if(thisTransform.position.x < leftMax) leftChange = true;
					
					if(thisTransform.position.z > upMax) upChange = false;
					if(thisTransform.position.z < downMax) upChange = true;
				}
			}
		}
		
		// Burn damage per second is Player.damage times the number of fa flags set. Example:
		// damage 10 with two flags takes 20 HP per second for up to 3 s.
		if(burning < 3)
		{
			if(Player.fa1 == true || Player.fa2 == true || Player.fa3 == true)
			{
				if((Player.fa1 == true && Player.fa2 == true) || (Player.fa1 == true && Player.fa3 == true) || (Player.fa2 == true && Player.fa3 == true))
				{
					if(Player.fa1 == true && Player.fa2 == true && Player.fa3 == true)
					{
						enemyHP-= (Time.deltaTime*Player.damage) * 3;
					}
					else
					{
						enemyHP -= (Time.deltaTime*Player.damage) * 2;
					}
				}
				else
				{
					enemyHP-= (Time.deltaTime*Player.damage) * 1;
				}
			}
			
			// Starts the effect only when stopped, so it is not restarted every frame.
			if(PE.isPlaying){}
			else PE.Play(true);
		}
		else
		{
			if(PE.isPlaying) PE.Stop(true);
		}
	}

	/// <summary>
	/// While touching anything, both directions flip at most every 0.6 s.
	/// </summary>
	public virtual void OnCollisionStay(Collision hit)
	{
		if(changeT > 0.6f)
		{
			if(leftChange == true)
			{
				leftChange = false;
				changeT = 0;
			}
			else
			{
				leftChange = true;
				changeT = 0;
			}
			if(upChange == true)
			{
				upChange = false;
				changeT = 0;
			}
			else
			{
				upChange = true;
				changeT = 0;
			}
		}
	}

	public virtual void OnCollisionEnter(Collision hit)
	{
		// Slow hazard: double damage and the strongest slow.
		if(hit.gameObject.tag == "EnemySlow")
		{
			flashTimer = 0;
			enemyHP -= (Player.damage * 2);
			
			slow33 = true;
			Stimer = 0;
		}
		if(hit.gameObject.tag == "EnemyFire")
		{
			flashTimer = 0;
			enemyHP -= (Player.damage * 2);
			
			// Restarts the 3 s burn window.
			burning = 0;
		}
		
		if(hit.gameObject.tag == "Player")
		{
			
		}
		else
		{
			// Bumping into anything except the player reverses wandering and cancels the swoop,
			// unless the bird is already close to spot.
			if(!stat)
			{
				if(leftChange == true)
				{
					leftChange = false;
				}
				else leftChange = true;
				if(upChange == true)
				{
					upChange = false;
				}
				else upChange = true;
				
				atkThem = false;
			}
		}
		
		if(dist < awake)
		{
			if(hit.gameObject.tag == "nitro")
			{
				flashTimer = 0;
				enemyHP -= (Player.damage * 2);
			}
			if(hit.gameObject.tag == "bullet")
			{
				NewFxScript.flyguyHit = true;
				flashTimer = 0;
				timer3 = 0;
				
				atkThem = false;
				
				if(Player.fa1 == true || Player.fa2 == true || Player.fa3 == true)
				{
					burning = 0;
				}
				
				// Random.Range(0, 5) yields 0 to 4, so a crit is 1 in 5. Its multiplier is 2, 3 or
				// 4 for one, two or three cr flags.
				int cRoll = Random.Range(0,5);
				if(cRoll == 4)
				{
					if(Player.cr1 == true || Player.cr2 == true || Player.cr3 == true)
					{
						if((Player.cr1 == true && Player.cr2 == true) || (Player.cr2 == true && Player.cr3 == true) || (Player.cr1 == true && Player.cr3 == true))
						{
							if(Player.cr1 == true && Player.cr2 == true && Player.cr3 == true)
							{
								multi = 4;
							}
							else multi = 3;
						}
						else multi=2;
						Player.critTimer = 0;
					}
					else multi = 1;
				}
				if(Player.ls1 == true || Player.ls2 == true || Player.ls3 == true)
				{
					enemyHP -= (Player.damage * multi);
					if(Player.curHP >= Player.maxHP)
					Player.curHP = Player.maxHP;
					else Player.curHP += Player.dml;
				}
				else
					enemyHP -= (Player.damage * multi);
				
				
				// Slow tier follows how many slow flags are set: one gives slow11, two give
				// slow22, three give slow33.
				if(Player.slow1 == true || Player.slow2 == true || Player.slow3 == true)
				{
					if((Player.slow1 == true && Player.slow2 == true) || (Player.slow1 == true && Player.slow3 == true) || (Player.slow2 == true && Player.slow3 == true))
					{
						if(Player.slow1 == true && Player.slow2 == true && Player.slow3 == true)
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
			if(hit.gameObject.tag == "Coldeath")
			{
				// undeath is empty here and can be overridden.
				undeath();
			}
			
			if(changeT > 0.6f)
			{
				if(leftChange == true)
				{
					leftChange = false;
					changeT = 0;
				}
				else
				{
					leftChange = true;
					changeT = 0;
				}
				if(upChange == true)
				{
					upChange = false;
					changeT = 0;
				}
				else
				{
					upChange = true;
					changeT = 0;
				}
			}
			// Drops a crit multiplier so it does not carry into the next hit.
			multi = 1;
		}
	}

	public virtual void undeath()
	{
	}

	/// <summary>
	/// Rewards the player, records the kill, drops loot and the temp object at height 1, then
	/// destroys the enemy.
	/// </summary>
	public virtual void death()
	{
		string mon = "MON" + monNum;
		PlayerPrefs.SetInt(mon, 1);
		
		Player.exp += expReward;
		
		// Example: expReward 30 at dungeon level 2 adds 30 × 102 = 3060 score.
		Player.score += (expReward*(Player.dunglvl+100));
		
		int RR = Random.Range(0, treasure.Length);
		
		LoadingScript.killd++;
		
		re = treasure[RR];
		
		Instantiate(re, new Vector3(transform.position.x, 1, transform.position.z), Quaternion.identity);
		Instantiate(temp, new Vector3(transform.position.x, 1, transform.position.z), transform.rotation);
		
		Destroy(gameObject);
	}

	/// <summary>
	/// Trigger hits use the same damage path as collision bullets, but they neither cancel the
	/// attack nor reset timer3. multi is reset to 1 after each trigger bullet hit.
	/// </summary>
	public virtual void OnTriggerEnter(Collider hit)
	{
		if(hit.gameObject.tag == "bullet")
			{
				NewFxScript.flyguyHit = true;
				flashTimer = 0;
				
				if(Player.fa1 == true || Player.fa2 == true || Player.fa3 == true)
				{
					burning = 0;
				}
				
				int cRoll = Random.Range(0,5);
				if(cRoll == 4)
				{
					if(Player.cr1 == true || Player.cr2 == true || Player.cr3 == true)
					{
						if((Player.cr1 == true && Player.cr2 == true) || (Player.cr2 == true && Player.cr3 == true) || (Player.cr1 == true && Player.cr3 == true))
						{
							if(Player.cr1 == true && Player.cr2 == true && Player.cr3 == true)
							{
								multi = 4;
							}
							else multi = 3;
						}
						else multi=2;
						Player.critTimer = 0;
					}
					else multi = 1;
				}
				if(Player.ls1 == true || Player.ls2 == true || Player.ls3 == true)
				{
					enemyHP -= (Player.damage * multi);
					if(Player.curHP >= Player.maxHP)
					Player.curHP = Player.maxHP;
					else Player.curHP += Player.dml;
				}
				else
					enemyHP -= (Player.damage * multi);
				
				
				if(Player.slow1 == true || Player.slow2 == true || Player.slow3 == true)
				{
					if((Player.slow1 == true && Player.slow2 == true) || (Player.slow1 == true && Player.slow3 == true) || (Player.slow2 == true && Player.slow3 == true))
					{
						if(Player.slow1 == true && Player.slow2 == true && Player.slow3 == true)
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

	public virtual void OnTriggerStay(Collider hit)
	{
		// Sand speeds are read every frame while inside. The sand object needs a MovableTrigger
		// component or this throws.
		if(hit.gameObject.tag == "sand")
		{
			sandxspeed = (hit.gameObject.GetComponent(typeof(MovableTrigger)) as MovableTrigger).XspeedRet();
			sandzspeed = (hit.gameObject.GetComponent(typeof(MovableTrigger)) as MovableTrigger).ZspeedRet();
			sandwigga = true;
		}

		if(hit.gameObject.tag == "timeFreeze")
		{
			harlemshake = true;
		}
	}

	public virtual void OnTriggerExit(Collider hit)
	{
		// Leaving a trigger stops drift or ends the freeze set in OnTriggerStay.
		if(hit.gameObject.tag == "sand")
		{
			sandwigga = false;
		}
		if(hit.gameObject.tag == "timeFreeze")
		{
			harlemshake = false;
		}
	}
}
