/*
 * Fires proj in timed bursts along this object's forward axis at speed: esTimer loops from 0 to
 * end, shooting is switched on once it passes start, and during that spell a shot goes out every
 * atkSpeed seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class SentryScript : MonoBehaviour
{
    public float timer;
    public Rigidbody proj;
    public float atkSpeed;
    public float speed;
    public float end = 4;
    public float start = 2;
    public float esTimer;
    public bool shoot;
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        this.esTimer += Time.deltaTime;
        this.timer += Time.deltaTime;
        if (this.shoot)
        {
            // timer keeps counting while shooting is off, so each burst opens with a shot on its
            // first frame.
            if (this.timer > this.atkSpeed)
            {
                Rigidbody obj;
                obj = (Rigidbody)UnityEngine.Object.Instantiate(this.proj, this.transform.position, this.transform.rotation);
                obj.velocity = this.transform.TransformDirection(new Vector3(0, 0, this.speed));
                this.timer = 0;
            }
        }
        // shoot is set after the firing check, so a change takes effect one frame later. With
        // start 2 and end 4, each 4 s cycle fires from about 2 s to 4 s.
        if (this.esTimer < this.start)
        {
            this.shoot = false;
        }
        if (this.esTimer > this.start)
        {
            this.shoot = true;
        }
        if (this.esTimer > this.end)
        {
            this.esTimer = 0;
        }
    }

    public virtual void Main()
    {
    }

}
