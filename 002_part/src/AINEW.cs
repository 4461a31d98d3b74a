/*
 * Drives an enemy that moves itself directly instead of through steering components. Each frame it
 * finds the Player-tagged object and casts a ray along its own forward axis to decide whether it
 * can see it. Once SafeDoorScript.ready is set, it steps along x and z toward the player in the
 * agro and awareness bands and fires local projectiles while attacking. Damage comes from Player's
 * static flags and from collision tags, with burn and slow effects that Update applies on later
 * frames. Death awards exp and score, spawns two objects and destroys the enemy; OnDestroy then
 * zeroes the static boss HP so Player.ssshhh turns off.
 */
using UnityEngine;

[System.Serializable]
public class AINEW : MonoBehaviour
{
    /// <summary>
    /// Hit points, lowered by bullet and mbullet collisions, the one-time litd damage and burning;
    /// at or below 0 the death delay begins.
    /// </summary>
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
    public bool idleB;
    public bool deadB;
    public float dTimer;
    public Material mat;
    public Transform emite;
    public GameObject[] treasure;
    public GameObject re;
    public AudioClip shoot;
    public bool relax;
    public float rtimer;
    public GameObject temp;
    public bool boss;
    [System.NonSerialized]
    public static float bossHPY;
    public float bossHIP;
    public bool slow11;
    public bool slow22;
    public bool slow33;
    public float ES;
    public float Stimer;
    public float multi = 1;
    /// <summary>
    /// Seconds since the last bullet hit made while a fa flag was set; starts at 3 so no burn runs
    /// before the first such hit.
    /// </summary>
    public float burning = 3;
    public ParticleSystem PE;
    [System.NonSerialized]
    public static bool bossB;
    public GameObject fire;
    public float fireTimer;
    public bool fireBoss;
    public float fireTuna = 0.2f;
    public Animation anim;
    public float wtime = 1.3f;
    public float init;
    public bool initB;
    public float itime = 1;
    public float pTime;
    public Vector3 pPos;
    public float multer = 1;
    public bool failSafe;
    public bool beenhit;
    public bool SeeY;
    /// <summary>
    /// Refreshed from FindWithTag each frame and compared with the object the ray hits.
    /// </summary>
    public GameObject plyy;

    public Transform redBod;
    public Animation redAnim;
    public Transform norm;
    public float correct;

