/*
 * Drives a hopping enemy that turns toward the player, jumps at it in a repeating sit, jump and
 * land cycle, takes damage from several hit sources and timed status effects, and rewards the
 * player when its hit points run out. Awake scales hit points, reward and speed from an
 * AIBalancing component by Player.dunglvl, and Start records the spawn point, resting height and
 * player object. Until SafeDoorScript.ready is true, Update only turns toward the player. After
 * that it runs the state machine through SwitchState and UpdatePosition, then the drift, flash,
 * burn, slow and death timers. The collision and trigger handlers mostly lower HP and reset timers
 * and flags that Update acts on in later frames.
 */
using UnityEngine;
using System;

[Serializable]
public class AINewWraith : MonoBehaviour
{
	public NewTreasureScript treasureScript;
	public float leftMax=-10;
	public float rightMax=10;
	public float upMax=10;
	public float downMax=-10;
	public float speed=1;
	public float Occur=2;
	public bool upChange=true;
	public bool leftChange=true;
	public float speedUp;
	public float speedLeft;
	public float UT;
	public float DT;
	public float ZLock;
	public float swayLength=1;
	private bool sway=true;
	public float swayIntencity=2;
	public Vector3 originPos;
	public float enemyHP=15;
	public bool deadB=false;
	public float dTimer=0;
	public float expReward=30;
	/// <summary>
	/// Left unchanged by this class. It is set to 1 before every bullet hit's damage is scaled, and
	/// 2, 3 or 4 on a crit.
	/// </summary>
	public GameObject re;
	/// <summary>
	/// Half-width of the box around originPos that Update writes into upMax, downMax, leftMax and
	/// rightMax each frame.
	/// </summary>
	public float RMov=4.3f;
	public AudioClip shoot;
	public float dist;
	public GameObject ply;
	public float awake=12;
	public float agro=2;
	public bool slow11 = false;
	public bool slow22 = false;
	public bool slow33 = false;
	public float ES;
	/// <summary>
	/// Seconds since the last slow hit. While it stays at or below 0.3, the slow flags and the slow
	/// particles stay active.
	/// </summary>
	public float Stimer=0;
	public GameObject temp;
	public float multi = 1;
	/// <summary>
	/// Seconds since the last fire-enabled hit. Below 3 the enemy burns, and starting at 3 means no
	/// burn until the first such hit.
	/// </summary>
	public float burning=3;
	public ParticleSystem PE;
	public Animation anim;
	/// <summary>
	/// Seconds since the last damaging hit. Below 0.1 the hit material is shown, and Start sets it
	/// to 3 so the enemy begins with normal materials.
	/// </summary>
	public float flashTimer;
	public GameObject[] antizor;
	public Color[] c;
	public Color acr;
	public bool beenhit;
	public bool sB = true;
	public float changeT = 0f;
	public float sandxspeed=0;
	public float sandzspeed=0;
	public bool sandwigga=false;
	public Rigidbody lolrigid;
	public bool harlemshake=false;
	public int monNum = 0;
	//jumping stuff
	public Transform norm;
	public float correct=0;
	public bool inAir=true;
	public float bigAir=1.2f;
	public float maxAir=0;
	public float delayMax=.5f;
	public float delayMin=.2f;
	public float delaya=0f;
	public bool checkLift=false;
	public bool gonnaJump=false;
	public float gain=0;
	public bool rise=false;
	
	public float ChaseRotationSpeed = 10f;

	//new
	public float[] enemyHPIP=new float[5]{150f,200f,500f,1000f,2500f};
	public float[] expRewIP=new float[5]{30f,60f,100f,200f,300f};	
	/// <summary>
	/// Indexed by (int)Player.dunglvl in Awake, so the level must be 0 to 4 for these five-entry
	/// tables.
	/// </summary>
	public float[] damageIP=new float[5]{4f,8f,20f,30f,70f};
	private float damage;

	public float bounceAgentX = 2f;
	public float bounceAgentY = 2f;
	public float bounceIntensity = 4f;

