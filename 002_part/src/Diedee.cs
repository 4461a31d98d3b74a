using System;
using UnityEngine;

[Serializable]
public class Diedee : MonoBehaviour
{
	// Use this for initialization
	public virtual void  Start()
	{
		// Set once when the object starts. Nothing here sets it back to false.
		Player.diedee = true;
	}
	
	// Update is called once per frame
	public virtual void  Update()
	{
	}
}
