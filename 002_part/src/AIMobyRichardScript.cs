/*
 * Drives one enemy each frame. Update measures its distance to the player and picks one of four
 * bands (slowdown, agro, awareness, beyond), which switch the steering and chase components on or
 * off. It then applies the hit-flash tint, pending damage from Player's static flags, burn and
 * slow effects, the animation and projectile firing on a timer. The collision and trigger
 * callbacks only change fields, such as HP, flashTimer, burning, the slow flags and harlemshake,
 * that Update acts on in later frames. Once HP has stayed at or below 0 for 0.2 s of counted time,
 * death() records the kill, spawns two objects and sets deadMove, after which Update only parks
 * the object. Start must run first, because it caches the colours and base speed that the flash
 * and slow code restore.
 */
using UnityEngine;

[System.Serializable]
public class AIMobyRichardScript : MonoBehaviour
{
    /// <summary>
    /// Hit points, lowered by bullet, nitro and mbullet collisions, the one-time litd damage and
    /// burning; Update starts the death delay once this is at or below 0.
    /// </summary>
    public float enemyHP;
    public Transform you;
    public bool attacking;
    /// <summary>
    /// The three range fields are tested nearest first (slowdown, then agro, then awareness), so
    /// every band is reachable only while slowdown &lt; agro &lt; awareness; with the defaults 2.4,
    /// 5 and 10, a player 4 units away falls in the agro band and is chased and shot at.
    /// </summary>
    public float awareness = 10;
    public float agro = 5;
    public float slowdown = 2.4f;
    public float expReward = 12;
    /// <summary>
    /// Live speed copied into steer.m_maxSpeed by the agro and awareness bands; the slow code
    /// rewrites it from ES on every frame the main branch runs.
    /// </summary>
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
    public GameObject number;
    public GameObject temp;
    public bool boss;
    [System.NonSerialized]
    public static float bossHPY;
    public float bossHIP;
    public bool slow11;
    public bool slow22;
    public bool slow33;
    /// <summary>
    /// Base speed cached in Start; each slow divides this value rather than enemySpeed, so repeated
    /// slows don't compound.
    /// </summary>
    public float ES;
    /// <summary>
    /// Seconds since the last slowing bullet; once past 0.3 the slow flags clear and enemySpeed
    /// returns to ES.
    /// </summary>
    public float Stimer;
    public float multi = 1;
    /// <summary>
    /// Seconds since the last bullet hit made while a fa flag was set; burn damage and the PE
    /// effect run while it is below 3, and the starting value of 3 keeps both off until the first
    /// such hit.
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
    /// <summary>
    /// pTime cycles from 0 to wtime; pPos is the position sampled at the start of each cycle and is
    /// used to spot an enemy that has not moved.
    /// </summary>
    public float pTime;
    public Vector3 pPos;
    public float multer = 1;
    public bool failSafe;
    public bool beenhit;
    public bool SeeY;
    public GameObject plyy;
    /// <summary>
    /// Set to 0 by bullet and nitro hits; for the next 0.1 s Update paints the antizor renderers
    /// with acr, then restores the cached colours.
    /// </summary>
    public float flashTimer;
    public GameObject[] antizor;
    /// <summary>
    /// c and be are indexed with antizor's indices, so both arrays need at least antizor.Length
    /// entries.
    /// </summary>
    public Color[] c;
    public Color[] be;
    public Color acr;
    public Color secondary;
    public bool antFuck;
    /// <summary>
    /// Lets the death clip play once; it is cleared right after the clip starts.
    /// </summary>
    public bool sB = true;

    public GameObject[] players;
    public GameObject closestEnemy;
    public float dister;
    public bool finder;

    public GameObject plya;

    public SteeringAgentComponent steer;
    public Interaction_Chase chase;

    /// <summary>
    /// Set by death and undeath; from then on Update takes only the branch that parks the object
    /// and keeps its movement components off.
    /// </summary>
    public bool deadMove;

    public PathAgentComponent pather;
    public NavigationAgentComponent naver;

    public bool anunce;

    public float sandxspeed;
    public float sandzspeed;
    public bool sandwigga;
    public Rigidbody lolrigid;
    public bool harlemshake;

    /// <summary>
    /// Suffix of the PlayerPrefs key written on death, e.g. 7 gives "MON7".
    /// </summary>
    public int monNum;

    /// <summary>
    /// Raised by OnTriggerStay for any trigger not tagged timeFreeze; Update consumes it by
    /// clearing both it and harlemshake.
    /// </summary>
    public bool safetyCheck;