	public float agroDistance = 10f;
	public float idleSittingTime = 1f;
	public float attackSittingTime = 0.5f;
	public float idleHorizontalSpeed = 2f;
	public float attackHorizontalSpeed = 2f;
	public float idleVerticalSpeed = 0.2f;
	public float attackVerticalSpeed = 1f;
	/// <summary>
	/// Wait before the next jump. It is chosen when a jump starts and stays 0 until the first jump,
	/// so the first sitting state ends on the first running frame.
	/// </summary>
	private float sittingTime;
	private Vector3 horizVelocity;
	private float vertVelocity;
	private float timeInCurrentState;
	public float gravity = 0.1f;
	public float restingY = 0.74f;
	public float rotationSpeed = 0.5f;
	public Material[] materials;
	public GameObject shadowObj;
	public FrogState state = FrogState.sitting;
	public ParticleSystem particleSlow;


	// Use this for initialization
	public	virtual void Awake()
	{
		AIBalancing aiBalance=(AIBalancing)GetComponent(typeof(AIBalancing));
		// Percent tables are indexed by level, e.g. baseLevelHP 200 with hpPercents entry 150
		// gives 200 * 1.5 = 300 HP.
		enemyHP=aiBalance.baseLevelHP*(aiBalance.hpPercents[(int)Player.dunglvl]/100f);
		expReward=aiBalance.baseLevelXP*(aiBalance.xpPercents[(int)Player.dunglvl]/100f);
		speed=speed*(aiBalance.speedPercents[(int)Player.dunglvl]/100f);
		damage=damageIP[(int)Player.dunglvl];
		
		if (damage == 2)
		{
			gameObject.tag="lizard";
		}
		else if (damage == 3)
		{
			gameObject.tag="bear";
		}
		else if (damage == 4)
		{
			gameObject.tag="fourf";
		}
		else if (damage == 5)
		{
			gameObject.tag="demon";
		}
		
		particleSlow.Stop();
	}
	// Use this for initialization
	public	virtual void Start ()
	{
		originPos=transform.position;
		ply=GameObject.FindWithTag("Player");
		// ES keeps the unslowed speed, which the slow logic in Update divides and restores.
		ES=speed;
		flashTimer=3;
		restingY=transform.position.y ;
		particleSlow.Stop();
		this.SwitchState (FrogState.sitting);
		particleSlow.Stop();
	}
	
	public	virtual void ChangeMaterial(WraithMaterial newMaterial)
	{
		// Needs a child named "Wraith". GetComponentsInChildren also returns that child itself, so
		// it is recolored with its descendants.
		Transform wraith=transform.Find("Wraith");
		Component[] wraithParts=wraith.GetComponentsInChildren(typeof(Transform));
		
		// Normal look: parts with "Yellow" in the name get materials[1], and other parts get
		// materials[0]. Hit look: parts get materials[2]. In both cases any part with "Eyes" in
		// its name is skipped, as is any part without a renderer.
		if(newMaterial == WraithMaterial.NORMAL)
		{
			foreach(Transform wraithPart in wraithParts)
			{	
				if(wraithPart.name.Contains("Yellow"))
				{
					if(wraithPart.renderer!=null)
						wraithPart.renderer.material=materials[1];
				}
				else if(!wraithPart.name.Contains("Eyes"))
				{
					if(wraithPart.renderer!=null)
						wraithPart.renderer.material=materials[0];
				}
			}
		}
		else 
		{
			foreach(Transform wraithPart in wraithParts)
			{
				if(!wraithPart.name.Contains("Eyes"))
				{
					if(wraithPart.renderer!=null)
						wraithPart.renderer.material=materials[2];
				}
			}
		}
	}
	
	public	virtual void SwitchState(FrogState newState)
	{
		if(newState == FrogState.sitting)
		{
			PlayAnim("Rotate");
		}
		else if(newState == FrogState.jumping)
		{
			// The velocities are set once here and aimed at where the player is now, so the jump
			// does not track the player while in the air.
			PlayAnim("Jump");
			
			//if player is close for attack speed.
			if(agroDistance >= dist)
			{
				sittingTime = attackSittingTime;
				horizVelocity = (ply.transform.position-transform.position).normalized * attackHorizontalSpeed;
				vertVelocity = attackVerticalSpeed;
			}
			else
			{
				sittingTime = idleSittingTime;
				horizVelocity = (ply.transform.position-transform.position).normalized * idleHorizontalSpeed;
				vertVelocity = idleVerticalSpeed;
			}
		}
		else if(newState == FrogState.landing)
		{
			PlayAnim("Land");
		}
		

		// Resetting timeInCurrentState restarts the timer that decides when sitting ends.
		state = newState;
		timeInCurrentState = 0;
	}
	
