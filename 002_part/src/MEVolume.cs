/*
 * Leaves the audio volume alone for the first 1.5 seconds. After that it sets the volume to
 * GlobalSound.musicVolume every frame, so later changes to that setting take effect at once.
 */
using System;
using UnityEngine;

[Serializable]
public class MEVolume : MonoBehaviour
{
    public float timer;

    public MEVolume()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (timer < 1.5f)
        {
            timer += Time.deltaTime;
        }
        else
        {
            audio.volume = 1 * GlobalSound.musicVolume;
        }
    }

    public virtual void Main()
    {
    }
}
