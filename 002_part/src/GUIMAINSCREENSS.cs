/*
 * Stretches the assigned GUITexture over the whole screen every frame, so it follows any change in
 * resolution.
 */
using System;
using UnityEngine;

[Serializable]
public class GUIMAINSCREENSS : MonoBehaviour
{
    public GUITexture gui;

    public void Start()
    {
    }

    public void Update()
    {
        gui.pixelInset = new Rect(0f, 0f, (float)Screen.width, (float)Screen.height);
    }
}
