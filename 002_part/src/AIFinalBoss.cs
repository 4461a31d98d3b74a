using UnityEngine;

/// <summary>
/// Two-phase boss. Phase 1 chases and pinches. At 60% HP or less, phase 2 swaps the body and
/// switches between pinch and tail slam. At 0 HP it plays a timed explosion and then starts the
/// treasure fountain.
/// </summary>
public class AIFinalBoss : MonoBehaviour {

	public Transform p1RedBod;
	public Transform p2RedBod;
	
	public Transform p1Bod;
	public Transform p2Bod;
	
	public Animation p1RAnim;
	public Animation p2RAnim;
	
	public Animation p1Anim;
	public Animation p2Anim;
	
	public bool phase = false;
	
	/// <summary>
	/// These are static, so every boss instance and other scripts share one HP value.
	/// </summary>
	public static float enemyHP;
	public static float maxHP;
	
	public SteeringAgentComponent steer;
	public Interaction_Chase chase;
	
	/// <summary>
	/// Bodies are shown at this height and hidden at y -5. Only the active body sits at normalY.
	/// </summary>
	public float normalY = -0.74f;
	
	//***Enemy Status Effects Bundle
	public float burning = 3.1f;
	public float flashTimer;
	public ParticleSystem PE;
	
	//variables for slow speeds
	public float enemySpeed;
	public float ES;
	
	public bool slow11;
	public bool slow22;
	public bool slow33;
	
	public float Stimer;
	
	public float multi = 1;
	//***
	
	//***Player Distance
	public GameObject ply;
	public float dist;
	public float close = .3f;
	
	//***Pinching Variables
	public bool pinch;
	public GameObject pinchExplosion;
	public float rotationSpeed = 5;
	
	public Transform[] pinchers;
	
	public float pTimer;
	public float miniTimer;
	//***
	
	
	//***Tail Slam Variables
	//equating to pinch here but instead of pinches it has a tail slam
	public float p3SwitchTimer;
	public bool atkSwitch;
	public float switchER;
	public float xTimer;
	public GameObject slamExplosion;
	//***
	
	
	
	//***Final Death Code Stuffs
	public bool isExploding = false;
	public Vector3 explodeOffset;
	
	public TreasureFountainScript treasureFountain;
	
	public float explodeTime = 6.35f;
	
	
	//dunno why I need this, bug fix starts here
	//there was a weird bug where sometimes it deactivates, void start does work with this but whether or not it needs to be here is a mystery
	public bool notDead;
	//bug fix ends here
	
	//bug fix for it being abel to do this twice
	public float shiftTimer;
	public ParticleSystem phaseChange;
	public bool chockCheck;
	public bool dead;
	public bool veryDead;
	
	void Start () {
		treasureFountain = FindObjectOfType(typeof(TreasureFountainScript)) as TreasureFountainScript;
		enemyHP = 10000;
		// Phase 2 starts at 6000 of these 10000 HP.
		maxHP = 10000;
		
		//sets speed parameters for slow
		ES = enemySpeed;
		
		ply = GameObject.FindWithTag("Player");
		// Steering stays off until the first run branch turns it on.
		steer.enabled = false;
		
		//for status effects
		burning = 3.1f;
		
		// The float overload is used, so the gap between attack switches is a random length
		// between 1 and 3.5 s.
		switchER = Random.Range(1, 3.5f);
		phase = false;
		
		pinch = false;
		
		FBEggScript.phaseChange = true;
		
		notDead = true;
		
		
		//bug fix code for shifting twice
		shiftTimer = 0;
		chockCheck = true;
		
		//bug fix for wacked animations
		dead = false;
		veryDead = false;
	}
	
