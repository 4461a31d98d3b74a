using System;
using UnityEngine;

/// <summary>
/// The multiplayer player's stats, shared by the multiplayer scripts and the enemies that it hits.
/// They start as Player's do; kkk is the experience that the level takes. The multiplayer level
/// holds this component: as Player.Update does with its leveling table, each frame that exp has
/// reached kkk takes kkk from it and adds one level.
/// </summary>
[Serializable]
public class MStats : MonoBehaviour
{
	[NonSerialized]
	public static float damage = 1;
	[NonSerialized]
	public static float exp;
	[NonSerialized]
	public static float lvl;
	[NonSerialized]
	public static float fireRate = 0.4f;
	[NonSerialized]
	public static float kkk = 1;
	[NonSerialized]
	public static float curHP = 10;
	[NonSerialized]
	public static float totHP = 10;

	public virtual void Update()
	{
		if (exp >= kkk)
		{
			exp -= kkk;
			lvl += 1;
		}
	}
}
