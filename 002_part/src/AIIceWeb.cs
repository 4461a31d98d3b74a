/*
 * Drives a ceiling-dwelling spider enemy that drops to the ground near the player, fires a volley
 * of bullets, then climbs back up. Awake scales health, reward, timing and bullet prefab by the
 * dungeon level, and Start snaps the body to the ceiling height. Update runs the state machine,
 * counting time in each state through SwitchState, then applies death, slow, hit-flash and burn
 * effects each frame. The collision and trigger handlers only change shared timers, flags and
 * health, and Update turns those into behaviour later.
 */
using System;
using UnityScript.Lang;

[Serializable]
public class AIIceWeb : UnityEngine.MonoBehaviour
{
    public NewTreasureScript treasureScript;

    private UnityEngine.GameObject ply;

    public float agroDistance;

    public UnityEngine.GameObject[] treasure;

    public UnityEngine.GameObject deathSplo;

    public int monNum;

    public float expReward;

    public float enemyHP;

    /// <summary>
    /// Set to 0 by each hit and never read in the shown code.
    /// </summary>
    private float flash;

    /// <summary>
    /// Seconds since the last slowing hit; while it is 0.3 or less the slow flags stay active and
    /// the slow particles play.
    /// </summary>
    private float Stimer;

    /// <summary>
    /// Base speed captured in Start, so slowed speeds can be recomputed from it and restored once
    /// the slow runs out.
    /// </summary>
    private float ES;

    public float enemySpeed;

    /// <summary>
    /// Critical-hit multiplier for the current bullet hit; every branch that raises it resets it to
    /// 1 before the handler ends, so between calls it is 1.
    /// </summary>
    private float multi;

    private bool slow11;

    private bool slow22;

    private bool slow33;

    private float flashTimer;

    /// <summary>
    /// Seconds since the last fire hit; burn damage runs while it is under 3, so starting at 3
    /// means no burn until a hit resets it.
    /// </summary>
    private float burning;

    public UnityEngine.Transform redBod;

    public UnityEngine.Transform norm;

    public UnityEngine.Animation redAnim;

    public UnityEngine.Animation anim;

    public UnityEngine.ParticleSystem PE;

    public float correct;

    public UnityEngine.Rigidbody bullet;

    public UnityEngine.Transform bulletEmiter;

    public float bulletSpeed;

    /// <summary>
    /// One-shot guard so the death effect flag is raised only on the first frame health is at or
    /// below zero.
    /// </summary>
    private bool sB;

    /// <summary>
    /// Time spent dead; death() runs once this passes 0.2 seconds.
    /// </summary>
    private float dTimer;

    public UnityEngine.Transform spiderString;

    public UnityEngine.GameObject shadow;

    /// <summary>
    /// The arrays ending in IP and the pct arrays are indexed by Player.dunglvl, so each needs at
    /// least dunglvl + 1 entries.
    /// </summary>
    public float[] enemyHPIP;

    public float[] expRewIP;

    public UnityEngine.Rigidbody[] bulletIP;

    public float[] fireRateIP;

    public SpiderState state;

    /// <summary>
    /// Reset to 0 by SwitchState, so each state's delay is measured from when it was entered.
    /// </summary>
    public float timeInCurrentState;

    public float dropSpeed;

    public float riseSpeed;

    public float preAttackDelay;

    public float postAttackDelay;

    public int minBullets;

    public int maxBullets;

    private int numBullets;

    public float timeBetweenBullets;

    private float bulletTimer;

    public float groundLevelY;

    public float ceilingY;

    public float rotationSpeed;

    public float minTimeBetweenDrops;

    /// <summary>
    /// Starts at 0, so the first drop also waits minTimeBetweenDrops; it is reset only when the
    /// spider is back on the ceiling.
    /// </summary>
    private float timeSinceLastDrop;

    public float animationAttackSpeed;

    public float[] pctTimeBetweenDrops;

    public float[] pctTimeBetweenBullets;

    public UnityEngine.ParticleSystem particleSlow;

