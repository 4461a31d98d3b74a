/*
 * Drives a ranged enemy. While SafeDoorScript.ready is true, Update advances its timers, runs a
 * short death delay, swaps the body material and picks a behaviour from its distance to the object
 * tagged Player. Depending on that distance it closes in axis by axis and fires a three-projectile
 * volley when attacking. Bullet collisions apply damage, a random critical multiplier, life steal,
 * a burn window and slow flags, each chosen from static Player flags. Update turns those slow
 * flags into a reduced enemySpeed and applies burn damage even while not ready.
 */
using UnityEngine;

public class UrsaCustomScript : MonoBehaviour {
	
	public float enemyHP; 
	public Transform you; 
	public bool attacking; 
	/// <summary>
	/// Default ranges nest as slowdown 2.4 &lt; agro 5 &lt; awareness 10, and Update tests them
	/// from nearest outward.
	/// </summary>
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
	
	public Transform emite; 
	public Transform emite2; 
	public Transform emite3; 
	
	public GameObject[] treasure; 
	public GameObject re;
	public AudioClip shoot;
	
	public bool relax; 
	public float rtimer; 
	
	public GameObject number;
		public GameObject temp;
		public bool slow11;
		public bool slow22;
		public bool slow33;
	
	/// <summary>
	/// Base speed captured in Start; enemySpeed is recomputed from it while slowed and restored to
	/// it 0.3 seconds after the last slowing hit.
	/// </summary>
	public float ES;
	public float Stimer;
	public float multi = 1;
	
		/// <summary>
		/// Seconds since the last fire hit; starting at 3 keeps burn damage off until a bullet
		/// resets it.
		/// </summary>
		public float burning = 3;
	public ParticleSystem PE;
	
	void Start ()
    {
		ES = enemySpeed;
	}
	
