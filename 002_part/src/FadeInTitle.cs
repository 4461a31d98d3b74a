/*
 * Fades a full-screen black overlay in timed pulses. Each stage waits delay[state] seconds. If the
 * previous stage ended, it first darkens (thing falls from 1 to 0) and then clears (thing rises
 * past 1), and then advances to the next stage.
 */
using UnityEngine;
using UnityScript;

[System.Serializable]
public class FadeInTitle : MonoBehaviour
{
public int state = 0;

public float[] delay;

public float speed = 3;

public GUITexture gui;

public float timer = 0.0f;

public Color c;

public float thing = 0.0f;

public int max;

public bool chock;

public virtual void Start()
{
}

public virtual void Update()
{
gui.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
timer = timer + Time.deltaTime;
gui.color = c;
// state wraps at max, so delay must hold at least max entries.
if(state == max)
state = 0;
if(timer <= delay[state])
{
}
else
{
if(thing > 1)
{
c = new Color(0, 0, 0, 0);
gui.color = c;
state++;
timer = 0;
thing = 1;
chock = true;
}
else
{
if((thing > 0) && (chock == true))
{
thing -= (speed * Time.deltaTime);
c = new Color(0, 0f, 0f, 1 - thing);
gui.color = c;
}
else
{
chock = false;
thing += (speed * Time.deltaTime);
c = new Color(0, 0f, 0f, 1 - thing);
gui.color = c;
}
}
}
}
}
