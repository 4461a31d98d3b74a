using UnityEngine;

public class AIDragon : MonoBehaviour {

	public NewTreasureScript treasureScript;
	private GameObject ply;
	private float dist;
	//dist used to determine when the AI should first wake up
	public float awake = 10;
	//dist used to determine when AI should attach to player
	public float agro = 4;
	public GameObject[] treasure;
	private GameObject re;
	public GameObject deathSplo;
	public int monNum;
	public float expReward;
	public float enemyHP;
	private float flash;
	private float Stimer;
	private float ES;
	public float enemySpeed;
	private float multi = 1;
	private bool slow11;
	private bool slow22;
	private bool slow33;
	private float flashTimer;
	
	private float burning = 3;
	
	public Transform redBod;
	public Transform norm;
	
	public Animation redAnim;
	public Animation anim;
	
	public ParticleSystem PE;
	public float correct;
	
	//Shooting Stuff
	private float atkTimer;
	public Rigidbody bullet;	
	public float fireRate;
	public Transform bulletEmiter;
	public float bulletSpeed = 10;
	
	bool sB = true;
	
	private float dTimer;
	
	public float rotationSpeed = 5;
	
	//for the dragon hide and peek stuffs
	private bool inOut;
	//"in" hole when false, "spotted" when true
	private bool spotted;
	
	public float delaya = 0.5f;
	private float deTimer;
	
	public float inTheHoleTime = 0.5f;
	public float minOutTime = 2;
	public float maxOutTime = 5;
	public float minInTime = 2;
	public float maxInTime = 5;
	
	private float inTime;
	private float inTimer;
	private float outTimer;
	private float outTime;
	private bool scareCheck;
	private bool iniHole;
	
	
	public float [] enemyHPIP;
	public float [] expRewIP;
	
	
	//for initial progressions
	public Rigidbody [] bulletIP;
	public float [] fireRateIP;
	
	public ParticleSystem particleSlow;
	//set above values to their initial progressions matched to their enemy's typice progression
	//find it in awake
	
	void Awake () {
		//Enemy Balancing Stuffs
		AIBalancing ai = GetComponent(typeof(AIBalancing)) as AIBalancing;
		// Scales HP and XP by the current dungeon level, so every list in AIBalancing needs an
		// entry for each level. Example: baseLevelHP 200 with hpPercents 150 gives 300 HP.
		enemyHP = ai.baseLevelHP*(ai.hpPercents[(int)Player.dunglvl]/100f);
		expReward = ai.baseLevelXP*(ai.xpPercents[(int)Player.dunglvl]/100f);
		
		//Setting Enemies to their initial dungeon level progression
		//Bullet first
		bullet = bulletIP[(int)Player.dunglvl];
		//Then Fire ate
		fireRate = fireRateIP[(int)Player.dunglvl];

		// The slow particles stay off until a slowing hit restarts Stimer.
		particleSlow.Stop();
	}
	
	// Use this for initialization
	void Start () {
		
		ply = GameObject.FindWithTag("Player");
		// ES keeps the unslowed speed, so every slow divides the base value and never stacks.
		ES = enemySpeed;
		burning = 3;
		flashTimer = 1;
		sB = true;
		
		float yPos = .74f;
	
		Vector3 savePos = new Vector3(transform.position.x, transform.position.y, transform.position.z);
		// Puts the dragon at a fixed height of 0.74 no matter where it was placed.
		savePos.y = yPos;
		transform.position = savePos;	
		
		//for hide and peeks
		inOut = false;
		// Each surface and hide span gets its own random length, which is drawn again every time a
		// span ends.
		outTime = Random.Range(minOutTime, maxOutTime);
		inTime = Random.Range(minInTime, maxInTime);
		
		particleSlow.Stop();
	}
	
