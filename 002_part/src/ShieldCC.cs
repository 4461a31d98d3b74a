/*
 * While the shared static cswap is set, fades this renderer's colour from c1 to c2 over 1.5 s;
 * otherwise it holds c1 and resets the timer.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class ShieldCC : MonoBehaviour
{
    public Color c1;
    public Color col;
    public Color c2;
    [NonSerialized]
    static public bool cswap;
    public Material mat;
    public float timer;
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (ShieldCC.cswap == true)
        {
            this.timer += Time.deltaTime;
            // Lerp clamps t at 1, which is reached when timer is 1.5.
            this.renderer.material.color = Color.Lerp(c1, c2, 2f / 3f * this.timer);
        }
        else
        {
            this.renderer.material.color = this.c1;
            this.timer = 0;
            this.col = this.c1;
        }
    }

    public virtual void Main()
    {
    }

}
