using System;
using UnityEngine;

[Serializable]
public class DestroyBookCase : MonoBehaviour
{
	
	// Use this for initialization
	public virtual void  Start()
	{
	}
	
	// Update is called once per frame
	public virtual void  Update()
	{
	}
	
	/// <summary>
	/// OnCollisionEnter needs colliders and a Rigidbody on at least one of the two objects. Any
	/// object tagged "bullet" removes this one.
	/// </summary>
	public virtual void  OnCollisionEnter(Collision hit)
	{
		if (hit.gameObject.tag == "bullet")
			UnityEngine.Object.Destroy(gameObject);
	}
}
