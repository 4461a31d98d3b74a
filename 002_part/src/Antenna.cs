using System;
using UnityEngine;

/// <summary>
/// One of the four antennas of the Moby Richard fight. Each player bullet takes one of its hp and
/// one of MobyRichardFightControl.antHeaps (four antennas of 2 make the 8 there); at 0 hp it is off.
/// </summary>
[Serializable]
public class Antenna : MonoBehaviour
{
	public float hp = 2;

	public virtual bool getOff()
	{
		return hp <= 0;
	}

	public virtual void OnCollisionEnter(Collision hit)
	{
		if (hit.gameObject.tag == "bullet" && hp > 0)
		{
			hp -= 1;
			MobyRichardFightControl.antHeaps -= 1;
		}
	}
}
