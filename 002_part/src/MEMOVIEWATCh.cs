/*
 * Counts up scene time and loads the MainMenuUI scene once timer passes timerr, which defaults to
 * 4 seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class MEMOVIEWATCh : MonoBehaviour
{
    public float timer;

    public float timerr;

    public MEMOVIEWATCh()
    {
        timerr = 4.0f;
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        timer += Time.deltaTime;
        if (timer > timerr)
        {
            Application.LoadLevel("MainMenuUI");
        }
    }

    public virtual void Main()
    {
    }
}
