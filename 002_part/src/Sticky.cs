/*
 * Holds the object at the world position it had at Start, overwriting every later move.
 */
using System;
using UnityEngine;

[Serializable]
public class Sticky : MonoBehaviour
{
	public Vector3 pos;

	public virtual void Start()
	{
		this.pos = this.transform.position;
	}

	public virtual void Update()
	{
		this.transform.position = this.pos;
	}

	public virtual void Main()
	{
	}
}