    /// <summary>
    /// Defaults for a freshly added component; serialized inspector values replace the public ones.
    /// </summary>
    public AIIceWeb()
    {
        this.agroDistance = 4f;
        this.multi = 1f;
        this.burning = 3f;
        this.bulletSpeed = 10f;
        this.sB = true;
        this.state = SpiderState.ceiling;
        this.dropSpeed = 10f;
        this.riseSpeed = 10f;
        this.preAttackDelay = 1f;
        this.postAttackDelay = 1f;
        this.minBullets = 3;
        this.maxBullets = 5;
        this.timeBetweenBullets = 0.5f;
        this.groundLevelY = 0.74f;
        this.ceilingY = 10f;
        this.rotationSpeed = 6f;
        this.minTimeBetweenDrops = 3f;
        this.animationAttackSpeed = 1f;
    }

    public virtual void Awake()
    {
        AIBalancing aIBalancing = (AIBalancing)base.GetComponent(typeof(AIBalancing));
        // Example: baseLevelHP 100 with hpPercents[level] of 150 gives 100 × 1.5 = 150 HP.
        this.enemyHP = aIBalancing.baseLevelHP * (aIBalancing.hpPercents[(int)Player.dunglvl] / 100f);
        this.expReward = aIBalancing.baseLevelXP * (aIBalancing.xpPercents[(int)Player.dunglvl] / 100f);
        // Scales the drop cooldown by a percentage, e.g. the default 3 s at 50 becomes 1.5 s.
        this.minTimeBetweenDrops *= this.pctTimeBetweenDrops[(int)Player.dunglvl] / 100f;
        this.timeBetweenBullets *= this.pctTimeBetweenBullets[(int)Player.dunglvl] / 100f;
        this.bullet = this.bulletIP[(int)Player.dunglvl];
        // This assignment replaces the value scaled just above, so the fire interval comes from
        // fireRateIP.
        this.timeBetweenBullets = this.fireRateIP[(int)Player.dunglvl];
        // The slow particles start stopped; Update plays them only inside the 0.3 s slow window.
        this.particleSlow.Stop(true);
        this.state = SpiderState.ceiling;
    }

    public virtual void Start()
    {
        // The Player-tagged object must exist here, because the distance check and turning in
        // Update read its transform every frame.
        this.ply = UnityEngine.GameObject.FindWithTag("Player");
        this.ES = this.enemySpeed;
        this.burning = 3f;
        this.flashTimer = 1f;
        this.sB = true;
        // Places the spider at ceilingY, the same height the ascending state clamps to, so the
        // first drop starts from the top.
        float num = this.ceilingY;
        UnityEngine.Vector3 position = this.transform.position;
        float num2;
        position.y = (num2 = num);
        this.transform.position = (position);
        this.particleSlow.Stop(true);
        this.timeInCurrentState = 0f;
    }

