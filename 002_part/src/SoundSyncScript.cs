/*
 * Half a second after it starts, plays clip once through its AudioSource, starts the "Take 001"
 * animation on both anim and anim2 and starts every particle system in party.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class SoundSyncScript : MonoBehaviour
{
    public AudioClip clip;
    public Animation anim;
    public Animation anim2;
    public bool check;
    public ParticleSystem[] party;
    public float timer;
    public virtual void Start()
    {
        this.check = true;
    }

    public virtual void Update()
    {
        this.timer += Time.deltaTime;
        if (this.timer > 0.5f)
        {
            if (this.check == true)
            {
                this.audio.PlayOneShot(this.clip);
                this.anim.Play("Take 001");
                this.anim2.Play("Take 001");
                // check is cleared so all of this happens only once; Play(true) also starts child
                // particle systems.
                this.check = false;
                int i;
                for (i = 0; i < this.party.Length; i++)
                {
                    this.party[i].Play(true);
                }
            }
        }
    }

    public virtual void Main()
    {
    }

}
