/*
 * Drives an enemy that wanders back and forth inside a square of half-width RMov around its spawn
 * point, at randomly re-rolled speeds, once SafeDoorScript.ready is set and the player is within
 * awake. Bullet hits deal damage with a chance of a critical multiplier, may heal the player,
 * start a burn and apply a short slow, all based on the player's static upgrade flags. Update
 * applies the slow and the burn each frame. Once HP stays at or below zero, the enemy awards
 * experience and score, drops random treasure and destroys itself.
 */
using UnityEngine;
using UnityScript.Lang;
using System;

[Serializable]
public class NewSkullCodeHolyF : MonoBehaviour
{
    public float leftMax;
    public float rightMax;
    public float upMax;
    public float downMax;
    public float speed;
    public float Occur;
    private bool upChange;
    private bool leftChange;
    private Transform thisTransform;
    private float speedUp;
    private float speedLeft;
    private float upTimer;
    private float downTimer;
    private float UT;
    private float DT;
    public float ZLock;
    public float swayLength;
    private float timer;
    private bool sway;
    public float swayIntencity;
    public Vector3 originPos;
    public float enemyHP;
    public Boolean deadB;
    public float dTimer;
    public float expReward;
    public GameObject[] treasure;
    public GameObject re;
    public Material dead;
    public Material alive;
    public GameObject trans;
    public float RMov;
    public AudioClip shoot;
    public float dist;
    public GameObject ply;
    public float awake;
    public Boolean slow11;
    public Boolean slow22;
    public Boolean slow33;
    /// <summary>
    /// ES keeps the unslowed speed so a slow can be undone, and Stimer counts seconds since the
    /// last slowing hit.
    /// </summary>
    public float ES;
    public float Stimer;
    public GameObject temp;
    public float multi;
    /// <summary>
    /// Seconds since the last burning hit. Starting at 3 means there is no burn until a bullet sets
    /// it to 0.
    /// </summary>
    public float burning;
    public ParticleSystem PE;

