/*
 * Runs one chomper enemy. Awake scales its health, experience, speed and tag to the current
 * dungeon level, and Update drives a state machine (idle, following, charging, biting,
 * post-attack) that turns the chase component on or off and sets the steering speed. Collision and
 * trigger handlers read the other object's tag to apply damage, critical hits, slows and burning.
 * Update later applies those through timers, plays the hit flash and sand drift, and calls death
 * once health has been at or below zero for 0.2 seconds. death pays out rewards and drops before
 * destroying the object.
 */
using UnityEngine;

[System.Serializable]
public class AIChomper : MonoBehaviour {

    public NewTreasureScript treasureScript;
    public float enemyHP;
    public float agroDistance = 5;
    public float expReward = 12;
    public float enemySpeed = 1;
    /// <summary>
    /// Found by tag in Start. Update and FacePlayer use it every frame, so an object tagged Player
    /// must exist when Start runs.
    /// </summary>
    private GameObject ply;
    public float dist;

    public float speed = 12;
    /// <summary>
    /// Seconds spent at or below zero health. Update sets it back to 0 whenever health is positive.
    /// </summary>
    public float dTimer;

    public GameObject[] treasure;
    public GameObject temp;

    public bool boss;
    /// <summary>
    /// Static, so every chomper shares it. A boss writes its health here each frame, and Update
    /// keeps Player.ssshhh true while the value is above zero.
    /// </summary>
    public static float bossHPY;
    public float bossHIP;

    /// <summary>
    /// Slow tiers set by hits. Update clears all three once 0.3 seconds pass after the last slowing
    /// hit.
    /// </summary>
    public bool slow11 = false;
    public bool slow22 = false;
    public bool slow33 = false;
    /// <summary>
    /// Base speed after Awake's level scaling. enemySpeed is reset from it whenever slows expire.
    /// </summary>
    private float ES;
    /// <summary>
    /// Seconds since the last slowing hit. Each slowing hit sets it to 0.
    /// </summary>
    private float Stimer;

    /// <summary>
    /// Critical-hit multiplier for the current hit. Both enter handlers reset it to 1 when they
    /// finish.
    /// </summary>
    public float multi = 1;

    /// <summary>
    /// Seconds since the last fire hit. It starts at 3 so that no burn runs until a hit sets it to
    /// 0.
    /// </summary>
    public float burning = 3;
    public ParticleSystem PE;
    public static bool bosdeathSoundTriggered;

    public Animation anim;

    public float init;

    /// <summary>
    /// Seconds since the last damaging hit. Start sets it to 3 so the hit material does not show at
    /// spawn.
    /// </summary>
    public float flashTimer;
    public float flash;

    /// <summary>
    /// Stays true until the first frame at zero health, so the death sound is requested only once.
    /// </summary>
    public bool deathSoundTriggered = true;

    public SteeringAgentComponent steer;
    public Interaction_Chase chase;

    public PathAgentComponent pather;
    public NavigationAgentComponent naver;

    public float sandxspeed;
    public float sandzspeed;
    public bool sandwigga=false;

    public Rigidbody lolrigid;

    public bool harlemshake;

    public int monNum;

    public ParticleSystem dust;

    public float bounceAgentX=2;
    public float bounceAgentY=2;
    public float bounceIntensity=4;

    public float correct;

    public float[] enemyHPIP;
    public float[] expRewIP;
    public float[] damageIP;
    private float damage;

    public DogState state = DogState.idle;
    /// <summary>
    /// SwitchState sets this to 0. The biting, charging and post-attack timeouts read it.
    /// </summary>
    public float timeInCurrentState = 0;

    public float bitingDistance = 2.4f;
    public float chargingDistance = 3.5f;
    public float maxChompTime = 2f;
    public float postAttackTime = 2f;
    public float maxChargingTime = 3f;
    public float chargingSpeedModifier = 1.5f;

    public Material[] materials;
    public Transform[] originalTransforms;

