/*
 * Destroys its game object lifespan seconds after Awake.
 */
using System;
using UnityEngine;

[Serializable]
public class DeathDying : MonoBehaviour
{
	public float lifespan = 0.3f;
	
	public virtual void  Awake()
	{
		UnityEngine.Object.Destroy(gameObject, lifespan);
	}
}
