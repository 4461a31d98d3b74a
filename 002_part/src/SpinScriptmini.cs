/*
 * Rotates this object about world up each frame at -3 times SpinScript.speedspin degrees per
 * second.
 */
using System;
using UnityEngine;

[Serializable]
public class SpinScriptmini : MonoBehaviour
{
	public virtual void Update()
	{
		this.transform.Rotate(Vector3.up * Time.deltaTime * SpinScript.speedspin * (float)-3, Space.World);
	}

	public virtual void Main()
	{
	}
}
