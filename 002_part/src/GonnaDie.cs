/*
 * Destroys its own object on the first Update after the shared static dead flag is set.
 */
using System;
using UnityEngine;
using Boo.Lang;
[System.Serializable]
public class GonnaDie : MonoBehaviour
{
	public static bool dead;

	public virtual void  Start()
	{
	}

	public virtual void  Update()
	{
		if (dead)
		{
			Destroy(gameObject);
		}
	}
}
