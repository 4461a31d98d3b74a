/*
 * Shows a centred boss health display while FBEggScript.phaseChange is true, reading
 * AIFinalBoss.enemyHP each frame and sizing the bar against a fixed maximum of 10000. Otherwise
 * all four textures collapse to zero-size rects. The static check is cleared in Start and set by
 * any frame where phaseChange is false, and the display only appears while check is true.
 */
using UnityEngine;
using UnityScript;

[System.Serializable]
public class FBName : MonoBehaviour
{
public GUITexture holder;

public GUITexture health;

public GUITexture namer;

public GUITexture bar;

public float bossHP;

public float bossHHP;

[System.NonSerialized]
public static bool check;

public virtual void Start()
{
bossHHP = 10000;
check = false;
}

public virtual void Update()
{
bossHP = AIFinalBoss.enemyHP;
if(FBEggScript.phaseChange == false)
{
namer.pixelInset = new Rect(0, 0, 0, 0);
holder.pixelInset = new Rect(0, 0, 0, 0);
health.pixelInset = new Rect(0, 0, 0, 0);
bar.pixelInset = new Rect(0, 0, 0, 0);
check = true;
}
else
{
if(check == true)
{
namer.pixelInset = new Rect(Screen.width / 2 - 256, 156, 512, 64);
holder.pixelInset = new Rect(Screen.width / 2 - 256, 100, 512, 64);
health.pixelInset = new Rect(Screen.width / 2 - 256, 100, 512, 64);
// Worked widths, measured from x = centre + 157: at 10000 HP the width is 10000/10000*314-314 = 0,
// at 5000 HP it is -157, and at 0 HP it is -314.
bar.pixelInset = new Rect(Screen.width / 2 + 157, 115, ((bossHP / bossHHP * 314) - 314), 33);
}
else
{
namer.pixelInset = new Rect(0, 0, 0, 0);
holder.pixelInset = new Rect(0, 0, 0, 0);
health.pixelInset = new Rect(0, 0, 0, 0);
bar.pixelInset = new Rect(0, 0, 0, 0);
}
}
}
}