    public float minTimeBetweenCharges = 3f;
    /// <summary>
    /// Counts only while following. It is reset on entering following and on leaving charging.
    /// </summary>
    public float chargeDelayTimer = 0f;

    public ParticleSystem particleSlow;
 
    public virtual void Awake () {
        AIBalancing ai = (AIBalancing)GetComponent(typeof(AIBalancing));
        // Example: baseLevelHP 100 with hpPercents 150 at this level gives 150 health.
        enemyHP = ai.baseLevelHP * (ai.hpPercents[(int)Player.dunglvl]/100f);
        expReward = ai.baseLevelXP * (ai.xpPercents[(int)Player.dunglvl]/100f);
        enemySpeed *= ai.speedPercents[(int)Player.dunglvl]/100f;

        // damage is used only to choose the tag below.
        damage = damageIP[(int)Player.dunglvl];
        ES = enemySpeed;

        // Any value other than 2 to 5 leaves the tag set on the prefab.
        if (damage == 2)
            gameObject.tag = "lizard";
        else if (damage == 3)
            gameObject.tag = "bear";
        else if (damage == 4)
            gameObject.tag = "fourf";
        else if (damage == 5)
            gameObject.tag = "demon";
        particleSlow.Stop(true);
    }

    public virtual void Start () {
        chase.enabled = false;
        flashTimer = 3;
        ply = GameObject.FindWithTag("Player");
        dust.Stop(true);

        FacePlayer();
        SwitchState(DogState.idle);
        particleSlow.Stop(true);
    }

    public virtual void ChangeMaterial (DogMaterial newMaterial) {
        Transform t = transform.Find("EnemyChomper");
        // The result includes t itself, so the root object's renderer changes too.
        Component[] children = t.GetComponentsInChildren(typeof(Transform));
        foreach (Transform child in children) {
            // eyes don't have a mesh renderer component, so ignore them
            if (!child.name.Contains("Eyes") && child.renderer != null) {
                // The enum value indexes the array, so the order of materials must match
                // DogMaterial.
                child.renderer.material = materials[(int)newMaterial];
            }
        }
    }
    
    public virtual void SwitchState (DogState newState) {
        // prepare for old state removal
        if (this.state == DogState.charging) {
            // turn off dust
            dust.Stop(true);
            // reset speed modifier
            steer.m_maxSpeed = enemySpeed;
            // change back to normal color
            ChangeMaterial(DogMaterial.NORMAL);
            // reset chargeDelayTimer variable
            chargeDelayTimer = 0;
        }

        // change into new state

        // IDLE STATE
        if (newState == DogState.idle) {
            chase.enabled = false;
            steer.m_maxSpeed = 0;
        }

        // FOLLOWING STATE
        else if (newState == DogState.following) {
            chase.enabled = true;
            steer.m_maxSpeed = enemySpeed;
            // reset chargeDelayTimer variable
            chargeDelayTimer = 0;
        }

        // CHARGING STATE
        else if (newState == DogState.charging) {
            // prepare to start charging
            // turn on dust
            dust.Play(true);
            chase.enabled = true;
            // Example: enemySpeed 2 with modifier 1.5 gives a top speed of 3.
            steer.m_maxSpeed = enemySpeed * chargingSpeedModifier;

            ChangeMaterial(DogMaterial.CHARGING);
        }

        // BITING STATE
        else if (newState == DogState.biting) {
            chase.enabled = false;
            steer.m_maxSpeed = 0;
        }

        // POST-ATTACK STATE
        else if (newState == DogState.postattack) {
            chase.enabled = false;
            steer.m_maxSpeed = 0;
        }

        // TIME FROZEN STATE
        else if (newState == DogState.timeFrozen) {
            chase.enabled = false;
            steer.m_maxSpeed = 0;
        }

        // The state is stored after the new state's settings are applied.
        this.state = newState;

        // reset timer for next state
        timeInCurrentState = 0;
    }
    
