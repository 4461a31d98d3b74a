/*
 * Lets the player eat this mushroom by pressing Player Use within close units, which defaults to
 * 1. At Start it rolls wrong as 0 or 1 and multi as 1, 2 or 3. When wrong is 0 the bite is good:
 * each colour flag set raises a Player stat by multi steps, and LoadingScript.posMush grows by
 * multi. When wrong is 1 the bite is bad: each colour flag set lowers the stat by one step, and
 * LoadingScript.negMush grows by 1. Player.arrrm and the ret and hg flags choose which Player
 * field changes. Afterward the object you is destroyed.
 */
using System;
using UnityEngine;

[Serializable]
public class MushroomScript : MonoBehaviour
{
    public GameObject ply;

    public float dist;

    public float close;

    public int wrong;

    public bool red;

    public bool green;

    public bool blue;

    public bool yellow;

    public bool orange;

    public string texter;

    public float timer;

    public float notTime;

    public float multi;

    public Transform lightr;

    /// <summary>
    /// This GameObject is destroyed once the mushroom is eaten, whatever the outcome.
    /// </summary>
    public GameObject you;

    public MushroomScript()
    {
        close = 1f;
        notTime = 2f;
    }

    public virtual void Start()
    {
        // Integer Random.Range excludes its maximum, so wrong is 0 or 1, at roughly even odds.
        wrong = UnityEngine.Random.Range(0, 2);
        timer = 2f;
        // multi is 1, 2 or 3, stored as a float.
        multi = UnityEngine.Random.Range(1, 4);
    }