	// Update is called once per frame
	void Update () {
		dist = Vector3.Distance(ply.transform.position, transform.position);
		
		
		
		
		// Turning, hiding and shooting only run once SafeDoorScript.ready is set. Death, slow,
		// flash and burn below run every frame either way.
		if(SafeDoorScript.ready == true){
			//for atkTimer and deTimer
			atkTimer += Time.deltaTime;
			deTimer += Time.deltaTime;
		
		
			Quaternion tRotation = Quaternion.LookRotation(ply.transform.position - transform.position);
			float oldXRot = transform.rotation.x;
			float oldZRot = transform.rotation.z;
			// After the slerp, the quaternion's raw x and z components are put back from the frame
			// before, so the turn toward the player is mostly about the vertical axis.
			transform.rotation = Quaternion.Slerp(transform.rotation, tRotation, Time.deltaTime * rotationSpeed);
			float newXRot = oldXRot;
			Quaternion rot = transform.rotation;
			rot.x = newXRot;
			transform.rotation = rot;
			float newZRot = oldZRot;
			rot = transform.rotation;
			rot.z = newZRot;
			transform.rotation = rot;
					
		
			//Hide and Peek Stuffs
			//Timer increment
			if(!spotted){
				// outTimer only counts while spotted is false, and inTimer only while it is true,
				// so the two states take turns.
				outTimer += Time.deltaTime;
			}
			else{
				inTimer += Time.deltaTime;
			}
		
			//hide and peek Enemy activation
			if (!(outTimer <= outTime)){
				// Once outTime has passed, spotted forces the dragon into the hide branch until
				// inTime has passed.
				spotted = true;
				outTimer = 0;
				outTime = Random.Range(minOutTime, maxOutTime);
			}
			if (!(inTimer <= inTime)){
				spotted = false;
				inTimer = 0;
				inTime = Random.Range(minInTime, maxInTime);
			}
		
		
		
			// The dragon only reacts inside the agro distance. Outside it, it only finishes any
			// sink it has already started.
			if (!(dist >= agro)){
				if(spotted == false){
					if(inOut == false){
						// comeOut is not started over a running atk, and inOut is set even when it
						// is skipped, so the next frame goes straight to attacking.
						if(!(anim.IsPlaying("atk"))){
							anim.Play("comeOut");
							redAnim.Play("comeOut");
						}
						inOut = true;
					}
					else{
						if(!anim.IsPlaying("comeOut")){
				
							anim.Play("atk");
							redAnim.Play("atk");

							// At most one bullet per fireRate seconds. The bullet flies along the
							// emitter's local forward axis at bulletSpeed.
							if(!(atkTimer <= fireRate)){
								Rigidbody rocketClone;						//deninition of the bullet component
								rocketClone = Instantiate(bullet, bulletEmiter.position, bulletEmiter.rotation) as Rigidbody;	//instantiate rigid body as bullet
								rocketClone.velocity = bulletEmiter.TransformDirection(new Vector3(0, 0, bulletSpeed));	//spawns bullet to the emiter of the parent (tower)
								atkTimer = 0;
							}
						}
					}


					// These flags make the next hide run scare first and then sink.
					scareCheck = true;
					iniHole = true;
			
				}
				else{
					if(inOut == true){
						if(scareCheck == true){
							// scare waits for atk and comeOut to end so it does not cut them off.
							if(!(anim.IsPlaying("atk")||anim.IsPlaying("comeOut"))){
								anim.Play("scare");
								redAnim.Play("scare");
								scareCheck = false;
							}
							
						}
						else{
							// sink waits for scare to finish and for deTimer to pass delaya.
							// deTimer is never reset here, so after the first delaya seconds only
							// the scare check holds it back.
							if(!(anim.IsPlaying("scare") || deTimer <= delaya)){
								anim.Play("sink");
								redAnim.Play("sink");
								inOut = false;
								iniHole = false;
							}
						}
					}
					
			}
		}
		else{
			// This is the same scare-then-sink run for when the player has left the agro distance.
			if(iniHole == true){
				if(scareCheck == true){
					if(!(anim.IsPlaying("atk")||anim.IsPlaying("comeOut"))){
						anim.Play("scare");
						redAnim.Play("scare");
						scareCheck = false;
					}
				}
				else{
					if(!(anim.IsPlaying("scare") || deTimer <= delaya)){
						anim.Play("sink");
						redAnim.Play("sink");
						inOut = false;
						iniHole = false;
					}
				}
			}
		}
	}
	else{
		particleSlow.Stop();
	}
		if (enemyHP <= 0){
			dTimer += Time.deltaTime;
			// sB makes the death sound flag fire once, even though the death branch runs every
			// frame for 0.2 s.
			if(sB == true){
			NewFxScript.sanddragonDie = true;
			sB = false;
			}
			// The 0.2 s delay lets the death sound start before the object is destroyed.
			if(!(dTimer <= 0.2f)){
				//with death dragon ever no longer will show up again
				death();
			}
		}
		
		
		//Slow Set Up
		Stimer += Time.deltaTime;
		// Slows last 0.3 s after the last slowing hit, then the speed goes back to ES.
		if (!(Stimer <= .3f)){
			slow11 = false;
			slow22 = false;
			slow33 = false;
			enemySpeed = ES;
			particleSlow.Stop();
		}
		else{
			particleSlow.Play();
		}
		// The strongest flag is checked last and wins. Example: ES 6 gives 4, about 2.67 or about
		// 1.71.
		if(slow11 == true){
			enemySpeed = (ES/1.5f);
		}
		if(slow22 == true){
			enemySpeed = (ES/2.25f);
		}
		if (slow33 == true){
			enemySpeed = (ES/3.5f);
		}
		
			
		//flashTimer
		flashTimer += Time.deltaTime;
		
		//model shifts based on flashTimer and red model length
		if (!(flashTimer >= 0.1f)){
			// For 0.1 s after a hit, the red model takes the normal model's place and the normal
			// one is moved up to height 24, out of view.
			redBod.localPosition = new Vector3(0, correct, 0);
			norm.localPosition = new Vector3(0, 24, 0);
		}
		else{
			redBod.localPosition = new Vector3(0, 24, 0);
			norm.localPosition = new Vector3(0, correct, 0);
		}
		
		
		burning += Time.deltaTime;
		// Burning lasts 3 s after the last fire hit. It deals Player.damage per second times the
		// number of fire flags. Example: damage 10 with two flags gives 20 per second, 60 in all.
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
	
	public void death (){
		// The "MON" key plus monNum marks this dragon as killed in PlayerPrefs.
		string value = "MON"+monNum;
		PlayerPrefs.SetInt(value, 1);
		LoadingScript.killd +=1;
		Player.exp += expReward;
		// Score is the XP reward times (dungeon level + 100). Example: 50 XP at level 2 gives
		// 5100.
		Player.score += expReward*(Player.dunglvl + 100);
		if(Player.ls1 || Player.ls2 || Player.ls3){
			// With any life-steal flag, a player at or above max HP is clamped, and otherwise
			// heals by Player.dml. This can end above maxHP.
			if(Player.curHP >= Player.maxHP){
				Player.curHP = Player.maxHP;
			}
			else{
				Player.curHP +=Player.dml;
			}
		}

		treasureScript.InstantiateTreasure();
		
		//deathSplosion start
		GameObject splo = Instantiate(deathSplo, new Vector3(transform.position.x, 1, transform.position.z), Quaternion.identity) as GameObject;
		
		Destroy(gameObject);
	}
	
	void undeath(){
		LoadingScript.monsta -= 1;
	}
	
	
	void OnCollisionEnter(Collision hit){
		// Nitro does double damage even while the dragon is in its hole.
		if(hit.gameObject.tag == "nitro"){
			flashTimer = 0;
			enemyHP -= Player.damage*2;
			flash = 0;
		}
		// Ordinary bullets only count while the dragon is out of its hole.
		if(inOut == true){
			if(hit.gameObject.tag == "bullet"){
	
				NewFxScript.sanddragonHit = true;
				//for flash timer
				flashTimer = 0;
				//burning cooldown timer
				if((Player.fa1 || Player.fa2 || Player.fa3)){
					burning = 0;
				}
				// Random.Range with ints leaves out the upper bound, so 4 comes up in one roll of
				// five, giving a 20% crit chance.
				int probability = Random.Range(0, 5);
				if(probability == 4){//if it gets to 4 then crit lore is equipped and set crit hurt dips
					// Crit multiplier: 2 with one crit flag, 3 with two, 4 with all three.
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
					// Both branches deal the same damage, so life steal does not change the damage
					// dealt.
					enemyHP -= (Player.damage*multi);
					flash = 0;
				}
				else{
					enemyHP -= (Player.damage*multi);
					flash = 0;
				}
			
			
			
			//if preconditions have cold progressions, will start at lvl1 effect progression unitl unlocks pass it
				if(Player.slow1 == true || Player.slow2 == true || Player.slow3 == true){
					// Slow level follows how many slow flags are set: one gives slow11, two give
					// slow22, three give slow33.
					if((Player.slow1 == true && Player.slow2 == true) || (Player.slow1 == true && Player.slow3) || (Player.slow2 && Player.slow3)){
						if(Player.slow1 == true && Player.slow2 == true && Player.slow3 == true){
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
		if(hit.gameObject.tag == "Coldeath"){
			undeath();
		}
		
		//deals with the player's weapon
		if(hit.gameObject.tag == "mbullet"){
			// This uses whatever multi a bullet in the same collision set. It is used before the
			// reset below.
			enemyHP -= MStats.damage*multi;
		}
		
		// Resetting multi here keeps a crit from carrying over to later collisions.
		multi = 1;
	}
	
	void OnTriggerEnter(Collider hit){
		if(hit.gameObject.tag == "shield"){
			NewFxScript.sanddragonHit = true;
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
		
		
		
		//the shield terms happen first because of the order the player receives the weapons (fire, cold, heal storm, resourse "shield")
		if(hit.gameObject.tag == "EnemySlow"){
			//for flash timer
			flashTimer = 0;
			enemyHP -= Player.damage*2;
			flash = 0;
	

			// EnemySlow always applies the strongest slow, whatever flags the player has.
			slow33 = true;
			Stimer = 0;
			
		}
		
		if(hit.gameObject.tag == "EnemyFire"){
			//for flash timer
			flashTimer = 0;
			enemyHP -= Player.damage*2;
			flash = 0;
	

			burning = 0;
			
		}
		
		// Trigger bullets do not check inOut, unlike collision bullets.
		if(hit.gameObject.tag == "bullet"){
			
			NewFxScript.sanddragonHit = true;
			//for flash timer
			flashTimer = 0;
			//burning cooldown timer
			if((Player.fa1 || Player.fa2 || Player.fa3)){
				burning = 0;
			}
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
				flash = 0;
			}
			else{
				enemyHP -= (Player.damage*multi);
				flash = 0;
			}
			multi = 1;
			
			
			
			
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