    /// <summary>
    /// LookAt aims the forward axis straight at the player, so a difference in height tilts the
    /// chomper.
    /// </summary>
    public virtual void FacePlayer () {
        transform.LookAt(ply.transform);
    }
    
    public virtual void PlayAnim (string animName) {
        anim.Play(animName);
    }



    public virtual void Update () {
        // get some info
        dist = Vector3.Distance(ply.transform.position, transform.position);
        timeInCurrentState += Time.deltaTime;

        // give a little push to Player
        if (transform.position.x <= ply.transform.position.x)
        {
            // Both branches work out to 0.065 × (player x − chomper x) × bounceIntensity. Example:
            // chomper x 3, player x 5, intensity 4 gives 0.52.
            bounceAgentX = -0.065f * (transform.position.x - ply.transform.position.x) * bounceIntensity;
        }
        else
        {
            bounceAgentX = 0.065f * (ply.transform.position.x - transform.position.x) * bounceIntensity;
        }

        // The same formula is applied on z and goes into bounceAgentY. OnCollisionEnter passes
        // both values to the player.
        if (transform.position.z <= ply.transform.position.z)
        {
            bounceAgentY = 0.065f * (ply.transform.position.z - transform.position.z) * bounceIntensity;
        }
        else
        {
            bounceAgentY = -0.065f * (transform.position.z - ply.transform.position.z) * bounceIntensity;
        }

        // do state activities
        if (this.state == DogState.idle) {
            this.FacePlayer();
            this.PlayAnim("Idle");

            // Go after the Player
            if (dist < agroDistance) {
                SwitchState(DogState.following);
            }
        }

        else if (this.state == DogState.following) {
            this.FacePlayer();
            this.PlayAnim("Walking");

            // accumulate minimum charge delay
            chargeDelayTimer += Time.deltaTime;

            // get close to Player
            if (dist < chargingDistance && chargeDelayTimer > minTimeBetweenCharges) {
                SwitchState(DogState.charging);
            }
        }

        else if (this.state == DogState.charging) {
            this.FacePlayer();
            this.PlayAnim("RunningFast");
            
            // too much charging, time to go back to following
            if (timeInCurrentState > maxChargingTime) {
                SwitchState(DogState.following);
            }

            // close enough, time to bite Player
            else if (dist < bitingDistance) {
                SwitchState(DogState.biting);
            }
        }

        else if (this.state == DogState.biting) {
            this.FacePlayer();
            this.PlayAnim("Chomping");

            // stop biting Player, time to rest
            if (timeInCurrentState > maxChompTime) {
                SwitchState(DogState.postattack);
            }
        }

        else if (this.state == DogState.postattack) {
            this.FacePlayer();
            this.PlayAnim("Idle");

            // rest for a bit
            if (timeInCurrentState > postAttackTime) {
                SwitchState(DogState.following);
            }
        }

        else if (this.state == DogState.timeFrozen) {
            this.PlayAnim("Idle");
        }

        // This runs after the state logic on every frame. Out of range, it forces idle from any
        // state. While the chomper stays idle and out of range, it also zeroes timeInCurrentState
        // each frame.
        if (dist > agroDistance) {
            SwitchState(DogState.idle);
        }

        if (sandwigga)
        {
            // The drift is the sand speed divided by 5, in units per second. Example: sandxspeed
            // 10 moves the chomper 2 units per second along x.
            float moveX = transform.position.x + sandxspeed / 5 * Time.deltaTime;
            Vector3 move = transform.position;
            move.x = moveX;
            transform.position = move;
            float moveZ = transform.position.z + sandzspeed / 5 * Time.deltaTime;
            Vector3 moveeZ = transform.position;
            moveeZ.z = moveZ;
            transform.position = moveeZ;
        }

        flashTimer += Time.deltaTime;
        // The hit material shows for 0.1 seconds after a hit. ChangeMaterial walks every child
        // renderer on each frame.
        if (flashTimer < 0.1f) {
            ChangeMaterial(DogMaterial.HIT);
        }
        else if (this.state == DogState.charging) {
            ChangeMaterial(DogMaterial.CHARGING);
        }
        else {
            ChangeMaterial(DogMaterial.NORMAL);
        }

        // The value is shared, so any living boss chomper with positive health keeps the flag on
        // for every chomper.
        if (bossHPY > 0)
            Player.ssshhh = true;
        else
            Player.ssshhh = false;


        burning += Time.deltaTime;
        Stimer += Time.deltaTime;
        // Once the 0.3-second window passes with no new slowing hit, the slows end and speed
        // returns to ES. Inside the window the slow particles keep playing.
        if (Stimer > 0.3f)
        {
            slow11 = false;
            slow22 = false;
            slow33 = false;

            enemySpeed = ES;
            particleSlow.Stop(true);
        }
        else this.particleSlow.Play(true);

        // Applied in this order, so the strongest active slow wins. Example with ES 2: 1.33, 0.89
        // or 0.57. Steering takes enemySpeed every frame while following or charging.
        if (slow11) { enemySpeed = ES / 1.5f; }
        if (slow22) { enemySpeed = ES / (1.5f * 1.5f); }
        if (slow33) { enemySpeed = ES / (2f * 1.75f); }
        // The speed set by SwitchState is overwritten every frame, so a slow that starts or ends
        // in the middle of a state takes effect at once.
        if (this.state == DogState.following) steer.m_maxSpeed = enemySpeed;
        else if (this.state == DogState.charging) steer.m_maxSpeed = enemySpeed * chargingSpeedModifier;

        // This line runs before the death check. The last value a dying boss writes is therefore
        // at most zero, which clears Player.ssshhh.
        if (boss) bossHPY = enemyHP;

        // death is called once health has stayed at or below zero for more than 0.2 seconds. The
        // sound flag is raised on the first of those frames.
        if (enemyHP <= 0)
        {
            dTimer += Time.deltaTime;
            if (deathSoundTriggered)
            {
                NewFxScript.chomperDie = true;
                deathSoundTriggered = false;
            }

            if (dTimer > 0.2f)
            {
                death();
            }

        }
        else dTimer = 0;

        // For 3 seconds after a fire hit, the chomper loses Player.damage per second for each of
        // fa1, fa2 and fa3 that is set. Example: damage 10 with two flags set removes 20 per
        // second.
        if (burning < 3)
        {
            if (Player.fa1 || Player.fa2 || Player.fa3)
            {
                if ((Player.fa1 && Player.fa2) || (Player.fa1 && Player.fa3) || (Player.fa2 && Player.fa3))
                {
                    if (Player.fa1 && Player.fa2 && Player.fa3)
                    {
                        enemyHP -= ((Time.deltaTime * Player.damage) * 3); 
                    }
                    else
                        enemyHP -= ((Time.deltaTime * Player.damage) * 2);
                }
                else
                    enemyHP -= ((Time.deltaTime * Player.damage) *1);
            }
            // The burn effect plays for the whole 3-second window, even when no fa flag is set and
            // no damage is dealt.
            if (PE.isPlaying)
            {
            }
            else 
                PE.Play(true);
        }
        else
            if (PE.isPlaying)
                PE.Stop(true);

    }

