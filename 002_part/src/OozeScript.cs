/*
 * Drives a chasing enemy whose behaviour, once SafeDoorScript.ready is set, depends on the
 * player's distance. When very close it holds and faces the player. Inside agro it always chases.
 * Out to awareness it chases and turns toward the player, unless it is briefly relaxed after a
 * collision. Beyond that it idles. It swaps materials for idle, walking and dead, and uses the
 * same slow, burn and delayed-death rules as NewSkullCodeHolyF. On death, a bigg 1 ooze splits
 * into two copies with no reward, while any other size grants experience and score and drops
 * treasure.
 */
using UnityEngine;
using UnityScript.Lang;
using System;

[Serializable]
public class OozeScript : MonoBehaviour
{
    public float enemyHP;
    /// <summary>
    /// you is the transform that moves and turns. death reads this component's own transform for
    /// spawn positions.
    /// </summary>
    public Transform you;
    public Boolean attacking;
    /// <summary>
    /// Distance bands with the defaults: under slowdown 2.4 the ooze stops and attacks, under agro
    /// 5 it always chases, and under awareness 10 it chases unless relaxed.
    /// </summary>
    public float awareness;
    public float agro;
    public float slowdown;
    public float expReward;
    public float enemySpeed;
    public GameObject ply;
    public float dist;
    public float timer;
    public float atkSpeed;
    public float speed;
    public Rigidbody proj;
    public Material walking;
    public Material idle;
    public Material dead;
    public Boolean idleB;
    public Boolean deadB;
    public float dTimer;
    public Material mat;
    public GameObject trans;
    public Transform emite;
    public GameObject[] treasure;
    public GameObject re;
    public AudioClip shoot;
    /// <summary>
    /// Any collision sets relax, and Update clears it about 0.1 s later. While it is set, the ooze
    /// neither chases nor updates its state in the agro-to-awareness band.
    /// </summary>
    public Boolean relax;
    public float rtimer;
    public GameObject number;
    public GameObject ooze;
    /// <summary>
    /// Only the value 1 makes death split the ooze.
    /// </summary>
    public float bigg;
    public Boolean slow11;
    public Boolean slow22;
    public Boolean slow33;
    public float ES;
    public float Stimer;
    public float mutli;
    public float burning;
    public ParticleSystem PE;
    public OozeScript()
    {
        awareness = 10;
        agro = 5;
        slowdown = 2.4f;
        expReward = 12;
        enemySpeed = 1;
        atkSpeed = .3f;
        speed = 12;
        bigg = 1;
        burning = 3;
    }
    public virtual void Start()
    {
        ES = enemySpeed;
    }
    public virtual void Update()
    {
        burning += Time.deltaTime;
        Stimer += Time.deltaTime;
        // Slow flags expire 0.3 s after the last slowing hit, and the strongest set flag wins
        // because it is applied last; ES 1 with slow33 gives about 0.29.
        if (Stimer >= .3f)
        {
            slow11 = false;
            slow22 = false;
            slow33 = false;
            enemySpeed = ES;
        }
        if (slow11)
        {
            enemySpeed = ES / 1.5f;
        }
        if (slow22)
        {
            enemySpeed = ES / 2.25f;
        }
        if (slow33)
        {
            enemySpeed = ES / 3.5f;
        }
        if (SafeDoorScript.ready)
        {
            // relax is tested before rtimer advances, so it clears on the first frame in which
            // rtimer already exceeds 0.1.
            if (rtimer > .1f)
            {
                relax = false;
            }
            rtimer += Time.deltaTime;
            timer += Time.deltaTime;
            if (enemyHP > 0)
            {
                deadB = false;
                dTimer = 0;
            }
            else
            {
                // Death waits until HP has stayed at or under zero for more than 0.3 s. The clip
                // is played once, on the first frame of that window.
                if (!deadB)
                {
                    audio.PlayOneShot(shoot);
                }
                deadB = true;
                dTimer += Time.deltaTime;
                if (dTimer > .3f)
                {
                    death();
                }
            }
            ply = GameObject.FindWithTag("Player");
            dist = Vector3.Distance(ply.transform.position,you.position);
            // The material follows idleB from the previous frame, because the distance checks
            // below update it afterward.
            if (!deadB)
            {
                if (idleB)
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
            // Inside slowdown the ooze does not move. It only flags attacking and turns to face
            // the player at the end of the block.
            if (dist < slowdown)
            {
                attacking = true;
                idleB = false;
            }
            else
            {
                if ((dist >= agro))
                {
                    // While relax is set in this band, nothing moves, and attacking and idleB keep
                    // their old values.
                    if (!relax)
                    {
                        if (dist < awareness)
                        {
                            // Each axis moves only when the gap on it is at least 0.2. Both axes
                            // step at enemySpeed per second, so a diagonal approach covers about
                            // 1.41 times that distance.
                            if (!(((you.position.x - ply.transform.position.x) <= -0.2f)) && !(((you.position.x - ply.transform.position.x) >= 0.2f)))
                            {
                            }
                            else
                            {
                                if (you.position.x != ply.transform.position.x)
                                {
                                    if (you.position.x > ply.transform.position.x)
                                    {
                                        Vector3 pos = you.position;
                                        pos.x -= enemySpeed * Time.deltaTime;
                                        you.position = pos;
                                    }
                                    else
                                    {
                                        Vector3 pos = you.position;
                                        pos.x += enemySpeed * Time.deltaTime;
                                        you.position = pos;
                                    }
                                }
                            }
                            if (!(((you.position.z - ply.transform.position.z) <= -0.2f)) && !(((you.position.z - ply.transform.position.z) >= 0.2f)))
                            {
                            }
                            else
                            {
                                if (you.position.z != ply.transform.position.z)
                                {
                                    if (you.position.z > ply.transform.position.z)
                                    {
                                        Vector3 pos = you.position;
                                        pos.z -= enemySpeed * Time.deltaTime;
                                        you.position = pos;
                                    }
                                    else
                                    {
                                        Vector3 pos = you.position;
                                        pos.z += enemySpeed * Time.deltaTime;
                                        you.position = pos;
                                    }
                                }
                            }
                            // In this band the ooze faces the player while walking but leaves
                            // attacking false.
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
                else
                {
                    // Between slowdown and agro, the ooze chases with the same per-axis steps
                    // whether or not relax is set, and counts as attacking.
                    if (!(((you.position.x - ply.transform.position.x) <= -0.2f)) && !(((you.position.x - ply.transform.position.x) >= 0.2f)))
                    {
                    }
                    else
                    {
                        if (you.position.x != ply.transform.position.x)
                        {
                            if (you.position.x > ply.transform.position.x)
                            {
                                Vector3 pos = you.position;
                                pos.x -= enemySpeed * Time.deltaTime;
                                you.position = pos;
                            }
                            else
                            {
                                Vector3 pos = you.position;
                                pos.x += enemySpeed * Time.deltaTime;
                                you.position = pos;
                            }
                        }
                    }
                    if (!(((you.position.z - ply.transform.position.z) <= -0.2f)) && !(((you.position.z - ply.transform.position.z) >= 0.2f)))
                    {
                    }
                    else
                    {
                        if (you.position.z != ply.transform.position.z)
                        {
                            if (you.position.z > ply.transform.position.z)
                            {
                                Vector3 pos = you.position;
                                pos.z -= enemySpeed * Time.deltaTime;
                                you.position = pos;
                            }
                            else
                            {
                                Vector3 pos = you.position;
                                pos.z += enemySpeed * Time.deltaTime;
                                you.position = pos;
                            }
                        }
                    }
                    attacking = true;
                    idleB = false;
                }
            }
            if (attacking)
            {
                you.LookAt(ply.transform);
            }
        }
        // While burning is under 3, HP drains by Player.damage per second times the number of fa
        // flags set. The particle effect runs only during that window.
        if (burning < 3)
        {
            if (Player.fa1 || Player.fa2 || Player.fa3)
            {
                if ((Player.fa1 && Player.fa2) || (Player.fa1 && Player.fa3) || (Player.fa2 && Player.fa3))
                {
                    if ((Player.fa1 && Player.fa2 && Player.fa3))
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
            {
                PE.Stop(true);
            }
        }
    }
    public virtual void undeath()
    {
        LoadingScript.monsta--;
        UnityEngine.Object.Destroy(gameObject);
    }
    /// <summary>
    /// With bigg 1, two oozes are spawned 0.3 to the left and right at height 0.74 and the kill is
    /// counted, with no experience or treasure. Any other bigg grants expReward experience and a
    /// score of expReward × (dunglvl + 100), e.g. 12 × 101 = 1212 at level 1. It also drops one
    /// random treasure at ground level, so treasure must not be empty.
    /// </summary>
    public virtual void death()
    {
        int check;
        if (bigg == 1)
        {
            UnityEngine.Object.Instantiate(ooze,new Vector3((float)transform.position.x - .3f,(float).74f,(float)transform.position.z),Quaternion.identity);
            UnityEngine.Object.Instantiate(ooze,new Vector3((float)transform.position.x + .3f,(float).74f,(float)transform.position.z),Quaternion.identity);
            LoadingScript.killd++;
        }
        else
        {
            check = UnityEngine.Random.Range(0,Extensions.get_length(treasure));
            Player.exp += expReward;
            Player.score += expReward * (Player.dunglvl + 100);

            re = treasure[check];
            UnityEngine.Object.Instantiate(re,new Vector3((float)transform.position.x,0f,(float)transform.position.z),Quaternion.identity);
        }
        UnityEngine.Object.Destroy(gameObject);
    }
    public virtual void OnCollisionEnter(Collision hit)
    {
        int mult;
        // Unlike NewSkullCodeHolyF, bullets count at any distance and always remove exactly
        // Player.damage HP.
        if ((hit.gameObject.tag == "bullet"))
        {
            if(Player.fa1 || Player.fa2 || Player.fa3)
            {
                burning = 0;
            }
            // A one-in-five roll with any cr flag resets Player.critTimer. The HP loss below does
            // not depend on this roll.
            int mast = UnityEngine.Random.Range(0, 5);
            if (mast == 4)
            {
                if (Player.cr1 || Player.cr2 || Player.cr3)
                {
                    if ((Player.cr1 && Player.cr2) || (Player.cr2 && Player.cr3) || (Player.cr1 && Player.cr3))
                    {
                        if ((Player.cr1 && Player.cr2 && Player.cr3))
                        {
                            mult = 4;
                        }
                        else
                        {
                            mult = 3;
                        }
                    }
                    else
                    {
                        mult = 2;
                    }
                    Player.critTimer = 0;
                }
                else
                {
                    mult = 1;
                }
            }
            // With any ls flag, the player also gains Player.dml HP while below maxHP, and is set
            // to maxHP otherwise.
            if (Player.ls1 || Player.ls2 || Player.ls3)
            {
                enemyHP -= Player.damage;
                mult = 0;
                if (Player.curHP < Player.maxHP)
                {
                    Player.curHP += Player.dml;
                }
                else
                {
                    Player.curHP = Player.maxHP;
                }
            }
            else
            {
                enemyHP -= Player.damage;
                mult = 0;
            }
            // One, two or three slow flags set slow11, slow22 or slow33 and restart the 0.3 s
            // window.
            if (Player.slow1 || Player.slow2 || Player.slow3)
            {
                if ((Player.slow1 && Player.slow2) || (Player.slow1 && Player.slow3) || (Player.slow2 && Player.slow3))
                {
                    if ((Player.slow1 && Player.slow2 && Player.slow3))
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
        // Touching a Coldeath object removes the ooze through undeath, which lowers
        // LoadingScript.monsta and gives no reward.
        if ((hit.gameObject.tag == "Coldeath"))
        {
            undeath();
        }
        // Every collision, bullet or not, sets relax and restarts its timer, which pauses
        // mid-range chasing for about 0.1 s.
        relax = true;
        rtimer = 0;
        mult = 1;
    }
    public virtual void Main()
    {
    }
}
