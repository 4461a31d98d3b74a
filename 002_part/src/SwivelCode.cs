/*
 * Moves the object back and forth along world x at speed units per second, turning back once x
 * passes end and forward once it drops below start.
 */
using System;
using UnityEngine;

[Serializable]
public class SwivelCode : MonoBehaviour
{
	public bool forwards = false;
	public float speed = 2f;
	public float end = 0f;
	public float start = 0f;
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		if (forwards)
		{
			float newX = transform.position.x + speed * Time.deltaTime;
			Vector3 pos = transform.position;
			pos.x = newX;
			transform.position = pos;
		}
		else
		{
			float newX = transform.position.x - speed * Time.deltaTime;
			Vector3 pos = transform.position;
			pos.x = newX;
			transform.position = pos;
		}
		// Both tests run after the move, so the object can pass a bound by up to one frame's step
		// before it turns.
		if (!(transform.position.x <= end))
			forwards = false;
		if (!(transform.position.x >= start))
			forwards = true;
	}
}
