/*
 * Empty Unity component whose methods do nothing.
 */
using System;
using UnityEngine;

[System.Serializable]
public class DomChase : UnityEngine.MonoBehaviour
{
	public DomChase ()
	{
	}
	public virtual void Main ()
	{
	}

}