    public virtual void Update()
    {
        this.timeInCurrentState = this.timeInCurrentState + UnityEngine.Time.deltaTime;
        if (this.state == SpiderState.ceiling)
        {
            this.timeSinceLastDrop = this.timeSinceLastDrop + UnityEngine.Time.deltaTime;
            // Distance is measured on the horizontal X/Z plane only, so the spider's height does
            // not keep it from aggroing; all three conditions must hold in the same frame.
            if (SafeDoorScript.ready && UnityEngine.Vector2.Distance(new UnityEngine.Vector2(this.ply.transform.position.x, this.ply.transform.position.z), new UnityEngine.Vector2(this.transform.position.x, this.transform.position.z)) < this.agroDistance && this.timeSinceLastDrop > this.minTimeBetweenDrops)
            {
                this.SwitchState(SpiderState.dropping);
            }
        }
        else
        {
            if (this.state == SpiderState.dropping)
            {
                this.PlayAnimation("drop");
                // Moves down at dropSpeed units per second; with the defaults, falling from 10 to
                // 0.74 takes about 0.93 seconds.
                float num = this.transform.position.y - UnityEngine.Time.deltaTime * this.dropSpeed;
                UnityEngine.Vector3 position = this.transform.position;
                float num2;
                position.y = (num2 = num);
                this.transform.position = (position);
                // Clamps to groundLevelY so an overshoot in a long frame does not leave the spider
                // below the ground.
                if (this.transform.position.y < this.groundLevelY)
                {
                    float num3 = this.groundLevelY;
                    UnityEngine.Vector3 position2 = this.transform.position;
                    float num4;
                    position2.y = (num4 = num3);
                    this.transform.position = (position2);
                    this.SwitchState(SpiderState.preattack);
                }
            }
            else
            {
                if (this.state == SpiderState.preattack)
                {
                    // Both the normal and red bodies get the same attack speed so their animations
                    // stay in step when the flash swaps them.
                    this.anim["atk"].speed = this.animationAttackSpeed;
                    this.redAnim["atk"].speed = this.animationAttackSpeed;
                    this.PlayAnimation("atk");
                    this.TurnAITowardsPlayer();
                    if (this.timeInCurrentState > this.preAttackDelay)
                    {
                        // Integer Random.Range excludes its upper bound, hence the +1: the
                        // defaults 3 and 5 give 3, 4 or 5 bullets.
                        this.numBullets = UnityEngine.Random.Range(this.minBullets, this.maxBullets + 1);
                        this.bulletTimer = 0f;
                        this.SwitchState(SpiderState.attacking);
                    }
                }
                else
                {
                    if (this.state == SpiderState.attacking)
                    {
                        this.PlayAnimation("atk");
                        this.TurnAITowardsPlayer();
                        // When the count reaches 0 the switch to postattack happens on the next
                        // frame, not on the frame of the last shot.
                        if (this.numBullets > 0)
                        {
                            this.bulletTimer = this.bulletTimer + UnityEngine.Time.deltaTime;
                            // Fires one bullet each time the timer passes the interval; with 0.5 s
                            // and 3 bullets the volley takes about 1.5 seconds.
                            if (this.bulletTimer > this.timeBetweenBullets)
                            {
                                UnityEngine.Rigidbody rigidbody = (UnityEngine.Rigidbody)UnityEngine.Object.Instantiate(this.bullet, this.bulletEmiter.position, this.bulletEmiter.rotation);
                                // Velocity is bulletSpeed along the emitter's local forward axis,
                                // so shots follow the emitter's facing, which TurnAITowardsPlayer
                                // keeps turning toward the player.
                                rigidbody.velocity = this.bulletEmiter.TransformDirection(new UnityEngine.Vector3(0f, 0f, this.bulletSpeed));
                                this.bulletTimer = 0f;
                                this.numBullets--;
                            }
                        }
                        else
                        {
                            this.SwitchState(SpiderState.postattack);
                        }
                    }
                    else
                    {
                        if (this.state == SpiderState.postattack)
                        {
                            this.PlayAnimation("atk");
                            this.TurnAITowardsPlayer();
                            if (this.timeInCurrentState > this.postAttackDelay)
                            {
                                this.SwitchState(SpiderState.ascending);
                            }
                        }
                        else
                        {
                            if (this.state == SpiderState.ascending)
                            {
                                this.PlayAnimation("drop");
                                float num5 = this.transform.position.y + UnityEngine.Time.deltaTime * this.riseSpeed;
                                UnityEngine.Vector3 position3 = this.transform.position;
                                float num6;
                                position3.y = (num6 = num5);
                                this.transform.position = (position3);
                                // Clamps to ceilingY, returns to the ceiling state and restarts
                                // the drop cooldown, closing the cycle.
                                if (this.transform.position.y > this.ceilingY)
                                {
                                    float num7 = this.ceilingY;
                                    UnityEngine.Vector3 position4 = this.transform.position;
                                    float num8;
                                    position4.y = (num8 = num7);
                                    this.transform.position = (position4);
                                    this.SwitchState(SpiderState.ceiling);
                                    this.timeSinceLastDrop = 0f;
                                }
                            }
                        }
                    }
                }
            }
        }
        // Dying does not stop the state machine; the spider keeps acting for the 0.2 s before
        // death() destroys it.
        if (this.enemyHP <= 0f)
        {
            this.dTimer = this.dTimer + UnityEngine.Time.deltaTime;
            if (this.sB)
            {
                NewFxScript.icewebDie = true;
                this.sB = false;
            }
            if (this.dTimer > 0.2f)
            {
                this.death();
            }
        }
        // The reset below runs before the slow checks, so a hit within the last 0.3 s still slows
        // the spider this frame.
        this.Stimer = this.Stimer + UnityEngine.Time.deltaTime;
        if (this.Stimer > 0.3f)
        {
            this.slow11 = false;
            this.slow22 = false;
            this.slow33 = false;
            this.enemySpeed = this.ES;
            this.particleSlow.Stop(true);
        }
        else
        {
            this.particleSlow.Play(true);
        }
        // These checks are applied in order, so the strongest active flag wins; with ES 6 the
        // speeds are 4, about 2.67 and about 1.71.
        if (this.slow11)
        {
            this.enemySpeed = this.ES / 1.5f;
        }
        if (this.slow22)
        {
            this.enemySpeed = this.ES / 2.25f;
        }
        if (this.slow33)
        {
            this.enemySpeed = this.ES / 3.5f;
        }
        this.flashTimer = this.flashTimer + UnityEngine.Time.deltaTime;
        this.burning = this.burning + UnityEngine.Time.deltaTime;
        // For 0.1 s after a hit the red body takes the normal body's position and the normal body
        // moves to height 24, then they swap back.
        if (this.flashTimer < 0.1f)
        {
            this.redBod.localPosition = new UnityEngine.Vector3(-0.13f, this.correct, -2.73f);
            this.norm.localPosition = new UnityEngine.Vector3(-0.13f, 24f, -2.73f);
        }
        else
        {
            this.redBod.localPosition = new UnityEngine.Vector3(-0.13f, 24f, -2.73f);
            this.norm.localPosition = new UnityEngine.Vector3(-0.13f, this.correct, -2.73f);
        }
        if (this.burning < 3f)
        {
            // Burn damage per second is Player.damage times the number of active fire flags; with
            // damage 10 and two flags that is 20 per second, 60 over the full 3 seconds.
            if (Player.fa1 || Player.fa2 || Player.fa3)
            {
                if ((Player.fa1 && Player.fa2) || ((Player.fa1 && Player.fa3) || (Player.fa2 && Player.fa3)))
                {
                    if (Player.fa1 && Player.fa2 && Player.fa3)
                    {
                        this.enemyHP = this.enemyHP - UnityEngine.Time.deltaTime * Player.damage * 3;
                    }
                    else
                    {
                        this.enemyHP = this.enemyHP - UnityEngine.Time.deltaTime * Player.damage * 2;
                    }
                }
                else
                {
                    this.enemyHP = this.enemyHP - UnityEngine.Time.deltaTime * Player.damage * 1;
                }
            }
            // The burn particles are started once and left playing while the burn lasts, and
            // stopped once it ends.
            if (this.PE.isPlaying)
            {
            }
            else
            {
                this.PE.Play(true);
            }
        }
        else
        {
            if (this.PE.isPlaying)
            {
                this.PE.Stop(true);
            }
        }
    }

