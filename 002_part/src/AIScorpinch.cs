/*
 * Runs one enemy's per-frame behaviour. Awake scales its HP, experience and speed from a balancing
 * component. Update then picks idling, chasing through the steering and chase components, or a
 * timed wind-up, strike and recover attack, based on distance to the Player-tagged object. Damage
 * comes from collision and trigger callbacks and from static Player flags polled in Update, and
 * slow and burn effects are timers that Update counts. Once HP has stayed at or below zero for 0.2
 * s, death() pays rewards, lifts the body to y=20 and sets deadMove, after which Update only keeps
 * it parked with navigation off.
 */
using UnityEngine;
[System.Serializable]
public class AIScorpinch : MonoBehaviour {
	public NewTreasureScript treasureScript;
	/// <summary>
	/// Awake replaces enemyHP and expReward and multiplies enemySpeed by the current dungeon
	/// level's percentages, so inspector values for the first two do not survive.
	/// </summary>
	public float enemyHP;
	public Transform you;
	public bool attacking;
	/// <summary>
	/// Compared with dist each frame: below agro the enemy stops and starts the wag attack, below
	/// awareness it chases, otherwise it idles.
	/// </summary>
	public float awareness=10;
	public float agro=5;
	public float expReward=12;
	public float enemySpeed=1;
	public float atkSpeed=.3f;
	public GameObject ply;
	public float dist;
	public float timer;
	public float speed=12;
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
	/// Static, so shared by every instance; Update sets Player.ssshhh whenever it is above zero.
	/// </summary>
	public static float bossHPY;
	public float bossHIP=0;
	public bool slow11;
	public bool slow22;
	public bool slow33;
	/// <summary>
	/// Unslowed speed captured in Start; slows divide it and the slow timeout copies it back into
	/// enemySpeed.
	/// </summary>
	public float ES;
	/// <summary>
	/// Seconds since the last slow hit; slow flags stay active while it is at most 0.3.
	/// </summary>
	public float Stimer;
	public float multi=1;
	/// <summary>
	/// Seconds since the last burn hit; burn damage and PE run while it is below 3, so the starting
	/// value of 3 means not burning.
	/// </summary>
	public float burning=3;
	public ParticleSystem PE;
	public static bool bossB;
	public GameObject fire;
	public float fireTimer=0;
	public bool fireBoss;
	public float fireTuna=.2f;
	
	public Animation anim;
	public float wtime=1.3f;
	public float init=0;
	public bool initB;
	public float itime=1;
	public float pTime=0;
	/// <summary>
	/// Position sample for the standing-still check in Update, which also uses pTime, wtime, init,
	/// itime and initB.
	/// </summary>
	public Vector3 pPos=new Vector3(0,0,0);
	/// <summary>
	/// Flipped between 1 and -1 by each collision that arrives while initB is set.
	/// </summary>
	public float multer=1;
	public bool failSafe=false;
	
	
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
	public bool sB=true;
	public GameObject[] players;
	public GameObject closestEnemy;
	public float dister;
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
	public float mobySwitch=3;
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
	public float correct;
	public bool level1sub;
	
	public float bounceAgentX = 2;
	public float bounceAgentY = 2;
	public float bounceIntensity = 4;
	
	public bool doFreeze;
	public Transform timerFreeze;
	public float perfectDist=4;
	public float distFre;
	public bool stuck;
	public GameObject targertR;
	public float shotTimer;
	public GameObject spikeShot;
	public float rTimer;
	public float charged=2;
	public bool checkRet;
	
	public bool cbl4;
	
	
	public bool wagAtk;
	public float wagAtkTimer;
	/// <summary>
	/// Wag attack timeline in seconds: wind-up until okayGo, strike until okayGo+0.26, recovery
	/// until okayGo+0.66.
	/// </summary>
	public float okayGo=.7f;
	public bool justAtked;
	
	public bool hitPlayer;
	public float stuckTimer;
	public float stuckDone=.5f;
	
	public Spike spike;
	
	public float rotationSpeed=10;
	public GameObject spikePoofPref;
	public bool spikeCheck;
	public Transform shield;
	public float shieldHeight=-.4f;
	
	
	public float[] enemyHPIP;
	public float[] expRewIP;
	
	public GameObject shielder;
	
	public bool oneShotSound;
	
	public ParticleSystem particleSlow;
	
