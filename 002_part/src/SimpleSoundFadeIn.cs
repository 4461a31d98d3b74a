/*
 * Raises its AudioSource volume by speed per second until it reaches GlobalSound.SEVolume; it
 * never lowers it.
 */
using System;
using UnityEngine;

[Serializable]
public class SimpleSoundFadeIn : MonoBehaviour
{
    public float speed;
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (this.audio.volume < (1 * GlobalSound.SEVolume))
        {
            this.audio.volume = (this.audio.volume + (Time.deltaTime * this.speed));
        }
    }

    public virtual void Main()
    {
    }

}
