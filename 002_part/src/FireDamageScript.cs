/*
 * Each frame finds all objects tagged "firer", picks the one nearest this object, and sets
 * Player.firer while that distance is below close.
 */
using UnityEngine;
using UnityScript;

[System.Serializable]
public class FireDamageScript : MonoBehaviour
{
public GameObject[] enemies;

public GameObject closestEnemy;

public float dister;

public float close;

public virtual void Start()
{
dister = 100;
}

public virtual void Update()
{
enemies = GameObject.FindGameObjectsWithTag("firer");
// If nothing has the tag, dister counts as far, so Player.firer is cleared.
if(enemies.Length > 0)
{
closestEnemy = enemies[0];
dister = Vector3.Distance(transform.position, closestEnemy.transform.position);
for(int i = 0; i < enemies.Length; i++)
{
float distan = Vector3.Distance(transform.position, enemies[i].transform.position);
if(distan < dister)
closestEnemy = enemies[i];
// Recomputing dister from the current closest after each comparison keeps it equal to the smallest
// distance seen so far.
dister = Vector3.Distance(transform.position, closestEnemy.transform.position);
}
}
else
{
dister = Mathf.Infinity;
}
if(dister < close)
Player.firer = true;
else
Player.firer = false;
}
}
