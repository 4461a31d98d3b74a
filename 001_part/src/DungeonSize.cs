/*
 * Unity component that only stores two integer dimensions, length and width.
 */
using System;
using UnityEngine;

[System.Serializable]
public class DungeonSize : UnityEngine.MonoBehaviour
{
	public int length;
	public int width;
	public DungeonSize ()
	{
		// Both default to 4 until the Inspector supplies other values.
		length = 4;
		width = 4;
	}
	public virtual void Start ()
	{
	}

	public virtual void Update ()
	{
	}

	public virtual void Main ()
	{
	}

}