    public virtual void Start()
    {
        // Chasing starts off; only the agro and awareness bands in Update turn it on.
        chase.enabled = false;
        deadMove = false;

        ES = enemySpeed;

        // Caches each renderer's first material colour, and the second material's colour when
        // antFuck is false and one exists, so the hit flash can restore them.
        for (int x = 0; x < antizor.Length; x++)
        {
            c[x] = antizor[x].renderer.material.color;
            if (antFuck == false)
            {
                if (antizor[x].renderer.materials.Length > 1)
                    be[x] = antizor[x].renderer.materials[1].color;
            }
        }

        // Both fields hold the first Player-tagged object found here; Update reads them every
        // frame without searching again, so such an object must exist before Start runs.
        ply = GameObject.FindWithTag("Player");
        plya = GameObject.FindWithTag("Player");
    }
    public virtual void Update()
    {
        if (safetyCheck)
        {
            harlemshake = false;
            safetyCheck = false;
        }

        // Drift applied while inside a sand trigger: sandxspeed / 5 units per second along x, so a
        // trigger speed of 10 moves the enemy 2 units a second.
        if (sandwigga)
        {
            transform.position = new Vector3(transform.position.x + sandxspeed / 5 * Time.deltaTime, transform.position.y, transform.position.z);
            transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + sandzspeed / 5 * Time.deltaTime);
        }

