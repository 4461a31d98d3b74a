/*
 * Turns the three Player spread flags into a count, onoff, and uses it to drive the GunShooting
 * component fetched at Start. The component is switched off when no flag is set. Otherwise it is
 * switched on only when level exceeds the count minus one, and is left as it was if not.
 * Separately, onnn is set when the count exceeds yes.
 */
using System;
using UnityEngine;

[Serializable]
public class DealingWithTheSpread : MonoBehaviour
{
	public GunShooting script;
	public float onoff;
	public float yes;
	public float level;
	
	// Use this for initialization
	public virtual void  Start()
	{
		script = (GunShooting)GetComponent("GunShooting");
	}
	
	// Update is called once per frame
	public virtual void  Update()
	{
		// The nested tests first check for any one flag, then any two, then all three; for
		// example, spready and spreadyl3 set gives onoff 2.
		if (Player.spready == true || Player.spreadyl2 == true || Player.spreadyl3 == true)
			if (Player.spreadyl2 == true && Player.spready == true || Player.spready == true && Player.spreadyl3 == true || Player.spreadyl2 == true && Player.spreadyl3 == true)
				if (Player.spreadyl3 == true && Player.spready == true && Player.spreadyl2 == true) {
					onoff = 3;
					if (level > 2)
						script.enabled = true;
				} else {
					onoff = 2;
					if (level > 1)
						script.enabled = true;
				}
			else {
				onoff = 1;
				if (level > 0)
					script.enabled = true;
			}
		else {
			script.enabled = false;
			onoff = 0;
		}
		// If yes is anything other than 0, 1 or 2, onnn is left unchanged.
		if (yes == 0)
			if (onoff > 0)
				script.onnn = true;
			else
				script.onnn = false;
		else if (yes == 1)
			if (onoff > 1)
				script.onnn = true;
			else
				script.onnn = false;
		else if (yes == 2)
			if (onoff > 2)
				script.onnn = true;
			else
				script.onnn = false;
	}
}
