/*
 * Turret that fires projectiles along its forward axis, with projectile and rate chosen by dungeon
 * level, but only once SafeDoorScript.ready is set and the player is within awake units. With
 * usePulse it fires only during alternating on spells of pulseTime seconds. Awake picks the
 * projectile and interval, Start caches the transform, and Update checks the distance and fires.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class SkullShooterScript : MonoBehaviour
{
    public float timer;
    public float atkspeed = 0.6f;
    public Rigidbody proj;
    public float speed = 8;
    public float dist;
    public float awake = 12;
    public GameObject ply;
    public Transform thisTransform;
    public Rigidbody[] bulletIP;
    public float[] fireRateIP;
    public bool usePulse;
    public float pulseTime = 1f;
    private float pulseTimer;
    private bool isPulse;
    public bool boss;
    public virtual void Awake()
    {
        // Both arrays are indexed by Player.dunglvl truncated to int, so they need an entry for
        // every level in use.
        this.proj = this.bulletIP[(int)Player.dunglvl];
        this.atkspeed = this.fireRateIP[(int)Player.dunglvl];
    }

    public virtual void Start()
    {
        this.thisTransform = (Transform)this.GetComponent(typeof(Transform));
    }

    public virtual void Update()
    {
        this.ply = UnityEngine.GameObject.FindWithTag("Player");
        this.dist = Vector3.Distance(this.ply.transform.position, this.thisTransform.position);
        if (SafeDoorScript.ready == true)
        {
            if (this.dist < this.awake)
            {
                // The pulse clock runs whether or not usePulse is set; every pulseTime seconds
                // isPulse flips, giving equal on and off spells.
                this.pulseTimer += Time.deltaTime;
                if (this.pulseTimer > this.pulseTime)
                {
                    this.isPulse = !this.isPulse;
                    this.pulseTimer = 0;
                }
                if (!(this.usePulse) || this.isPulse)
                {
                    // The shot timer only advances while firing is allowed, so it resumes where it
                    // stopped.
                    this.timer += Time.deltaTime;
                    if (this.timer > this.atkspeed)
                    {
                        if (this.boss == true)
                        {
                            NewFxScript.pixelboyshoot = true;
                        }
                        Rigidbody obj;
                        obj = (Rigidbody)UnityEngine.Object.Instantiate(this.proj, this.transform.position, this.transform.rotation);
                        obj.velocity = this.transform.TransformDirection(new Vector3(0, 0, this.speed));
                        this.timer = 0;
                    }
                }
            }
        }
    }

    public virtual void Main()
    {
    }

}