    /// <summary>
    /// Plays the same clip on both bodies so whichever one the flash shows is in the same pose.
    /// </summary>
    public virtual void PlayAnimation(string animName)
    {
        this.anim.Play(animName);
        this.redAnim.Play(animName);
    }

    public virtual void TurnAITowardsPlayer()
    {
        // Uses the full 3D offset, so the spider also pitches toward the player; the Slerp moves
        // only a deltaTime × rotationSpeed fraction per frame, easing the turn.
        UnityEngine.Quaternion rotation = UnityEngine.Quaternion.LookRotation(this.ply.transform.position - this.transform.position);
        this.transform.rotation = UnityEngine.Quaternion.Slerp(this.transform.rotation, rotation, UnityEngine.Time.deltaTime * this.rotationSpeed);
    }

    /// <summary>
    /// Every state change goes through here so the timer that the preattack and postattack delays
    /// read starts at 0.
    /// </summary>
    public virtual void SwitchState(SpiderState newState)
    {
        this.state = newState;
        this.timeInCurrentState = 0f;
    }

    public virtual void death()
    {
        // Records this monster's number as killed in PlayerPrefs, e.g. monNum 7 writes key MON7
        // with value 1.
        string key = "MON" + this.monNum;
        UnityEngine.PlayerPrefs.SetInt(key, 1);
        LoadingScript.killd++;
        Player.exp += this.expReward;
        // Score is the reward times (level + 100), e.g. 50 XP on level 2 adds 50 × 102 = 5100.
        Player.score += this.expReward * (float)(Player.dunglvl + 100);
        // The death effect is spawned at height 1 under the spider's X/Z, whatever height the
        // spider died at.
        UnityEngine.Object.Instantiate(this.deathSplo, new UnityEngine.Vector3(this.transform.position.x, 1f, this.transform.position.z), UnityEngine.Quaternion.identity);
        if (Player.ls1 || (Player.ls2 || Player.ls3))
        {
            // With a lifesteal flag, a player below max HP gains dml; one at or above max is set
            // back to max.
            if (!(Player.curHP < Player.maxHP))
            {
                Player.curHP = Player.maxHP;
            }
            else
            {
                Player.curHP += Player.dml;
            }
        }
        this.treasureScript.InstantiateTreasure();
        UnityEngine.Object.Destroy(this.shadow);
        // The shadow is a separate object, so it is destroyed first, then this enemy.
        UnityEngine.Object.Destroy(this.gameObject);
    }

