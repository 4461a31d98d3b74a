/*
 * Works as a breakable grate. It is armed once the boss's health divided by 100 drops below
 * ActiNum, and a lizard-tagged collider entering then triggers it.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;
[System.Serializable]
public class GrateIntellegence : MonoBehaviour
{
	public float timer;
	public bool on;
	public bool check;
	public bool check2;
	public float blocks;
	public GameObject[] block;
	public int num;
	public Transform trig;
	public float ActiNum;
	public float EnmiNum;
	public bool canBreak;

	public virtual void  Start()
	{
		check = true;
		check2 = true;
		on = false;
		for (var i = 0; i < block.Length; i++)
		{
			// Start hides the blocks at y -5 and the trigger at y -3.
			var cd = -5;
			var loc = block[i].transform.position;
			loc.y = cd;
			block[i].transform.position = loc;
		}

		var pd = -3;
		var loc2 = trig.position;
		loc2.y = pd;
		trig.position = loc2;
		canBreak = false;
	}

	public virtual void  Update()
	{
		// Once canBreak is true it stays true, even if EnmiNum later rises.
		EnmiNum = AIBossFrank.enemyHP / 100;
		if (ActiNum > EnmiNum)
		{
			canBreak = true;
		}
		if (on)
		{
			if (check)
			{
				check = false;
			}
			if (check2)
			{
				StartCoroutine("water");
				check2 = false;
			}
		}
	}

	public virtual IEnumerator  water()
	{
		// Lifts one block every 0.1 s, so a blocks value of 5 takes 0.5 s. Afterwards it raises
		// the trigger to y 0 and destroys this object.
		while (num != blocks)
		{
			var c = -0.17f;
			var loc = block[num].transform.position;
			loc.y = c;
			block[num].transform.position = loc;
			yield return new WaitForSeconds(0.1f);
			num++;
		}

		var cd = 0;
		var loc4 = trig.position;
		loc4.y = cd;
		trig.position = loc4;
		Destroy(gameObject);
	}

	public virtual void  OnTriggerEnter( Collider hit  )
	{
		if (canBreak)
		{
			if (!on)
			{
				if (hit.gameObject.tag == "lizard")
				{
					on = true;
				}
			}
		}
	}
}