    public NewSkullCodeHolyF()
    {
        leftMax = -10;
        rightMax = 10;
        upMax = 10;
        downMax = -10;
        speed = 1;
        Occur = 2;
        upChange = true;
        leftChange = true;
        swayLength = 1;
        sway = true;
        swayIntencity = 2;
        enemyHP = 15;
        expReward = 30;
        RMov = 4.3f;
        awake = 12;
        multi = 1;
        burning = 3;
    }
    public virtual void Start()
    {
        thisTransform = (Transform)GetComponent(typeof(Transform));
        originPos = thisTransform.position;
        ES = speed;
    }
    public virtual void Update()
    {
        burning += Time.deltaTime;
        Stimer += Time.deltaTime;
        // A slow lasts 0.3 s from the last slowing hit. After that, all slow flags clear and speed
        // returns to ES. Otherwise the strongest set flag wins because it is applied last; with ES
        // 1, slow22 gives about 0.44.
        if (Stimer >= .3f)
        {
            slow11 = false;
            slow22 = false;
            slow33 = false;
            speed = ES;
        }
        if (slow11)
        {
            speed = ES / 1.5f;
        }
        if (slow22)
        {
            speed = ES / 2.25f;
        }
        if (slow33)
        {
            speed = ES / 3.5f;
        }
        // Nothing below moves, dies or updates dist until SafeDoorScript.ready is set. The burn
        // damage after this block still runs.
        if (SafeDoorScript.ready)
        {
            ply = GameObject.FindWithTag("Player");
            dist = Vector3.Distance(ply.transform.position, thisTransform.position);

            if (enemyHP > 0)
            {
                deadB = false;
                dTimer = 0f;
            }
            else
            {

                // Death waits until HP has stayed at or under zero for more than 0.3 s. The clip
                // is played on the first frame of that window.
                if (deadB == false) audio.PlayOneShot(shoot);
                deadB = true;
                dTimer += Time.deltaTime;

                if (dTimer > .3f)
                {

                    death();
                }


            }

            // The bounds are rebuilt from originPos every frame; with origin x 2 and RMov 4.3, the
            // x range is -2.3 to 6.3. Direction flips only after a bound has been crossed, so the
            // enemy can overshoot by one frame's step.
            upMax = originPos.z + (RMov);
            downMax = originPos.z - (RMov);
            leftMax = originPos.x - (RMov);
            rightMax = originPos.x + (RMov);
            upTimer += Time.deltaTime;
            downTimer += Time.deltaTime;
            timer += Time.deltaTime;
            if (dist < awake)
            {
                if (upTimer > UT)
                {
                    // The integer Range gives 4 to 10 and 4 to 13. Divided by Occur (2 by
                    // default), the interval runs 2 to 5 s and the z speed 2 to 6.5. UT starts at
                    // 0, so the first awake frame rolls.
                    UT = UnityEngine.Random.Range((int)4, (int)11) / Occur;
                    speedUp = UnityEngine.Random.Range((int)4, (int)14) / Occur;
                    upTimer = 0;
                }
                if (downTimer > DT)
                {
                    // Both operands are integers here, so the division truncates: the interval is
                    // a whole 0 to 4 s and the x speed a whole 0 to 5.
                    DT = UnityEngine.Random.Range(1, 9) / 2;
                    speedLeft = UnityEngine.Random.Range(1, 11) / 2;
                    downTimer = 0;
                }
                // Each axis moves on its own at its rolled speed times the current, possibly
                // slowed, speed factor.
                if (upChange)
                {
                    Vector3 pos = thisTransform.position;
                    pos.z += speedUp * Time.deltaTime * speed;
                    thisTransform.position = pos;
                }
                else
                {
                    Vector3 pos = thisTransform.position;
                    pos.z -= speedUp * Time.deltaTime * speed;
                    thisTransform.position = pos;
                }
                if (leftChange)
                {
                    Vector3 pos = thisTransform.position;
                    pos.x += speedLeft * Time.deltaTime * speed;
                    thisTransform.position = pos;
                }
                else
                {
                    Vector3 pos = thisTransform.position;
                    pos.x -= speedLeft * Time.deltaTime * speed;
                    thisTransform.position = pos;
                }
                if (thisTransform.position.x > rightMax)
                {
                    leftChange = false;
                }
                if (thisTransform.position.x < leftMax)
                {
                    leftChange = true;
                }
                if (thisTransform.position.z > upMax)
                {
                    upChange = false;
                }
                if (thisTransform.position.z < downMax)
                {
                    upChange = true;
                }
            }
           
        }
        // For 3 s after a burning hit, HP drains each second by Player.damage times the number of
        // fa flags set now. Damage 5 with two flags costs 10 HP per second. The particle effect
        // plays for the same window and stops afterward.
        if (burning < 3) {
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
    public virtual void OnCollisionEnter(Collision hit)
    {
        // Hits count only while dist is under awake. dist is set only in Update once
        // SafeDoorScript.ready holds, so until then it keeps its initial 0.
        if (dist < awake)
        {
            if ((hit.gameObject.tag == "bullet"))
            {

                if (Player.fa1 || Player.fa2 || Player.fa3)
                {
                    burning = 0;
                }
            
                // Range(0, 5) yields 0 to 4, so the crit check passes one time in five. The
                // multiplier is 2, 3 or 4 for one, two or all three cr flags, and it goes back to
                // 1 at the end of this method.
                int mult = UnityEngine.Random.Range(0, 5);
                if (mult == 4)
                {
                    if (Player.cr1 || Player.cr2 || Player.cr3)
                    {
                        if ((Player.cr1 && Player.cr2) || (Player.cr2 && Player.cr3) || (Player.cr1 && Player.cr3))
                        {
                            if ((Player.cr1 && Player.cr2 && Player.cr3))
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
                        Player.critTimer = 0f;
                    }
                    else
                    {
                        multi = 1;
                    }
                }
                // Damage is Player.damage times multi. With any ls flag, the player also gains
                // Player.dml HP while below maxHP, and is set to maxHP otherwise.
                if (Player.ls1 || Player.ls2 || Player.ls3)
                {
                    enemyHP -= Player.damage * multi;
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
                    enemyHP -= Player.damage * multi;
                }
                // The slow level follows how many slow flags are set, and each hit restarts the
                // 0.3 s window in Update.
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
            if ((hit.gameObject.tag == "Coldeath"))
            {
                undeath();
            }
            // Any collision within range reverses both wander directions, so the enemy bounces
            // away from what it touched.
            if (leftChange)
            {
                leftChange = false;
            }
            else
            {
                leftChange = true;
            }
            if (upChange)
            {
                upChange = false;
            }
            else
            {
                upChange = true;
            }
            multi = 1;
        }
    }
    /// <summary>
    /// Removes the enemy with no reward: it lowers LoadingScript.monsta and destroys the object. A
    /// Coldeath collision reaches it.
    /// </summary>
    public virtual void undeath()
    {
        LoadingScript.monsta--;
        UnityEngine.Object.Destroy(gameObject);
    }
    /// <summary>
    /// Adds expReward to experience and expReward × (dunglvl + 100) to score, e.g. 30 × 102 = 3060
    /// at level 2. It then counts the kill, drops one random treasure at ground level (treasure
    /// must not be empty) and spawns temp at height 1 with this enemy's rotation.
    /// </summary>
    public virtual void death()
    {
        Player.exp += expReward;
        Player.score += expReward * (Player.dunglvl + 100);
        int check;
        check = UnityEngine.Random.Range(0, Extensions.get_length(treasure));
        LoadingScript.killd++;
        re = treasure[check];
        UnityEngine.Object.Instantiate(re, new Vector3((float)transform.position.x, 0f, (float)transform.position.z), Quaternion.identity);
        UnityEngine.Object.Instantiate(temp, new Vector3((float)transform.position.x, 1f, (float)transform.position.z), transform.rotation);
            
            UnityEngine.Object.Destroy(gameObject);
    }
    public virtual void Main()
    {
    }
}
