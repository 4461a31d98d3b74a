/*
 * In Awake, marks thing1 so it survives later scene loads.
 */
using System;
using UnityEngine;

[Serializable]
public class DontDestoryOnLoad : MonoBehaviour
{
	public GameObject thing1;
	
	public DontDestoryOnLoad()
	{
	}
	
	public virtual void  Awake()
	{
		UnityEngine.Object.DontDestroyOnLoad(thing1);
	}
}