    /// <summary>
    /// Only lowers the monster counter; it neither destroys this object nor grants rewards.
    /// </summary>
    public virtual void undeath()
    {
        LoadingScript.monsta--;
    }

    public virtual void OnCollisionEnter(UnityEngine.Collision hit)
    {
        // A slowing hit always applies the strongest slow and restarts the 0.3 s slow window,
        // whatever the player's slow flags.
        if (hit.gameObject.tag == "EnemySlow")
        {
            this.flashTimer = 0f;
            this.enemyHP = this.enemyHP - Player.damage * 2f;
            this.flash = 0f;
            this.slow33 = true;
            this.Stimer = 0f;
        }
        // A fire hit restarts the 3 s burn window that Update turns into damage over time.
        if (hit.gameObject.tag == "EnemyFire")
        {
            this.flashTimer = 0f;
            this.enemyHP = this.enemyHP - Player.damage * 2f;
            this.flash = 0f;
            this.burning = 0f;
        }
        if (hit.gameObject.tag == "nitro")
        {
            this.flashTimer = 0f;
            this.enemyHP = this.enemyHP - Player.damage * 2f;
            this.flash = 0f;
        }
        if (hit.gameObject.tag == "bullet")
        {
            NewFxScript.icewebHit = true;
            this.flashTimer = 0f;
            // With any fire flag, a bullet also restarts the burn window.
            if (Player.fa1 || (Player.fa2 || Player.fa3))
            {
                this.burning = 0f;
            }
            // Integer Range returns 0 to 4, so the critical check passes one time in five.
            int num = UnityEngine.Random.Range(0, 5);
            if (num == 4)
            {
                if (Player.cr1 || (Player.cr2 || Player.cr3))
                {
                    // The multiplier counts the player's critical flags: one gives 2, two give 3,
                    // all three give 4; with none it stays 1.
                    if ((Player.cr1 && Player.cr2) || ((Player.cr2 && Player.cr3) || (Player.cr1 && Player.cr3)))
                    {
                        if (Player.cr1 && Player.cr2 && Player.cr3)
                        {
                            this.multi = 4f;
                        }
                        else
                        {
                            this.multi = 3f;
                        }
                    }
                    else
                    {
                        this.multi = 2f;
                    }
                    Player.critTimer = 0f;
                }
                else
                {
                    this.multi = 1f;
                }
            }
            if (Player.ls1 || (Player.ls2 || Player.ls3))
            {
                // Both branches apply the same damage, Player.damage times the multiplier, e.g. 10
                // × 3 = 30 on a two-flag crit.
                this.enemyHP = this.enemyHP - Player.damage * this.multi;
                this.flash = 0f;
            }
            else
            {
                this.enemyHP = this.enemyHP - Player.damage * this.multi;
                this.flash = 0f;
            }
            if (Player.slow1 || (Player.slow2 || Player.slow3))
            {
                // The slow level follows the player's slow flag count: one flag gives slow11, two
                // give slow22, three give slow33, each restarting the 0.3 s window.
                if ((Player.slow1 && Player.slow2) || ((Player.slow1 && Player.slow3) || (Player.slow2 && Player.slow3)))
                {
                    if (Player.slow1 && Player.slow2 && Player.slow3)
                    {
                        this.slow33 = true;
                        this.Stimer = 0f;
                    }
                    else
                    {
                        this.slow22 = true;
                        this.Stimer = 0f;
                    }
                }
                else
                {
                    this.slow11 = true;
                    this.Stimer = 0f;
                }
            }
        }
        if (hit.gameObject.tag == "Coldeath")
        {
            this.undeath();
        }
        if (hit.gameObject.tag == "mbullet")
        {
            // The multiplier is 1 here, since no critical roll happens in this branch.
            this.enemyHP = this.enemyHP - MStats.damage * this.multi;
        }
        // Runs after every tag check, so a critical multiplier never carries into the next
        // collision.
        this.multi = 1f;
    }