	void Update () 
    {
			burning += Time.deltaTime;
			
			Stimer += Time.deltaTime;
			// Stimer is zeroed by each slowing hit, so the slow flags survive only 0.3 seconds
			// after the most recent one.
			if(Stimer > 0.3f)
			{
				 slow11 = false;
				slow22 = false;
				slow33 = false;
				
				enemySpeed = ES;
				
			}
			
			// Later checks overwrite earlier ones, so the strongest flag wins; with ES 1 the
			// speeds are about 0.67, 0.44 and 0.29.
			if(slow11 == true)
			{
				enemySpeed = ES/1.5f;
			}
				if(slow22 == true)
			{
				enemySpeed = ES/2.25f;
			}
			if(slow33 == true)
			{
				enemySpeed = ES/3.5f;
			}
		
		
		
		// Timers, death, movement and shooting below run only while ready; the burn block after
		// this one runs regardless.
		if(SafeDoorScript.ready == true)
		{
		
		
		
		// Tested before rtimer advances, so relax set by a collision lasts a little over 0.1
		// seconds.
		if(rtimer > 0.1f)
		{
			relax = false;
		}
		
		rtimer += Time.deltaTime;
		
		timer += Time.deltaTime; 
		
	
		
		if(enemyHP <= 0)
		{
			// deadB guards the sound so it plays once; if HP rises above zero before 0.2 seconds
			// pass, dTimer resets and death is cancelled.
			if(deadB == false) audio.PlayOneShot(shoot);
			deadB = true; 
			dTimer += Time.deltaTime;
			
			if(dTimer > 0.2f)
			{
				death();
			}
		}
		else
		{ 
			deadB = false;
			dTimer = 0; 
		}
		
		
		ply = GameObject.FindWithTag("Player");
		dist = Vector3.Distance(ply.transform.position, you.position); 
		
		// The dead material takes priority over the idle and walking materials.
		if(deadB == false)
		{
			if(idleB == true)
			{				
				trans.renderer.material = idle; 
			}
		 	else
			{
				trans.renderer.material = walking; 
			}
		}
		else
		{
			trans.renderer.material = dead;  
		}
		
		// Inside slowdown the enemy stops moving and only attacks.
		if(dist < slowdown)
		{
			attacking = true; 
			idleB = false; 
		}
		else
		{
			if(dist < agro)
			{
				
				
				// Each axis moves independently by enemySpeed per second and stops once within 0.2
				// units of the player on that axis.
				if(you.position.x - ply.transform.position.x <= -0.2f || you.position.x - ply.transform.position.x >= 0.2f)
				
				{
				   if(you.position.x != ply.transform.position.x)
					{
						if(you.position.x > ply.transform.position.x)
						{
							float moverz1 = you.position.x - enemySpeed * Time.deltaTime;
							   Vector3 turn1 = you.position;
							 	turn1.x = moverz1;
							      you.position = turn1;
						}
					   else
						{
							float movez1 = you.position.x + enemySpeed * Time.deltaTime;
							   Vector3 turn1 = you.position;
							 	turn1.x = movez1;
							      you.position = turn1;
						}
					}
				}
					   if(you.position.z - ply.transform.position.z <= -0.2f || you.position.z - ply.transform.position.z >= 0.2f)
				   	{
				   if(you.position.z != ply.transform.position.z)
					{
						
						if(you.position.z > ply.transform.position.z)
						{
							float movez2 = you.position.z - enemySpeed * Time.deltaTime;
							   Vector3 turn2 = you.position;
							 	turn2.z = movez2;
							      you.position = turn2;
						}
					   else
						{
							float movez3 = you.position.z + enemySpeed * Time.deltaTime;
							   Vector3 turn3 = you.position;
							 	turn3.z = movez3;
							      you.position = turn3;
						}
					}
				}
				

				attacking = true; 
				idleB = false;
			}
			else
			{if(relax == false)
			{
				// While relax is true beyond agro, neither attacking nor idleB is updated, so the
				// previous frame's state carries over.
				if(dist < awareness)
				{
				
					   if(you.position.x - ply.transform.position.x <= -0.2f || you.position.x - ply.transform.position.x >= 0.2f)
				   	{
				   if(you.position.x != ply.transform.position.x)
					{
						if(you.position.x > ply.transform.position.x)
						{
							float movei1 = you.position.x - enemySpeed * Time.deltaTime;
							   Vector3 turn4 = you.position;
							 	turn4.x = movei1;
							      you.position = turn4;
						}
					   else
						{
							float move1 = you.position.x + enemySpeed * Time.deltaTime;
							   Vector3 turn5 = you.position;
							 	turn5.x = move1;
							      you.position = turn5;
						}
					}
				}
					   if(you.position.z - ply.transform.position.z <= -0.2f || you.position.z - ply.transform.position.z >= 0.2f)
				   	{
				   if(you.position.z != ply.transform.position.z)
					{
						
						if(you.position.z > ply.transform.position.z)
						{
							float movex2 = you.position.z - enemySpeed * Time.deltaTime;
							   Vector3 turn6 = you.position;
							 	turn6.z = movex2;
							      you.position = turn6;
						}
					   else
						{
							float move2 = you.position.z + enemySpeed * Time.deltaTime;
							   Vector3 turn7 = you.position;
							 	turn7.z = move2;
							      you.position = turn7;
						}
					}
				}
					// In awareness range it walks and faces the player but does not fire.
					you.LookAt(ply.transform);
				attacking = false; 
				idleB = false;
				}
				else
				{
					idleB = true; 
					attacking = false; 
					
				}
				}
			}
		}
		if(attacking == true)
		{
			you.LookAt(ply.transform); 
			 if(timer > atkSpeed)
			{
				// Each projectile leaves along its emitter's local forward axis at speed units per
				// second.
				Rigidbody bullet = (Rigidbody)Instantiate(proj, emite.position, emite.rotation);
					bullet.velocity = emite.TransformDirection(new Vector3(0, 0, speed));
				
				Rigidbody bullet2 = (Rigidbody)Instantiate(proj, emite2.position, emite2.rotation);
					bullet2.velocity = emite2.TransformDirection(new Vector3(0, 0, speed));
				
				Rigidbody bullet3 = (Rigidbody)Instantiate(proj, emite3.position, emite3.rotation);
					bullet3.velocity = emite3.TransformDirection(new Vector3(0, 0, speed));
				// With atkSpeed 0.3 this gives about three volleys, nine projectiles, per second.
				timer = 0;
			}
		}
					
		
		}
		
		// Within 3 seconds of a fire hit, HP drops by Player.damage per second times the number of
		// fa flags currently set; for example, damage 10 with two flags removes 20 per second.
		if(burning < 3)
		{
			if(Player.fa1 == true || Player.fa2 == true || Player.fa3 == true)
			{
			if(Player.fa1 == true && Player.fa2 == true || Player.fa1 == true && Player.fa3 == true || Player.fa2 == true && Player.fa3 == true)
		{
			if(Player.fa1 == true && Player.fa2 == true && Player.fa3 == true)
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
		
		
			if(PE.isPlaying)
			{
			}
				else
				{
					PE.Play();				
				}
				}
			else
			{
				if(PE.isPlaying)
				{
					PE.Stop();
				}
			}
	}
	
		
	
	/// <summary>
	/// Adds expReward to experience and expReward times (dunglvl + 100) to score, for example 12 ×
	/// 102 = 1224 at level 2. It then spawns temp at height 1 and a random treasure at ground level
	/// before destroying the enemy.
	/// </summary>
	public virtual  void death ()
    {
		
		
	LoadingScript.killd += 1;

	Player.exp += expReward; 
		
		Player.score += expReward * (Player.dunglvl + 100);
	
	// The integer Random.Range excludes the upper bound, so i is a valid index.
	int i = Random.Range(0,treasure.Length);
		re =  treasure[i];
			Instantiate(temp, new Vector3(transform.position.x, 1, transform.position.z), transform.rotation);

		Instantiate(re, new Vector3(transform.position.x, 0, transform.position.z), Quaternion.identity); 
		
		Destroy(gameObject); 
		

	}
	
	/// <summary>
	/// Removes the enemy without rewards, decrementing the monster count that spawners increment.
	/// </summary>
	public virtual  void undeath ()
    {
		LoadingScript.monsta -= 1;
		Destroy(gameObject);
		
	}
	
	public virtual  void OnCollisionEnter ( Collision hit   )
    {
		
		
		
		
		
		if(hit.gameObject.tag == "bullet")
		{
			
			
			if(Player.fa1 == true || Player.fa2 == true || Player.fa3 == true)
			{
			burning = 0;
			}
			

			
		
		// Only a roll of 4 out of 0 to 4 is a critical, giving a one-in-five chance; the
		// multiplier is 2, 3 or 4 for one, two or three cr flags.
		int ran = Random.Range(0,5);
		
		if(ran ==4)
		{
			if(Player.cr1 == true || Player.cr2 == true || Player.cr3 == true)
			{
				if(Player.cr1 == true && Player.cr2 == true || Player.cr2 == true && Player.cr3 == true || Player.cr1 == true && Player.cr3 == true)
				{
					if(Player.cr1 == true && Player.cr2 == true && Player.cr3 == true)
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
		

		
		// With any life-steal flag, the hit heals dml unless current HP is already at or above
		// max, which is clamped to max.
		if(Player.ls1 == true || Player.ls2 == true || Player.ls3 == true)
		{
			enemyHP -= (Player.damage)*multi; 
				
				
				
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
						enemyHP -= (Player.damage)*multi; 
			
		}
		
		

			
		
		// Only one tier flag is set per hit, matching how many slow flags the player holds, and
		// Stimer is zeroed to hold it.
		if(Player.slow1 == true || Player.slow2 == true || Player.slow3 == true)
		{
			
			if(Player.slow1 == true && Player.slow2 == true || Player.slow1 == true && Player.slow3 == true || Player.slow2 == true && Player.slow3 == true)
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
			undeath();
		}
		
		// Any collision, not only bullets, starts the relax window; multi returns to 1 so a
		// critical affects only this hit.
		relax = true; 
		rtimer = 0; 
			
		multi = 1; 
	}
}
