/*
 * On start, spawns at most one boss prefab at this spot, at height 0.74, picked by the player's
 * dungeon level.
 */
using UnityEngine;

[System.Serializable]
public class BossSpawner : MonoBehaviour
{

public	GameObject[] boss;
    public virtual void Start ()
	{

		float level = Player.dunglvl;

		// Levels 3, 7, 11, 15 and 19 map to boss[0] to boss[4]; other levels spawn nothing.
		if(level == 3)
		Instantiate (boss[0], new Vector3 (transform.position.x, 0.74f, transform.position.z), Quaternion.identity);

		if(level == 7)
		Instantiate (boss[1], new Vector3 (transform.position.x, 0.74f, transform.position.z), Quaternion.identity);

		if(level == 11)
		Instantiate (boss[2], new Vector3 (transform.position.x, 0.74f, transform.position.z), Quaternion.identity);

		if(level == 15)
		Instantiate (boss[3], new Vector3 (transform.position.x, 0.74f, transform.position.z), Quaternion.identity);

		if(level == 19)
		Instantiate (boss[4], new Vector3 (transform.position.x, 0.74f, transform.position.z), Quaternion.identity);
	}

    public virtual void Update ()
	{
	}
}
