using System;
using UnityEngine;

/// <summary>
/// One of the four antennas of the Moby Richard fight. In stage 1 each player bullet takes one of
/// its hp and one of MobyRichardFightControl.antHeaps (four antennas of 2 make the 8 there); at 0
/// hp it is off. In stage 2 a bullet turns an antenna that is off back on, at full hp, and adds one
/// to MobyRichardFightControl.anteON; at 4 the grill rises.
/// </summary>
[Serializable]
public class Antenna : MonoBehaviour
{
	public float hp = 2;

	private float fullHP;

	public virtual void Start()
	{
		fullHP = hp;
	}

	public virtual bool getOff()
	{
		return hp <= 0;
	}

	public virtual void OnCollisionEnter(Collision hit)
	{
		if (hit.gameObject.tag != "bullet")
			return;
		if (MobyRichardFightControl.stage == 2)
		{
			if (hp <= 0)
			{
				hp = fullHP;
				MobyRichardFightControl.anteON += 1;
			}
		}
		else if (hp > 0)
		{
			hp -= 1;
			MobyRichardFightControl.antHeaps -= 1;
		}
	}
}
