/*
 * Lowers music and sound-effect volume when it starts and restores them later: after a 0.5 s wait
 * and then clipLength more seconds, both climb back at 0.5 per second to the saved levels and are
 * then set exactly. The music target lives in the static current, shared across instances;
 * snapToCurrent set before Start keeps the earlier target instead of the present volume.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class SlowPlay : MonoBehaviour
{
    public AudioClip narrator;
    public bool check;
    public float timer;
    [NonSerialized]
    static public float current;
    public float currentSFXVol;
    public float timer2;
    public float clipLength;
    public bool check2;
    [NonSerialized]
    static public bool snapToCurrent;
    public bool callWorks;
    public virtual void Start()
    {
        this.check2 = true;
        this.check = true;
        // With snapToCurrent set, current keeps its earlier value, so a volume already lowered by
        // another instance is not saved as the target. The sound-effect target is always taken
        // fresh.
        if (SlowPlay.snapToCurrent == false)
        {
            SlowPlay.current = GlobalSound.musicVolume;
        }
        this.currentSFXVol = GlobalSound.SEVolume;
        // Lowering only happens when GlobalSound.NEVolume is above 0; each volume drops by 0.3 and
        // is clamped at 0, so 0.8 becomes 0.5 and 0.2 becomes 0.
        if (GlobalSound.NEVolume > 0)
        {
            GlobalSound.musicVolume -= 0.3f;
            GlobalSound.SEVolume -= 0.3f;
            if (GlobalSound.musicVolume < 0)
            {
                GlobalSound.musicVolume = 0;
            }
            if (GlobalSound.SEVolume < 0)
            {
                GlobalSound.SEVolume = 0;
            }
        }
        this.timer = 0;
        this.timer2 = 0;
        // Cleared after use, so it applies to one Start only.
        SlowPlay.snapToCurrent = false;
    }

    public virtual void Update()
    {
        if (SlowPlay.snapToCurrent == true)
        {
            this.callWorks = true;
        }
        else
        {
            this.callWorks = false;
        }
        if (this.check2 == true)
        {
            if (this.check == true)
            {
                this.timer += Time.deltaTime;
                if (this.timer > 0.5f)
                {
                    this.check = false;
                }
            }
            else
            {
                if (this.timer2 < this.clipLength)
                {
                    this.timer2 += Time.deltaTime;
                }
                else
                {
                    // Climbing from 0.5 back to 0.8 takes about 0.6 s. The check below snaps both
                    // to their targets and stops further work.
                    if (GlobalSound.musicVolume < SlowPlay.current)
                    {
                        GlobalSound.musicVolume += 0.5f * Time.deltaTime;
                    }
                    if (GlobalSound.SEVolume < this.currentSFXVol)
                    {
                        GlobalSound.SEVolume += 0.5f * Time.deltaTime;
                    }
                    if (GlobalSound.musicVolume >= SlowPlay.current && GlobalSound.SEVolume >= this.currentSFXVol)
                    {
                        GlobalSound.musicVolume = SlowPlay.current;
                        GlobalSound.SEVolume = this.currentSFXVol;
                        this.check2 = false;
                    }
                }
            }
        }
    }

    public virtual void Main()
    {
    }

}
