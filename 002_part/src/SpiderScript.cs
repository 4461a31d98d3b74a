/*
 * Runs one spider enemy that, once SafeDoorScript.ready is set, chases, faces and shoots the
 * player according to distance bands; before that it only ticks its timers and burn damage. Bullet
 * collisions subtract Player.damage times a crit multiplier and spawn a floating damage number.
 * Depending on static Player upgrade flags, a bullet hit may also heal the player, start a slow,
 * or start a three-second burn. At zero health it waits 0.2 s, then death() pays out experience
 * and score, drops a random treasure and removes the spider. A boss spider copies its health into
 * the static bossHPY, which every spider turns into Player.ssshhh.
 */
using System;
using UnityEngine;

[Serializable]
public class SpiderScript : MonoBehaviour
{
    public float enemyHP;

    public Transform you;

    public bool attacking;

    /// <summary>
    /// Distance bands, checked from nearest: within slowdown it stands and fires; within agro it
    /// moves in and fires; within awareness, unless relax is set, it moves in and faces the player
    /// without firing; beyond that it idles.
    /// </summary>
    public float awareness = 10;

    public float agro = 5;

    public float slowdown = 2.4f;

    public float expReward = 12;

    /// <summary>
    /// Current move speed per axis in units per second; Start copies it to ES, and slows divide ES
    /// rather than this value.
    /// </summary>
    public float enemySpeed = 1;

    public GameObject ply;

    public float dist;

    public float timer;

    /// <summary>
    /// Minimum seconds between shots; speed is the launch speed of each projectile.
    /// </summary>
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

    public Transform emite;

    public GameObject[] treasure;

    public GameObject re;

    public AudioClip shoot;

    /// <summary>
    /// Set by any collision and cleared once rtimer passes 0.1 s; while it is set, the spider does
    /// not approach from the awareness band.
    /// </summary>
    public bool relax;

    public float rtimer;

    public GameObject number;

    public GameObject temp;

    public bool boss;

    [NonSerialized]
    public static float bossHPY;

    public float bossHIP;

    /// <summary>
    /// Slow tiers from bullets; each lasts until Stimer passes 0.3 s after the last slowing hit.
    /// </summary>
    public bool slow11;

    public bool slow22;

    public bool slow33;

    public float ES;

    public float Stimer;

    /// <summary>
    /// Damage multiplier for the current hit; reset to 1 at the end of every collision so a crit
    /// never carries over.
    /// </summary>
    public float multi = 1;

    /// <summary>
    /// Seconds since the last burning hit; it starts at 3, so nothing burns until a bullet resets
    /// it.
    /// </summary>
    public float burning = 3;

    public ParticleSystem PE;

    [NonSerialized]
    public static bool bossB;

    public GameObject fire;

    public float fireTimer;

    public bool fireBoss;

    /// <summary>
    /// Seconds between fire spawns for a fire boss.
    /// </summary>
    public float fireTuna = 0.2f;

    public virtual void Start()
    {
        // Keeps the unslowed speed so slows can be undone exactly.
        ES = enemySpeed;
    }

