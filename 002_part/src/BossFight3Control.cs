using UnityEngine;

/// <summary>
/// Drives a five-head boss: HP thresholds pick the phase, heads are switched on and off each frame
/// from headsActive, and at zero HP a timed explosion runs before the key and fountain appear.
/// </summary>
[System.Serializable]
public class BossFight3Control : MonoBehaviour
{
public	 float totalHP = 3500;
public	 float curHP = 3500;

public	 GameObject bossKey;	// boss contsnt ie; a Key or Chest

public	 int phase = 0;		// current phase for adjusting boss difficulty

public	 bool[] headsActive;	// allow for adjusting how many heads are active at once in each phase

public	 GameObject[] heads;	// heads

public	 float timer;		// used to adjust how often the boss changes attacks

public	 float swapTime;		// when the boss changes how they attack

private	 bool onFire = false;  // easy check for burning

private	 float burning = 4;  //timer for burning

public	 int[] selecter;		// selects what head to be attacking

public	 float swapMax = 5;		// max amount of time boss must wait to change attack pattern

public	 float swapMin = 2;		// min amount of time boss must wait to change attack pattern

public	 HydraHead[] hydras;	// collection of all heads

public	 GUIText tempHP;		// display boss hp during phases or debug boss attacks

public  float delayTime;		// duration heads are down for next wave of attacks

public  float dTimer = 0;		// timer that counts til head appear again

private bool sandCheck;		// tell wether head are emitting sand at player or not

public  GameObject deathParticle;		//Boss death particle

public  Transform sandPush;			// offset of where sand heads attack

//BossBar stuff
public	GUITexture nameq;
public	GUITexture holder;
public	GUITexture health;
public	GUITexture bar;

// check if heads are up or down
private bool p2Check = false;
private bool p3Check = false;

// fountain
public	TreasureFountainScript treasureFountain;

public	bool isExploding = false;
public	float explodeTime = 6.35f;
public	Vector3 explodeOffset;
    public virtual void Start ()
	{

		bossKey.active = false;

		curHP = totalHP;

		phase = 1;

		sandCheck = false;

		p2Check = false;
		p3Check = false;

	}
    public virtual void Death ()
	{

		PlayerPrefs.SetInt ("actLoad", 1);

		int c = 200;
		Vector3 n =  sandPush.transform.position;
		n.y = c;
		sandPush.transform.position = n;
		Instantiate(deathParticle, transform.position, Quaternion.identity);

		PlayerPrefs.SetInt("AC", 1);


		LoadingScript.newBB = false;
		PlayerPrefs.SetFloat ("newbb",0);


		// hydras[4] is the centre of the explosion, so the hydras array needs at least five
		// entries.
		Instantiate(Resources.Load<GameObject>("BossExplode"),(hydras[4].transform.position + explodeOffset),Quaternion.identity);


		ActComplete.act2Load = true;
		PlayerPrefs.SetInt ("actLoad", 1);

		NarratorFX.boss3Kill=true;


 	// Fixed at five heads; hydras, heads and headsActive must each hold at least five elements or
 	// this throws.
 	for(int a =0; a<5; a++){
		

	
		hydras[a].isDead=true;
		c = 200;
		Vector3 x =  hydras[a].emita[0].transform.position;
		x.y = c;
		hydras[a].emita[0].transform.position = x;

		int y = 200;
		Vector3 z =  hydras[a].emita[1].transform.position;
		z.y = y;
		hydras[a].emita[1].transform.position = z;

		if(a != 4){
			if(hydras[a].up == true)
			{
				hydras[a].anim.Play("sink");
				hydras[a].redAnim.Play("sink");
			}
		}else{
		 	// Head 4 sinks at a tenth of normal speed so it stays visible through the explosion,
		 	// while the other heads sink only if they are up.
		 	hydras[a].redAnim.GetComponent<Animation>()["sink"].speed = 0.1f;
	 		hydras[a].anim.GetComponent<Animation>()["sink"].speed = 0.1f;
			hydras[a].anim.Play("sink");
			hydras[a].redAnim.Play("sink");

	    	}

		}
			isExploding = true;

}
	
