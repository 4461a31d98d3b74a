/*
 * Homing chain-lightning projectile. Each frame it gathers every object tagged enemy, lizard,
 * demon or bear, picks the nearest one and steps toward it on the x and z axes. Its collider is
 * enabled only for the first 0.05 seconds, and it removes itself after one second or on its first
 * collision. Hitting one of those tagged objects first spawns a follow-up projectile, chosen by
 * CLevel, at the target's position.
 */
using UnityEngine;
using System.Linq;

public class ChainLightAmmo : MonoBehaviour 
{

	public float lifespan = 10;
	public GameObject[] enemies;
	public float dist;
	public float dister;
	public float speed=4;
	public GameObject closestEnemy;
	public float timer;
	public float fdist=.01f;
	public float CLevel;
	public Rigidbody C2;
	public Rigidbody C1;
	public float ctimer;
	public Rigidbody instantiatedProjectile2;

	// Use this for initialization
	void Start ()
	{
		lifespan = Player.rangey;
		// Schedules removal one second after spawn; a collision can end the projectile sooner.
		Destroy(gameObject, 1);
		timer=0;
	}
	
	// Update is called once per frame
	void Update () 
	{
		ctimer += Time.deltaTime;
		timer += Time.deltaTime;
		lifespan = Player.rangey;

		// The list is rebuilt every frame so targets spawned or destroyed since the last frame are
		// included, and the four tags are concatenated so the nearest search spans all of them.
		enemies = GameObject.FindGameObjectsWithTag("enemy");
		enemies = enemies.Concat(GameObject.FindGameObjectsWithTag("lizard")).ToArray();
		enemies = enemies.Concat(GameObject.FindGameObjectsWithTag("demon")).ToArray();
		enemies = enemies.Concat(GameObject.FindGameObjectsWithTag("bear")).ToArray();

		if(enemies.Length > 0)
		{
			closestEnemy = enemies[0];

			dister = Vector3.Distance(transform.position, closestEnemy.transform.position);

			// Linear search that keeps the nearest so far: with distances 5, 3 and 4 it switches
			// to the second object and keeps it, since 4 is not below 3.
			for(int i = 0; i < enemies.Length; i++)
			{
				float dist = Vector3.Distance(transform.position, enemies[i].transform.position);

				if(dist < dister)
				{
					closestEnemy = enemies[i];
				}
				dister = Vector3.Distance(transform.position, closestEnemy.transform.position);
			}
		}

		// ctimer starts at zero and is never reset, so the collider is live only during the first
		// 0.05 seconds of the projectile's life.
		if(ctimer <= .05f){collider.enabled = true;}
			else{collider.enabled = false;}

		// Homing starts once timer passes fdist (0.01 s). Each axis moves separately by speed*2
		// per second, so with speed 4 it covers 8 units per second on x and on z, giving a
		// diagonal path until one axis lines up.
		if(timer > fdist)
		{
			if(transform.position.x != closestEnemy.transform.position.x)
			{
				if(transform.position.x > closestEnemy.transform.position.x)
				{
					transform.position = new Vector3(transform.position.x -1 * speed * 2 * Time.deltaTime, transform.position.y, transform.position.z);
				}
				else
				{
					transform.position = new Vector3(transform.position.x +1 * speed * 2 * Time.deltaTime, transform.position.y, transform.position.z);
				}
			}

			if(transform.position.z != closestEnemy.transform.position.z)
			{
				if(transform.position.z > closestEnemy.transform.position.z)
				{
					transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z -1 * speed * 2 * Time.deltaTime);
				}
				else
				{
					transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z +1 * speed * 2 * Time.deltaTime);
				}
			}
		}

	}
	
	void OnCollisionEnter (Collision hit)
	{
		// Any collision ends the projectile below; only these four tags spawn the next link, and a
		// CLevel other than 1 or 2 spawns none.
		if (hit.gameObject.tag == "enemy" || hit.gameObject.tag == "lizard" || hit.gameObject.tag == "demon"|| hit.gameObject.tag == "bear")
		{
			if (CLevel == 1 )
			{
				// The new link starts at the hit target's position with this projectile's rotation
				// and a forward speed of speed*5, which is 20 with the default speed of 4.
				instantiatedProjectile2 = Instantiate(C1, 
					hit.transform.position, 
					transform.rotation) as Rigidbody;
				
				// Give the cloned object an initial velocity along the current
				// object's Z axis
				instantiatedProjectile2.velocity = transform.TransformDirection(new Vector3(0, 0, speed * 5));
			}
			if (CLevel == 2 )
			{
				instantiatedProjectile2 = Instantiate(C2, 
					hit.transform.position, 
					transform.rotation) as Rigidbody;
				
				// Give the cloned object an initial velocity along the current
				// object's Z axis
				instantiatedProjectile2.velocity = transform.TransformDirection(new Vector3(0, 0, speed * 5));
			}

		}

		Destroy(gameObject);
	}
}//=============== END OF FILE ================
