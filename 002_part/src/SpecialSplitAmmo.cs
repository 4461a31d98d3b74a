/*
 * Drives one projectile whose behaviour each frame comes from upgrade flags on the static Player
 * class, with each flag family read as one flag, any two, or all three. Awake schedules its
 * destruction from Player.rangey plus a margin set by the bak tier. With gro flags, Update widens
 * it on x and z. With bak flags, Update halts it halfway through its range and walks it back
 * toward the player after a lag set by the tier. With hs flags, Update steers it toward the
 * nearest tagged enemy. Any collision destroys it, first spawning a C1, C2 or C3 projectile chosen
 * by the cl tier when a cl flag is set.
 */
using System;
using System.Linq;
using UnityEngine;

[Serializable]
public class SpecialSplitAmmo : MonoBehaviour
{
    /// <summary>
    /// Seconds of flight; Awake and Update overwrite it from Player.rangey, so the inspector value
    /// is replaced before use.
    /// </summary>
    public float lifespan = 10;

    public GameObject[] enemies;

    /// <summary>
    /// Scratch distances for the nearest-enemy search: dist holds the candidate, dister the best
    /// found so far.
    /// </summary>
    public float dist;

    public float dister;

    public float speed = 4;

    public GameObject closestEnemy;

    /// <summary>
    /// Seconds since Awake; homing starts only once this passes fdist.
    /// </summary>
    public float timer;

    /// <summary>
    /// Delay before homing begins; the hs tier lowers it from this default to 0.1 or 0.05.
    /// </summary>
    public float fdist = 0.2f;

    /// <summary>
    /// Split prefabs spawned on impact by cl tier: C1 for one flag, C2 for any two, C3 for all
    /// three.
    /// </summary>
    public Rigidbody C1;

    public Rigidbody C2;

    public Rigidbody C3;

    public Rigidbody instantiatedProjectile2;

    /// <summary>
    /// Flight time counted only while a bak flag is set, compared against half of lifespan to start
    /// the return.
    /// </summary>
    public float timer2;

    public GameObject plya;

    /// <summary>
    /// Seconds spent halted after the halfway point; the walk back begins once this passes lag.
    /// </summary>
    public float timer3;

    /// <summary>
    /// Halt time before the return, set per bak tier; it equals the extra seconds Awake adds to the
    /// destroy delay, so the walk back gets half the lifespan before destruction.
    /// </summary>
    public float lag;

    public virtual void Awake()
    {
        // The destroy delay is fixed here from rangey at spawn; later changes to rangey only move
        // the halfway point Update uses. Example: rangey 2 with one bak flag destroys the
        // projectile at 2.4 s.
        lifespan = Player.rangey;
        if (Player.bak1 || Player.bak2 || Player.bak3)
        {
            // True for any two or all three flags; the inner test picks out all three.
            if (Player.bak1 && Player.bak2
                || (Player.bak2 && Player.bak3 || Player.bak1 && Player.bak3))
            {
                if (Player.bak1 && Player.bak2 && Player.bak3)
                    Destroy(gameObject, lifespan + 1);
                else
                    Destroy(gameObject, lifespan + 0.75f);
            }
            else
            {
                Destroy(gameObject, lifespan + 0.4f);
            }
        }
        else
        {
            Destroy(gameObject, lifespan);
        }
        timer = 0;
    }