        // Parked state after death or undeath: the object is held at height 20 with all movement
        // and pathing stopped, and none of the combat, animation or damage logic below runs.
        if (deadMove)
        {
            int i = 20;
            transform.position = new Vector3(transform.position.x, i, transform.position.z);

            chase.enabled = false;
            steer.enabled = false;
            if (pather.HasActiveRequest())
                pather.CancelActiveRequest();
            naver.CancelActiveRequest();
            pather.enabled = false;
            naver.enabled = false;
        }
        else
        {
            dist = Vector3.Distance(plya.transform.position, you.position);

            // Nearest band: the enemy stands still and attacks, with chasing and steering off.
            if (dist < slowdown)
            {
                attacking = true;
                idleB = false;

                steer.m_maxSpeed = 0;
                steer.enabled = false;

                chase.enabled = false;
            }
            else if (dist < agro)
            {
                // Middle band: the enemy attacks while chasing at the current enemySpeed.
                attacking = true;
                idleB = false;
                steer.m_maxSpeed = enemySpeed;
                steer.enabled = true;

                chase.enabled = true;
            }
            else if (dist < awareness)
            {
                // Outer band: the enemy turns to face the player and chases without shooting.
                finder = false;

                you.LookAt(ply.transform);

                attacking = false;
                idleB = false;

                steer.m_maxSpeed = enemySpeed;
                steer.enabled = true;

                chase.enabled = true;
            }
            else
            {
                // Beyond awareness: idle, with steering, chase and the path agent all off.
                finder = true;

                idleB = true;
                attacking = false;

                steer.m_maxSpeed = 0;
                steer.enabled = false;

                chase.enabled = false;
                pather.enabled = false;
            }

            flashTimer += Time.deltaTime;

            // For the first 0.1 s after a hit, the else branch paints every antizor renderer with
            // acr; after that the cached colours are written back each frame.
            if (flashTimer >= 0.1f)
            {
                for (int x = 0; x < antizor.Length; x++)
                {
                    if (antFuck == true)
                        antizor[x].renderer.material.color = c[x];
                    else
                    {
                        if (antizor[x].renderer.materials.Length > 1)
                        {
                            antizor[x].renderer.material.color = c[x];
                            antizor[x].renderer.materials[1].color = be[x];
                        }
                        else
                            antizor[x].renderer.material.color = c[x];
                    }
                }
            }
            else
            {
                for (int x = 0; x < antizor.Length; x++)
                {
                    if (antFuck == true)
                        antizor[x].renderer.material.color = acr;
                    else
                    {
                        if (antizor[x].renderer.materials.Length > 1)
                        {
                            antizor[x].renderer.material.color = acr;
                            antizor[x].renderer.materials[1].color = acr;
                        }
                        else
                            antizor[x].renderer.material.color = acr;
                    }
                }
            }

            // Nothing in this class clears beenhit, so litd damage lands at most once per enemy;
            // if all three flags are set in the same frame they stack to 1 + 2.5 + 4 = 7.5 times
            // Player.damage.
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

            // Stuck check: pPos is sampled during the first 0.05 s of each wtime cycle. If the
            // enemy is still within 0.05 of it on both x and z during the last 0.3 s of the cycle,
            // initB is set and init counts up to itime. With wtime 1.3, the test window is pTime
            // 1.0 to 1.3.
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

            // The bands above never set idleB and attacking both true, so in this frame the choice
            // is really between "runAtk", "run" and "idle".
            if (deadMove)
            {

            }
            else if (idleB == true && attacking == true)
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

            if (fireBoss == true)
            {
                // Spawns fire every fireTuna seconds (about five a second at 0.2), at the enemy's
                // position with the emitter's rotation.
                fireTimer += Time.deltaTime;

                if (fireTimer > fireTuna)
                {
                    Instantiate(fire, transform.position, emite.rotation);
                    fireTimer = 0;
                }
            }

            if (bossHPY > 0)
                Player.ssshhh = true;
            else
                Player.ssshhh = false;

            burning += Time.deltaTime;

            Stimer += Time.deltaTime;

            // Slow flags clear 0.3 s after the last slowing hit, and the checks below run in
            // order, so if several flags are set the last true one wins; for example ES 3 with
            // slow22 gives 3 / 2.25 ≈ 1.33. The new speed reaches steer.m_maxSpeed only next
            // frame, because the bands above already copied enemySpeed.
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

            // While harlemshake is set, and likewise while SafeDoorScript.ready is false, the
            // enemy is held idle facing the player with steering off, overriding the band choice
            // above. Chase stays as the bands left it, and the shot and death timers don't
            // advance, so an enemy at 0 HP doesn't die until the hold ends.
            if (harlemshake == true)
            {
                anim.Play("idle");
                initB = false;
                you.LookAt(ply.transform);
                steer.m_maxSpeed = 0;
                steer.enabled = false;
            }

            else if (SafeDoorScript.ready == false)
            {
                anim.Play("idle");
                initB = false;
                you.LookAt(ply.transform);
                steer.m_maxSpeed = 0;
                steer.enabled = false;
            }
            else
            {
                rtimer = rtimer + Time.deltaTime;

                timer += Time.deltaTime;

                // dTimer grows only while HP stays at or below 0 here; death() runs once it passes
                // 0.2 s and sets deadMove, so the next frame takes the parked branch and death()
                // is not reached again.
                if (enemyHP <= 0)
                {
                    deadB = true;
                    dTimer += Time.deltaTime;
                    if (sB == true)
                    {
                        audio.PlayOneShot(shoot);
                        sB = false;
                    }
                    if (dTimer > 0.2f)
                        death();
                }
                else
                {
                    deadB = false;
                    dTimer = 0;
                }

                dist = Vector3.Distance(plya.transform.position, you.position);

                if (attacking == true)
                {
                    you.LookAt(ply.transform);

                    if (timer > atkSpeed)
                    {
                        // With MultiplayerNew.conn set, the projectile is created through
                        // Network.Instantiate in group 0, otherwise locally; either way it moves
                        // at speed units per second along emite's forward axis.
                        if (MultiplayerNew.conn == true)
                        {
                            Rigidbody bomb = Network.Instantiate(proj, emite.position, emite.rotation, 0) as Rigidbody;
                            bomb.velocity = emite.TransformDirection(new Vector3(0, 0, speed));
                            timer = 0;
                        }
                        else
                        {
                            Rigidbody bomb = Instantiate(proj, emite.position, emite.rotation) as Rigidbody;
                            bomb.velocity = emite.TransformDirection(new Vector3(0, 0, speed));
                            timer = 0;
                        }
                    }
                }
            }

            // Burn damage per second is Player.damage times the number of fa flags set; for
            // example damage 10 with two flags costs 20 HP a second, about 60 over the 3 s window.
            // This block runs even during a hold, so burning can bring HP to 0 while the enemy is
            // held.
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
    }

