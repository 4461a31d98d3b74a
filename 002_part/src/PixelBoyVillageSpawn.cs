using System;
using UnityEngine;

/// <summary>
/// In the town: puts the player at the spawn point numbered spawnNum when the town starts. The
/// callers set spawnNum before the town loads (1 from the tutorial, 5 after a boss, 7 after a death,
/// a door's own spawnspot).
/// </summary>
[Serializable]
public class PixelBoyVillageSpawn : MonoBehaviour
{
	[NonSerialized]
	public static int spawnNum;
	public Transform[] spawnPoints;

	public virtual void Start()
	{
		GameObject ply = GameObject.FindWithTag("Player");
		ply.transform.position = spawnPoints[spawnNum].position;
	}
}