    public virtual void Update ()
	{
		// Nothing in this block runs after Death(), so hits, burning and phase changes stop while
		// exploding.
		if(isExploding == false){
		// The sand emitter sits at y 0 when active and y 198 when parked; BossSand only pulls the
		// player when it is exactly at y 0.
		if(sandCheck == true){
		int p = 0;
		Vector3 x =  sandPush.position;
		x.y = p;
		sandPush.position = x;
		}

		else{
		int y = 198;

		Vector3 z =  sandPush.position;
		z.y = y;
		
		sandPush.position = z;
		}

		// Death() sets isExploding, so this fires only once.
		if(curHP<=0 && isExploding == false)
		{
			Death();
		}

		//show health and usual hp bar values and amounts
		if(curHP > 0){

		nameq.pixelInset = new Rect(Screen.width/2 - 256,156,512,64);
		holder.pixelInset = new Rect(Screen.width/2 - 256,100,512,64);
		health.pixelInset = new Rect(Screen.width/2 - 256,100,512,64);
		// The width is negative and the rect is anchored at the right edge, so the bar shrinks
		// leftward; at half HP the width is 0.5*314 - 314 = -157.
		bar.pixelInset = new Rect(Screen.width/2 + 157,115,curHP/totalHP*314 - 314, 33);
	}	else{
		//hide bar
		nameq.pixelInset = new Rect(0,0,0,0);
		holder.pixelInset = new Rect(0,0,0,0);
		health.pixelInset = new Rect(0,0,0,0);
		bar.pixelInset = new Rect(0,0,0,0);
	}
	// control what heads are available for attacks
		if(headsActive[0] == true)
		hydras[0].turnOn(true);
		else
		hydras[0].turnOn(false);

		if(headsActive[1] == true)
		hydras[1].turnOn(true);
		else
		hydras[1].turnOn(false);

		if(headsActive[2] == true)
		hydras[2].turnOn(true);
		else
		hydras[2].turnOn(false);

		if(headsActive[3] == true)
		hydras[3].turnOn(true);
		else
		hydras[3].turnOn(false);

		if(headsActive[4] == true)
		hydras[4].turnOn(true);
		else
		hydras[4].turnOn(false);


	// change difficulty based on boss hp
		if(curHP > totalHP*.66f && curHP <= totalHP)
		phase = 1;
		else if(curHP > totalHP*.33f  && curHP <= totalHP*.66f)
		phase = 2;
		else
		phase = 3;


		timer += Time.deltaTime;
		// dTimer is reset whenever phase 2 or 3 calls Empty(), so their setups wait delayTime
		// before the heads return.
		dTimer += Time.deltaTime;

		switch(phase)
		{
			// first attack of boss, only use one head at a time
			case 1:
			sandCheck = false;

				if(timer >= swapTime)
				{
					selecter[0] = Random.Range(0,5);
					swapTime = Random.Range(swapMin,swapMax);

					OtherHeads(selecter[0]);
			 		setMain(selecter[0]);

				
					timer = 0;
				}
				break;
			//second attack of boss, have to countown to have heads return and attack again
			case 2:
			sandCheck = false;
				if(timer >= swapTime)
				{
					// Phases 2 and 3 first clear the main head and then pick heads in the blocks
					// below once the delay check passes.
					p2Check = true;

					Empty();
					timer = 0;
					dTimer = 0;
				}
				break;
			//final boss attack, head 4 is always the main head with two others
			case 3:
			sandCheck = false;
				if(timer >= swapTime)
				{
					p3Check = true;
					Empty();

					timer = 0;
					dTimer = 0;
				}
				break;

			default:
				break;

		}


		//phase two sets this up
		if(dTimer >= delayTime && p2Check == true)
		{
			// Three distinct heads are drawn by rerolling, which ends because there are five
			// candidates. In phase 2 only the first two are switched on.
			selecter[0] = Random.Range(0,5);

			selecter[1] = Random.Range(0,5);
			while(selecter[0] == selecter[1])
			selecter[1] = Random.Range(0,5);
		
			selecter[2] = Random.Range(0,5);
			while(selecter[0] == selecter[2] || selecter[2] == selecter[1])
			selecter[2] = Random.Range(0,5);

					swapTime = Random.Range(swapMin,swapMax);

			OtherHeads(selecter[0], selecter[1]);
			setMain(selecter[0]);


			p2Check = false;
		}

		//phase three sets this up
		if(dTimer >= delayTime && p3Check == true)
		{
			// Phase three always uses head 4 as the main head, plus two other distinct heads.
			selecter[0] = 4;

			selecter[1] = Random.Range(0,5);
			while(selecter[0] == selecter[1])
			selecter[1] = Random.Range(0,5);
		
			selecter[2] = Random.Range(0,5);
			while(selecter[0] == selecter[2] || selecter[2] == selecter[1])
			selecter[2] = Random.Range(0,5);

		

			swapTime = Random.Range(swapMin,swapMax);

			OtherHeads(selecter[0], selecter[1], selecter[2]);
			setMain(selecter[0]);
			p3Check = false;
	
		}


		//check if head is hit and decrease boss hp
		if(hydras[0].getHit() || hydras[1].getHit() || 
		   hydras[2].getHit() || hydras[3].getHit() ||
		   hydras[4].getHit() == true)
		{

			int dam = 1;

			// Damage multiplier is 1 plus the number of active cr flags: one gives 2, two give 3,
			// all three give 4.
			if(Player.cr1 == true || Player.cr2 == true || Player.cr3 == true){

				if((Player.cr1 == true && Player.cr2 == true) || (Player.cr2 == true && Player.cr3 == true) || (Player.cr1 == true && Player.cr3 == true)){
					if(Player.cr1 == true && Player.cr2 == true && Player.cr3 == true)
						dam = 4;
					else
						dam = 3;
			
				}else
					dam = 2;
			}else
				dam = 1;

			curHP -= Player.damage * dam;

			if(Player.fa1 == true || Player.fa2 == true || Player.fa3 == true){
				// A fire flag restarts the burn window; the burn lasts until the burning timer
				// reaches 3 seconds.
				burning = 0;
			}

			hydras[0].hitOff();
			hydras[1].hitOff();
			hydras[2].hitOff();
			hydras[3].hitOff();
			hydras[4].hitOff();
			
		}

		// Burn does Player.damage per second for each active fa flag (1 to 3); at 3 or more the
		// timer is parked at 4 until the next hit.
		if(burning < 3){
			burning += Time.deltaTime;
			if(Player.fa1 == true || Player.fa2 == true || Player.fa3 == true){
				if((Player.fa1 == true && Player.fa2 == true) || (Player.fa1 == true && Player.fa3 == true) || (Player.fa2 == true && Player.fa3 == true)){
					if(Player.fa1 == true && Player.fa2 == true && Player.fa3 == true)
						curHP -= Time.deltaTime * (Player.damage*3);
					else
						curHP -= Time.deltaTime * (Player.damage*2);
			
				}else
					curHP -= Time.deltaTime * (Player.damage*1);
			}

		}else{
			burning = 4;
		}



		}

		if(isExploding == true)
		{
			for(int zed = 0; zed< 5; zed ++){

		

				// Random flash timers make the heads flicker while the explosion plays.
				hydras[zed].flashTimer = Random.Range(0f,0.13f);
			}
			explodeTime -= Time.deltaTime;

			// After the explosion countdown, reveal the key and fountain at the boss position,
			// then remove the heads and this object.
			if(explodeTime <= 0){
				
    			Steamworks.SetAchieve("ACH_BOSS3");

				bossKey.active = true;
				treasureFountain.transform.position = this.transform.position;
				treasureFountain.StartFountain();
				Destroy(heads[0]);
				Destroy(heads[1]);
				Destroy(heads[2]);
				Destroy(heads[3]);
				Destroy(heads[4]);
				isExploding = false;
				Destroy(this.gameObject);
			}

		}
	}
    public virtual void Empty ()
	{
		hydras[0].setMainHead(false);
		hydras[1].setMainHead(false);
		hydras[2].setMainHead(false);
		hydras[3].setMainHead(false);
		hydras[4].setMainHead(false);

	}
    /// <summary>
    /// Only head n is left as the main head.
    /// </summary>
    public virtual void setMain ( int n)
	{
		hydras[0].setMainHead(false);
		hydras[1].setMainHead(false);
		hydras[2].setMainHead(false);
		hydras[3].setMainHead(false);
		hydras[4].setMainHead(false);

		hydras[n].setMainHead(true);

	}
    /// <summary>
    /// Only the heads given here stay active; every other head is switched off.
    /// </summary>
    public virtual void OtherHeads ( int  n)
	{
		headsActive[0] = false;
		headsActive[1] = false;
		headsActive[2] = false;
		headsActive[3] = false;
		headsActive[4] = false;
		headsActive[n] = true;
	}
    public virtual void OtherHeads ( int n , int  n2)
	{
		headsActive[0] = false;
		headsActive[1] = false;
		headsActive[2] = false;
		headsActive[3] = false;
		headsActive[4] = false;
		headsActive[n] = true;
		headsActive[n2] = true;
	}
    public virtual void OtherHeads ( int n , int  n2, int n3)
	{
		headsActive[0] = false;
		headsActive[1] = false;
		headsActive[2] = false;
		headsActive[3] = false;
		headsActive[4] = false;
		headsActive[n] = true;
		headsActive[n2] = true;
		headsActive[n3] = true;
	}
}
