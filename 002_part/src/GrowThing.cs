/*
 * Grows the object evenly on all axes at speed per second and destroys it after 0.3 s. At speed 2
 * that adds about 0.6 to each axis.
 */
using System;
using UnityEngine;
using Boo.Lang;
[System.Serializable]
public class GrowThing : MonoBehaviour
{
	public float timer;
	public float speed = 2;

	public virtual void  Start()
	{
	}

	public virtual void  Update()
	{
		var scale = transform.localScale;
		scale.y += Time.deltaTime * speed;
		scale.z += Time.deltaTime * speed;
		scale.x += Time.deltaTime * speed;
		transform.localScale = scale;
		timer += Time.deltaTime;
		if (timer > 0.3f)
		{
			Destroy(gameObject);
		}
	}
}