    public virtual void Update()
    {
        if (fireBoss)
        {
            fireTimer += Time.deltaTime;
            if (fireTimer > fireTuna)
            {
                Instantiate(fire, transform.position, emite.rotation);
                fireTimer = 0;
            }
        }
        // Boss health drives a shared flag on Player; only a boss spider writes bossHPY, and it
        // clears it when destroyed.
        if (bossHPY > 0)
            Player.ssshhh = true;
        else
        {
            Player.ssshhh = false;
        }
        burning += Time.deltaTime;
        Stimer += Time.deltaTime;
        // Slows are cleared first and then reapplied in order, so when several are set the
        // strongest, checked last, wins. Example: ES 1 with slow22 gives 1 / 2.25, about 0.44.
        if (Stimer > 0.3f)
        {
            slow11 = false;
            slow22 = false;
            slow33 = false;
            enemySpeed = ES;
        }
        if (slow11)
            enemySpeed = ES/1.5f;
        if (slow22)
            enemySpeed = ES/2.25f;
        if (slow33)
            enemySpeed = ES/3.5f;
        if (boss)
            bossHPY = enemyHP;
        // Movement, shooting and death wait for SafeDoorScript.ready; the burn damage below still
        // runs without it.
        if (SafeDoorScript.ready)
        {
            // This check runs before rtimer grows, so relax lasts until the first frame that
            // starts with rtimer above 0.1.
            if (rtimer > 0.1f)
                relax = false;
            rtimer += Time.deltaTime;
            timer += Time.deltaTime;
            if (enemyHP > 0)
            {
                deadB = false;
                dTimer = 0;
            }
            else
            {
                // Death is delayed 0.2 s so the dead state can show; the sound is played on the
                // first frame of that window.
                if (deadB == false) audio.PlayOneShot(shoot);
                deadB = true;
                dTimer += Time.deltaTime;
                if (dTimer > 0.2f)
                    death();
            }
            // The player is looked up every frame; each axis is stepped separately with a 0.2 dead
            // zone, so a diagonal approach moves faster than enemySpeed.
            ply = GameObject.FindWithTag("Player");
            dist = Vector3.Distance(ply.transform.position, you.position);
            if (dist < slowdown)
            {
                attacking = true;
                idleB = false;
            }
            else
            {
                if (dist < agro)
                {
                    if (you.position.x - ply.transform.position.x > -0.2f &&
                        you.position.x - ply.transform.position.x < 0.2f)
                    {
                    }
                    else if (you.position.x != ply.transform.position.x)
                    {
                        if (you.position.x > ply.transform.position.x)
                        {
                            var vec = you.position;
                            vec.x = you.position.x - enemySpeed*
                                    Time.deltaTime;
                            you.position = vec;
                        }
                        else
                        {
                            var vec1 = you.position;
                            vec1.x = you.position.x + enemySpeed*
                                     Time.deltaTime;
                            you.position = vec1;
                        }
                    }
                    if (you.position.z - ply.transform.position.z > -0.2f &&
                        you.position.z - ply.transform.position.z < 0.2f)
                    {
                    }
                    else if (you.position.z != ply.transform.position.z)
                    {
                        if (you.position.z > ply.transform.position.z)
                        {
                            var vec2 = you.position;
                            vec2.z = you.position.z -
                                     enemySpeed*Time.deltaTime;
                            you.position = vec2;
                        }
                        else
                        {
                            var vec3 = you.position;
                            vec3.z = you.position.z +
                                     enemySpeed*Time.deltaTime;
                            you.position = vec3;
                        }
                    }
                    attacking = true;
                    idleB = false;
                }
                else if (!relax)
                {
                    if (dist < awareness)
                    {
                        if (you.position.x - ply.transform.position.x > -0.2f &&
                            you.position.x - ply.transform.position.x < 0.2f)
                        {
                        }
                        else if (you.position.x != ply.transform.position.x)
                        {
                            if (you.position.x > ply.transform.position.x)
                            {
                                var vec4 = you.position;
                                vec4.x = you.position.x - enemySpeed*
                                         Time.deltaTime;
                                you.position = vec4;
                            }
                            else
                            {
                                var vec5 = you.position;
                                vec5.x = you.position.x + enemySpeed*
                                         Time.deltaTime;
                                you.position = vec5;
                            }
                        }
                        if (you.position.z - ply.transform.position.z > -0.2f &&
                            you.position.z - ply.transform.position.z < 0.2f)
                        {
                        }
                        else if (you.position.z != ply.transform.position.z)
                        {
                            if (you.position.z > ply.transform.position.z)
                            {
                                var vec6 = you.position;
                                vec6.z = you.position.z -
                                         enemySpeed*Time.deltaTime;
                                you.position = vec6;
                            }
                            else
                            {
                                var vec7 = you.position;
                                vec7.z = you.position.z +
                                         enemySpeed*Time.deltaTime;
                                you.position = vec7;
                            }
                        }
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
            // timer keeps counting between shots even out of range, so if atkSpeed has already
            // passed, the first shot fires as soon as the player enters range.
            if (attacking)
            {
                you.LookAt(ply.transform);
                if (timer > atkSpeed)
                {
                    var instantiatedProjectile =
                        (Rigidbody) Instantiate(proj, emite.position,
                            emite.rotation);
                    instantiatedProjectile.velocity =
                        emite.TransformDirection(new Vector3(0, 0, speed));
                    timer = 0;
                }
            }
        }
        // For 3 s after a bullet hit with an fa flag, the spider loses Player.damage per second
        // times 1, 2 or 3 for the tier; the particle effect plays only during that window.
        if (!(burning >= 3))
        {
            if (Player.fa1 || Player.fa2 || Player.fa3)
            {
                if (Player.fa1 && Player.fa2
                    || (Player.fa1 && Player.fa3 || Player.fa2 && Player.fa3))
                {
                    if (Player.fa1 && Player.fa2 && Player.fa3)
                        enemyHP -= Time.deltaTime*Player.damage*3;
                    else
                        enemyHP -= Time.deltaTime*Player.damage*2;
                }
                else
                {
                    enemyHP -= Time.deltaTime*Player.damage*1;
                }
            }
            if (PE.isPlaying)
            {
            }
            else PE.Play(true);
        }
        else if (PE.isPlaying) PE.Stop(true);
    }

    public virtual void death()
    {
        LoadingScript.killd += 1;
        Player.exp += expReward;
        // Example: expReward 12 at dunglvl 3 adds 12 to exp and 12 * 103 = 1236 to score.
        Player.score += expReward*(Player.dunglvl + 100);
        // The integer overload of Range excludes the upper bound, so any treasure entry can be
        // picked.
        int s = UnityEngine.Random.Range(0, treasure.Length);
        if (boss)
        {
            LoadingScript.newBB = false;
            Bosser.BigBoss = false;
        }

        re = treasure[s];
        // temp is spawned at height 1 and the treasure at height 0, both at the spider's x and z.
        Instantiate(temp,
            new Vector3(transform.position.x, 1, transform.position.z),
            transform.rotation);
        Instantiate(re,
            new Vector3(transform.position.x, 0, transform.position.z),
            Quaternion.identity);
        Destroy(gameObject);
    }

    /// <summary>
    /// Removes the spider without rewards or drops, lowering LoadingScript.monsta instead of
    /// raising killd.
    /// </summary>
    public virtual void undeath()
    {
        LoadingScript.monsta -= 1;
        Destroy(gameObject);
    }

    public virtual void OnCollisionEnter(Collision hit)
    {
        if (hit.gameObject.tag == "bullet")
        {
            // A hit with any fa flag restarts the three-second burn.
            if (Player.fa1 || Player.fa2 || Player.fa3)
                burning = 0;
            // Integer Range(0, 5) yields 0 to 4, so a roll of 4 is one hit in five; with cr flags
            // the tiers give a multiplier of 2, 3 or 4 and reset Player.critTimer.
            int c = UnityEngine.Random.Range(0, 5);
            if (c == 4)
            {
                if (Player.cr1 || Player.cr2 || Player.cr3)
                {
                    if (Player.cr1 && Player.cr2
                        || (Player.cr2 && Player.cr3 ||
                            Player.cr1 && Player.cr3))
                    {
                        if (Player.cr1 && Player.cr2 && Player.cr3)
                            multi = 4;
                        else
                            multi = 3;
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
            // With any ls flag the hit also heals the player by Player.dml while below maxHP; the
            // heal is not clamped, so curHP can exceed maxHP by less than dml until a later ls hit
            // sets it back to maxHP.
            if (Player.ls1 || Player.ls2 || Player.ls3)
            {
                enemyHP -= Player.damage*multi;
                // The number template is moved and relabelled before cloning, so the clone appears
                // at the spider showing this hit's damage.
                number.transform.position = transform.position;
                number.guiText.text = Player.damage*multi + string.Empty;
                Instantiate(number, number.transform.position,
                    transform.rotation);
                if (Player.curHP < Player.maxHP)
                    Player.curHP += Player.dml;
                else
                {
                    Player.curHP = Player.maxHP;
                }
            }
            else
            {
                enemyHP -= Player.damage*multi;
                number.transform.position = transform.position;
                number.guiText.text = Player.damage*multi + string.Empty;
                Instantiate(number, number.transform.position,
                    transform.rotation);
            }
            // One slow flag sets slow11, any two set slow22, and all three set slow33; each
            // restarts Stimer.
            if (Player.slow1 || Player.slow2 || Player.slow3)
            {
                if (Player.slow1 && Player.slow2
                    || (Player.slow1 && Player.slow3 || Player.slow2 && Player.slow3))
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
        // A Coldeath collision removes the spider through undeath, skipping the death rewards.
        if (hit.gameObject.tag == "Coldeath")
            undeath();
        // These run for every collision, whatever the tag.
        relax = true;
        rtimer = 0;
        multi = 1;
    }

    public virtual void Main()
    {
    }

    public virtual void OnDestroy()
    {
        // This also covers a boss removed through undeath, so Player.ssshhh clears on the next
        // spider update.
        if (boss)
            bossHPY = 0;
    }
}