	public virtual void Awake(){
		// Needs an AIBalancing component on this object whose percent arrays have an entry at
		// index Player.dunglvl. Example: baseLevelHP 100 with hpPercents 150 gives 150 HP.
		AIBalancing ab = (AIBalancing)GetComponent(typeof(AIBalancing));
		enemyHP = ab.baseLevelHP * (ab.hpPercents[(int)Player.dunglvl] / 100f);
		expReward = ab.baseLevelXP * (ab.xpPercents[(int)Player.dunglvl] / 100f);
		enemySpeed *= ab.speedPercents[(int)Player.dunglvl] / 100f;
		// The attack collider stays off until a wag attack begins.
		col.enabled = false;
		particleSlow.Stop (true);
	}
	public Collider col;

	public virtual void Start () {
		chase.enabled=false;
		deadMove=false;
		
		// Taken after Awake's scaling, so the restored speed is the level-adjusted one.
		ES = enemySpeed;
		ply = GameObject.FindWithTag("Player");
		plya = GameObject.FindWithTag("Player");
		perfectDist=4;
		wagAtk=false;
		anim.Play ("run");
		redAnim.Play ("run");
		particleSlow.Stop(true);
		oneShotSound=true;
	}
	public virtual void Update(){
		// On both axes each branch works out to 0.065*bounceIntensity*(player minus enemy);
		// intensity 4 with the player 5 units further along x gives 1.3. OnCollisionEnter passes
		// these to Player as knockback.
		if(transform.position.x<= ply.transform.position.x)
			bounceAgentX = -.065f*(transform.position.x- ply.transform.position.x)*bounceIntensity;
		else bounceAgentX = .065f*(ply.transform.position.x-transform.position.x)*bounceIntensity;
	
		if(transform.position.z<= ply.transform.position.z)
			bounceAgentY = .065f*(ply.transform.position.z-transform.position.z)*bounceIntensity;
		else bounceAgentY = -.065f*(transform.position.z-ply.transform.position.z)*bounceIntensity;

		
		// Sets harlemshake once the enemy is perfectDist or more from timerFreeze; the harlemshake
		// block further down then stops steering.
		if(doFreeze){
			distFre =Vector3.Distance(transform.position, timerFreeze.position);
			if(distFre>=perfectDist) harlemshake =true;
			else harlemshake=false;
		}
		if(safetyCheck){
			harlemshake=false;
			safetyCheck=false;
		}
		if(sandwigga){
			// Drifts at one fifth of the speeds read from the sand trigger in OnTriggerStay.
			transform.position = new Vector3(transform.position.x + sandxspeed/5 * Time.deltaTime,transform.position.y ,transform.position.z );
			transform.position = new Vector3(transform.position.x , transform.position.y ,transform.position.z + sandzspeed/5 * Time.deltaTime);
		}
		// Parked at y=20 with every navigation component off; this branch skips all the AI, damage
		// and death code below.
		if(deadMove){
			int h = 20;
			transform.position = new Vector3(transform.position.x, h , transform.position.z);
				chase.enabled = false;
				steer.enabled = false;
				if(pather.HasActiveRequest()) pather.CancelActiveRequest();
				naver.CancelActiveRequest();
				pather.enabled = false;
				naver.enabled =false;
		}
		else{
			
			// Before SafeDoorScript.ready the enemy has no attack collider and shows no slow
			// effect.
			if(!SafeDoorScript.ready){
			col.enabled=	false;
				particleSlow.Stop(true);
			}
			else{
			dist =Vector3.Distance(plya.transform.position, you.position);
				
				if(stuck){
					
					stuckTimer +=Time.deltaTime;
					// With the defaults this threshold is 0.1 s. For the first 0.1 s the Stuck
					// clip plays and the stab sound fires once; after that atkMir plays until
					// stuckDone ends the state.
					if(stuckTimer>stuckDone-.4f){
						anim.Play ("atkMir");
						redAnim.Play ("atkMir");
						oneShotSound=true;
					}
					else {
						if(oneShotSound){
							NewFxScript.scorpinchStab = true;
							oneShotSound=false;
						}
						anim.Play("Stuck");
						redAnim.Play("Stuck");
					}
					if(stuckTimer>stuckDone){
						stuck=false;
						// Clearing wagAtk does not rearm the attack. The agro branch sets wagAtk
						// only when wagAtkTimer is 0, and only the chase and idle branches zero
						// that timer, so the enemy must leave agro range before striking again.
						wagAtk=false;
					}
				}
				else{
						FacePlayer();
					//wag stuff
					stuckTimer = 0;
					// The collider is enabled for the whole attack and wagAtkTimer drives the
					// phases. With okayGo 0.7: wag until 0.7, atk until 0.96, atkMir until 1.36,
					// then the attack ends.
					if(wagAtk && !justAtked){
						col.enabled = true;
						wagAtkTimer +=Time.deltaTime;
						
						if(wagAtkTimer>okayGo){
							if(wagAtkTimer<okayGo+.26f ){
								anim.Play("atk");
								redAnim.Play("atk");
								
								
								if(spikeCheck){
									// The spike poof spawns once, at ground height, 0.2 s into the
									// strike; spikeCheck is set again only outside the attack.
									if(wagAtkTimer>okayGo+.2f){
										Instantiate(spikePoofPref, new Vector3(transform.position.x, .04f,transform.position.z),transform.rotation);
										spikeCheck=false;
									}
								}
								
								// Polled on every strike frame, so the value from the last strike
								// frame decides whether the enemy gets stuck.
								hitPlayer = spike.getHit();
							}
							else{
								// A strike that missed puts the enemy into the stuck state from
								// the next frame on.
								if(hitPlayer)
									stuck = false;
								else stuck = true;
								if(wagAtkTimer<okayGo+.66f ){
									anim.Play("atkMir");
									redAnim.Play("atkMir");
								}
								else wagAtk=false;
								// enter stuck
								
								
							}
						
						}
						else{
							anim.Play("wag");
							redAnim.Play("wag");
							// Holds the body still during the wind-up.
							rigidbody.velocity=Vector3.zero;
						}
						
					}
					else{
					col.enabled = false;
					spikeCheck=true;
					hitPlayer=false;
					if(dist < agro){
						
						FacePlayer();
						attacking = true;
						idleB = false;
						// Inside agro range steering and chase are off, so the enemy turns to face
						// the player but does not move.
						steer.m_maxSpeed=0;
						steer.enabled=false;
						if(wagAtkTimer==0) 
						wagAtk= true;
						
						
						chase.enabled=false;
						
						anim.Play("run");
						redAnim.Play ("run");
					}
					else if(dist < awareness){
						wagAtk= false;
						FacePlayer();
						attacking = false;
						idleB = false;
						wagAtkTimer=0;
						
						// This is the only place where enemySpeed, slowed or not, reaches the
						// steering component.
						steer.m_maxSpeed=enemySpeed;
						steer.enabled=true;
						chase.enabled=true;
						
						anim.Play("run");
						redAnim.Play ("run");
					}
					else{
						// Out of range the enemy turns to face the player at once, and pathing is
						// also switched off.
						you.LookAt(ply.transform);
						wagAtk= false;
						idleB = true;
						attacking = false;
						wagAtkTimer=0;
						steer.m_maxSpeed=0;
						steer.enabled=false;
						chase.enabled=false;
						pather.enabled =false;
						anim.Play ("idle");
						redAnim.Play("idle");
					}
					}
				}
					
			}
			flashTimer+=Time.deltaTime;
			// For 0.1 s after a hit, flashTimer swaps the two bodies: redBod sits at height
			// correct and norm moves to 24, and afterwards they trade places.
			if(flashTimer<.1f){
				redBod.localPosition = new Vector3(0, correct,0);
				norm.localPosition = new Vector3(0, 24, 0);
			}

			else{
				redBod.localPosition = new Vector3(0, 24,0);
				norm.localPosition = new Vector3(0, correct, 0);
			}
			
		if(beenhit){}
		else{
			// Each litd flag found set while beenhit is false subtracts damage times 1, 2.5 or 4,
			// and several set in the same frame all apply. Nothing in this class clears beenhit,
			// so this happens at most once per enemy.
			if(Player.litd1){
				enemyHP-=Player.damage;
				beenhit=true;
			}
			if(Player.litd2){
				enemyHP-=Player.damage*2.5f;
				beenhit=true;
			}
			if(Player.litd3){
				enemyHP-=Player.damage*4;
				beenhit=true;
			}
		}
			if(failSafe)
				initB=false;
			// Once pTime reaches 0.05, pPos is resampled every frame. pTime wraps to 0 after
			// wtime.
			pTime+=Time.deltaTime;
			if(pTime>=.05f)
				pPos = you.position;
			
			if(pTime>wtime)
				pTime = 0;	
			// initB is set when the position is within 0.05 of pPos on x and z and pTime is at
			// most wtime-0.3, which is 1.0 s by default.
			if((you.position.x-pPos.x)>-.05f)
				if((you.position.x-pPos.x)<.05f)
					if((you.position.z-pPos.z)>-0.05f)
						if((you.position.z-pPos.z)<.05f)
							if(pTime<=wtime-.3f)
								initB=true;
			

			
			if(initB)
				init+=Time.deltaTime;
		
			// initB lasts itime seconds of accumulated init, then both are cleared.
			if(init>itime){
				initB=false;
				init =0;
			}
			if(fireBoss){
				fireTimer+=Time.deltaTime;
				// Spawns one fire object every fireTuna seconds, 0.2 by default.
				if(fireTimer>fireTuna){
					Instantiate(fire, transform.position, emite.rotation);
					fireTimer=0;
				}
			}
			if(bossHPY>0)
			Player.ssshhh = true;
			else Player.ssshhh = false;
			burning+=Time.deltaTime;
			
			Stimer+=Time.deltaTime;
			// Slows last 0.3 s after the latest slow hit. Then all flags clear and speed returns
			// to ES.
			if(Stimer>.3){
				slow11 = false;
				slow22 = false;
				slow33 = false;
				enemySpeed = ES;
				particleSlow.Stop(true);
			}
			else particleSlow.Play(true);
			
			// Later checks win, so the strongest active slow applies. With ES 3 the tiers give 2,
			// 1.33 and about 0.86.
			if(slow11)
				enemySpeed= ES / 1.5f;
			if(slow22)
				enemySpeed= ES /2.25f;
			if(slow33)
				enemySpeed= ES /3.5f;
			
			
			// The freeze condition overrides steering even while chasing.
			if(harlemshake){
				initB=false;
				you.LookAt(ply.transform);
				steer.m_maxSpeed=0;
				steer.enabled =false;
			}
			else{
				if(!SafeDoorScript.ready){
					initB=false;
					steer.m_maxSpeed=0;
					steer.enabled =false;
					lolrigid.velocity = new Vector3(0,0,0);
				}
				else{
				
					rtimer+=Time.deltaTime;
					timer+=Time.deltaTime;
					// HP must stay at or below zero for more than 0.2 s. The death sound fires
					// once through sB, and death() runs once because it sets deadMove. Healing
					// above zero resets dTimer.
					if(enemyHP<= 0){
						deadB = true; 
						dTimer+=Time.deltaTime;
						
							if(sB){
							NewFxScript.scorpinchDie = true;
								sB=false;
							}
						if(dTimer>.2f){
							
							death();	
								
							
						}
					}
					else{deadB=false; dTimer=0;}
					dist =Vector3.Distance(plya.transform.position, you.position);
				}
				if( burning <3){
					// Burn damage per second is Player.damage times the number of fa flags set.
					// With damage 10 and two flags that is 20 HP per second, or 60 over the 3 s
					// window.
					if(Player.fa1 || Player.fa2 || Player.fa3){
						if((Player.fa1 && Player.fa2 )|| (Player.fa1 && Player.fa3 )||(Player.fa2 && Player.fa3)){
							if(Player.fa1 && Player.fa2 && Player.fa3){
								enemyHP-=(Time.deltaTime*Player.damage*3);
							}
							else{	enemyHP-=(Time.deltaTime*Player.damage*2);}
						}
						else{
							enemyHP-=(Time.deltaTime*Player.damage);
						}
					}
					
					
					if(PE.isPlaying){
						
					}
					else  PE.Play(true);
				}
				else {if(PE.isPlaying) PE.Stop(true);}
			}
		}
	}
		
	
		public virtual void FacePlayer(){
	// Slerps toward the player at rotationSpeed per second.
	Quaternion targetRotation = Quaternion.LookRotation(ply.transform.position - transform.position);
 
			float x = transform.rotation.x;
		float z = transform.rotation.z;
transform.rotation = Quaternion.Slerp (transform.rotation, targetRotation, Time.deltaTime * rotationSpeed);
		Quaternion rotation = transform.rotation;
		// Copies the earlier x and z quaternion components back as raw components, not Euler
		// angles, so only y and w keep the interpolated values.
		rotation.x = x;
		transform.rotation = rotation;
		rotation = transform.rotation;
		rotation.z = z;
		transform.rotation = rotation;
		
	}
	public virtual void death(){
		// Moves the body to the same parked height that the deadMove branch in Update holds.
		int p =20;
		transform.position = new Vector3(transform.position.x, p, transform.position.z);
if(level1sub)
		NewFxScript.firstKey =true;
		
		// With any ls flag the player regains Player.dml HP, unless already at or above maxHP, in
		// which case curHP is set to maxHP.
		if(Player.ls1 || Player.ls2 || Player.ls3){
			if(Player.curHP>=Player.maxHP){
						Player.curHP = Player.maxHP;
					}
					else{
						Player.curHP+=Player.dml;
					}
		}
		string val = "MON"+monNum;
		// Stores 1 under the key MON plus monNum in PlayerPrefs.
		PlayerPrefs.SetInt(val, 1);
		LoadingScript.killd++;
		audio.PlayOneShot(shoot);
		Player.exp+=expReward;
		// Example: expReward 12 at dunglvl 2 adds 12*102 = 1224 score.
		Player.score += expReward *(Player.dunglvl+100);
	
			treasureScript.InstantiateTreasure();
				Instantiate(temp, new Vector3(transform.position.x, 1, transform.position.z), Quaternion.identity);

			deadMove = true;
		Destroy(shielder);
		
		chase.deadPlayer();
		
		chase.enabled=false;
				steer.enabled = false;
		
	}
	
	
	
