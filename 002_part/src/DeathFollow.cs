using System;
using UnityEngine;

[Serializable]
public class DeathFollow : MonoBehaviour
{
	public GameObject ply;
	
	// Use this for initialization
	public virtual void  Start()
	{
	}
	
	public virtual void  Awake()
	{
	}
	
	// Update is called once per frame
	public virtual void  Update()
	{
	}
}