	// Rotate the wraith to face the player over time
	public	virtual void FacePlayer()
	{
		// The target rotation points straight at the player, including any height difference.
		Quaternion rotation = Quaternion.LookRotation(ply.transform.position-transform.position);
		
		//store wraith's x and z rotations
		float xRotSave = transform.rotation.x;
		float zRotSave = transform.rotation.z;

		//rotate towards player over time
		transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime*rotationSpeed);
		
		//restore wraith's x and z rotations
		Quaternion restored = transform.rotation;
		// Copies the saved raw quaternion x and z components back, leaving y and w from the slerp
		// result.
		restored.x = xRotSave;
		transform.rotation = restored;
		restored = transform.rotation;
		restored.z = zRotSave;
		transform.rotation = restored;
	}
	
	public	virtual void PlayAnim(string animName)
	{
		anim.Play(animName);
	}
	
	// Updates the position of the wraith from its velocities, with gravity on the vertical one
	public	virtual void UpdatePosition()
	{	
		//share the vertical velocity
		Vector3 pos = transform.position;
		// The position moves with the current velocity before gravity lowers it. With
		// attackVerticalSpeed 1 and gravity 0.1, vertVelocity goes below 0 after 10 seconds, and
		// with the idle speed of 0.2 after 2 seconds.
		pos.y = pos.y + vertVelocity*Time.deltaTime;
		transform.position = pos;
		vertVelocity = vertVelocity - gravity*Time.deltaTime;

		//share the horizontal velocity
		pos = transform.position;
		// Only x and z of horizVelocity are used, so any vertical part of the aim toward the
		// player is ignored.
		pos.x = pos.x + horizVelocity.x*Time.deltaTime;
		transform.position = pos;
		pos = transform.position;
		pos.z = pos.z + horizVelocity.z*Time.deltaTime;
		transform.position = pos;
	}
	
	// Update is called once per frame
	public	virtual void Update ()
	{
		if(SafeDoorScript.ready==false)
		{
			FacePlayer ();
			particleSlow.Stop();
		}
		else
		{
		//billboard: shadow
		float yFloor = .15f;
		Vector3 shadowPos = shadowObj.transform.position;
		// Pins the shadow to a fixed floor height so it stays on the ground while the body jumps.
		shadowPos.y = yFloor;
		shadowObj.transform.position = shadowPos;
		timeInCurrentState = timeInCurrentState + Time.deltaTime;

		//update distance to player
		dist=Vector3.Distance(ply.transform.position,transform.position);
		upMax=originPos.z+RMov;
		downMax=originPos.z-RMov;
		leftMax=originPos.x-RMov;
		rightMax=originPos.x+RMov;
		
		if (state==FrogState.sitting)
		{
			FacePlayer();
			// Jumps when sitting too long
			if (timeInCurrentState > sittingTime)
			{
				SwitchState(FrogState.jumping);
			}
		}
		else if (state==FrogState.jumping)
		{
			UpdatePosition();

			// Land when jumping's done
			if (vertVelocity < 0)
			{
				// The jump becomes a landing at its peak, when vertVelocity turns negative, and
				// keeps falling under the same physics.
				SwitchState(FrogState.landing);
			}
		}
		else if (state==FrogState.landing)
		{
			UpdatePosition();

			// Sit again if landing finished
			if (transform.position.y < restingY)
			{
				// Snaps back to the height recorded in Start so that later jumps start from the
				// same level.
				Vector3 landPos = transform.position;
				landPos.y = restingY;
				transform.position = landPos;
				SwitchState(FrogState.sitting);
			}
		}
		
		//bounce back
		if(harlemshake){}
		else if(SafeDoorScript.ready==false){}
		else 
		{dist=Vector3.Distance(ply.transform.position,transform.position);}
		// Both branches reduce to (player - enemy) * 0.065 * bounceIntensity. For example, enemy x
		// 5, player x 3 and intensity 4 give (3 - 5) * 0.065 * 4 = -0.52. OnCollisionEnter passes
		// these values to Player.bounceX and bounceY.
		if(!(transform.position.x > ply.transform.position.x))
		bounceAgentX = ((transform.position.x - ply.transform.position.x)*(-.065f))
			*bounceIntensity;
		else bounceAgentX=((ply.transform.position.x - transform.position.x)*(.065f))*bounceIntensity;
		// Same formula on z. For example, enemy z 2, player z 6 and intensity 4 give 1.04.
		if(!(transform.position.z > ply.transform.position.z))
		bounceAgentY=((ply.transform.position.z - transform.position.z)*(.065f))*bounceIntensity;
		else bounceAgentY=((transform.position.z - ply.transform.position.z)*(-.065f))*bounceIntensity;
		
		//new style move with sand
		if(sandwigga==true){
			Vector3 sandPos = transform.position;
			// Drifts at one fifth of the speeds read in OnTriggerStay. For example, sandxspeed 10
			// moves 2 units per second along x.
			sandPos.x = sandPos.x + ((sandxspeed/5)*Time.deltaTime);
			transform.position = sandPos;
			sandPos = transform.position;
			sandPos.z = sandPos.z + ((sandzspeed/5)*Time.deltaTime);
			transform.position = sandPos;
		}
		
		//flash hit
		flashTimer = flashTimer + Time.deltaTime;
		changeT += Time.deltaTime;
		// This call runs every frame and reassigns the materials even when the look has not
		// changed.
		if(flashTimer >= .1f)
			ChangeMaterial(WraithMaterial.NORMAL);
		else ChangeMaterial(WraithMaterial.HIT);
		// beenhit is only ever set to true, so each Player.litd flag can cost HP only in the first
		// frame a flag is seen. Flags that are set in that frame add up: damage 10 with litd1 and
		// litd3 removes 10 + 40 = 50.
		if(beenhit==true){}
		else{
       if(Player.litd1==true)
        {
            enemyHP = enemyHP - Player.damage;
            beenhit = true;
        }
        if (Player.litd2 == true)
        {
            enemyHP = enemyHP - (Player.damage * 2.5f);
            beenhit = true;
        }
        if (Player.litd3 == true)
        {
            enemyHP = enemyHP - (Player.damage * 4);
            beenhit = true;
        }
		}
		//flame check
		burning = burning + Time.deltaTime;
		//slow check
		Stimer = Stimer + Time.deltaTime;
		// After 0.3 seconds without a slow hit, all slow flags are cleared and speed returns to
		// ES. Otherwise the checks below pick the divisor, and because slow33 is checked last it
		// wins when several flags are set.
		if(Stimer > .3f)
		{
            slow11 = false;
            slow22 = false;
            slow33 = false;
			speed=ES;
			particleSlow.Stop();
		}	
		else  particleSlow.Play();
		if(slow11==true)
		{
			speed = ES/1.5f;
		}
        if (slow22 == true)
		{
            speed = ES / 2.25f;
		}
		if(slow33 == true)
		{
		speed = ES/3.5f;
		}
		
		//death
		if(enemyHP <= 0)
		{
			deadB = true;
			dTimer = dTimer + Time.deltaTime;
			if(sB==true)
			{
				NewFxScript.wraithclawDie = true;
				sB=false;
			}
			
			if(dTimer > .3f) death();
		}
		else
		{
			deadB = false;
			dTimer = 0;
		}
		// The burn lasts 3 seconds after a fire-enabled hit and drains damage times the number of
		// fa flags set, each second. For example, damage 10 with two flags gives 20 per second,
		// about 60 over the burn.
		if(burning< 3)
		{
			if(Player.fa1==true || Player.fa2==true || Player.fa3==true )
			{
				if((Player.fa1==true && Player.fa2==true) || (Player.fa1 == true && Player.fa3==true) || (Player.fa2 == true && Player.fa3==true))
				{
					if(Player.fa1 == true && Player.fa2 == true && Player.fa3 == true) 
					{
					enemyHP = enemyHP - (Time.deltaTime*Player.damage*3);
					}
					else  enemyHP = enemyHP - (Time.deltaTime*Player.damage*2);
				}
				else enemyHP = enemyHP - (Time.deltaTime*Player.damage*1);
			}
			if(PE.isPlaying == true){}
			else PE.Play();
		}
		else
		{
			if(PE.isPlaying == true) PE.Stop();
		}
	}
	}
	
	public	virtual void OnCollisionStay(Collision hit)
	{

	}
	
	//damage
	public	virtual void OnCollisionEnter(Collision hit)
	{
		
		// Every collision effect, including the direction toggle and the multi reset, is skipped
		// when the player is awake units or farther away.
		if(dist < awake)
		{
		if(hit.gameObject.tag == "nitro")
			{
				flashTimer = 0;
				enemyHP = enemyHP - (Player.damage * 2);
			}
		if(hit.gameObject.tag == "EnemySlow")
			{
				flashTimer = 0;
				enemyHP = enemyHP - (Player.damage * 2);
				slow33=true;
				Stimer = 0;
			}
		if(hit.gameObject.tag == "Player")
		{
			Player.knockers = 4;
			Player.bounceX = bounceAgentX;
			Player.bounceY = bounceAgentY;
		}
		
		if(hit.gameObject.tag == "bullet")
		{
			flashTimer = 0;
            NewFxScript.wraithclawHit = true;
			if(Player.fa1==true || Player.fa2==true || Player.fa3==true ) burning=0;
			// Range(0,5) on ints returns 0 to 4, so a crit happens 1 time in 5. multi becomes 2, 3
			// or 4 for one, two or three cr flags.
			int crit = UnityEngine.Random.Range(0,5);
			if(crit == 4)
			{
				if(Player.cr1==true || Player.cr2==true || Player.cr3==true )
				{
					if((Player.cr1==true && Player.cr2==true) || (Player.cr2 == true && Player.cr3==true) || (Player.cr1 == true && Player.cr3==true))
						{
							if(Player.cr1 == true && Player.cr2 == true && Player.cr3 == true) multi = 4;
							else multi = 3;
						}
						else multi = 2;
						Player.critTimer = 0;
				}
				else multi = 1;
			}
			if(Player.ls1==true || Player.ls2==true || Player.ls3==true )
			{
				enemyHP = enemyHP - (Player.damage*multi);
			}
			else enemyHP = enemyHP - (Player.damage*multi);
			if(Player.slow1==true || Player.slow2==true || Player.slow3==true )
			{
				
				// Two slow flags give slow22 and all three give slow33. Every branch resets
				// Stimer, which starts a fresh 0.3-second slow window in Update.
				if((Player.slow1==true && Player.slow2==true) || (Player.slow1 == true && Player.slow3==true) || (Player.slow2 == true && Player.slow3==true))
				{
					if(Player.slow1 == true && Player.slow2 == true && Player.slow3 == true) 
					{
					slow33=true;
					Stimer = 0;
					}
					else {slow22=true;Stimer = 0;}
				}
				else {slow11=true;Stimer = 0;}
			}
			
		}
		if(hit.gameObject.tag == "Coldeath") undeath();

		//Change direction
		if(changeT > .6f)
		{		
			if(leftChange == true)
			{
				leftChange = false;
				changeT = 0;
			}
			else if(leftChange == false)
			{
				leftChange = true;
				changeT = 0;
			}
			if(upChange == true)
			{
				upChange = false;
				changeT = 0;
			}
			else if(upChange == false)
			{
				upChange = true;
				changeT = 0;
			}
			
		}
		multi=1;
		}
	}
	
	// Destroy-undeath function
	public	virtual void undeath()
	{
		// Removal without reward: it only lowers the monster count and destroys the object.
		LoadingScript.monsta--;
		Destroy(this.gameObject);
	}

	// Death function
	public	virtual void death()
	{
		// Marks this monster number as killed in PlayerPrefs under the key "MON" followed by
		// monNum.
		string indexMon = "MON" + monNum;
		
		PlayerPrefs.SetInt(indexMon,1);
		
		Player.exp=Player.exp+expReward;
		// For example, expReward 30 at dunglvl 2 adds 30 * 102 = 3060 to score.
		Player.score=Player.score+(expReward*(Player.dunglvl+100));
		LoadingScript.killd++;
		
		if (Player.ls1==true || Player.ls2==true || Player.ls3==true ){
				// When already at full HP, HP is clamped to maxHP. Otherwise Player.dml is added
				// without a cap.
				if(Player.curHP >= Player.maxHP){
				Player.curHP = Player.maxHP;
				}
				else Player.curHP = Player.curHP+Player.dml;
			}
		Instantiate(temp,new Vector3(transform.position.x,1,transform.position.z),transform.rotation);
		treasureScript.InstantiateTreasure();
		Destroy(this.gameObject);
	}
	
	// Oh sandbox...
	public	virtual void OnTriggerStay(Collider hit)
	{
		if(hit.gameObject.tag=="sand")
		{
			// The drift speeds are read again on each stay callback, so a moving trigger's current
			// speeds are used every physics step.
			sandxspeed=((MovableTrigger)hit.gameObject.GetComponent(typeof(MovableTrigger))).XspeedRet();
			sandzspeed=((MovableTrigger)hit.gameObject.GetComponent(typeof(MovableTrigger))).ZspeedRet();
			sandwigga=true;
		}
		// harlemshake only makes Update skip its second distance update.
		if(hit.gameObject.tag=="timeFreeze")	harlemshake=true;
	}

	public	virtual void OnTriggerExit(Collider hit)
	{
		if(hit.gameObject.tag=="sand") sandwigga=false;
		if(hit.gameObject.tag=="timeFreeze")	harlemshake=false;
	}
	
	public	virtual void OnTriggerEnter(Collider hit)
	{
		// A shield contact deals Player.shieldD, with no crit and no distance check, and can start
		// burn and slow like a bullet.
		if(hit.gameObject.tag=="shield")
		{
			NewFxScript.wraithclawHit = true;
			flashTimer = 0;
			enemyHP = enemyHP-Player.shieldD;
			if(Player.fa1==true || Player.fa2==true || Player.fa3==true ) burning=0;
			if(Player.slow1==true || Player.slow2==true || Player.slow3==true )
			{				
				if((Player.slow1==true && Player.slow2==true) || (Player.slow1 == true && Player.slow3==true) || (Player.slow2 == true && Player.slow3==true))
				{
					if(Player.slow1 == true && Player.slow2 == true && Player.slow3 == true) 
					{
					slow33=true;
					Stimer = 0;
					}
					else {slow22=true;Stimer = 0;}
				}
				else {slow11=true;Stimer = 0;}
			}
		}
		
		if(hit.gameObject.tag == "bullet")
		{
            NewFxScript.wraithclawHit = true;
			flashTimer = 0;
			if(Player.fa1==true || Player.fa2==true || Player.fa3==true ) burning=0;
			int crit = UnityEngine.Random.Range(0,5);
			if(crit == 4)
			{
				if(Player.cr1==true || Player.cr2==true || Player.cr3==true )
				{
					if((Player.cr1==true && Player.cr2==true) || (Player.cr2 == true && Player.cr3==true) || (Player.cr1 == true && Player.cr3==true))
						{
							if(Player.cr1 == true && Player.cr2 == true && Player.cr3 == true) multi = 4;
							else multi = 3;
						}
						else multi = 2;
						Player.critTimer = 0;
				}
				else multi = 1;
			}
			if(Player.ls1==true || Player.ls2==true || Player.ls3==true )
			{
				enemyHP = enemyHP - (Player.damage*multi);
			}
			else enemyHP = enemyHP - (Player.damage*multi);
			// multi is reset right after the damage, so a crit affects only this hit.
			multi = 1;
			if(Player.slow1==true || Player.slow2==true || Player.slow3==true )
			{
				
				if((Player.slow1==true && Player.slow2==true) || (Player.slow1 == true && Player.slow3==true) || (Player.slow2 == true && Player.slow3==true))
				{
					if(Player.slow1 == true && Player.slow2 == true && Player.slow3 == true) 
					{
					slow33=true;
					Stimer = 0;
					}
					else {slow22=true;Stimer = 0;}
				}
				else {slow11=true;Stimer = 0;}
			}
			
		}
	}

}
