/*
 * Stretches a black overlay over the whole screen and fades it out once timer passes waitTime,
 * lowering alpha by speed per second until it is clear. skipIntro starts the timer at waitTime so
 * the fade begins at once.
 */
using UnityEngine;
using UnityScript;

[System.Serializable]
public class FadeInScript : MonoBehaviour
{
public GUITexture gui;

public float timer = 0.0f;

public Color c;

public float waitTime;

public bool skipIntro;

public float thing = 0.0f;

public float speed = 2;

public virtual void Start()
{
if(skipIntro)
timer = waitTime;
}

public virtual void Update()
{
gui.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
timer = timer + Time.deltaTime;
if(timer <= waitTime)
{
}
else
{
if(thing >= 1)
{
c = new Color(0, 0, 0, 0);
gui.color = c;
}
else
{
// With speed 2, alpha goes from 1 to 0 in half a second.
thing += (speed * Time.deltaTime);
c = new Color(0, 0f, 0f, 1 - thing);
gui.color = c;
}
}
}
}