    public virtual void OnTriggerEnter(UnityEngine.Collider hit)
    {
        UnityEngine.Debug.Log("hit! " + hit.gameObject.tag);
        // Shield contact does a flat Player.shieldD with no critical roll, but applies burn and
        // slow the same way bullets do.
        if (hit.gameObject.tag == "shield")
        {
            NewFxScript.icewebHit = true;
            UnityEngine.Debug.Log("not Hit");
            this.flashTimer = 0f;
            this.enemyHP = this.enemyHP - Player.shieldD;
            if (Player.fa1 || (Player.fa2 || Player.fa3))
            {
                this.burning = 0f;
            }
            if (Player.slow1 || (Player.slow2 || Player.slow3))
            {
                if ((Player.slow1 && Player.slow2) || ((Player.slow1 && Player.slow3) || (Player.slow2 && Player.slow3)))
                {
                    if (Player.slow1 && Player.slow2 && Player.slow3)
                    {
                        this.slow33 = true;
                        this.Stimer = 0f;
                    }
                    else
                    {
                        this.slow22 = true;
                        this.Stimer = 0f;
                    }
                }
                else
                {
                    this.slow11 = true;
                    this.Stimer = 0f;
                }
            }
        }
        // Same handling as the bullet branch of OnCollisionEnter, so the damage is the same
        // whether the bullet's collider is a trigger or not.
        if (hit.gameObject.tag == "bullet")
        {
            NewFxScript.icewebHit = true;
            this.flashTimer = 0f;
            if (Player.fa1 || (Player.fa2 || Player.fa3))
            {
                this.burning = 0f;
            }
            int num = UnityEngine.Random.Range(0, 5);
            if (num == 4)
            {
                if (Player.cr1 || (Player.cr2 || Player.cr3))
                {
                    if ((Player.cr1 && Player.cr2) || ((Player.cr2 && Player.cr3) || (Player.cr1 && Player.cr3)))
                    {
                        if (Player.cr1 && Player.cr2 && Player.cr3)
                        {
                            this.multi = 4f;
                        }
                        else
                        {
                            this.multi = 3f;
                        }
                    }
                    else
                    {
                        this.multi = 2f;
                    }
                    Player.critTimer = 0f;
                }
                else
                {
                    this.multi = 1f;
                }
            }
            if (Player.ls1 || (Player.ls2 || Player.ls3))
            {
                this.enemyHP = this.enemyHP - Player.damage * this.multi;
                this.flash = 0f;
            }
            else
            {
                this.enemyHP = this.enemyHP - Player.damage * this.multi;
                this.flash = 0f;
            }
            // Resets here because this handler has no reset at its end, unlike OnCollisionEnter.
            this.multi = 1f;
            if (Player.slow1 || (Player.slow2 || Player.slow3))
            {
                if ((Player.slow1 && Player.slow2) || ((Player.slow1 && Player.slow3) || (Player.slow2 && Player.slow3)))
                {
                    if (Player.slow1 && Player.slow2 && Player.slow3)
                    {
                        this.slow33 = true;
                        this.Stimer = 0f;
                    }
                    else
                    {
                        this.slow22 = true;
                        this.Stimer = 0f;
                    }
                }
                else
                {
                    this.slow11 = true;
                    this.Stimer = 0f;
                }
            }
        }
    }

    public virtual void Main()
    {
    }
}
