/*
 * Gives the player all three dungeon keys once they come within close range, then destroys this
 * object and the linked thingy; boss decides which pickup flag is raised.
 */
using UnityEngine;

[System.Serializable]
public class BossKeyKill : MonoBehaviour
{

public GameObject ply;
public float dist;
public Transform you;
public float close = 1.3f;
public GameObject thingy;
public GameObject[] cly;
public float dister;
public GameObject closestEnemy;

public bool boss = false;
    public virtual void Update ()
	{
		ply = GameObject.FindWithTag ("Player");

		dist = Vector3.Distance (ply.transform.position, transform.position);
		if (dist < close) {
			
			Player.dungeonKey = true;
Player.dungeonKey2 = true;
Player.dungeonKey3 = true;


			if(boss)
				NewFxScript.rgb = true;
			else
				Player.keyCol = true;

			Destroy(thingy);
			Destroy (gameObject);

		}else {
// While out of range, every frame clears the three key flags again.
Player.dungeonKey = false;
Player.dungeonKey2 = false;
Player.dungeonKey3 = false;
}
	}
}
