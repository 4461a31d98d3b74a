/*
 * Forces this object's AudioSource volume to 0 each frame while NewFxScript.muteNar is set.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
[Serializable]
public class NarratorMute : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (NewFxScript.muteNar)
        {
            // Nothing here restores the volume once the flag clears.
            audio.volume = 0;
        }
    }

    public virtual void Main()
    {

    }
}
