/*
 * Empty MonoBehaviour whose Start, Update and Main do nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class NewBehaviourScript : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public static void Main()
	{
	}

	public NewBehaviourScript()
	{
	}
}
