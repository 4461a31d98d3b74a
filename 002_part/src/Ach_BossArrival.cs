/*
 * Passes achievementName to Steamworks.SetAchieve once, when the component starts.
 */
using System;
using UnityEngine;
[Serializable]
public class Ach_BossArrival : MonoBehaviour
{
	public string achievementName;

	public virtual void Start ()
	{
	Steamworks.SetAchieve(this.achievementName);
	}

	public virtual void Update ()
	{
	}
}
