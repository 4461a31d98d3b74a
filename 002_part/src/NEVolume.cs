/*
 * Sets the audio source's volume to GlobalSound.NEVolume every frame, so changes to that setting
 * apply at once.
 */
using System;
using UnityEngine;

[Serializable]
public class NEVolume : MonoBehaviour
{
    public NEVolume()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        audio.volume = 1 * GlobalSound.NEVolume;
    }

    public virtual void Main()
    {
    }
}
