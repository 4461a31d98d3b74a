/*
 * Turns the GunShooting component on this object on or off every frame. It decides from the
 * Player's mirror flags (mir1–3), its spread flags (spready, spreadyl2, spreadyl3) and this
 * object's level. When no mirror flag is set, the gun is off. A level of exactly 4 turns it on
 * with any mirror, even without spread. Otherwise at least one spread flag is needed, and the gun
 * fires only when level is below the smaller of the two counts, mirrors set and spreads set. For
 * example, two mirrors and three spreads give 2, so level 0 and level 1 fire and level 2 does not.
 */
using System;
using UnityEngine;

[Serializable]
public class MirrorShot : MonoBehaviour
{
    public GunShooting script;

    public float onoff;

    public float yes;

    public float level;

    public bool test;

    public MirrorShot()
    {
    }

    public virtual void Start()
    {
        // Needs a GunShooting on the same GameObject, because every branch of Update writes
        // script.enabled.
        script = (GunShooting) GetComponent("GunShooting");
    }

    public virtual void Update()
    {
        // With no mirror flag set, control falls to the final else and the gun is disabled.
        if (Player.mir1 || Player.mir2 || Player.mir3)
        {
            // This is an exact float comparison, and it is checked before the spread flags.
            if (level == 4.0f)
            {
                script.enabled = true;
            }
            else if (Player.spready || Player.spreadyl2 || Player.spreadyl3)
            {
                // True when at least two of the three spread flags are set.
                if (Player.spreadyl2 && Player.spready
                    || (Player.spready && Player.spreadyl3
                        || Player.spreadyl2 && Player.spreadyl3))
                {
                    // With all three spreads set, the mirror count alone sets the threshold of 3,
                    // 2 or 1.
                    if (Player.spreadyl3 && Player.spready && Player.spreadyl2)
                    {
                        if (Player.mir1 && Player.mir2 && Player.mir3)
                        {
                            // With three mirrors, objects at level 0, 1 or 2 fire.
                            if (!(level >= 3.0f))
                            {
                                script.enabled = true;
                            }
                            else
                            {
                                script.enabled = false;
                            }
                        }
                        else if (Player.mir1 && Player.mir2 || (Player.mir2 && Player.mir3 || Player.mir1 && Player.mir3))
                        {
                            if (!(level >= 2.0f))
                            {
                                script.enabled = true;
                            }
                            else
                            {
                                script.enabled = false;
                            }
                        }
                        else
                        {
                            if (!(level >= 1.0f))
                            {
                                script.enabled = true;
                            }
                            else
                            {
                                script.enabled = false;
                            }
                        }
                    }
                    else if (Player.mir1 && Player.mir2 || (Player.mir2 && Player.mir3 || Player.mir1 && Player.mir3))
                    {
                        // With exactly two spreads the threshold is capped at 2, so three mirrors
                        // count the same as two.
                        if (!(level >= 2.0f))
                        {
                            script.enabled = true;
                        }
                        else
                        {
                            script.enabled = false;
                        }
                    }
                    else
                    {
                        if (!(level >= 1.0f))
                        {
                            script.enabled = true;
                        }
                        else
                        {
                            script.enabled = false;
                        }
                    }
                }
                else
                {
                    // With only one spread flag, only objects below level 1 fire, whatever the
                    // mirror count.
                    if (!(level >= 1.0f))
                    {
                        script.enabled = true;
                    }
                    else
                    {
                        script.enabled = false;
                    }
                }
            }
            else
            {
                // At least one mirror is set but there is no spread and level is not 4, so the gun
                // is off.
                script.enabled = false;
            }
        }
        else
        {
            script.enabled = false;
        }
    }

    public virtual void Main()
    {
    }
}
