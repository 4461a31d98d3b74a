/*
 * Flashes this object's material between red and white. The colour toggles every flashSpeed
 * seconds, which defaults to 0.2.
 */
using System;
using UnityEngine;

[Serializable]
public class MobyRichardBossDeathShibang : MonoBehaviour
{
    public float timer;

    public float flashSpeed;

    public bool check;

    public MobyRichardBossDeathShibang()
    {
        flashSpeed = 0.2f;
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        timer += Time.deltaTime;
        if (check)
        {
            renderer.material.color = Color.red;
        }
        else
        {
            renderer.material.color = Color.white;
        }

        // The colour for this frame was applied from check before the toggle, so the new colour
        // appears on the next frame. At 0.2 s one full red-and-white cycle takes about 0.4 s.
        if (timer > flashSpeed)
        {
            timer = 0;
            if (check)
            {
                check = false;
            }
            else
            {
                check = true;
            }

            timer = 0;
        }
    }

    public virtual void Main()
    {
    }
}