    public virtual void Start()
    {
        // Base speed that the slow divisors are applied to.
        ES = enemySpeed;
    }
    public virtual void Update()
    {
        plyy = GameObject.FindWithTag("Player");
        // The ray starts at the enemy's position and runs forward with no length limit; SeeY
        // changes only when the ray hits something, so a miss keeps the last frame's value.
        Ray roy = new Ray(transform.position, transform.forward);
        RaycastHit dude = new RaycastHit();
        if (Physics.Raycast(roy, out dude))
        {
            if (dude.transform == plyy.transform)
                SeeY = true;
            else
                SeeY = false;
        }

        // beenhit is only ever set here, so litd damage lands at most once per enemy, stacking to
        // 7.5 times Player.damage if all three flags are set in the same frame.
        if (beenhit == false)
        {
            if (Player.litd1 == true)
            {
                enemyHP -= Player.damage * 1;
                beenhit = true;
            }
            if (Player.litd2 == true)
            {
                enemyHP -= Player.damage * 2.5f;
                beenhit = true;
            }
            if (Player.litd3 == true)
            {
                enemyHP -= Player.damage * 4;
                beenhit = true;
            }
        }

        if (failSafe == true)
        {
            initB = false;
        }

        // Stuck check: pPos is sampled in the first 0.05 s of each wtime cycle, and an enemy still
        // within 0.05 of it on x and z in the last 0.3 s of the cycle sets initB, which then times
        // out after itime.
        pTime = pTime + Time.deltaTime;

        if (pTime < 0.05f)
        {
            pPos = you.position;
        }
        if (pTime > wtime)
        {
            pTime = 0;
        }

        if ((you.position.x - pPos.x > -0.05f) && (you.position.x - pPos.x < 0.05f) && you.position.z - pPos.z > -0.05f && you.position.z - pPos.z < 0.05f && pTime > wtime - 0.3f)
        {
            initB = true;
        }

        if (initB == true)
        {
            init += Time.deltaTime;
        }
        if (init > itime)
        {
            initB = false;
            init = 0;
        }

        // SeeY comes from this frame's ray, but idleB and attacking still hold last frame's band,
        // as they are set further down; when the player isn't seen, "idleAtk" plays at any
        // distance.
        if (SeeY == true)
        {
            if (idleB == true && attacking == true)
            {
                anim.Play("idleAtk");
            }
            else if (idleB == false && attacking == true)
            {
                anim.Play("runAtk");
            }
            else if (idleB == false)
            {
                anim.Play("run");
            }
            else
            {
                anim.Play("idle");
                initB = false;
            }
        }
        else
        {
            anim.Play("idleAtk");
        }

        // Spawns fire every fireTuna seconds at the enemy's position with the emitter's rotation.
        if (fireBoss == true)
        {
            fireTimer += Time.deltaTime;

            if (fireTimer > fireTuna)
            {
                Instantiate(fire, transform.position, emite.rotation);
                fireTimer = 0;
            }
        }

        // bossHPY is static; only a boss writes it, and it clears it when destroyed.
        if (bossHPY > 0)
            Player.ssshhh = true;
        else
            Player.ssshhh = false;

        burning += Time.deltaTime;

        Stimer += Time.deltaTime;

        // The manual movement below reads enemySpeed in the same frame, so a slow takes effect at
        // once; for example ES 2 with slow33 moves 2 / 3.5 ≈ 0.57 units a second on each axis.
        if (Stimer > 0.3f)
        {
            slow11 = false;
            slow22 = false;
            slow33 = false;
            enemySpeed = ES;
        }

        if (slow11 == true)
        {
            enemySpeed = ES / 1.5f;
        }
        if (slow22 == true)
        {
            enemySpeed = ES / 2.25f;
        }
        if (slow33 == true)
        {
            enemySpeed = ES / 3.5f;
        }

        if (boss == true)
            bossHPY = enemyHP;

        // While SafeDoorScript.ready is false, the enemy only plays "idle": no movement, shooting
        // or death check happens, and the band flags keep their last values.
        if (SafeDoorScript.ready == false)
        {
            anim.Play("idle");
            initB = false;
        }
        else
        {
            timer += Time.deltaTime;

            // While HP is at or below 0, the death clip is started on each frame of the 0.2 s
            // delay, after which death() destroys the object.
            if (enemyHP <= 0)
            {
                deadB = true;
                dTimer += Time.deltaTime;
                audio.PlayOneShot(shoot);
                if (dTimer > 0.2f)
                    death();
            }
            else
            {
                deadB = false;
                dTimer = 0;
            }

            // ply is looked up again, so the distance always uses the current Player-tagged
            // object.
            ply = GameObject.FindWithTag("Player");
            dist = Vector3.Distance(ply.transform.position, you.position);
            // Inside slowdown the enemy stands still and attacks.
            if (dist < slowdown)
            {
                attacking = true;
                idleB = false;
            }
            else if (dist < agro)
            {
                // Agro band: each axis moves enemySpeed × deltaTime toward the player unless
                // already within 0.2 on that axis, so diagonal approaches cover about 1.41 times
                // enemySpeed. For example, enemySpeed 1, deltaTime 0.02 and offsets of 3 on x and
                // 0.1 on z move 0.02 on x only. Movement needs SeeY, but attacking is set either
                // way.
                if (SeeY == true)
                {
                    if ((you.position.x - ply.transform.position.x > -0.2f) && (you.position.x - ply.transform.position.x < 0.2f))
                    {
                    }
                    else
                    {
                        if (you.position.x != ply.transform.position.x)
                        {
                            if (you.position.x > ply.transform.position.x)
                            {
                                float more = you.position.x - (enemySpeed * Time.deltaTime);
                                you.position = new Vector3(more, you.position.y, you.position.z);
                            }
                            else
                            {
                                float more = you.position.x + (enemySpeed * Time.deltaTime);
                                you.position = new Vector3(more, you.position.y, you.position.z);
                            }
                        }
                    }

                    if ((you.position.z - ply.transform.position.z > -0.2f) && (you.position.z - ply.transform.position.z < 0.2f))
                    {
                    }
                    else
                    {
                        if (you.position.z != ply.transform.position.z)
                        {
                            if (you.position.z > ply.transform.position.z)
                            {
                                float more = you.position.z - (enemySpeed * Time.deltaTime);
                                you.position = new Vector3(you.position.x, you.position.y, more);
                            }
                            else
                            {
                                float more = you.position.z + (enemySpeed * Time.deltaTime);
                                you.position = new Vector3(you.position.x, you.position.y, more);
                            }
                        }
                    }
                }

                attacking = true;
                idleB = false;
            }
            else if (dist < awareness)
            {
                // Awareness band: the same per-axis approach when the player is seen, then the
                // enemy faces the player without shooting.
                if (SeeY == true)
                {
                    if ((you.position.x - ply.transform.position.x > -0.2f) && (you.position.x - ply.transform.position.x < 0.2f))
                    {
                    }
                    else
                    {
                        if (you.position.x != ply.transform.position.x)
                        {
                            if (you.position.x > ply.transform.position.x)
                            {
                                float more = you.position.x - (enemySpeed * Time.deltaTime);
                                you.position = new Vector3(more, you.position.y, you.position.z);
                            }
                            else
                            {
                                float more = you.position.x + (enemySpeed * Time.deltaTime);
                                you.position = new Vector3(more, you.position.y, you.position.z);
                            }
                        }
                    }

                    if ((you.position.z - ply.transform.position.z > -0.2f) && (you.position.z - ply.transform.position.z < 0.2f))
                    {
                    }
                    else
                    {
                        if (you.position.z != ply.transform.position.z)
                        {
                            if (you.position.z > ply.transform.position.z)
                            {
                                float more = you.position.z - (enemySpeed * Time.deltaTime);
                                you.position = new Vector3(you.position.x, you.position.y, more);
                            }
                            else
                            {
                                float more = you.position.z + (enemySpeed * Time.deltaTime);
                                you.position = new Vector3(you.position.x, you.position.y, more);
                            }
                        }
                    }
                }

                you.LookAt(ply.transform);
                attacking = false;
                idleB = false;
            }
            else
            {
                // Beyond awareness the enemy idles and neither moves nor shoots.
                idleB = true;
                attacking = false;
            }

            // Shots are spawned locally, moving at speed units per second along emite's forward
            // axis, at most once per atkSpeed seconds.
            if (attacking == true)
            {
                you.LookAt(ply.transform);

                if (timer > atkSpeed)
                {
                    Rigidbody bomb = Instantiate(proj, emite.position, emite.rotation) as Rigidbody;
                    bomb.velocity = emite.TransformDirection(new Vector3(0, 0, speed));
                    timer = 0;

                }
            }

        }

        // Burn costs Player.damage times the number of fa flags set, per second; this runs outside
        // the ready check, so it also ticks while SafeDoorScript.ready is false.
        if (burning < 3)
        {
            if (Player.fa1 == true || Player.fa2 == true || Player.fa3 == true)
            {
                if ((Player.fa1 == true && Player.fa2 == true) || (Player.fa1 == true && Player.fa3 == true) || (Player.fa2 == true && Player.fa3 == true))
                {
                    if (Player.fa1 == true && Player.fa2 == true && Player.fa3 == true)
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

            if (PE.isPlaying)
            {

            }
            else
            {
                PE.Play(true);
            }
        }
        else
        {
            if (PE.isPlaying)
                PE.Stop(true);
        }

    }
    /// <summary>
    /// Adds to the kill count and both exp totals, gives expReward × (dunglvl + 100) score, spawns
    /// the drops and destroys the enemy. No PlayerPrefs key is written and no heal is given here;
    /// the life-steal heal happens per bullet hit instead.
    /// </summary>
    public virtual void death()
    {
        LoadingScript.killd = LoadingScript.killd + 1;
        Player.exp = Player.exp + expReward;
        MStats.exp = MStats.exp + expReward;
        Player.score = Player.score + expReward * (Player.dunglvl + 100);
        // Int Random.Range excludes the upper bound, so treasure needs at least one entry for
        // treasure[num] below.
        int num = Random.Range(0, treasure.Length);

        // A boss kill clears Bosser.BigBoss and LoadingScript.newBB; the static HP is cleared by
        // OnDestroy.
        if (boss == true)
        {
            Bosser.BigBoss = false;
            LoadingScript.newBB = false;
        }

        re = treasure[num];

        if (boss == true)
            Instantiate(temp, new Vector3(transform.position.x, 1, transform.position.z), transform.rotation);
        else
            Instantiate(temp, new Vector3(transform.position.x, 1, transform.position.z), Quaternion.identity);
        Instantiate(re, new Vector3(transform.position.x, 1, transform.position.z), Quaternion.identity);
        // Destroy takes effect after the current frame, so the rest of this Update still runs and
        // may fire one more shot.
        Destroy(gameObject);
    }
    /// <summary>
    /// Removal without reward: monsta drops by one and the enemy is destroyed with no exp, score or
    /// drop.
    /// </summary>
    public virtual void undeath()
    {
        LoadingScript.monsta = LoadingScript.monsta - 1;
        Destroy(gameObject);
    }

    /// <summary>
    /// Runs for every destruction path, including death, undeath and unloading, so a boss leaving
    /// for any reason clears the shared HP.
    /// </summary>
    public virtual void OnDestroy()
    {
        if (boss == true)
            bossHPY = 0;
    }

    public virtual void OnCollisionEnter(Collision hit)
    {
        // Any collision while initB is set flips multer between 1 and -1.
        if (initB == true)
        {
            if (multer == 1)
                multer = -1;
            else
                multer = 1;
        }

        if (hit.gameObject.tag == "bullet")
        {
            if (Player.fa1 == true || Player.fa2 == true || Player.fa3 == true)
                burning = 0;

            // A roll of 4 in 0..4 is a one-in-five crit; the multiplier is 1 plus the number of cr
            // flags set, and Player.critTimer resets when flags apply.
            int critical = Random.Range(0, 5);

            if (critical == 4)
            {
                if (Player.cr1 == true || Player.cr2 == true || Player.cr3 == true)
                {
                    if (Player.cr1 == true && Player.cr2 == true || (Player.cr2 == true && Player.cr3 == true) || (Player.cr1 == true && Player.cr3 == true))
                    {
                        if (Player.cr1 == true && Player.cr2 == true && Player.cr3 == true)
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

            // With any ls flag set, each bullet hit heals dml while the player is below maxHP, and
            // otherwise sets HP to maxHP.
            if (Player.ls1 == true || Player.ls2 == true || Player.ls3 == true)
            {
                enemyHP -= Player.damage * multi;
                if (Player.curHP < Player.maxHP)
                    Player.curHP = Player.curHP + Player.dml;
                else
                    Player.curHP = Player.maxHP;
            }
            else
            {
                enemyHP -= Player.damage * multi;
            }

            // One, two or three slow flags select slow11, slow22 or slow33, and Stimer restarts so
            // the slow lasts 0.3 s past the latest hit.
            if (Player.slow1 == true || Player.slow2 == true || Player.slow3 == true)
            {
                if ((Player.slow1 == true && Player.slow2 == true) || (Player.slow1 == true && Player.slow3 == true) || (Player.slow2 == true && Player.slow3 == true))
                {
                    if (Player.slow1 == true && Player.slow2 == true && Player.slow3 == true)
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
        {
            // A collision has a single tag, so multi is still 1 here and mbullet damage equals
            // MStats.damage.
            enemyHP -= MStats.damage * multi;
        }

        // Reset so a crit from this hit doesn't carry into the next collision.
        multi = 1;
    }
}
