/*
 * Runs one ranged enemy. Awake scales its HP and XP reward by Player.dunglvl. Update runs only
 * while SafeDoorScript.ready is set: it picks chase, stop or idle from the distance to the player,
 * fires three-projectile volleys while it has line of sight, ticks the slow, burn and hit-flash
 * timers, and calls death() once HP has stayed at zero or below for 0.2 s. The collision and
 * trigger handlers only change shared fields, such as enemyHP, Stimer, the slow flags, burning,
 * flashTimer, the sand drift and harlemshake, and Update reads them on later frames. After death()
 * sets deadMove, Update parks the body and switches off its navigation.
 */
using System;
using UnityEngine;
[Serializable]
public class AIWraith : MonoBehaviour
{
	public float enemyHP;
	public Transform you;
	public bool attacking = false;
	/// <summary>
	/// Distance bands checked in Update: under slowdown the wraith stops and attacks, under agro it
	/// chases and attacks, under awareness it chases without firing, and beyond that it idles.
	/// </summary>
	public float awareness = 10f;
	public float agro = 5f;
	public float slowdown = 2.4f;
	public float expReward = 12f;
	public float enemySpeed = 1f;
	public GameObject ply;
	public float dist;
	public float timer;
	public float atkSpeed = 0.3f;
	public float speed = 12f;
	public Rigidbody proj;
	public bool idleB;
	public bool deadB;
	public float dTimer = 0f;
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

	public bool slow11 = false;

	public bool slow22 = false;

	public bool slow33 = false;

	/// <summary>
	/// Unslowed speed copied in Start; slows divide it, and when a slow expires enemySpeed is
	/// restored from it.
	/// </summary>
	public float ES;
	/// <summary>
	/// Seconds since the last slow hit; the slow flags stay in force while this is at most 0.3.
	/// </summary>
	public float Stimer;
	public float multi = 1f;
	/// <summary>
	/// Seconds since the last burn hit; it starts at 3 so a fresh enemy does not burn, and any
	/// value under 3 drains HP.
	/// </summary>
	public float burning = 3f;

	public ParticleSystem PE;

	public Animation anim;

	public bool beenhit = false;

	public bool SeeY = false;
	public GameObject plyy;
	/// <summary>
	/// Seconds since the last hit; while it is under 0.1 the red body is shown in place of the
	/// normal one.
	/// </summary>
	public float flashTimer;

	public GameObject[] antizor;
	public Color[] c;
	public Color arc;

	/// <summary>
	/// One-shot guard so the death sound flag is raised only on the first dying frame.
	/// </summary>
	public bool sB = true;

	public bool deadMove = false;
	public SteeringAgentComponent steer;
	public Interaction_Chase chase;
	public PathAgentComponent pather;
	public NavigationAgentComponent naver;

	public float sandxspeed;
	public float sandzspeed;
	public bool sandwigga;
	public Rigidbody lolrigid;

	public bool harlemshake;

	public int monNum;

	public Transform redBod;
	public Animation redAnim;
	public Transform norm;
	public float correct;
	public float[] enemyHPIP;
	public float[] expRewIP;
	public ParticleSystem particleSlow;

	/// <summary>
	/// Repeats the field initializers; values serialized on the prefab replace them after
	/// construction.
	/// </summary>
	public AIWraith ()
	{
		this.awareness = 10f;
		this.agro = 5f;
		this.slowdown = 2.4f;
		this.expReward = 12f;
		this.enemySpeed = 1f;
		this.atkSpeed = 0.3f;
		this.speed = 12f;
		this.multi = 1f;
		this.burning = 3f;
		this.sB = true;
	}

	public virtual void Awake ()
	{
		var balance = (AIBalancing) GetComponent(typeof(AIBalancing));
		// Example: baseLevelHP 200 with hpPercents[dunglvl] = 150 gives 300 HP; dunglvl must be a
		// valid index into both percent arrays.
		enemyHP = balance.baseLevelHP*(balance.hpPercents[(int)Player.dunglvl]/100f);
		Debug.Log("Enemy HP: "+enemyHP);
		expReward = balance.baseLevelXP*(balance.xpPercents[(int)Player.dunglvl]/100f);
		Debug.Log("Enemy XP: "+expReward);
	}

