/*
 * Lets the player open a six-line dialogue with a character. While armed and within close of the
 * Player, it shows a talk prompt; on the use button it hands lines to ScaleScript and disarms
 * until Player.eTimer rises above 2.
 */
using System;
using UnityEngine;

[Serializable]
public class TalkingCode : MonoBehaviour
{
	public Transform you = (Transform)null;
	public float close = (float)1.6;
	public string namey = (string)null;
	public float dist = 0f;
	[NonSerialized] public static float timerT = 0f;
	public bool boo = false;
	public string[] lines = (string[])null;
	public float linTot = 0f;
	public virtual void Update()
	{
		if (!(Player.eTimer <= 2))
			boo = true;
		if (boo)
		{
			GameObject ply = GameObject.FindWithTag("Player");
			dist = Vector3.Distance(ply.transform.position, you.position);
			if (!(dist >= close))
			{
				if (ScaleScript.textON == true)
				{
				}
				else
				{
					Player.eTimer = (float)1.9;
					Player.str = "Press 'E' to talk to " + namey;
				}
				if (Input.GetButtonDown("Player Use"))
				{
					boo = false;
					// lines needs at least six entries; linTot is passed on as the line count.
					ScaleScript.lin1 = lines[(int)0];
					ScaleScript.lin2 = lines[(int)1];
					ScaleScript.lin3 = lines[(int)2];
					ScaleScript.lin4 = lines[(int)3];
					ScaleScript.lin5 = lines[(int)4];
					ScaleScript.lin6 = lines[(int)5];
					ScaleScript.lines = linTot;
					ScaleScript.textON = true;
				}
			}
		}
	}
}
