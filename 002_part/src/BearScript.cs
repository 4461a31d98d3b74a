/*
 * Drives a melee enemy that walks toward the player on x and z, winds up a charge, takes bullet
 * damage with crit, life-steal, slow and burn effects chosen by Player flags, and dies with
 * rewards. The AI runs only while SafeDoorScript.ready is true, but burn damage runs regardless.
 * OnCollisionEnter sets per-hit effects, which Update applies over time through the Stimer, rtimer
 * and burning timers.
 */
using UnityEngine;

public class BearScript : MonoBehaviour {

public float enemyHP;

public Transform you;

public bool attacking;

public float awareness = 10;
public float agro = 5;
public float slowdown = 2.4f;
public float expReward = 12;

public float enemySpeed = 1;

public GameObject ply;
public float dist;
public float timer;
public float atkSpeed = 0.3f;
public float speed = 12;

public Rigidbody proj;

public Material walking;
public Material idle;
public Material dead;

public bool idleB;
public bool deadB;
public float dTimer;

public Material mat;

public GameObject trans;

public float cTimer;
public bool charge;
public float chargeS = 20;
public float chargeTime = 0.8f;

public GameObject [] treasure;

public GameObject re;

public AudioClip shoot;

public bool relax;
public float rtimer;

public GameObject temp;

public float ES;
public bool slow11;
public bool slow22;
public bool slow33;
public float Stimer;

public float multi = 1;
public float burning = 3;

public ParticleSystem PE;

public void Start () {

	// ES keeps the base speed that slows divide and later restore.
	ES = enemySpeed;

}

public void Update () {

	burning = burning + Time.deltaTime;

	Stimer = Stimer + Time.deltaTime;
	
	// Slows last 0.3 s after the hit that set them, since OnCollisionEnter resets Stimer to 0.
	if(Stimer > .3f){
		slow11 = false;
		slow22 = false;
		slow33 = false;
		
		enemySpeed = ES;
	}
	
	// Checked weakest to strongest so the strongest set flag wins; with ES 1 the speeds are about
	// 0.67, 0.44 and 0.29.
	if(slow11 == true){
		enemySpeed = ES/1.5F;
	}

	if(slow22 == true){
		enemySpeed = ES/2.25F;
	}
	
	if(slow33 == true){
		enemySpeed = ES/3.5F;
	}


if(SafeDoorScript.ready == true){
// Tested before rtimer grows, so relax, set by any collision, blocks movement for a little over
// 0.1 s.
if(rtimer > .1f){
	relax = false;
}

rtimer = rtimer + Time.deltaTime;

timer = timer + Time.deltaTime;

// HP at or below zero starts a 0.2 s delay before death(); if HP rises above zero first, the delay
// resets.
if(enemyHP <= 0){
	// Plays once, on the first frame of the roughly 0.2 s before death().
	if(deadB == false) audio.PlayOneShot(shoot);
	deadB = true;
	dTimer = dTimer + Time.deltaTime;
	
	
	if(dTimer > .2f){
		death();
	}

}

if(enemyHP > 0){
	deadB = false;
	dTimer = 0;
}

ply = GameObject.FindWithTag("Player");

dist = Vector3.Distance(ply.transform.position, you.position);

if(deadB == false){
	if(idleB){
	trans.renderer.material = idle;}
	else{
	trans.renderer.material = walking;
	}
}

else{
	trans.renderer.material = dead;
}

if(dist < slowdown){
	attacking = false;
	idleB = false;
}

// Inside slowdown the enemy neither moves nor attacks; up to agro it moves without turning; up to
// awareness it also faces the player; beyond that it idles.
if(dist >= slowdown){
if(dist < agro){
if(!charge){
	if(!relax){
		// Each axis steps enemySpeed * deltaTime on its own, with a 0.2 dead zone, so at speed 1
		// moving on both axes covers about 1.41 units per second.
		if(you.position.x - ply.transform.position.x > .2f || you.position.x - ply.transform.position.x < -.2f){
		
			if(you.position.x != ply.transform.position.x){
				Vector3 pos = you.position;
				if(you.position.x > ply.transform.position.x){
					pos.x = pos.x - (enemySpeed * Time.deltaTime);
						
				}
		
				else{
					pos.x = pos.x + (enemySpeed * Time.deltaTime);
				}
				you.position = pos;
			}
		
		}
		
		if(you.position.z - ply.transform.position.z > .2f || you.position.z - ply.transform.position.z < -.2f){
		
			if(you.position.z != ply.transform.position.z){
				Vector3 pos = you.position;
				if(you.position.z > ply.transform.position.z){
					pos.z = pos.z - (enemySpeed * Time.deltaTime);
						
				}
		
				else{
					pos.z = pos.z + (enemySpeed * Time.deltaTime);
				}
				you.position = pos;
			}
		
		}
	}
}
attacking = true;
idleB = false;
}

else{
if(dist < awareness){	
	if(!charge){
		if(!relax){
			if(you.position.x - ply.transform.position.x > .2f || you.position.x - ply.transform.position.x < -.2f){
		
				if(you.position.x != ply.transform.position.x){
					Vector3 pos = you.position;
					if(you.position.x > ply.transform.position.x){
						pos.x = pos.x - (enemySpeed * Time.deltaTime);
						
					}
		
					else{
						pos.x = pos.x + (enemySpeed * Time.deltaTime);
					}
					you.position = pos;
				}
			}
		
			if(you.position.z - ply.transform.position.z > .2f || you.position.z - ply.transform.position.z < -.2f){
		
				if(you.position.z != ply.transform.position.z){
					Vector3 pos = you.position;
					if(you.position.z > ply.transform.position.z){
						pos.z = pos.z - (enemySpeed * Time.deltaTime);
						
					}
		
					else{
						pos.z = pos.z + (enemySpeed * Time.deltaTime);
					}
					you.position = pos;
				}
			}
		}
	}
	you.LookAt(ply.transform);
	attacking = true;
	idleB = false;
}


else{
idleB = true;
attacking = false;
}

}
}

if(attacking == true){

	if(dist >= 1.2f){
		you.LookAt(ply.transform);
	}
	
	// While attacking, cTimer counts up with charge true, which blocks movement; after chargeTime
	// (0.8 s by default) charge clears and enemySpeed becomes chargeS. Leaving attack resets
	// cTimer.
	if(cTimer >= chargeTime){
		charge = false;
		enemySpeed = chargeS;
	}
	
	else{
		cTimer = cTimer + Time.deltaTime;
		charge = true;
	}
	
}

else{
	cTimer = 0;
}
}


// Burning lasts 3 s after a bullet hit with any fire flag set; HP drains at Player.damage per
// second times the number of fire flags, e.g. damage 10 with two flags loses 60 over the burn.
if(burning < 3){
	if(Player.fa1 == true || Player.fa2 == true || Player.fa3 == true){
		if((Player.fa1 == true && Player.fa2 == true)||(Player.fa1 == true && Player.fa3 == true)||(Player.fa2 == true && Player.fa3 == true)){
			if(Player.fa1 == true && Player.fa2 == true && Player.fa3 == true){
				enemyHP = enemyHP - Time.deltaTime*Player.damage*3;
			}
			else{
				enemyHP = enemyHP - Time.deltaTime*Player.damage*2;
			}
		}
		else{
		enemyHP = enemyHP - Time.deltaTime*Player.damage*1;
		}
		
	}
	
	if(PE.isPlaying){
	}
	else{
		PE.Play(true);
	}
}
else{
	if(PE.isPlaying){
		PE.Stop(true);
	}
}

}

public void death(){
	Player.exp = Player.exp + expReward;
	
	// E.g. expReward 12 at dunglvl 5 adds 12 * 105 = 1260.
	Player.score = Player.score + (expReward*(Player.dunglvl+100));
	
	int num = Random.Range(0,treasure.Length);
	
	re = treasure[num];
	
	Instantiate(temp, new Vector3(transform.position.x, 1, transform.position.z), transform.rotation);
	Instantiate(re, new Vector3(transform.position.x, 0, transform.position.z), Quaternion.identity);
	LoadingScript.killd = LoadingScript.killd + 1;
	Destroy(gameObject);
}

/// <summary>
/// Removal without reward: lowers LoadingScript.monsta and grants no exp, score or kill count.
/// </summary>
public void undeath(){
	LoadingScript.monsta = LoadingScript.monsta -1;
	
	Destroy(gameObject);
}

public void OnCollisionEnter(Collision hit){
	if(hit.gameObject.tag == "bullet"){
		if(Player.fa1 == true || Player.fa2 == true || Player.fa3 == true){
			burning = 0f;
		}
		
		// Integer range 0 to 4, so a crit is a 1 in 5 chance; its multiplier is 2, 3 or 4 for one,
		// two or three crit flags.
		int a = Random.Range(0,(5));
		
		if(a == 4){
			  if(Player.cr1 == true || Player.cr2 == true || Player.cr3 == true){
			  	if((Player.cr1 == true && Player.cr2 == true)||(Player.cr2 == true && Player.cr3 == true)||(Player.cr1 == true && Player.cr3 == true)){
			  		if(Player.cr1 == true && Player.cr2 == true && Player.cr3 == true){
			  			multi = 4f;
			  		}
			  		else{
			  			multi = 3f;
			  		}
			  	}
			  	else{
			  	multi = 2f;
			  	}
			  	
			  	Player.critTimer = 0;
			  }
			  
			  else{
			  	multi = 1f;
			  }
		}
		
		// Any life-steal flag heals Player.dml while curHP is below maxHP, otherwise sets curHP to
		// maxHP.
		if(Player.ls1 == true || Player.ls2 == true || Player.ls3 == true){
			enemyHP = enemyHP - (Player.damage*multi);
						if(Player.curHP < Player.maxHP){
						Player.curHP = Player.curHP + Player.dml;
						}
						else{
						Player.curHP = Player.maxHP;
						}
		}
		else{
			enemyHP = enemyHP - (Player.damage*multi);
		}
        
        // One, two or three slow flags pick the 1.5, 2.25 or 3.5 divisor used in Update and
        // restart the 0.3 s window.
        if(Player.slow1 == true || Player.slow2 == true || Player.slow3 == true){
        	if((Player.slow1 == true && Player.slow2 == true)||(Player.slow1 == true && Player.slow3 == true)||(Player.slow2 == true && Player.slow3 == true)){
			if(Player.slow1 == true && Player.slow2 == true && Player.slow3 == true){
				slow33 = true;
				Stimer = 0f;
			}
			else{
				slow22 = true;
				Stimer = 0f;
			}
		}
		else{
		slow11 = true;
		Stimer = 0f;
		}
        }
	}
	
	if(hit.gameObject.tag == "Coldeath"){
		undeath();
	}
	// Runs for every collision, so any contact pauses movement briefly, and multi returns to 1 so
	// a crit counts for its own hit only.
	relax = true;
	rtimer = 0;
	multi = 1f;
}

}