    public virtual void Update()
    {
        // The Player-tagged object is looked up again every frame.
        ply = GameObject.FindWithTag("Player");
        // This is a straight 3D distance, so height differences count toward close.
        dist = Vector3.Distance(ply.transform.position, transform.position);
        if (dist < close)
        {
            // The prompt is rewritten every frame the player is in range.
            Player.eTimer = 1.9f;
            Player.str = "Press 'E' to eat mushroom.";
            // GetButtonDown is true only on the frame of the press, so one press eats once.
            if (Input.GetButtonDown("Player Use"))
            {
                // These flags and the cttimer reset apply to both the good and the bad outcome.
                NewFxScript.mushroom = true;
                Player.mush = true;
                Player.cttimer = 0;
                if (wrong == 0)
                {
                    // posMush grows by multi and is cast back to int. With multi 3, it rises by 3.
                    LoadingScript.posMush = (int) (LoadingScript.posMush + multi);
                    // The colours are separate if-blocks, so a mushroom with several flags applies
                    // each effect. str2 ends up showing only the last effect applied, in the order
                    // red, green, blue, yellow, orange.
                    if (red)
                    {
                        // Health target: with arrrm set, ADHpa always takes the change. Otherwise
                        // hii takes it when any hg flag is set (hg wins over ret), rethp when only
                        // a ret flag is set, and maxHP when neither is set.
                        if (Player.ret1 || Player.ret2 || Player.ret3)
                        {
                            if (Player.hg1 || Player.hg2 || Player.hg3)
                            {
                                if (Player.arrrm)
                                {
                                    Player.ADHpa += 1 * multi;
                                }
                                else
                                {
                                    Player.hii += 1 * multi;
                                }

                                // curHP rises by the same amount, so current health keeps pace
                                // with the raised stat. Nothing here caps it.
                                Player.curHP += 1 * multi;
                                // The float formats without decimals for whole values. For
                                // example, multi 2 shows "+2 Health".
                                Player.str2 = "+" + 1 * multi + " Health";
                                Player.pos = true;
                            }
                            else
                            {
                                if (Player.arrrm)
                                {
                                    Player.ADHpa += 1 * multi;
                                }
                                else
                                {
                                    Player.rethp += 1 * multi;
                                }

                                Player.curHP += 1 * multi;
                                Player.str2 = "+" + 1 * multi + " Health";
                                Player.pos = true;
                            }
                        }
                        else if (Player.hg1 || Player.hg2 || Player.hg3)
                        {
                            if (Player.arrrm)
                            {
                                Player.ADHpa += 1 * multi;
                            }
                            else
                            {
                                Player.hii += 1 * multi;
                            }

                            Player.curHP += 1 * multi;
                            Player.str2 = "+" + 1 * multi + " Health";
                            Player.pos = true;
                        }
                        else
                        {
                            if (Player.arrrm)
                            {
                                Player.ADHpa += 1 * multi;
                            }
                            else
                            {
                                Player.maxHP += 1 * multi;
                            }

                            Player.curHP += 1 * multi;
                            Player.str2 = "+" + 1 * multi + " Health";
                            Player.pos = true;
                        }
                    }

                    if (green)
                    {
                        if (Player.arrrm)
                        {
                            // The range step is 0.025 per multi, but the text reports 1 * multi.
                            // With multi 3 this adds 0.075 and shows "+3 Range".
                            Player.ADRan += 0.025f * multi;
                            Player.str2 = "+" + 1 * multi + " Range";
                            Player.pos = true;
                        }
                        else
                        {
                            Player.rangey += 0.025f * multi;
                            Player.str2 = "+" + 1 * multi + " Range";
                            Player.pos = true;
                        }
                    }

                    if (blue)
                    {
                        // Damage target: ADDam with arrrm, otherwise retdm when any ret flag is
                        // set, otherwise damage. The step is 1 per multi.
                        if (Player.ret1 || Player.ret2 || Player.ret3)
                        {
                            if (Player.arrrm)
                            {
                                Player.ADDam += 1 * multi;
                                Player.str2 = "+" + 1 * multi + " Damage";
                                Player.pos = true;
                            }
                            else
                            {
                                Player.retdm += 1 * multi;
                                Player.str2 = "+" + 1 * multi + " Damage";
                                Player.pos = true;
                            }
                        }
                        else if (Player.arrrm)
                        {
                            Player.ADDam += 1 * multi;
                            Player.str2 = "+" + 1 * multi + " Damage";
                            Player.pos = true;
                        }
                        else
                        {
                            Player.damage += 1 * multi;
                            Player.str2 = "+" + 1 * multi + " Damage";
                            Player.pos = true;
                        }
                    }

                    if (yellow)
                    {
                        if (Player.arrrm)
                        {
                            // The speed step is 0.05 per multi. With multi 2 this adds 0.1 and
                            // shows "+2 Speed".
                            Player.ADSp += 0.05f * multi;
                            Player.str2 = "+" + 1 * multi + " Speed";
                            Player.pos = true;
                        }
                        else
                        {
                            Player.speed += 0.05f * multi;
                            Player.str2 = "+" + 1 * multi + " Speed";
                            Player.pos = true;
                        }
                    }

                    if (orange)
                    {
                        // A fire-rate gain lowers the value by 0.01 per multi, yet the text shows
                        // it as a plus. The target is ADFr with arrrm, retfr with a ret flag, and
                        // fireRate otherwise.
                        if (Player.ret1 || Player.ret2 || Player.ret3)
                        {
                            if (Player.arrrm)
                            {
                                // Adding -0.01 * multi has the same effect as the subtraction used
                                // for retfr and fireRate.
                                Player.ADFr += -0.01f * multi;
                            }
                            else
                            {
                                Player.retfr -= 0.01f * multi;
                            }

                            Player.str2 = "+" + 1 * multi + " Fire Rate";
                            Player.pos = true;
                        }
                        else
                        {
                            if (Player.arrrm)
                            {
                                Player.ADFr += -0.01f * multi;
                            }
                            else
                            {
                                Player.fireRate -= 0.01f * multi;
                            }

                            Player.str2 = "+" + 1 * multi + " Fire Rate";
                            Player.pos = true;
                        }
                    }

                    Destroy(you);
                }
                else
                {
                    // A bad bite ignores multi. Each colour flag set costs exactly one step, and
                    // negMush counts one per bite.
                    LoadingScript.negMush++;
                    if (red)
                    {
                        // The target is chosen the same way as in the good health branch, and
                        // curHP always drops by 1. Nothing here stops curHP from reaching 0 or
                        // below.
                        if (Player.ret1 || Player.ret2 || Player.ret3)
                        {
                            if (Player.hg1 || Player.hg2 || Player.hg3)
                            {
                                if (Player.arrrm)
                                {
                                    Player.ADHpa -= 1;
                                }
                                else
                                {
                                    Player.hii -= 1;
                                }

                                Player.curHP -= 1;
                                Player.str2 = "-1 Health";
                                Player.pos = false;
                            }
                            else
                            {
                                if (Player.arrrm)
                                {
                                    Player.ADHpa -= 1;
                                }
                                else
                                {
                                    Player.rethp -= 1;
                                }

                                Player.curHP -= 1;
                                Player.str2 = "-1 Health";
                                Player.pos = false;
                            }
                        }
                        else if (Player.hg1 || Player.hg2 || Player.hg3)
                        {
                            if (Player.arrrm)
                            {
                                Player.ADHpa -= 1;
                            }
                            else
                            {
                                Player.hii -= 1;
                            }

                            Player.curHP -= 1;
                            Player.str2 = "-1  Health";
                            Player.pos = false;
                        }
                        else
                        {
                            if (Player.arrrm)
                            {
                                Player.ADHpa -= 1;
                            }
                            else
                            {
                                Player.maxHP -= 1;
                            }

                            Player.curHP -= 1;
                            Player.str2 = "-1 Health";
                            Player.pos = false;
                        }
                    }

                    if (green)
                    {
                        if (Player.arrrm)
                        {
                            // The loss is one range step of 0.025.
                            Player.ADRan -= 0.025f;
                            Player.str2 = "-1 Range";
                            Player.pos = false;
                        }
                        else
                        {
                            Player.rangey -= 0.025f;
                            Player.str2 = "-1 Range";
                            Player.pos = false;
                        }
                    }

                    if (blue)
                    {
                        // The whole damage loss is skipped when Player.damage equals 1, even when
                        // arrrm or a ret flag would send the change to ADDam or retdm.
                        if (Player.damage != 1)
                        {
                            if (Player.ret1 || Player.ret2 || Player.ret3)
                            {
                                if (Player.arrrm)
                                {
                                    Player.ADDam -= 1;
                                }
                                else
                                {
                                    Player.retdm -= 1;
                                }

                                Player.str2 = "-1 Damage";
                                Player.pos = false;
                            }
                            else
                            {
                                if (Player.arrrm)
                                {
                                    Player.ADDam -= 1;
                                }
                                else
                                {
                                    Player.damage -= 1;
                                }

                                Player.str2 = "-1 Damage";
                                Player.pos = false;
                            }
                        }
                    }

                    if (yellow)
                    {
                        if (Player.arrrm)
                        {
                            // The loss is one speed step of 0.05.
                            Player.ADSp -= 0.05f;
                            Player.str2 = "-1 Speed";
                            Player.pos = false;
                        }
                        else
                        {
                            Player.speed -= 0.05f;
                            Player.str2 = "-1 Speed";
                            Player.pos = false;
                        }
                    }

                    if (orange)
                    {
                        if (Player.ret1 || Player.ret2 || Player.ret3)
                        {
                            if (Player.arrrm)
                            {
                                // A bad bite raises fire rate by 0.01, the reverse of the good
                                // branch.
                                Player.ADFr += 0.01f;
                            }
                            else
                            {
                                Player.retfr += 0.01f;
                            }

                            Player.str2 = "-1 Fire Rate";
                            Player.pos = false;
                        }
                        else
                        {
                            if (Player.arrrm)
                            {
                                Player.ADFr += 0.01f;
                            }
                            else
                            {
                                Player.fireRate += 0.01f;
                            }

                            Player.str2 = "-1 Fire Rate";
                            Player.pos = false;
                        }
                    }

                    // The bad outcome also ends by destroying you.
                    Destroy(you);
                }
            }
        }
    }

    public virtual void Main()
    {
    }
}
