/*
 * Draws a 256×64 button with no text, styled by cont, centred horizontally and 300 pixels below
 * the screen centre. Clicking it sets PixelBoyVillageSpawn.spawnNum to 5 and then loads the Town
 * scene.
 */
using System;
using UnityEngine;

[Serializable]
public class MobyBeatt : MonoBehaviour
{
    public GUIStyle cont;

    public MobyBeatt()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnGUI()
    {
        if (GUI.Button(
                   new Rect((float) (Screen.width / 2 - 128), (float) (Screen.height / 2 + 300), 256.0f, 64.0f),
                   string.Empty,
                   cont))
        {
            PixelBoyVillageSpawn.spawnNum = 5;
            Application.LoadLevel("Town");
        }
    }

    public virtual void Main()
    {
    }
}
