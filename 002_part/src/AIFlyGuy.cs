/*
 * Drives a flying enemy through a timed state machine: it wanders at a fixed height, lands near a
 * nearby player, fires a volley of bullets, then takes off and wanders again. Update advances the
 * current state, then applies hit flashing, slows, burning, once-only damage flags and death each
 * frame. The collision and trigger handlers only set timers, flags and HP, and Update acts on them
 * later. Awake must run before Start: it takes HP and XP from the AIBalancing component for the
 * current dungeon level.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

[Serializable]
public class AIFlyGuy : MonoBehaviour
{
    public NewTreasureScript treasureScript;
    public float leftMax = -10;
    public float rightMax = 10;
    public float upMax = 10;
    public float downMax = -10;
    public float speed = 1;
    public bool upChange = true;
    public bool leftChange = true;
    public Vector3 originPos;
    public float enemyHP = 15;
    public bool deadB;
    public float dTimer;
    public float expReward = 30;
    public float RMov = 4.3f;
    public AudioClip shoot;
    public float dist;
    public GameObject ply;
    public float awake = 12;
    public bool slow11;
    public bool slow22;
    public bool slow33;
    /// <summary>
    /// Baseline speed captured in Start; slows divide it, and SlowFactor compares the current speed
    /// against it.
    /// </summary>
    public float ES;
    public float Stimer;
    /// <summary>
    /// Crit multiplier for the current hit; each hit handler resets it to 1 at its end, so a crit
    /// affects only that hit.
    /// </summary>
    public float multi = 1;
    /// <summary>
    /// Seconds since the last fire hit; burn damage runs while this is below 3, so the starting
    /// value of 3 means not burning.
    /// </summary>
    public float burning = 3;
    public ParticleSystem PE;
    public Animation anim;
    public bool beenhit;
    public float flashTimer;
    public bool sB = true;
    /// <summary>
    /// Cooldown clock for collision-driven redirects; a redirect needs more than 0.6 s since the
    /// last one.
    /// </summary>
    public float changeT;
    public float sandxspeed;
    public float sandzspeed;
    public bool sandwigga;
    public Rigidbody lolrigid;
    public bool harlemshake;
    public int monNum;
    public float chance = 100f;
    
    public FlyState state = FlyState.wandering;
    /// <summary>
    /// Reset to 0 by every SwitchState, so the delays in each state count from entering that state.
    /// </summary>
    public float timeInCurrentState;
    public float minTimeBetweenAttacks = 3f;
    
    public float wanderTimer;
    public float wanderingSpeed = 10f;
    
    public float landingSpeed = 15f;
    
    public float takingOffSpeed = 15f;
    
    public float globalSpeedModifier = 1f;
    
    public float minDistanceLandFromPlayer = 2f;
    public float maxDistanceLandFromPlayer = 3f;
    
    public float preShootDelayTime = 1f;
    public float postShootDelayTime = 0.6f;
    
    public int numBullets = 3;
    int bulletCount = 3;
    public float timeBetweenBullets = 0.5f;
    public float bulletTimer;
    public GameObject bulletPrefab;
    
    public float flightHeight = 6.5f;
    public float attackingRange = 5f;
    
    public Vector3 velocityDir;
    public float moveSpeed = 2f;
    
    public Vector3 targetPos;
    public float rotationSpeed = 6f;
    public float flightDistanceBeforeTurn = 5f;


    public virtual void Awake(){
        // bombSquad, hpPercents and xpPercents are all indexed by the dungeon level, so each array
        // needs an entry for every level reached.
        bomb = bombSquad[(int)Player.dunglvl].transform;
        
		AIBalancing balancing = this.GetComponent(typeof(AIBalancing)) as AIBalancing;
		// Example: baseLevelHP 20 with a 150 entry gives 20 * 1.5 = 30 HP.
		enemyHP = balancing.baseLevelHP * (balancing.hpPercents[(int)Player.dunglvl] / 100f);
		Debug.Log("Enemy HP: " + enemyHP);

		// Get XP
		expReward = balancing.baseLevelXP * (balancing.xpPercents[(int)Player.dunglvl] / 100f);
		Debug.Log("Enemy XP: " + expReward);
    }
	
	public virtual void Start () {
        Vector3 startPos = transform.position;
        // Snapping to flightHeight before recording originPos makes the roam box in Update centre
        // on the flying position.
        startPos.y = flightHeight;
        transform.position = startPos;
        originPos = transform.position;
		ply = GameObject.FindWithTag("Player");
        // Bounds the time the hit material shows after spawning; flashTimer must fall below 0.1
        // for it to appear.
        ES = speed;
        
		// Bounds the time the hit material shows after spawning; flashTimer must fall below 0.1
		// for it to appear.
		flashTimer = 3;
        
        bulletCount = numBullets;
        // start wandering
        UpdateTargetAndVelocity(transform.position + transform.forward * flightDistanceBeforeTurn);
        SwitchState(FlyState.wandering);
	}
	
    public virtual void PlayAnim(string animName){
        anim.Play(animName);
    }

    public virtual void SwitchState(FlyState newState){
        if(newState == FlyState.wandering){
            PlayAnim("Flying");
        }
        else if(newState == FlyState.landing){
            PlayAnim("Landing");
        }
        else if(newState == FlyState.takingOff){
            PlayAnim("TakingOff");
        }
        else if(newState == FlyState.shooting){
            // Refills the volley only on entering shooting, so each landing fires numBullets
            // shots.
            this.bulletCount = this.numBullets;
            PlayAnim("Shooting");
        }
        else if(newState == FlyState.preShooting){
            PlayAnim("Shooting");
        }
        else if(newState == FlyState.postShooting){
            PlayAnim("Shooting");
        }

        Debug.Log("Change to state: " + newState);
        this.state = newState;
        // Clearing the timer here is what lets each state measure its own delay.
        this.timeInCurrentState = 0;
    }

    public virtual void UpdateTargetAndVelocity(Vector3 newTarget){
        this.targetPos = newTarget;
        // Direction is fixed here and not re-aimed while moving, so arrival is only detected if
        // the straight path passes within the thresholds used in Update, at least one step wide.
        this.velocityDir = (this.targetPos - this.transform.position).normalized;
    }

    public virtual void FacePlayer(){
        transform.LookAt(this.ply.transform);
    }

    public virtual void ChangeMaterial(FlyGuyMaterial newMaterial){
        Transform flyGuyModel = this.transform.Find("EnemyFlyGuy");
    	// Every descendant Transform is visited; parts whose names contain Eyes or Orange, or that
    	// have no renderer, keep their material.
    	Component[] parts = flyGuyModel.GetComponentsInChildren(typeof(Transform));
        foreach(Transform part in parts){
            if(!(part.name.Contains("Eyes")) && !(part.name.Contains("Orange")) && part.renderer != null)
                part.renderer.material = materials[(int)newMaterial];
        }
    }

    public virtual void ChooseRandomDirection(){
      // The integer overload excludes the upper bound, giving a turn of 0 to 359 degrees.
      transform.Rotate(0, Random.Range(0, 360), 0);
      // update destination pos & velocity
      targetPos = this.transform.position + this.transform.forward * flightDistanceBeforeTurn;
      UpdateTargetAndVelocity(targetPos);
    }

    public virtual float SlowFactor(){
        // Example: ES 1 with slow33 active gives speed 1 / 3.5, so movement runs at about 0.29 of
        // normal; a non-positive ES falls back to 1.
        return ES > 0 ? speed / ES : 1f;
    }

	public virtual void Update(){
    timeInCurrentState += Time.deltaTime;
    // The player is looked up again every frame and used without a null check, so a Player-tagged
    // object must always exist.
    ply = GameObject.FindWithTag("Player");
    this.dist = Vector3.Distance(ply.transform.position, this.transform.position);

    if(this.state == FlyState.wandering){
        // continue in direction
        this.transform.position = this.transform.position + (this.velocityDir * this.wanderingSpeed * SlowFactor() * Time.deltaTime);
        Vector3 wanderPos = this.transform.position;
        wanderPos.y = flightHeight;
        // The height is pinned after every move so wandering stays level even if velocityDir has a
        // vertical part.
        this.transform.position = wanderPos;
        Vector3 flatTarget = this.targetPos;
        flatTarget.y = flightHeight;
        // The target is flattened too, so a target off flightHeight still counts as reached.
        if(Vector3.Distance(this.transform.position, flatTarget) < Mathf.Max(0.05f, this.wanderingSpeed * Time.deltaTime)){
            // nearby destination has been reached, pick new randomdirection
            ChooseRandomDirection();
        }else{
        	// The wait is counted from the last return to wandering, so with the default 3 s the
        	// flier wanders at least 3 s between attacks.
        	if(this.dist < this.attackingRange              && 
              this.timeInCurrentState > this.minTimeBetweenAttacks){
            	    // if player is nearby and we've waited long enough, attack
            	    SwitchState(FlyState.landing);
                  float angle = Random.Range(0, 360);
                  Vector3 offset = new Vector3(1, 0, 0);
                  // Rotates the unit X vector about Y; for example, 90 degrees gives (0, 0, -1),
                  // and a distance of 2.5 puts the landing point 2.5 units from the player along
                  // -Z.
                  offset = Quaternion.Euler(0, angle, 0) * offset;
                  float distFromPlayer = Random.Range(minDistanceLandFromPlayer, maxDistanceLandFromPlayer);
                  // The point keeps the player's height, so the landing flight descends from
                  // flightHeight toward the player.
                  Vector3 positionNearPlayer = ply.transform.position + offset * distFromPlayer;

                  UpdateTargetAndVelocity(positionNearPlayer);
                }
        	}
    }else if(this.state == FlyState.landing){
        // head toward targetpos
        this.transform.position = this.transform.position + (this.velocityDir * this.landingSpeed * SlowFactor() * Time.deltaTime);

        // turn towards to player gradually
        Vector3 directionToPlayer = (ply.transform.position - this.transform.position).normalized;
        Quaternion rotation = Quaternion.LookRotation(directionToPlayer);
        this.transform.rotation = 
        Quaternion.Slerp(this.transform.rotation, rotation, Time.deltaTime * rotationSpeed);

        // A landing speed of 15 covers about 0.25 units per frame at 60 fps, far more than the
        // 0.05 threshold, so the check widens to one full step per frame.
        if(Vector3.Distance(this.targetPos, this.transform.position) < Mathf.Max(.05f, this.landingSpeed * Time.deltaTime)){
            // Arrival is the only way out of landing.
            SwitchState(FlyState.preShooting);
        }
    }else if(this.state == FlyState.preShooting){
        this.FacePlayer();
        if(this.timeInCurrentState > preShootDelayTime){
            SwitchState(FlyState.shooting);
        }
    }else if(this.state == FlyState.shooting){
        this.FacePlayer();
        // bulletTimer is 0 both at spawn and after each shot, so every shot, including the first,
        // waits timeBetweenBullets.
        if(this.bulletCount > 0){
            bulletTimer += Time.deltaTime;
            // Example: 3 bullets at 0.5 s apart fire about 0.5, 1.0 and 1.5 s into the state, and
            // the next frame switches to postShooting.
            if(bulletTimer > timeBetweenBullets){
                // shooting
                Rigidbody clone = (Rigidbody)Instantiate(bullet, this.bulletEmitter.position, this.bulletEmitter.rotation);
                // The shot travels along the emitter's local forward axis at bulletSpeed.
                clone.velocity = this.bulletEmitter.TransformDirection(new Vector3(0, 0, this.bulletSpeed));
                this.bulletTimer = 0;
                this.bulletCount -= 1;
            }
        }else{
            SwitchState(FlyState.postShooting);
        }
    }else if(this.state == FlyState.postShooting){
        FacePlayer();
        // delay before takingoff
        if(this.timeInCurrentState > postShootDelayTime){
            // The takeoff target is 2.5 units ahead of the current facing, lifted to flightHeight,
            // so the climb also moves forward.
            Vector3 tp = this.transform.position + this.transform.forward * 2.5f;
            tp.y = this.flightHeight;
            UpdateTargetAndVelocity(tp);
            this.SwitchState(FlyState.takingOff);
        }
    }else if(this.state == FlyState.takingOff){
        // After 0.35 s the Flying clip is requested again on every frame until the state changes.
        if(this.timeInCurrentState > (0.35f)){
            PlayAnim("Flying");
        }

        // take off
        this.transform.position = this.transform.position + (this.velocityDir * this.takingOffSpeed * SlowFactor() * Time.deltaTime);

        // turn towards to player gradually
        Vector3 directionToPlayer = (ply.transform.position - this.transform.position).normalized;
        Quaternion rotation = Quaternion.LookRotation(directionToPlayer);
        this.transform.rotation = 
        Quaternion.Slerp(this.transform.rotation, rotation, Time.deltaTime * rotationSpeed);

        // The floor of 0.2 is wider than in the other states, and the snap below removes any
        // leftover height difference before wandering resumes.
        if(Vector3.Distance(targetPos, transform.position) < Mathf.Max(.2f, this.takingOffSpeed * Time.deltaTime)){
            Vector3 landedPos = this.transform.position;
            landedPos.y = this.flightHeight;
            this.transform.position = landedPos;
            this.SwitchState(FlyState.wandering);
        }
    }

    // Sand speeds are refreshed by OnTriggerStay and scaled to a fifth before being applied along
    // X and Z.
    if(sandwigga){
    	Vector3 sandPos = transform.position;
    	sandPos.x = transform.position.x + (sandxspeed / 5) * Time.deltaTime;
    	transform.position = sandPos;
    	sandPos = transform.position;
    	sandPos.z = transform.position.z + (sandzspeed / 5) * Time.deltaTime;
    	transform.position = sandPos;
    }
        
      flashTimer += Time.deltaTime;
      // The hit material shows for 0.1 s after a handler sets flashTimer to 0; ChangeMaterial is
      // called on every frame either way.
      if (flashTimer < 0.1f)
          ChangeMaterial(FlyGuyMaterial.HIT);
      else
          ChangeMaterial(FlyGuyMaterial.NORMAL);

      changeT += Time.deltaTime;

      // Nothing in this class clears beenhit, so these flags reduce HP at most once per instance;
      // if several are set on the same frame, their damage adds up.
      if (!beenhit)
      {
        if (Player.litd1)
        {
            enemyHP -= Player.damage;
            beenhit = true;
        }

        if (Player.litd2)
        {

            enemyHP -= Player.damage * 2.5f;
            beenhit = true;
        }

        if (Player.litd3)
        {

            enemyHP -= Player.damage * 4;
            beenhit = true;
        }
      }
      burning += Time.deltaTime;
      Stimer += Time.deltaTime;

      // Slow hits set Stimer to 0, so a slow lasts about 0.3 s; after that the flags are cleared
      // and speed returns to ES.
      if (Stimer <= 0.3f)
          particleSlow.Play(true);
      else
      {
          slow11 = false;
          slow22 = false;
          slow33 = false;
          speed = ES;
          particleSlow.Stop(true);
      }

      // These run after the reset, so a flag set this frame still applies; when several are set,
      // the later line wins, so slow33 takes precedence.
      if (slow11) speed = ES / 1.5f;
      if (slow22) speed = ES / 2.25f;
      if (slow33) speed = ES / 3.5f;

      if (enemyHP <= 0)
      {
          deadB = true;
          dTimer += Time.deltaTime;

          // sB makes the death sound fire only once, even though this branch runs every frame
          // during the 0.3 s delay.
          if (sB)
          {
              NewFxScript.batbratDie = true;
              sB = false;
          }

          if(dTimer > 0.3f)
              death();
      }
      else
      {
          // If HP rises above zero again, the death countdown starts over.
          deadB = false;
          dTimer = 0;
      }

      // Rebuilt every frame as a square of half-width RMov around the spawn point.
      upMax = originPos.z + RMov;
      downMax = originPos.z - RMov;
      leftMax = originPos.x - RMov;
      rightMax = originPos.x + RMov;


      if (burning < 3)
      {
          // The burn rate per second is damage times the number of fa flags set; for example,
          // damage 10 with two flags removes 20 HP per second, or 60 over the 3 s burn.
          if (Player.fa1 || Player.fa2 || Player.fa3)
          {
              if (Player.fa1 && Player.fa2 || Player.fa1 && Player.fa3 || Player.fa2 && Player.fa3)
              {
                  if (Player.fa1 && Player.fa2 && Player.fa3)
                      enemyHP -= Time.deltaTime * Player.damage * 3;
                  else
                      enemyHP -= Time.deltaTime * Player.damage * 2;

              }
              else
                  enemyHP -= Time.deltaTime * Player.damage * 1;
          }

          // The burn particles follow the burn window, starting and stopping only when their
          // playing state needs to change.
          if (!PE.isPlaying)
              PE.Play(true);
      }
      else
      {
          if (PE.isPlaying)
              PE.Stop(true);
      }
  }
  
    /// <summary>
    /// Sustained contact keeps redirecting the flier at most once every 0.6 s, which pushes it off
    /// obstacles while wandering.
    /// </summary>
    public virtual void OnCollisionStay(Collision hit){
      if (changeT > 0.6f){
        ChooseRandomDirection();
        changeT = 0;
      }
  }

  	public virtual void OnCollisionEnter(Collision hit){
  		if (hit.gameObject.tag == "EnemySlow") {
            flashTimer = 0;
            // Environmental hits all deal double player damage; EnemySlow also applies the
            // strongest slow level.
            enemyHP -= Player.damage * 2;
            slow33 = true;
            Stimer = 0;
        }

      if (hit.gameObject.tag == "EnemyFire") {
          flashTimer = 0;
          enemyHP -= Player.damage * 2;
          burning = 0;
      }

      if (hit.gameObject.tag == "nitro") {
          flashTimer = 0;
          enemyHP -= Player.damage * 2;

      }

      if (hit.gameObject.tag == "bullet") {
          flashTimer = 0;
          NewFxScript.batbratHit = true;

          if (Player.fa1 || Player.fa2 || Player.fa3)
          {
              burning = 0;
          }

          // This local hides the chance field; values 0 to 4 make a crit one roll in five.
          int chance = Random.Range(0, 5);

          if (chance == 4)
          {
              if (Player.cr1 || Player.cr2 || Player.cr3)
              {
                  // The crit multiplier grows with the number of cr flags: one gives 2, two give
                  // 3, three give 4. With no cr flag a crit roll leaves multi at 1.
                  if (Player.cr1 && Player.cr2 || Player.cr2 && Player.cr3 || Player.cr1 && Player.cr3)
                  {
                      if (Player.cr1 && Player.cr2 && Player.cr3)
                      {
                          multi = 4;

                      }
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

          if (Player.ls1 || Player.ls2 || Player.ls3)
          {
              enemyHP -= Player.damage * multi;
              // Lifesteal adds dml only while current HP is below max, and otherwise sets HP back
              // to max.
              if (Player.curHP >= Player.maxHP)
                  Player.curHP = Player.maxHP;
              else
                  Player.curHP += Player.dml;
          }
          else
              enemyHP -= Player.damage * multi;

          if (Player.slow1 || Player.slow2 || Player.slow3)
          {
              // As with crits, the slow level follows the count of slow flags: one sets slow11,
              // two slow22, three slow33. Each also restarts the 0.3 s window.
              if (Player.slow1 && Player.slow2 || Player.slow1 && Player.slow3 || Player.slow2 && Player.slow3)
              {
                  if (Player.slow1 && Player.slow2 && Player.slow3)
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

      // Removes the enemy with no XP, score or treasure, only lowering the remaining monster
      // count.
      if (hit.gameObject.tag == "Coldeath")
          undeath();

      // Any collision, whatever its tag, can trigger the cooldown-limited redirect.
      if (changeT > 0.6f) {
        ChooseRandomDirection();
        changeT = 0;
      }
      multi = 1;
    }

    public virtual void undeath() {
        LoadingScript.monsta -= 1;
        Destroy(gameObject);
    }

    public virtual void death() {
        // Marks this monster's number as killed in PlayerPrefs under a key such as MON7.
        String MONK = "MON" + monNum;
        PlayerPrefs.SetInt(MONK, 1);
        Player.exp += expReward;
        // Example: 30 XP on dungeon level 2 adds 30 * 102 = 3060 score.
        Player.score += expReward * (Player.dunglvl + 100);
        LoadingScript.killd += 1;

        treasureScript.InstantiateTreasure();
        Destroy(gameObject);
    }

    public virtual void OnTriggerEnter(Collider hit){

        // Shield hits deal shieldD damage and can apply burning and slow, but never roll a crit.
        if (hit.gameObject.tag == "shield") {
            NewFxScript.flyguyHit = true;
            
            flashTimer = 0;
            enemyHP -= Player.shieldD;

            if (Player.fa1 || Player.fa2 || Player.fa3)
            {
                burning = 0;
            }

            if (Player.slow1 || Player.slow2 || Player.slow3)
            {
                if (Player.slow1 && Player.slow2 || Player.slow1 && Player.slow3 || Player.slow2 && Player.slow3)
                {
                    if (Player.slow1 && Player.slow2 && Player.slow3)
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


        // This path matches the bullet branch of OnCollisionEnter, for bullets that arrive as
        // triggers instead of colliders.
        if (hit.gameObject.tag == "bullet") {
            NewFxScript.batbratHit = true;
            flashTimer = 0;

            if (Player.fa1 || Player.fa2 || Player.fa3)
            {
                burning = 0;
            }

            int chance = Random.Range(0, 5);

            if (chance == 4)
            {
                if (Player.cr1 || Player.cr2 || Player.cr3)
                {
                    if (Player.cr1 && Player.cr2 || Player.cr2 && Player.cr3 || Player.cr1 && Player.cr3)
                    {
                        if (Player.cr1 && Player.cr2 && Player.cr3)
                        {
                            multi = 4;

                        }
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

            if (Player.ls1 || Player.ls2 || Player.ls3)
            {
                enemyHP -= Player.damage * multi;
                if (Player.curHP >= Player.maxHP)
                    Player.curHP = Player.maxHP;
                else
                    Player.curHP += Player.dml;
            }
            else
                enemyHP -= Player.damage * multi;

            if (Player.slow1 || Player.slow2 || Player.slow3)
            {
                if (Player.slow1 && Player.slow2 || Player.slow1 && Player.slow3 || Player.slow2 && Player.slow3)
                {
                    if (Player.slow1 && Player.slow2 && Player.slow3)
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
        multi = 1;
    }

    public virtual void OnTriggerStay(Collider hit){
        if (hit.gameObject.tag == "sand"){
        	// The speeds are read again on every frame spent in the sand, so a zone whose speed
        	// changes takes effect at once.
        	sandxspeed = (hit.gameObject.GetComponent (typeof(MovableTrigger)) as MovableTrigger).XspeedRet();
			sandzspeed = (hit.gameObject.GetComponent (typeof(MovableTrigger)) as MovableTrigger).ZspeedRet();
			sandwigga = true;
		}
        
        if (hit.gameObject.tag == "timeFreeze")
        {
          // harlemshake follows presence in a timeFreeze zone and is cleared on exit.
          harlemshake = true;
        }
    }

    public virtual void OnTriggerExit(Collider hit){
    	if (hit.gameObject.tag == "sand"){
			sandwigga = false;
		}
        
        if (hit.gameObject.tag == "timeFreeze")
        {
            harlemshake = false;
        }

    }

    public float[] enemyHPIP;
    public float[] expRewIP;
    
    /// <summary>
    /// Indexed by dungeon level in Awake to choose the bomb transform.
    /// </summary>
    public GameObject[] bombSquad;
    public Transform bomb;

    /// <summary>
    /// Spawned as a Rigidbody so its velocity can be set on the instance right after creation.
    /// </summary>
    public Rigidbody bullet;
    public Transform bulletEmitter;
    public float bulletSpeed = 10f;

    public ParticleSystem particleSlow;

    public Material[] materials;
    public Material materialToChange;
}
