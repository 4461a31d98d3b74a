/*
 * Drives a full-screen flash. When any static flag oner, twor, threer or fourr is set, the
 * GUITexture shows texturer[4] at alpha 0.5. It then fades to 0 as fff climbs by 0.8 per second,
 * about 0.625 s in all. The flags are cleared once the static timer tiim passes 0.6.
 */
using System;
using UnityEngine;

[Serializable]
public class FullSCreenFX : MonoBehaviour
{
    public static bool oner;
    public static bool twor;
    public static bool threer;
    public static bool fourr;
    public static float tiim;
    public GUITexture gui;
    /// <summary>
    /// Needs at least five entries; only index 4 is read.
    /// </summary>
    public Texture[] texturer;
    public Color c;
    public float fff;

    public void Start()
    {
        tiim = 0.6f;
        fff = 0.5f;
    }

    public void Update()
    {
        tiim += Time.deltaTime;
        gui.pixelInset = new Rect(0f, 0f, (float)Screen.width, (float)Screen.height);
        // This clear runs before the flag checks below, so a flag only triggers the flash on a
        // frame where tiim is still 0.6 or less.
        if (!(tiim <= 0.6f))
        {
            fourr = false;
            threer = false;
            twor = false;
            oner = false;
        }

        if (!(fff < 0.5f))
        {
            fff = 0.5f;
        }
        else
        {
            fff += Time.deltaTime * 0.8f;
        }

        c = new Color(0.5f, 0.5f, 0.5f, 0.5f - fff);
        gui.color = c;
        if (fourr)
        {
            gui.texture = texturer[4];
            fff = 0f;
        }
        else if (threer)
        {
            gui.texture = texturer[4];
            fff = 0f;
        }
        else if (twor)
        {
            gui.texture = texturer[4];
            fff = 0f;
        }
        else if (oner)
        {
            gui.texture = texturer[4];
            fff = 0f;
        }
    }
}
