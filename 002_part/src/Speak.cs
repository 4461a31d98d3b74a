/*
 * Shows a modal dialogue box while the static flag au is set: time is frozen, textt is shown and
 * pressing Player Use clears au and resets TalkingCode.timerT.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class Speak : MonoBehaviour
{
    [NonSerialized]
    static public bool au;
    [NonSerialized]
    static public string textt;
    public GUIText gui;
    public GUITexture boxy;
    public virtual void Update()
    {
        if (Speak.au == true)
        {
            Time.timeScale = 0;
            // GetButtonDown still reports presses while timeScale is 0, so the box can be closed.
            if (Input.GetButtonDown("Player Use"))
            {
                Speak.au = false;
                TalkingCode.timerT = 0;
            }
            this.boxy.pixelInset = new Rect(Screen.width / 2 - 750, 150, 1500, 256);
            this.gui.pixelOffset = new Vector2(Screen.width / 2, 250);
            this.gui.text = Speak.textt;
            Player.eTimer = 1.9f;
            Player.str = "Press \'E\' to close";
        }
        else
        {
            // When idle the text is emptied and the box collapsed to a zero rect.
            this.gui.pixelOffset = new Vector2(Screen.width / 2, 250);
            this.gui.text = string.Empty;
            this.boxy.pixelInset = new Rect(0, 0, 0, 0);
        }
    }

    public virtual void Main()
    {
    }

}
