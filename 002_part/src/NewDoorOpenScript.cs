/*
 * Raises a door, and optionally a lift, when the player presses Use nearby. After leng seconds it
 * removes the blocking objects and sets SafeDoorScript.ready.
 */
using System;
using UnityEngine;

[Serializable]
public class NewDoorOpenScript : MonoBehaviour
{
	public GameObject ply;
	
	public float dist;
	
	public float close = 1f;
	
	public Transform doors;
	
	public float timer;
	
	public bool on;
	
	public GameObject bar;
	
	public float speed = 2f;
	
	public float leng = 3f;
	
	public bool check;
	
	public ParticleSystem part1;

	public ParticleSystem part2;
	
	public bool checker;
	
	public GameObject other;

	[NonSerialized]
	public static bool opening;
	
	public bool liftBoo;
	
	public GameObject lift;
	
	public virtual void Start()
	{
		// ready stays false until the doors finish opening.
		SafeDoorScript.ready = false;
	}
	
	public virtual void Update()
	{
		ply = GameObject.FindWithTag("Player");
		dist = Vector3.Distance(ply.transform.position, transform.position);
		// check becomes true once opening completes, which stops the prompt and any reopening.
		if (!check && !(dist >= close))
		{
			Player.eTimer = 1.9f;
			Player.str = "Press 'E' to open the doors to the dungeon.";
			if (Input.GetButtonDown("Player Use"))
			{
				on = true;
				NewFxScript.doorPlay = true;
			}
		}
		if (on)
		{
			if (liftBoo)
			{
				// The lift rises 5.7 times faster than the doors.
				float y = lift.transform.position.y + speed * Time.deltaTime * 5.7f;
                Vector3 vector = lift.transform.position;
                Vector3 vector2 = lift.transform.position = new Vector3(vector.x, y, vector.z);
            }
			timer += Time.deltaTime;
			// The doors rise speed units per second while on is true.
			float y2 = doors.position.y + speed * Time.deltaTime;
            Vector3 vector3 = doors.position;
            Vector3 vector4 = doors.position = new Vector3(vector3.x, y2, vector3.z);
            part1.Play(true);
			part2.Play(true);
			opening = true;
		}
		// Opening completes after more than leng seconds; with the default of 3, that takes just
		// over 3 s of rising.
		if (!(timer <= leng))
		{
			part1.Stop(true);
			part2.Stop(true);
			opening = false;
			on = false;
			check = true;
			UnityEngine.Object.Destroy(other);
			UnityEngine.Object.Destroy(bar);
			if (liftBoo)
			{
				UnityEngine.Object.Destroy(lift);
			}
			SafeDoorScript.ready = true;
		}
	}

	public virtual void Main()
	{
		
	}
}