	public virtual void Start ()
	{
		ES = enemySpeed;
	}

	public virtual void Update ()
	{
		if (SafeDoorScript.ready){
		if(sandwigga){
			// Drift from a sand trigger: each axis moves by its speed divided by 5 per second, so
			// sandxspeed 10 moves the wraith 2 units per second along x.
			var w = transform.position.x + sandxspeed/5*Time.deltaTime;
			var xMoved = transform.position;
			xMoved.x = w;
			transform.position = xMoved;
			var y = transform.position.z + sandzspeed/5*Time.deltaTime;
			var zMoved = transform.position;
			zMoved.z = y;
			transform.position = zMoved;
		}

		// Once death() has run, this branch runs every frame in place of the AI, keeping the body
		// lifted to height 20 with steering and pathing off.
		if(deadMove){
			var lifted = transform.position;
			lifted.y = 20;
			transform.position = lifted;
			chase.enabled = false;
			steer.enabled = false;
			if(pather.HasActiveRequest())
				pather.CancelActiveRequest();
			naver.CancelActiveRequest();
			pather.enabled = false;
			naver.enabled = false;
		}
		else {
		this.ply = GameObject.FindWithTag("Player");
		this.dist = Vector3.Distance(ply.transform.position, you.position);
		// Example with the defaults 2.4, 5 and 10: at distance 3 the second band applies, so it
		// chases and counts as attacking. The enemySpeed used here is the value from the previous
		// frame's slow step, which runs later in Update.
		if (this.dist < slowdown) {
			this.attacking = true;
			this.idleB = false;
			steer.m_maxSpeed = 0;
			rigidbody.velocity = Vector3.zero;
			chase.enabled = false;
		} else if (this.dist < agro) {
			this.attacking = true;
			this.idleB = false;
			steer.m_maxSpeed = enemySpeed;
			chase.enabled = true;
		}
		else if (this.dist < awareness) {
			you.LookAt(this.ply.transform);
			this.attacking = false;
			this.idleB = false;
			steer.m_maxSpeed = enemySpeed;
			chase.enabled = true;
		} else {
			this.idleB = true;
			this.attacking = false;
			steer.m_maxSpeed = 0;
			chase.enabled = false;
			rigidbody.velocity = Vector3.zero;
		}
		ply = GameObject.FindWithTag("Player");

		flashTimer += Time.deltaTime;
		// Each hit handler zeroes flashTimer, so for 0.1 s after a hit redBod takes the correct
		// height and norm moves to y 24; after that they swap back.
		if (this.flashTimer >= 0.1f) {
			this.redBod.localPosition = new Vector3(0, 24f, 0);
			this.norm.localPosition = new Vector3(0, correct, 0);
		} else {
			this.redBod.localPosition = new Vector3(0, correct, 0);
			this.norm.localPosition = new Vector3(0, 24f, 0);
		}
		this.plyy = GameObject.FindWithTag("Player");
		var ray = new Ray(transform.position, transform.forward);
		var rayHit = default(RaycastHit);
		// SeeY changes only when the ray hits something, so a miss keeps the previous value.
		// Hitting the player or anything tagged bullet, enemy or lizard counts as seeing.
		if (Physics.Raycast(ray, out rayHit))
			if (rayHit.transform == plyy.transform || rayHit.transform.tag == "bullet" || rayHit.transform.tag == "enemy" || rayHit.transform.tag == "lizard")
				this.SeeY = true;
			else
				this.SeeY = false;
		// The Player.litd flags deal damage only until beenhit is first set. Every flag that is on
		// in that frame stacks: with damage 10, litd1 plus litd3 costs 50 HP.
		if (this.beenhit) {
		} else {
			if (Player.litd1) {
				enemyHP -= Player.damage;
				beenhit = true;
			}
			if (Player.litd2) {
				enemyHP -= Player.damage*2.5f;
				beenhit = true;
			}
			if (Player.litd3) {
				enemyHP -= Player.damage*4;
				beenhit = true;
			}
		}
		anim.Play("run");
		burning += Time.deltaTime;
		Stimer += Time.deltaTime;
		// Within 0.3 s of a slow hit the slow particles play; after that all slow flags clear and
		// enemySpeed returns to ES.
		if (this.Stimer <= 0.3f) {
			particleSlow.Play(true);
		} else {
			this.slow11 = false;
			this.slow22 = false;
			this.slow33 = false;
			enemySpeed = ES;
			particleSlow.Stop(true);
		}
		// The strongest flag that is set wins because it is applied last: with ES 1, slow22 alone
		// gives about 0.44 and slow33 gives about 0.29.
		if (this.slow11)
			enemySpeed = ES/1.5f;
		if (this.slow22)
			enemySpeed = ES/2.25f;
		if (this.slow33)
			enemySpeed = ES/3.5f;
		
		// While inside a timeFreeze trigger the wraith stands idle facing the player and skips the
		// death check, the attack timer and firing.
		if(harlemshake){
			anim.Play("idle");
			redAnim.Play("idle");
			you.LookAt(this.ply.transform);
			steer.m_maxSpeed = 0;
		}
		else if(!SafeDoorScript.ready){
			anim.Play("idle");
			redAnim.Play("idle");
			you.LookAt(this.ply.transform);
			steer.m_maxSpeed = 0;
		}
		else {
		this.timer += Time.deltaTime;
		// HP at or below zero must hold for more than 0.2 s before death() is called; if HP goes
		// back above zero, dTimer resets.
		if (this.enemyHP <= 0) {
			this.deadB = true;
			this.dTimer += Time.deltaTime;
			if(sB){
				NewFxScript.wraithclawDie = true;
				sB = false;
			}
			if (this.dTimer > 0.2f)
				death();
		} else {
			this.deadB = false;
			this.dTimer = 0;
		}
		// The bands are checked again here only to refresh attacking and idleB for the firing
		// step; speed and chase were already set above.
		this.ply = GameObject.FindWithTag("Player");
		this.dist = Vector3.Distance(ply.transform.position, you.position);
		if (this.dist < slowdown) {
			this.attacking = true;
			this.idleB = false;
		} else if (this.dist < agro) {
			this.attacking = true;
			this.idleB = false;
		} else if (this.dist < awareness) {
			you.LookAt(this.ply.transform);
			this.attacking = false;
			this.idleB = false;
		} else {
			this.idleB = true;
			this.attacking = false;
		}
		if (this.attacking) {
			you.LookAt(this.ply.transform);
			// At most one volley per atkSpeed seconds, and only with line of sight. Each of the
			// three projectiles leaves its emitter along that emitter's forward axis at speed
			// units per second.
			if (this.timer > this.atkSpeed && this.SeeY) {
				Rigidbody rigidbodyInstance;
				rigidbodyInstance = (Rigidbody) UnityEngine.Object.Instantiate(proj, emite.position, emite.rotation);
				rigidbodyInstance.velocity = emite.TransformDirection(new Vector3(0, 0, speed));
				Rigidbody rigidbodyInstance2;
				rigidbodyInstance2 = (Rigidbody) UnityEngine.Object.Instantiate(proj, emite2.position, emite2.rotation);
				rigidbodyInstance2.velocity = emite2.TransformDirection(new Vector3(0, 0, speed));
				Rigidbody rigidbodyInstance3;
				rigidbodyInstance3 = (Rigidbody) UnityEngine.Object.Instantiate(proj, emite3.position, emite3.rotation);
				rigidbodyInstance3.velocity = emite3.TransformDirection(new Vector3(0, 0, speed));
				this.timer = 0;
			}
		}
		}
		}
		
		// Burn damage per second is Player.damage times the number of fa flags that are on: with
		// damage 10, fa1 plus fa3 drains 20 HP per second, or 60 over the 3 s window.
		if (this.burning < 3f) {
			if (Player.fa1 || Player.fa2 || Player.fa3) {
				if ((Player.fa1 && Player.fa2) || (Player.fa1 && Player.fa3) || (Player.fa2 && Player.fa3)) {
					if (Player.fa1 && Player.fa2 && Player.fa3)
						this.enemyHP -= Time.deltaTime*Player.damage*3;
					else
						this.enemyHP -= Time.deltaTime*Player.damage*2;
				} else
					this.enemyHP -= Time.deltaTime*Player.damage*1;
			}
			if (!PE.isPlaying) {
				PE.Play(true);
			}
		} else if (PE.isPlaying) {
			PE.Stop(true);
		}
		}
	}