	/// <summary>
	/// Retires the enemy like death() does but without rewards, treasure or kill count; it
	/// decrements LoadingScript.monsta instead.
	/// </summary>
	public virtual void undeath(){
		LoadingScript.monsta--;
		chase.enabled=false;
		steer.enabled = false;
		deadMove = true;
	}
	
	
	
	public virtual void OnCollisionEnter (Collision hit) {
		if(hit.gameObject.tag =="nitro"){
					flashTimer=0;
					enemyHP -= Player.damage *2;
				}
			if(hit.gameObject.tag == "Player"){
				// Gives the player the bounce vector computed in Update.
				Player.knockers = 4;
				Player.bounceX = bounceAgentX;
				Player.bounceY = bounceAgentY;
			}	
			if(hit.gameObject.tag == "EnemySlow"){
				flashTimer=0;
					enemyHP -= Player.damage *2;
					// An EnemySlow hit deals double damage and always applies the strongest slow
					// tier.
					slow33 = true;
					Stimer = 0;
			}
			if(hit.gameObject.tag == "EnemyFire"){
				flashTimer=0;
					enemyHP -= Player.damage *2;
					burning = 0;
			}
				if(initB){
					if(multer==1)
					multer=-1;
					else multer = 1;
				}
				if(hit.gameObject.tag =="bullet"){
					NewFxScript.scorpinchHit = true;
					flashTimer=0;
					if(Player.fa1 || Player.fa2 || Player.fa3){
					burning=0;
					}
				
				// Random.Range with ints excludes 5, so x is 0 to 4 and a crit comes 1 time in 5.
				// The number of cr flags set (1, 2 or 3) gives multi 2, 3 or 4.
				int x = Random.Range(0,5);

					if(x ==4){
						if(Player.cr1 ||Player.cr2 || Player.cr3){
							if((Player.cr1 && Player.cr2) || (Player.cr2 && Player.cr3)||(Player.cr1 && Player.cr3)){
								if(Player.cr1 && Player.cr2 && Player.cr3)
									multi = 4;
								else  multi = 3;
							}
							else  multi = 2;
							
							Player.critTimer = 0;
						}
						else multi = 1;
					}
					
					// With any ls flag the hit always lands. Otherwise a boss takes damage only
					// while MobyRichardFightControl.mobyArmour is at or below zero.
					if(Player.ls1 || Player.ls2 || Player.ls3){
					enemyHP -= Player.damage*multi;
				}
				else{
						if(!boss){
							enemyHP -= Player.damage*multi;
						}
						else{
							if(MobyRichardFightControl.mobyArmour<=0){
								enemyHP -= Player.damage*multi;
							}
						}
						
					}
					
					// Slow tier follows how many slow flags are set: one gives slow11, two give
					// slow22, three give slow33. Each resets Stimer.
					if(Player.slow1 || Player.slow2 || Player.slow3){
						if((Player.slow1 && Player.slow2 )|| (Player.slow1 && Player.slow3 )||(Player.slow2 && Player.slow3)){
							if(Player.slow1 && Player.slow2 && Player.slow3){
								slow33 = true;
								Stimer = 0;
							}
							else{
								slow22 = true;
								Stimer = 0;
								}
						}
						else{
							slow11 = true;
							Stimer = 0;
						}
					}
				
				
		}
			if(hit.gameObject.tag =="Coldeath"){
				undeath();
			}
			
			if(hit.gameObject.tag =="mbullet"){
				// multi is normally 1 here, since it is reset at the end of every collision.
				enemyHP-= MStats.damage * multi;
			}
		// The crit multiplier is reset after every collision, so it applies to one hit only.
		multi = 1;
	}
		
		
		public virtual void OnTriggerEnter(Collider hit){
			if(hit.gameObject.tag =="shield"){
					NewFxScript.scorpinchHit = true;
					flashTimer=0;
					
						// A shield hit deals Player.shieldD with no crit or armour check, but it
						// still applies burn and slow.
						enemyHP -= Player.shieldD;
						if(Player.fa1 || Player.fa2 || Player.fa3){
					burning=0;
					}
					
						if(Player.slow1 || Player.slow2 || Player.slow3){
						if((Player.slow1 && Player.slow2 )|| (Player.slow1 && Player.slow3 )||(Player.slow2 && Player.slow3)){
							if(Player.slow1 && Player.slow2 && Player.slow3){
								slow33 = true;
								Stimer = 0;
							}
							else{
								slow22 = true;
								Stimer = 0;
								}
						}
						else{
							slow11 = true;
							Stimer = 0;
						}
					}
				}
				
				
				if(hit.gameObject.tag =="Elec"){
					// An Elec contact sets shocking unless imu is set.
					if(!imu)
						shocking = true;
				}
				
				if(hit.gameObject.tag =="bullet"){
					NewFxScript.scorpinchHit = true;
					flashTimer=0;
					if(Player.fa1 || Player.fa2 || Player.fa3){
					burning=0;
					}
				// Same crit roll and damage rules as collision bullets; multi is reset
				// afterwards.
				int x = Random.Range(0,5);

					if(x ==4){
						if(Player.cr1 ||Player.cr2 || Player.cr3){
							if((Player.cr1 && Player.cr2) || (Player.cr2 && Player.cr3)||(Player.cr1 && Player.cr3)){
								if(Player.cr1 && Player.cr2 && Player.cr3)
									multi = 4;
								else  multi = 3;
							}
							else  multi = 2;
							
							Player.critTimer = 0;
						}
						else multi = 1;
					}
					
					if(Player.ls1 || Player.ls2 || Player.ls3){
					enemyHP -= Player.damage*multi;
				}
				else{
						if(!boss){
							enemyHP -= Player.damage*multi;
						}
						else{
							if(MobyRichardFightControl.mobyArmour<=0){
								enemyHP -= Player.damage*multi;
							}
						}
						
					}
					
					if(Player.slow1 || Player.slow2 || Player.slow3){
						if((Player.slow1 && Player.slow2 )|| (Player.slow1 && Player.slow3 )||(Player.slow2 && Player.slow3)){
							if(Player.slow1 && Player.slow2 && Player.slow3){
								slow33 = true;
								Stimer = 0;
							}
							else{
								slow22 = true;
								Stimer = 0;
								}
						}
						else{
							slow11 = true;
							Stimer = 0;
						}
					}
				
				
				multi = 1;
		}
	}
	public virtual void OnTriggerStay(Collider hit){
					
					if(hit.gameObject.tag =="sand") {
							
	// Reads both drift speeds from the sand trigger's MovableTrigger on every stay callback;
	// Update applies them while the flag is set.
	sandxspeed = ((MovableTrigger)hit.gameObject.GetComponent(typeof(MovableTrigger))).XspeedRet();
			
							sandzspeed = ((MovableTrigger)hit.gameObject.GetComponent(typeof(MovableTrigger))).ZspeedRet();
							sandwigga=true;

						}
					
					if(hit.gameObject.tag =="Elec"){
					if(imu) return;
						shocking = true;
					}
	}
	public virtual void OnTriggerExit(Collider hit){
	
				// Leaving the sand trigger stops the drift in Update.
				if(hit.gameObject.tag =="sand") sandwigga=false;
					
					
					if(hit.gameObject.tag =="Elec"){
					if(imu) return;
						shocking = true;
					}
	}
}