	void  Awake (){
		//dunno why I need the Awake duplicate and why it can't be sorted in Start()
		//bug fix
		notDead = true;
		
		//bug fix code for shifting twice
		shiftTimer = 0;
		chockCheck = true;
		
		//bug fix for wacked animations
		dead = false;
		veryDead = false;
		
		
	}
	
	
	// Update is called once per frame
	void Update () {
		
		
		
		
		// Once dead, HP is held at 0 and all movement stops. Only the phase-2 body stays visible
		// and flickers, until veryDead hides it too.
		if(dead == true){
			if(!(enemyHP > 0)){
				enemyHP = 0;
			}
				chase.enabled = false;
				steer.enabled = false;
				steer.m_maxSpeed = 0;
				rigidbody.velocity = Vector3.zero;
			
			if(veryDead == true){
				p1Bod.localPosition = new Vector3(0, -5, -0.5f);
				p1RedBod.localPosition = new Vector3(0, -5, -0.5f);
				p2RedBod.localPosition = new Vector3(0, -5, -0.5f);
				p2Bod.localPosition = new Vector3(0, -5, -0.5f);
			}
			else{
				p1Bod.localPosition = new Vector3(0, -5, -0.5f);
				p1RedBod.localPosition = new Vector3(0, -5, -0.5f);
				
				
				if (!(flashTimer >= 0.1f)){
					p2RedBod.localPosition = new Vector3(0, normalY, -0.5f);
					p2Bod.localPosition = new Vector3(0, -5, -0.5f);
				}
				else{
					p2RedBod.localPosition = new Vector3(0, -5, -0.5f);
					p2Bod.localPosition = new Vector3(0, normalY, -0.5f);
				}
			}
		}
		else{
			//bug fix for switching twice
			shiftTimer += Time.deltaTime;
			// The phase-change particles play for the first second after shiftTimer is reset.
			if(!(shiftTimer <= 1)){
				phaseChange.Stop();
			}
			else{
				phaseChange.Play();
			}
			//bug fix ends
			
		//Phase 2 switch code and turns of the agents
		if (!(enemyHP/maxHP > 0.6f)){
			phase = true;
			//bug fix for switching twice
			if(chockCheck == true){
				shiftTimer = 0;
				chockCheck = false;
			}
		}
		//death
		if (!(enemyHP > 0)){
			// death() is guarded by notDead, so calling it every frame at 0 HP only has an effect
			// once.
			death();
			enemyHP = 0;
			
		}	
		
		
		
		if(phase == true){
			p3SwitchTimer += Time.deltaTime;
			

			
			//Turns off first body
			p1Bod.localPosition = new Vector3(0, -5, -0.5f);
			p1RedBod.localPosition = new Vector3(0, -5, -0.5f);
			
			//flashTimer for the red floater that does the flash after being hit
			//turns on the correct body after that
			if (!(flashTimer >= 0.1f)){
				p2RedBod.localPosition = new Vector3(0, normalY, -0.5f);
				p2Bod.localPosition = new Vector3(0, -5, -0.5f);
			}
			else{
				p2RedBod.localPosition = new Vector3(0, -5, -0.5f);
				p2Bod.localPosition = new Vector3(0, normalY, -0.5f);
			}
			
			
			
			//Phase 2 switch code
			//this one is for switching between the pinches and the tail atack
			if(!(p3SwitchTimer <= switchER)){
				switchER = Random.Range(1, 3.5f);
				
				if(atkSwitch == true){
					atkSwitch = false;
				}
				else{
					atkSwitch = true;
				}
				
				p3SwitchTimer = 0;
			}
			
			//Executes tail slam when switched to it
			if(atkSwitch == true){
				// A tail slam lasts 1.5 s and makes an explosion at pinchers[2] every 0.66 s, so
				// pinchers needs at least three entries.
				xTimer += Time.deltaTime;
				miniTimer += Time.deltaTime;
				
				p2Anim.Play("atk");
				p2RAnim.Play("atk");
				

				chase.enabled = false;
				steer.enabled = false;
				// Chase and steering are turned off and the velocity is zeroed every frame, so the
				// boss stays in place while it attacks.
				steer.m_maxSpeed = 0;
				
				
				if(!(miniTimer <= 0.66f)){
					//instantiate explosion
					Instantiate(slamExplosion, pinchers[2].position, transform.rotation);
					miniTimer = 0;
					
					NewFxScript.finalBossTailSlam = true;
				}
				//sanding it out 
				rigidbody.velocity = Vector3.zero;
				
				// Ending the slam early turns back to pinch/chase without resetting p3SwitchTimer.
				if(!(xTimer <= 1.5f)){
					atkSwitch = false;
				}
			}
			else{
				xTimer = 0;
				//executes pinches when not tail slamming
				
				if(pinch == true){
					pTimer += Time.deltaTime;
					miniTimer += Time.deltaTime;
				
					p2Anim.Play("pinch");
					p2RAnim.Play("pinch");
				

					chase.enabled = false;
					steer.enabled = false;
					steer.m_maxSpeed = 0;
				
				
					if(!(miniTimer <= 0.3f)){
						//instantiate explosion
						Instantiate(pinchExplosion, pinchers[0].position, transform.rotation);
						Instantiate(pinchExplosion, pinchers[1].position, transform.rotation);
					
						miniTimer = 0;
						
						NewFxScript.finalBossPinch = true;
					}
					//sanding it out 
					rigidbody.velocity = Vector3.zero;
				
					if(!(pTimer <= 1.5f)){
						pinch = false;
					}
				}
				else{
					pTimer = 0;
					p2Anim.Play("run");
					p2RAnim.Play("run");
				
				
					chase.enabled = true;
					steer.enabled = true;
					// Steering takes enemySpeed, so slows also slow the chase.
					steer.m_maxSpeed = enemySpeed;
					
					dist = Vector3.Distance(ply.transform.position, transform.position);
					// The pinch starts once the player is closer than close.
					if (!(dist >= close)){
						pinch = true;
					}
				}
					
			}
		}
		else{
			
			//will be overshadowed by the flash red floating model rules if second if setnence is true
			p2RedBod.localPosition = new Vector3(0, -5, -0.5f);
			p2Bod.localPosition = new Vector3(0, -5, -0.5f);

			//flashTimer for the red floater that does the flash after being hit
			//turns on the correct body after that
			if (!(flashTimer >= 0.1f)){
				p1RedBod.localPosition = new Vector3(0, normalY, -0.5f);
				p1Bod.localPosition = new Vector3(0, -5, -0.5f);
			}
			else{
				p1RedBod.localPosition = new Vector3(0, -5, -0.5f);
				p1Bod.localPosition = new Vector3(0, normalY, -0.5f);
			}
			
			
					

				
				if(pinch == true){
					pTimer += Time.deltaTime;
					miniTimer += Time.deltaTime;
					
					p1Anim.Play("pinch");
					p1RAnim.Play("pinch");
				

					chase.enabled = false;
					steer.enabled = false;
					steer.m_maxSpeed = 0;
				
				
					if(!(miniTimer <= 0.3f)){
						//instantiate explosion
						Instantiate(pinchExplosion, pinchers[0].position, transform.rotation);
						Instantiate(pinchExplosion, pinchers[1].position, transform.rotation);
					
						miniTimer = 0;
						
						NewFxScript.finalBossPinch = true;
					}
					//sanding it out 
					rigidbody.velocity = Vector3.zero;
				
					if(!(pTimer <= 1.5f)){
						pinch = false;
					}
				}
				else{
					pTimer = 0;
					p1Anim.Play("run");
					p1RAnim.Play("run");
				
				
					chase.enabled = true;
					steer.enabled = true;
					steer.m_maxSpeed = enemySpeed;
					
					dist = Vector3.Distance(ply.transform.position, transform.position);
					if (!(dist >= close)){
						pinch = true;
					}
				}
		}
		
		// Turning, timers, slow and burn only run while the boss is not dead.
		FacePlayer();
		//flashTimer
		burning += Time.deltaTime;
		flashTimer += Time.deltaTime;
		Stimer += Time.deltaTime;
		if (!(Stimer <= .3f)){
			slow11 = false;
			slow22 = false;
			slow33 = false;
			enemySpeed = ES;
		}
			
		if(slow11 == true){
			enemySpeed = (ES/1.5f);
		}
		if(slow22 == true){
			enemySpeed = (ES/2.25f);
		}
		if (slow33 == true){
			enemySpeed = (ES/3.5f);
		}
			

		// Burn damage works as on the dragon: Player.damage per second per fire flag, for 3 s
		// after the last fire hit.
		if (!(burning >= 3)){
			//if precondition magic
			if(Player.fa1 || Player.fa2 || Player.fa3){
				//This is where the damage scaling for magic lvl1 fire boost happens
				if((Player.fa1 && Player.fa2) || (Player.fa1 && Player.fa3) || (Player.fa2 && Player.fa3)){
					if(Player.fa1 && Player.fa2 && Player.fa3){
						enemyHP -= Time.deltaTime*Player.damage*3;
					}
					else{
						enemyHP -= Time.deltaTime*Player.damage*2;
					}
				}
				else{
					enemyHP -= Time.deltaTime*Player.damage*1;
				}
			}
			if (!(PE.isPlaying)){
				PE.Play();
			}
		}
		else{
			if (PE.isPlaying){
				PE.Stop();
			}
		}
		}
		
		
		//Final Death Code
		if(isExploding == true){
			dead = true;
			
			explodeTime -= Time.deltaTime;
			// A random flashTimer from 0 to 0.13 shows the red body about three frames in four,
			// which makes the boss flicker.
			flashTimer = Random.Range(0, 0.13f);
			
			// After explodeTime (6.35 s by default), the fountain is moved to the boss and
			// started, and the achievements are set again.
			if(!(explodeTime > 0)){
				
				//Moves and starts the treasure fountain
				treasureFountain.transform.position = transform.position;
				treasureFountain.StartFountain();
				
				veryDead = true;
				
				
				Steamworks.SetAchieve("ACH_BOSS4");
				Steamworks.SetAchieve("ACH_WHOSTHEBOSS");
						
							
				GameObject mana;
				// Destroys the object tagged "manager" together with the boss.
				mana = GameObject.FindWithTag("manager");
				Destroy(mana);
				
				Destroy(gameObject);
			}
		}
	}
	
	
	public void death (){
		// The "AC" PlayerPrefs key is set on every call, even though the rest runs only once.
		PlayerPrefs.SetInt("AC",1);
		//the boss can only die once
		if(notDead == true){
		if(Player.ls1 || Player.ls2 || Player.ls3){
			if(Player.curHP >= Player.maxHP){
				Player.curHP = Player.maxHP;
			}
			else{
				Player.curHP +=Player.dml;
			}
		}			
			//boolern fo dawng records
		FinalBossDoorControl.bossDead = true;
		
			//achievment busniss
		NarratorFX.boss4Kill = true;
		Steamworks.SetAchieve("ACH_BOSS4");
		Steamworks.SetAchieve("ACH_WHOSTHEBOSS");
		
		// The "BossExplode" prefab is loaded from Resources and needs to exist there.
		GameObject bossExplo = Instantiate(Resources.Load<GameObject>("BossExplode"), transform.position + explodeOffset, Quaternion.identity) as GameObject;
		
		//explosion stuffs
		isExploding = true;
		
		//sanding off the quit bool
		notDead = false;
			//Boss is not in quit mode
		FBName.check = false;
		}
	}
	
