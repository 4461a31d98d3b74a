/*
 * Waits waitTime seconds of Update time, then calls FadeOut(1) once on the FadeInScriptNew
 * component of the same GameObject.
 */
using UnityEngine;
using System;

[Serializable]
public class OpacityCamerScript : MonoBehaviour
{
    public float fff;
    public float speed;
    public float waitTime;
    public float timer;
    public Boolean check;
    public OpacityCamerScript()
    {
        speed = .2f;
        waitTime = 1;
    }
    public virtual void Start()
    {
    }
    public virtual void Update()
    {
        timer += Time.deltaTime;
        FadeInScriptNew fad;
        fad = (FadeInScriptNew)gameObject.GetComponent(typeof(FadeInScriptNew));
        if (timer > waitTime)
        {
            // check latches after the first call, so the fade starts only once even though the
            // timer keeps running.
            if (!check)
            {
                fad.FadeOut(1);
                check = true;
            }
        }
    }
    public virtual void Main()
    {
    }
}
