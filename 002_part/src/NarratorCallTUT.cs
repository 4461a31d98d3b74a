/*
 * Sets NarratorFX.armourCrafting once, on the first frame the player is within close (3.1 by
 * default) of this object.
 */
using System;
using UnityEngine;

[Serializable]
public class NarratorCallTUT : MonoBehaviour
{
	public bool check;
	public GameObject ply;
	public float dist;
	public float close;

	public virtual void Start()
	{
		check = true;
		ply = GameObject.FindWithTag("Player");
	}

	public virtual void Update()
	{
		dist = Vector3.Distance(ply.transform.position, transform.position);
		if (dist < close && check)
		{
			NarratorFX.armourCrafting = true;
			// Clearing check stops the flag being raised again.
			check = false;
		}
	}

	public static void Main()
	{
	}

	public NarratorCallTUT()
	{
		check = true;
		close = 3.1f;
	}
}