	public virtual void death ()
	{
		// Records the kill under the key MON followed by monNum.
		var prefKey = "MON"+monNum;
		PlayerPrefs.SetInt(prefKey, 1);
		LoadingScript.killd++;
		Player.exp += expReward;
		// Example: expReward 12 at dunglvl 3 adds 12 × 103 = 1236 to the score.
		Player.score += expReward*(Player.dunglvl+100);
		// The int overload of Random.Range excludes the upper bound, so v covers every treasure
		// index; treasure must not be empty.
		var v = UnityEngine.Random.Range(0, treasure.Length);
		re = treasure[v];
		UnityEngine.Object.Instantiate(temp, new Vector3(transform.position.x, 1, transform.position.z), transform.rotation);
		UnityEngine.Object.Instantiate(re, new Vector3(transform.position.x, 1, transform.position.z), Quaternion.identity);
		// Setting deadMove stops Update from reaching the death check again, so death() runs once
		// per enemy.
		deadMove = true;
		chase.deadPlayer();
	}

	public virtual void undeath ()
	{
		// Removes the enemy without giving any reward; it is called when a Coldeath object
		// collides.
		LoadingScript.monsta--;
		UnityEngine.Object.Destroy(gameObject);
	}

	public virtual void OnCollisionEnter (Collision hit)
	{
		// Each tagged hit zeroes flashTimer, which starts the hit flash.
		if(hit.gameObject.tag == "EnemySlow"){
			flashTimer = 0;
			this.enemyHP -= Player.damage*2;
			slow33 = true;
			Stimer = 0;
		}
		
		if(hit.gameObject.tag == "EnemyFire"){
			flashTimer = 0;
			this.enemyHP -= Player.damage*2;
			burning = 0;
		}
		
		if(hit.gameObject.tag == "nitro"){
			flashTimer = 0;
			this.enemyHP -= Player.damage*2;

		}
		if (hit.gameObject.tag == "bullet") {
			flashTimer = 0;
			NewFxScript.wraithclawHit = true;
			if (Player.fa1 || Player.fa2 || Player.fa3)
				this.burning = 0;
			// Range(0, 5) yields 0 to 4, so a roll of 4 is a one-in-five crit. The multiplier is
			// 2, 3 or 4 when one, two or all three cr flags are on; with no cr flag a crit roll
			// leaves multi at 1.
			var roll = UnityEngine.Random.Range(0, 5);
			if (roll == 4) {
				if(Player.cr1 || Player.cr2 || Player.cr3){
					if((Player.cr1 && Player.cr2) || (Player.cr2 && Player.cr3) || (Player.cr1 && Player.cr3)){
						if(Player.cr1 && Player.cr2 && Player.cr3)
							multi = 4;
						else
							multi = 3;
					}
					else
						multi = 2;
					Player.critTimer = 0;
				}
				else
					multi = 1;
			}
			// With any ls flag on, each bullet heals Player.dml while curHP is below maxHP; a hit
			// at or above maxHP sets curHP to maxHP.
			if(Player.ls1 || Player.ls2 || Player.ls3){
				this.enemyHP -= Player.damage*multi;
				if(Player.curHP < Player.maxHP)
					Player.curHP += Player.dml;
				else
					Player.curHP = Player.maxHP;
			}
			else{
				this.enemyHP -= Player.damage*multi;
			}
			// A bullet sets the slow tier that matches the number of slow flags and restarts
			// Stimer. A weaker flag set earlier stays on, but Update applies the strongest.
			if(Player.slow1 || Player.slow2 || Player.slow3){
				if((Player.slow1 && Player.slow2) || (Player.slow1 && Player.slow3) || (Player.slow2 && Player.slow3)){
					if(Player.slow1 && Player.slow2 && Player.slow3){
						this.slow33 = true;
						Stimer = 0;
					}
					else{
						this.slow22 = true;
						Stimer = 0;
					}
				}
				else{
					this.slow11 = true;
					Stimer = 0;
				}
			}
		}
		if (hit.gameObject.tag == "Coldeath") {
			this.undeath();
		}
		// Every collision, whatever its tag, sets relax, zeroes rtimer and resets multi, so a crit
		// counts only for this hit.
		this.relax = true;
		this.rtimer = 0;
		multi = 1;
	}