	public void FacePlayer ()
	{
		// The same turn as on the dragon: it slerps toward the player, then puts back the raw x
		// and z quaternion components.
		Quaternion tRotation = Quaternion.LookRotation(ply.transform.position - transform.position);
		float oldXRot = transform.rotation.x;
		float oldZRot = transform.rotation.z;
		transform.rotation = Quaternion.Slerp(transform.rotation, tRotation, Time.deltaTime * rotationSpeed);
		float newXRot = oldXRot;
		Quaternion rot = transform.rotation;
		rot.x = newXRot;
		transform.rotation = rot;
		float newZRot = oldZRot;
		rot = transform.rotation;
		rot.z = newZRot;
		transform.rotation = rot;
	}
	
	void OnCollisionEnter(Collision hit){
		if(hit.gameObject.tag == "bullet"){
			//for flash timer
			flashTimer = 0;
			NewFxScript.finalBossHit = true;
			//burning cooldown timer
			if((Player.fa1 || Player.fa2 || Player.fa3)){
				burning = 0;
			}
			// Crits work as on the dragon: a 1-in-5 roll, with multi 2, 3 or 4 for one, two or
			// three crit flags.
			multi = 1;
			int probability = Random.Range(0, 5);
			if(probability == 4){//if it gets to 4 then crit lore is equipped and set crit hurt dips
				if(Player.cr1 || Player.cr2 || Player.cr3){
						//multiplier for damage amount based on magic
						if((Player.cr1 && Player.cr2)||(Player.cr2 && Player.cr3)||(Player.cr1 && Player.cr3)){
							//2 things are important about this if statement
							//1) it is the middle statement and is compared to the first one so it is only hard coded to only look and see if the sum is equal to some value by hardcoding it all three scanarios
							//2) (Player.cr1 && Player.cr2 && Player.cr3) is accounted for and if it fails equals BCan surely move on to the next else if because the only three options (false, false, false) (true, false, false)(false, true, false) are all accounted for by scenario one
							//the "2" scenario is the same
							if(Player.cr1 && Player.cr2 && Player.cr3){
								multi = 4;
							}
							else{
								multi = 3;
							}
						}
						else{
							multi = 2;
						}
						//involves the critimer in player script
						Player.critTimer = 0;
				}
				else{
					multi = 1;
				}	
			}
			
			
			
			
			// multi is set back to 1 before each crit roll, so only a crit hit deals extra
			// damage.
			if(Player.ls1 || Player.ls2 || Player.ls3){
				enemyHP -= (Player.damage*multi);
			}
			else{
				enemyHP -= (Player.damage*multi);
			}
			
			
			
			
			//if preconditions have cold progressions, will start at lvl1 effect progression unitl unlocks pass it
			if(Player.slow1 == true || Player.slow2 == true || Player.slow3 == true){
				if((Player.slow1 == true && Player.slow2 == true) || (Player.slow1 == true && Player.slow3) || (Player.slow2 && Player.slow3)){
					if(Player.slow1 == true && Player.slow2 == true && Player.slow3){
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
	}
		
	void OnTriggerEnter(Collider hit){
		
		if(hit.gameObject.tag == "shield"){
			// Shield hits raise chomperHit, not finalBossHit.
			NewFxScript.chomperHit = true;
			//for flash timer
			flashTimer = 0;
			//deal damage
			enemyHP -= Player.shieldD;
			//burn for magic
			if((Player.fa1 || Player.fa2 || Player.fa3)){
				burning = 0;
			}
			//slowing enemy for magic
			if(Player.slow1 == true || Player.slow2 == true || Player.slow3 == true){
				if((Player.slow1 == true && Player.slow2 == true) || (Player.slow1 == true && Player.slow3) || (Player.slow2 && Player.slow3)){
					if(Player.slow1 == true && Player.slow2 == true && Player.slow3){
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
		
		
		
		
		
		if(hit.gameObject.tag == "bullet"){
			//for flash timer
			flashTimer = 0;
			
			NewFxScript.finalBossHit = true;
			//burning cooldown timer
			if((Player.fa1 || Player.fa2 || Player.fa3)){
				burning = 0;
			}
			multi = 1;
			int probability = Random.Range(0, 5);
			if(probability == 4){//if it gets to 4 then crit lore is equipped and set crit hurt dips
				if(Player.cr1 || Player.cr2 || Player.cr3){
						//multiplier for damage amount based on magic
						if((Player.cr1 && Player.cr2)||(Player.cr2 && Player.cr3)||(Player.cr1 && Player.cr3)){
							//2 things are important about this if statement
							//1) it is the middle statement and is compared to the first one so it is only hard coded to only look and see if the sum is equal to some value by hardcoding it all three scanarios
							//2) (Player.cr1 && Player.cr2 && Player.cr3) is accounted for and if it fails equals BCan surely move on to the next else if because the only three options (false, false, false) (true, false, false)(false, true, false) are all accounted for by scenario one
							//the "2" scenario is the same
							if(Player.cr1 && Player.cr2 && Player.cr3){
								multi = 4;
							}
							else{
								multi = 3;
							}
						}
						else{
							multi = 2;
						}
						//involves the critimer in player script
						Player.critTimer = 0;
				}
				else{
					multi = 1;
				}	
			}
			
			
			
			
			if(Player.ls1 || Player.ls2 || Player.ls3){
				enemyHP -= (Player.damage*multi);
			}
			else{
				enemyHP -= (Player.damage*multi);
			}
			
			
			
			
			//if preconditions have cold progressions, will start at lvl1 effect progression unitl unlocks pass it
			if(Player.slow1 == true || Player.slow2 == true || Player.slow3 == true){
				if((Player.slow1 == true && Player.slow2 == true) || (Player.slow1 == true && Player.slow3) || (Player.slow2 && Player.slow3)){
					if(Player.slow1 == true && Player.slow2 == true && Player.slow3){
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
	}
	
	void Main () {

	}
}