    public virtual void death()
    {
        // Writes 1 under a key built from monNum, for example "MON7".
        string temporary = "MON" + monNum;
        PlayerPrefs.SetInt(temporary, 1);
        LoadingScript.killd += 1;
        Player.exp += expReward;
        MStats.exp += expReward;
        // Example: expReward 12 at dunglvl 2 adds 12 × 102 = 1224 to the score.
        Player.score += expReward*(Player.dunglvl + 100);
        // The else belongs to the inner if. Below maxHP, dml is added and can take curHP past
        // maxHP. At or above maxHP, curHP is set to maxHP.
        if (Player.ls1 || Player.ls2 || Player.ls3)
            if (Player.curHP < Player.maxHP)
                Player.curHP += Player.dml;
            else
                Player.curHP = Player.maxHP;

        if (boss)
        {
            Bosser.BigBoss = false;
            LoadingScript.newBB = false;
            LoadingScript.BossBeater = true;
            // newBB was set to false just above, so NB is 0 and "newbb" is saved as 0.
            float NB;
            if (LoadingScript.newBB == true) NB = 1;
            else NB = 0;
            PlayerPrefs.SetFloat("newbb", NB);
        }
        
        // The spawned object is placed at height 1 below the chomper. A boss passes on its
        // rotation and other chompers spawn it unrotated.
        if (boss) Instantiate(temp, new Vector3(transform.position.x, 1, transform.position.z), transform.rotation);
        else Instantiate(temp, new Vector3(transform.position.x, 1, transform.position.z), Quaternion.identity);
        treasureScript.InstantiateTreasure();

        // Chasing, steering and any path request are stopped before Destroy. Destroy removes the
        // object at the end of the frame.
        this.chase.deadPlayer();

        chase.enabled = false;
        steer.enabled = false;

        pather.CancelActiveRequest();
        
        Destroy(gameObject);
    }

