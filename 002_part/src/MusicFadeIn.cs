/*
 * Raises the audio source's volume toward GlobalSound.musicVolume. Once silentIntroTime seconds
 * have passed below that target, it adds fadeUpSpeed per second until the target is reached.
 */
using System;
using UnityEngine;

[Serializable]
public class MusicFadeIn : MonoBehaviour
{
    public float fadeUpSpeed;

    public float silentIntroTime;

    private float timer;

    public MusicFadeIn()
    {
    }

    public virtual void Start()
    {
        timer = 0;
    }

    public virtual void Update()
    {
        if (!(audio.volume >= GlobalSound.musicVolume))
        {
            timer += Time.deltaTime;
            if (timer > silentIntroTime)
            {
                // The last step can overshoot the target by up to one frame's increase. After that
                // the check stops any further rise.
                audio.volume = audio.volume + Time.deltaTime * fadeUpSpeed;
            }
        }
    }

    public virtual void Main()
    {
    }
}
