/*
 * Runs a two-stage boss fight through static fields that other scripts read and write. Stage 1
 * lasts until antHeaps reaches 0. That spawns the moby prefab once, signals NewFxScript.mobyFall
 * and switches to stage 2. In stage 2 the grill at targe is raised into play (y 0.04) once anteON
 * reaches 4 and otherwise stays parked at y 100. A shockD pulse drops it for about 0.1 s.
 */
using System;
using UnityEngine;

[Serializable]
public class MobyRichardFightControl : MonoBehaviour
{
    [NonSerialized]
    public static float antHeaps = 8f;

    [NonSerialized]
    public static float stage = 1f;

    [NonSerialized]
    public static float mobyArmour = 3f;

    [NonSerialized]
    public static float anteON;

    [NonSerialized]
    public static bool shockD;

    public bool grill;
    
    public Transform targe;

    public bool check;

    public float cec;

    public GameObject moby;

    public float timer;

    public bool soundCheck;

    public MobyRichardFightControl()
    {
        check = true;
    }

    public virtual void Start()
    {
        // The statics keep their values across scene loads, so Start resets the counters. anteON
        // and shockD are not reset here.
        antHeaps = 8f;
        stage = 1f;
        mobyArmour = 3f;
        grill = false;
    }

    public virtual void Update()
    {
        cec = mobyArmour;
        // check makes the spawn happen only once. Because the comparison is exact, antHeaps must
        // land on exactly 0.
        if (antHeaps == 0 && check)
        {
            stage = 2;
            check = false;
            anteON = 0;
            NewFxScript.mobyFall = true;
            GameObject gameObject =
                (GameObject) Instantiate(moby, transform.position, Quaternion.identity);
        }

        if (stage == 2)
        {
            // soundCheck re-arms whenever anteON falls below 4, so the pole sound plays again on
            // the next rise to 4.
            if (anteON < 4)
            {
                grill = false;
                soundCheck = true;
            }
            else
            {
                grill = true;
                if (soundCheck)
                {
                    NewFxScript.mobyElecPoleAll = true;
                    soundCheck = false;
                }
            }
        }

        // shockD forces the grill off until 0.1 s has passed and then clears itself. The timer
        // restarts from 0 on every frame without shockD.
        if (shockD)
        {
            grill = false;
            timer += Time.deltaTime;
            if (timer > 0.1f)
            {
                shockD = false;
            }
        }
        else
        {
            timer = 0;
        }

        if (grill)
        {
            float num = 0.04f;
            Vector3 position = targe.position;
            position.y = num;
            targe.position = position;
        }
        else
        {
            int num2 = 100;
            Vector3 position2 = targe.position;
            position2.y = num2;
            targe.position = position2;
        }
    }

    public virtual void Main()
    {
    }
}