    public virtual void Update()
    {
        // Widens the projectile on x and z by 0.025, 0.037 or 0.05 per second for one, two or
        // three gro flags; the y scale is left as is.
        if (Player.gro1 || Player.gro2 || Player.gro3)
        {
            if (Player.gro1 && Player.gro2
                || (Player.gro2 && Player.gro3 || Player.gro1 && Player.gro3))
            {
                if (Player.gro1 && Player.gro2 && Player.gro3)
                    transform.localScale = transform.localScale +
                                           new Vector3(0.05f, 0f, 0.05f)*
                                           Time.deltaTime;
                else
                    transform.localScale = transform.localScale +
                                           new Vector3(0.037f, 0f, 0.037f)*
                                           Time.deltaTime;
            }
            else
            {
                transform.localScale = transform.localScale +
                                       new Vector3(0.025f, 0f, 0.025f)*Time.deltaTime;
            }
        }
        lifespan = Player.rangey;
        if (Player.bak1 || Player.bak2 || Player.bak3)
        {
            timer2 += Time.deltaTime;
            // Return speed in units per second; it is 15 for every tier, and only lag varies.
            float fac;
            if (Player.bak1 && Player.bak2
                || (Player.bak2 && Player.bak3 || Player.bak1 && Player.bak3))
            {
                if (Player.bak1 && Player.bak2 && Player.bak3)
                {
                    fac = 15;
                    lag = 1;
                }
                else
                {
                    fac = 15;
                    lag = 0.75f;
                }
            }
            else
            {
                fac = 15;
                lag = 0.4f;
            }
            // Example with rangey 2 and one bak flag: from 1 s the velocity is zeroed each frame,
            // after a further 0.4 s the projectile starts moving back, and Awake's timer destroys
            // it at 2.4 s.
            if (timer2 > lifespan/2)
            {
                // Zeroed every frame from here on, so physics cannot carry the projectile past the
                // turn point.
                transform.rigidbody.velocity = Vector3.zero;
                timer3 += Time.deltaTime;
                if (timer3 > lag)
                {
                    // The return steps x and z separately at fac each, so a diagonal return covers
                    // ground faster than fac.
                    plya = GameObject.FindGameObjectWithTag("Player");
                    // A 0.2 dead zone on each axis stops the projectile from stepping back and
                    // forth across the player's coordinate.
                    if (transform.position.x - plya.transform.position.x >
                        -0.2f && transform.position.x - plya.transform.position.x <
                        0.2f)
                    {
                    }
                    else if (transform.position.x != plya.transform.position.x)
                    {
                        if (transform.position.x > plya.transform.position.x)
                        {
                            var cachedTransform = transform;
                            var vec = cachedTransform.position;
                            vec.x =
                                transform.position.x -
                                fac*Time.deltaTime;
                            cachedTransform.position = vec;
                        }
                        else
                        {
                            var cachedTransform1 = transform;
                            var vec1 = cachedTransform1.position;
                            vec1.x =
                                transform.position.x +
                                fac*Time.deltaTime;
                            cachedTransform1.position = vec1;
                        }
                    }
                    if (transform.position.z - plya.transform.position.z >
                        -0.2f &&
                        transform.position.z - plya.transform.position.z <
                        0.2f)
                    {
                    }
                    else if (transform.position.z != plya.transform.position.z)
                    {
                        if (transform.position.z > plya.transform.position.z)
                        {
                            var cachedTransform2 = transform;
                            var vec2 = cachedTransform2.position;
                            vec2.z =
                                transform.position.z -
                                fac*Time.deltaTime;
                            cachedTransform2.position = vec2;
                        }
                        else
                        {
                            var cachedTransform3 = transform;
                            var vec3 = cachedTransform3.position;
                            vec3.z =
                                transform.position.z +
                                fac*Time.deltaTime;
                            cachedTransform3.position = vec3;
                        }
                    }
                }
            }
        }
        // This repeats the gro growth only when none of these pause or menu flags is set, so in
        // normal play the growth from the block above is added a second time each frame.
        if (Player.levelUp || GunBook.gBook || EscapeButton.esc ||
            !CameraScript.camOn || PowerUpCarryRing.ringopen)
        {
        }
        else if (Player.gro1 || Player.gro2 || Player.gro3)
        {
            if (Player.gro1 && Player.gro2
                || (Player.gro2 && Player.gro3 || Player.gro1 && Player.gro3))
            {
                if (Player.gro1 && Player.gro2 && Player.gro3)
                    transform.localScale = transform.localScale +
                                           new Vector3(0.05f, 0f, 0.05f)*
                                           Time.deltaTime;
                else
                    transform.localScale = transform.localScale +
                                           new Vector3(0.037f, 0f, 0.037f)*
                                           Time.deltaTime;
            }
            else
            {
                transform.localScale = transform.localScale +
                                       new Vector3(0.025f, 0f, 0.025f)*Time.deltaTime;
            }
        }
        // The hs tier sets homing speed to 5, 6 or 6 and the start delay to 0.1, 0.1 or 0.05;
        // without hs, speed stays 4 and is still used for the split velocity on impact.
        if (Player.hs1 || Player.hs2 || Player.hs3)
        {
            if (Player.hs1 && Player.hs2
                || (Player.hs3 && Player.hs1 || Player.hs3 && Player.hs2))
            {
                if (Player.hs1 && Player.hs2 && Player.hs3)
                {
                    speed = 6;
                    fdist = 0.05f;
                }
                else
                {
                    speed = 6;
                    fdist = 0.1f;
                }
            }
            else
            {
                speed = 5;
                fdist = 0.1f;
            }
        }
        timer += Time.deltaTime;
        lifespan = Player.rangey;

        if (Player.hs1 || Player.hs2 || Player.hs3)
        {
            // Rebuilt every frame from four tags, so enemies spawned or destroyed since the last
            // frame are accounted for at once.
            enemies = GameObject.FindGameObjectsWithTag("enemy");
            enemies = enemies.Concat(GameObject.FindGameObjectsWithTag("lizard")).ToArray();
            enemies = enemies.Concat(GameObject.FindGameObjectsWithTag("demon")).ToArray();
            enemies = enemies.Concat(GameObject.FindGameObjectsWithTag("bear")).ToArray();
            if (enemies.Length > 0)
            {
                // The search is seeded with the first entry, and the loop checks index 0 again;
                // after each step dister is recomputed from the current winner, so it always holds
                // the smallest distance seen.
                closestEnemy = enemies[0];
                dister =
                    Vector3.Distance(
                        transform.position,
                        closestEnemy.transform.position);
                for (var i = 0; i < enemies.Length; i++)
                {
                    dist =
                        Vector3.Distance(
                            transform.position,
                            enemies[i].transform.position);
                    if (dist < dister)
                    {
                        closestEnemy = enemies[i];
                    }
                    dister =
                        Vector3.Distance(
                            transform.position,
                            closestEnemy.transform.position);
                }
            }

            // If no enemies exist this frame, closestEnemy keeps the last target; Unity's null
            // comparison is true for a destroyed object, so a killed target stops the homing.
            if (timer > fdist && closestEnemy != null)
            {
                // x and z are stepped independently at speed per second with no dead zone, so the
                // projectile can pass the target's coordinate by up to one frame's step and come
                // back the next frame.
                if (transform.position.x != closestEnemy.transform.position.x)
                {
                    if (transform.position.x >
                        closestEnemy.transform.position.x)
                    {
                        var cachedTransform4 = transform;
                        var vec4 = cachedTransform4.position;
                        vec4.x =
                            transform.position.x -
                            speed*Time.deltaTime;
                        cachedTransform4.position = vec4;
                    }
                    else
                    {
                        var cachedTransform5 = transform;
                        var vec5 = cachedTransform5.position;
                        vec5.x =
                            transform.position.x +
                            speed*Time.deltaTime;
                        cachedTransform5.position = vec5;
                    }
                }
                if (transform.position.z != closestEnemy.transform.position.z)
                {
                    if (transform.position.z >
                        closestEnemy.transform.position.z)
                    {
                        var cachedTransform6 = transform;
                        var vec6 = cachedTransform6.position;
                        vec6.z =
                            transform.position.z -
                            speed*Time.deltaTime;
                        cachedTransform6.position = vec6;
                    }
                    else
                    {
                        var cachedTransform7 = transform;
                        var vec7 = cachedTransform7.position;
                        vec7.z =
                            transform.position.z +
                            speed*Time.deltaTime;
                        cachedTransform7.position = vec7;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Every collision destroys the projectile; the split is launched along its forward axis at the
    /// current speed, so hs tiers also speed up the split.
    /// </summary>
    public virtual void OnCollisionEnter(Collision hit)
    {
        if (Player.cl1 || Player.cl2 || Player.cl3)
        {
            if (Player.cl1 && Player.cl2 || (Player.cl2 && Player.cl3 || Player.cl1 && Player.cl3))
            {
                if (Player.cl1 && Player.cl2 && Player.cl3)
                {
                    instantiatedProjectile2 =
                        (Rigidbody) Instantiate(C3, transform.position,
                            transform.rotation);
                    instantiatedProjectile2.velocity =
                        transform.TransformDirection(
                            new Vector3(0, 0, speed));
                }
                else
                {
                    instantiatedProjectile2 =
                        (Rigidbody) Instantiate(C2, transform.position,
                            transform.rotation);
                    instantiatedProjectile2.velocity =
                        transform.TransformDirection(
                            new Vector3(0, 0, speed));
                }
            }
            else
            {
                instantiatedProjectile2 =
                    (Rigidbody) Instantiate(C1, transform.position,
                        transform.rotation);
                instantiatedProjectile2.velocity =
                    transform.TransformDirection(new Vector3(0, 0, speed));
            }
        }
        Destroy(gameObject);
    }

    public virtual void Main()
    {
    }
}
