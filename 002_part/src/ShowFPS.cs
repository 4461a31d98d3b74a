/*
 * Shows an averaged frame rate in a GUIText, refreshed every updateInterval seconds.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class ShowFPS : MonoBehaviour
{
    public float updateInterval = 0.5f;
    float accum = 0;
    int frames = 0;
    float timeleft;
    public GUIText gui;
    public virtual void Update()
    {
        timeleft -= Time.deltaTime;
        // timeScale divided by the scaled deltaTime gives this frame's real rate; at 60 fps for
        // 0.5 s about 30 frames add 60 each, shown as 60.00.
        accum += (Time.timeScale / Time.deltaTime);
        frames++;
        if (!(timeleft > 0))
        {
            this.gui.text = RuntimeServices.op_Addition(string.Empty, (accum / frames).ToString("f2"));
            this.timeleft = this.updateInterval;
            accum = 0;
            frames = 0;
        }
    }

    public virtual void Main()
    {
    }

}