    /// <summary>
    /// Called from Update once the death delay passes; the object is parked by deadMove rather than
    /// destroyed.
    /// </summary>
    public virtual void death()
    {
        string mony = "MON" + monNum;

        PlayerPrefs.SetInt(mony, 1);

        LoadingScript.killd = LoadingScript.killd + 1;
        Player.exp = Player.exp + expReward;
        MStats.exp = MStats.exp + expReward;
        // Score gains expReward × (dunglvl + 100), so a reward of 12 at dunglvl 3 adds 1236.
        Player.score = Player.score + expReward * (Player.dunglvl + 100);
        // Random.Range with ints excludes the upper bound, so num is in 0..Length-1; treasure must
        // hold at least one entry because treasure[num] is read below.
        int num = Random.Range(0, treasure.Length);
        // With any ls flag set, a kill heals dml while the player is below maxHP; otherwise HP is
        // set to maxHP.
        if (Player.ls1 == true || Player.ls2 == true || Player.ls3 == true)
        {
            if (Player.curHP < Player.maxHP)
                Player.curHP = Player.curHP + Player.dml;
            else
                Player.curHP = Player.maxHP;
        }

        // A boss kill clears Bosser.BigBoss and sets LoadingScript.BossBeater; because newBB is
        // set to false first, the "newbb" pref is saved as 0.
        if (boss == true)
        {
            Bosser.BigBoss = false;
            LoadingScript.newBB = false;
            LoadingScript.BossBeater = true;
            float newbad;
            if (LoadingScript.newBB == true)
                newbad = 1;
            else
                newbad = 0;

            PlayerPrefs.SetFloat("newbb", newbad);
        }

        re = treasure[num];

        // temp and the chosen treasure both spawn at y = 1 under the enemy; only a boss's temp
        // keeps the enemy's rotation.
        if (boss == true)
            Instantiate(temp, new Vector3(transform.position.x, 1, transform.position.z), transform.rotation);
        else
            Instantiate(temp, new Vector3(transform.position.x, 1, transform.position.z), Quaternion.identity);
        Instantiate(re, new Vector3(transform.position.x, 1, transform.position.z), Quaternion.identity);
        if (MultiplayerNew.conn == true)
        {
            deadMove = true;
        }
        else
            deadMove = true;

        chase.deadPlayer();

        chase.enabled = false;
        steer.enabled = false;

        // With anunce set, the kill shows a tip through Player.str and restarts Player.eTimer.
        if (anunce == true)
        {
            Player.eTimer = 0;
            Player.str = "Dodge and Shoot monsters as they will not hesitate to pixelate you!";
        }
    }

    /// <summary>
    /// Removal without reward: monsta drops by one, no exp, score, pref or drop is given, and the
    /// object is parked like a dead one.
    /// </summary>
    public virtual void undeath()
    {
        LoadingScript.monsta = LoadingScript.monsta - 1;
        chase.enabled = false;
        steer.enabled = false;
        deadMove = true;
    }

    public virtual void OnCollisionEnter(Collision hit)
    {
        // Nitro hits deal a flat 2 × Player.damage, ignoring crits, and start the hit flash.
        if (hit.gameObject.tag == "nitro")
        {
            flashTimer = 0;
            enemyHP -= Player.damage * 2;
        }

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
            flashTimer = 0;

            // A bullet hit made while any fa flag is set restarts the 3 s burn window.
            if (Player.fa1 == true || Player.fa2 == true || Player.fa3 == true)
                burning = 0;

            // The int range is 0..4, so a roll of 4 is a one-in-five crit; the multiplier is 1
            // plus the number of cr flags set, and a crit with flags also resets Player.critTimer.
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

            if (Player.ls1 == true || Player.ls2 == true || Player.ls3 == true)
            {
                enemyHP -= Player.damage * multi;
            }
            else
            {
                enemyHP -= Player.damage * multi;
            }

            // Slow strength follows the number of slow flags set (one gives slow11, two slow22,
            // three slow33); Stimer restarts so the effect lasts 0.3 s past the latest hit.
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

        // A collision has a single tag, so multi is still 1 here and mbullet damage equals
        // MStats.damage.
        if (hit.gameObject.tag == "mbullet")
        {
            enemyHP -= MStats.damage * multi;
        }

        // Reset so a crit never carries over to the next collision.
        multi = 1;
    }

    /// <summary>
    /// Runs every physics step for each overlapping trigger; sand copies the trigger's current
    /// speeds each time.
    /// </summary>
    public virtual void OnTriggerStay(Collider hit)
    {
        if (hit.gameObject.tag == "sand")
        {
            sandxspeed = hit.gameObject.GetComponent<MovableTrigger>().XspeedRet();
            sandzspeed = hit.gameObject.GetComponent<MovableTrigger>().ZspeedRet();
            sandwigga = true;
        }

        // Any trigger not tagged timeFreeze, sand included, clears harlemshake and raises
        // safetyCheck, so when a timeFreeze and another trigger overlap the enemy, the last
        // callback of the step decides.
        if (hit.gameObject.tag == "timeFreeze")
        {
            harlemshake = true;
        }
        else
        {
            safetyCheck = true;
            harlemshake = false;
        }
    }
    /// <summary>
    /// Leaving sand stops the drift; leaving a timeFreeze ends the hold.
    /// </summary>
    public virtual void OnTriggerExit(Collider hit)
    {
        if (hit.gameObject.tag == "sand")
            sandwigga = false;

        if (hit.gameObject.tag == "timeFreeze")
            harlemshake = false;
    }
}
