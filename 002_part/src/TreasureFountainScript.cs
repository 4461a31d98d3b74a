using System;
using UnityEngine;

/// <summary>
/// Where a boss falls: the boss moves it there and calls StartFountain, and it spews treasure
/// through the NewTreasureScript beside it, one roll every burstTime seconds, bursts times.
/// </summary>
[Serializable]
public class TreasureFountainScript : MonoBehaviour
{
	public int bursts = 10;
	public float burstTime = 0.3f;
	public int left;
	private float timer;

	public virtual void StartFountain()
	{
		left = bursts;
		timer = burstTime;
	}

	public virtual void Update()
	{
		if (left > 0)
		{
			timer += Time.deltaTime;
			if (timer >= burstTime)
			{
				timer = 0;
				left--;
				((NewTreasureScript)GetComponent(typeof(NewTreasureScript))).InstantiateTreasure();
			}
		}
	}
}
