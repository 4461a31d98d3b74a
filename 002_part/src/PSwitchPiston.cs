/*
 * During its first second, decides which of two positions in trans has an object tagged "arno"
 * within 0.9 units and spawns one outcome prefab to match. Between 0.45 and 1 second it finds the
 * nearest such object to each position and clears the checks entry of any occupied position. It
 * then instantiates fourDrop when both positions are free, or one of spawns[0..2] otherwise,
 * destroying filler and the objects on occupied positions. The check flag limits this to a single
 * spawn.
 */
using UnityEngine;

[System.Serializable]
public class PSwitchPiston : MonoBehaviour
{
	public float timer;
	public GameObject filler;
	public bool check;
	public GameObject[] enemies;
	public GameObject[] closestEnemy;
	public GameObject[] trans;
	public float[] dist;
	public float[] dister;
	public bool[] checks;
	public GameObject[] spawns;
	public GameObject fourDrop;
	
	public virtual void Start()
	{
		// checks needs at least two entries; true means that position is still free.
		checks[0] = true;
		checks[1] = true;
		check = true;
	}
	
	public virtual void Update()
	{
		timer += Time.deltaTime;
		if(timer < 1)
		{
			enemies = GameObject.FindGameObjectsWithTag("arno");
			if(timer > 0.45f)
			{
				if(enemies.Length > 0)
				{
					// Both searches start from the first enemy; dister holds the best distance so
					// far, so a later enemy replaces it only when strictly nearer.
					closestEnemy[0] = enemies[0];
					closestEnemy[1] = enemies[0];
					dister[0] = Vector3.Distance(trans[0].transform.position,/*@*/ closestEnemy[0].transform.position);
					dister[1] = Vector3.Distance(trans[1].transform.position,/*@*/ closestEnemy[1].transform.position);
					for(int i = 0; i < enemies.Length; i++)
					{
						float firstDistance = Vector3.Distance(trans[0].transform.position,/*@*/ enemies[i].transform.position);
						float secondDistance = Vector3.Distance(trans[1].transform.position,/*@*/ enemies[i].transform.position);
						if(firstDistance < dister[0])
						{
							closestEnemy[0] = enemies[i];
						}
						if(secondDistance < dister[1])
						{
							closestEnemy[1] = enemies[i];
						}
						dister[0] = Vector3.Distance(trans[0].transform.position,/*@*/ closestEnemy[0].transform.position);
						dister[1] = Vector3.Distance(trans[1].transform.position,/*@*/ closestEnemy[1].transform.position);
					}
					dist[0] = Vector3.Distance(trans[0].transform.position,/*@*/ closestEnemy[0].transform.position);
					dist[1] = Vector3.Distance(trans[1].transform.position,/*@*/ closestEnemy[1].transform.position);
				}
				// With no enemies found, dist keeps its earlier values, such as the 1000 set
				// before 0.45 seconds.
				if(dist[0] < 0.9f)
				{
					checks[0] = false;
				}
				if(dist[1] < 0.9f)
				{
					checks[1] = false;
				}
				if(timer > 0.45f)
				{
					if(check)
					{
						if(checks[0] && checks[1])
						{
							Instantiate(fourDrop,/*@*/ transform.position,/*@*/ transform.rotation);
							check = false;
						}
						else if(checks[1] && !checks[0])
						{
							Instantiate(spawns[0],/*@*/ transform.position,/*@*/ transform.rotation);
							Destroy(closestEnemy[0]);
							Destroy(filler);
						}
						else if(checks[0] && !checks[1])
						{
							Instantiate(spawns[1],/*@*/ transform.position,/*@*/ transform.rotation);
							Destroy(closestEnemy[1]);
							Destroy(filler);
						}
						else if(!checks[0] && !checks[1])
						{
							Instantiate(spawns[2],/*@*/ transform.position,/*@*/ transform.rotation);
							Destroy(closestEnemy[1]);
							Destroy(closestEnemy[0]);
							Destroy(filler);
						}
						check = false;
					}
				}
			}
			else
			{
				dist[0] = 1000;
			}
		}
	}
}