	public virtual void OnTriggerStay (Collider hit)
	{
		if(hit.gameObject.tag == "sand"){
			// Drift speeds are read again from the MovableTrigger on each physics step while the
			// enemy stays inside.
			sandxspeed = ((MovableTrigger)hit.gameObject.GetComponent(typeof(MovableTrigger))).XspeedRet();
			sandzspeed = ((MovableTrigger)hit.gameObject.GetComponent(typeof(MovableTrigger))).ZspeedRet();
			sandwigga = true;
		}
		if(hit.gameObject.tag == "timeFreeze")
			harlemshake = true;
	}

	/// <summary>
	/// Leaving sand stops the drift, and leaving timeFreeze lets the AI resume.
	/// </summary>
	public virtual void OnTriggerExit (Collider hit)
	{
		if(hit.gameObject.tag == "sand")
			sandwigga = false;
		if(hit.gameObject.tag == "timeFreeze")
			harlemshake = false;
	}

	/// <summary>
	/// Trigger bullets get the same crit, life steal, burn and slow handling as colliding bullets,
	/// and multi is reset after each hit.
	/// </summary>
	public virtual void OnTriggerEnter (Collider hit)
	{
		if (hit.gameObject.tag == "bullet") {
			NewFxScript.wraithclawHit = true;
			flashTimer = 0;
			if (Player.fa1 || Player.fa2 || Player.fa3)
				this.burning = 0;
			var roll = UnityEngine.Random.Range(0, 5);
			if (roll == 4) {
				if(Player.cr1 || Player.cr2 || Player.cr3){
					if((Player.cr1 && Player.cr2) || (Player.cr2 && Player.cr3) || (Player.cr1 && Player.cr3)){
						if(Player.cr1 && Player.cr2 && Player.cr3)
							multi = 4;
						else
							multi = 3;
					}
					else
						multi = 2;
					Player.critTimer = 0;
				}
				else
					multi = 1;
			}
			if(Player.ls1 || Player.ls2 || Player.ls3){
				this.enemyHP -= Player.damage*multi;
				if(Player.curHP < Player.maxHP)
					Player.curHP += Player.dml;
				else
					Player.curHP = Player.maxHP;
			}
			else
				this.enemyHP -= Player.damage*multi;
			multi = 1;
			if(Player.slow1 || Player.slow2 || Player.slow3){
				if((Player.slow1 && Player.slow2) || (Player.slow1 && Player.slow3) || (Player.slow2 && Player.slow3)){
					if(Player.slow1 && Player.slow2 && Player.slow3){
						this.slow33 = true;
						Stimer = 0;
					}
					else{
						this.slow22 = true;
						Stimer = 0;
					}
				}
				else{
					this.slow11 = true;
					Stimer = 0;
				}
			}
		}
	}
}