    public virtual void undeath()
    {
        // Removes the chomper with no reward, score or drop, and lowers LoadingScript.monsta by
        // one.
        LoadingScript.monsta -= 1;
        chase.enabled = false;
        steer.enabled = false;
        pather.CancelActiveRequest();
        Destroy(gameObject);
    }

    public virtual void OnCollisionEnter(Collision hit)
    {
        // Each tag is checked on its own, and a collider has only one tag, so one branch runs per
        // collision.
        if (hit.gameObject.tag == "EnemySlow")
        {
            flashTimer = 0;
            enemyHP = enemyHP - (Player.damage * 2);
            flash = 0;
            // An EnemySlow hit always gives the strongest slow, whatever the player's slow flags
            // are.
            slow33 = true;
            Stimer = 0;
        }
        if (hit.gameObject.tag == "EnemyFire")
        {
            flashTimer = 0;
            enemyHP = enemyHP - (Player.damage * (2));
            flash = 0;
            // Starts a 3-second burn. Update deals the damage and plays the effect.
            burning = 0;
        }
        if (hit.gameObject.tag == "nitro")
        {
            flashTimer = 0;
            enemyHP = enemyHP - (Player.damage * 2);
            flash = 0;
        }
        if (hit.gameObject.tag == "Player")
        {
            // Hands the bounce vector from Update to the player and puts the chomper straight into
            // biting.
            Player.knockers = 4;
            Player.bounceX = bounceAgentX;
            Player.bounceY = bounceAgentY;

            SwitchState(DogState.biting);
        }
        if (hit.gameObject.tag == "bullet")
        {
            flashTimer = 0;
            NewFxScript.chomperHit = true;
            if (Player.fa1 || Player.fa2 || Player.fa3)
                burning = 0;
            // Random.Range with int arguments returns 0 to 4, so a crit comes on 1 roll in 5. The
            // multiplier is 2, 3 or 4 for one, two or three cr flags, and 1 with none.
            int critRoll = Random.Range(0, 5);
            if (critRoll == 4)
            {
                if (Player.cr1 || Player.cr2 || Player.cr3)
                {
                    if ((Player.cr1 && Player.cr2) || (Player.cr2 && Player.cr3) || (Player.cr1 && Player.cr3))
                    {
                        if (Player.cr1 && Player.cr2 && Player.cr3)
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

            // With any ls flag set, bullet damage is applied even to a boss whose armour is up.
            if (Player.ls1 || Player.ls2 || Player.ls3)
            {            
                enemyHP = enemyHP - (Player.damage * multi);
                flash = 0;
            }
            else
            { 
                // A boss takes no bullet damage while MobyRichardFightControl.mobyArmour is above
                // zero.
                if (boss) { if (MobyRichardFightControl.mobyArmour > 0) { } else enemyHP = enemyHP - (Player.damage * multi); }
                else enemyHP = enemyHP - (Player.damage * multi);
                flash = 0;
            }

            // The slow tier follows how many slow flags are set. Setting Stimer to 0 restarts the
            // 0.3-second slow window.
            if (Player.slow1 || Player.slow2 || Player.slow3)
            {
                if ((Player.slow1 && Player.slow2) || (Player.slow1 && Player.slow3) || (Player.slow2 && Player.slow3))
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

        if (hit.gameObject.tag == "Coldeath")
        {
            undeath();
        }

        if (hit.gameObject.tag == "mbullet")
            enemyHP -= MStats.damage*multi;

        // The reset keeps a crit from carrying over to the next hit.
        multi = 1;
        

    }
   
    /// <summary>
    /// Repeats the collision handling for trigger colliders. multi is reset at the end, as in
    /// OnCollisionEnter.
    /// </summary>
    public virtual void OnTriggerEnter(Collider hit)
    {
        if (hit.gameObject.tag == "shield")
        {
            NewFxScript.chomperHit = true;
            flashTimer = 0;
            // A shield hit does flat Player.shieldD damage with no crit roll. It still starts a
            // burn and a slow, following the same flag rules as bullets.
            enemyHP = enemyHP - Player.shieldD;
            if (Player.fa1 || Player.fa2 || Player.fa3)
                burning = 0;
                        if (Player.slow1 || Player.slow2 || Player.slow3)
            {
                if ((Player.slow1 && Player.slow2) || (Player.slow1 && Player.slow3) || (Player.slow2 && Player.slow3))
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

        if (hit.gameObject.tag == "bullet")
        {
            flashTimer = 0;
            NewFxScript.chomperHit = true;
            if (Player.fa1 || Player.fa2 || Player.fa3)
                burning = 0;
            // This uses the same crit, damage and slow rules as the bullet branch in
            // OnCollisionEnter, so a change to one needs the same change in the other.
            int critRoll = Random.Range(0, 5);
            if (critRoll == 4)
            {
                if (Player.cr1 || Player.cr2 || Player.cr3)
                {
                    if ((Player.cr1 && Player.cr2) || (Player.cr2 && Player.cr3) || (Player.cr1 && Player.cr3))
                    {
                        if (Player.cr1 && Player.cr2 && Player.cr3)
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

            if (Player.ls1 || Player.ls2 || Player.ls3)
            {
                enemyHP = enemyHP - (Player.damage * multi);
                flash = 0;
            }
            else
            {
                if (boss) { if (MobyRichardFightControl.mobyArmour > 0) { } else enemyHP = enemyHP - (Player.damage * multi); }
                else enemyHP = enemyHP - (Player.damage * multi);
                flash = 0;
            }

            if (Player.slow1 || Player.slow2 || Player.slow3)
            {
                if ((Player.slow1 && Player.slow2) || (Player.slow1 && Player.slow3) || (Player.slow2 && Player.slow3))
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

    public virtual void OnTriggerStay(Collider hit)
    {
        if (hit.gameObject.tag == "sand")
        {
            // The speeds are read again on every physics step spent in the sand. Update turns them
            // into drift while sandwigga is true.
            sandxspeed = ((MovableTrigger)hit.gameObject.GetComponent(typeof(MovableTrigger))).XspeedRet();
            sandzspeed = ((MovableTrigger)hit.gameObject.GetComponent(typeof(MovableTrigger))).ZspeedRet();
            sandwigga = true;
        }
        // This runs once for each trigger the chomper is inside, so overlapping any other trigger
        // sets harlemshake back to false.
        if (hit.gameObject.tag == "timeFreeze")
            harlemshake = true;
        else
            harlemshake = false;
    }

    public virtual void OnTriggerExit(Collider hit)
    {
        // Leaving the sand stops the drift. The last speeds are kept but ignored until sandwigga
        // is true again.
        if (hit.gameObject.tag == "sand")
        {
            sandwigga = false;
        }
        if (hit.gameObject.tag == "timeFreeze")
            harlemshake = false;
    }

    public virtual void Main() { }
}
