/*
 * Moves an NPC around a loop of waypoints, alternating between running toward the current waypoint
 * and idling there for that waypoint's wait time, and lets a nearby player start a conversation.
 * Idle and running visuals are swapped by putting one transform at height 0.12 and parking the
 * other at 100. Pressing the use key copies six dialogue lines into ScaleScript's static fields
 * and sets textON. While textON is set, each frame resets the idle wait. slTimer then holds the
 * NPC still for two seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class NPCMoveScript : MonoBehaviour
{
	public Transform[] waypoint;
	public float[] waitTime;
	public float max;
	public float current;
	public float speed;
	public float dist;
	public bool wait;
	public float timer;
	public Transform trans;
	public Transform walking;
	public Transform still;
	public Transform you;
	public float close;
	public string namey;
	public string[] test;
	public float dists;
	[NonSerialized]
	public static float timerT;
	public bool boo;
	public bool sl;
	public float slTimer;
	public Animation anim;
	public string[] lines;
	public float linTot;
	public bool cha;
	public float rotationSpeed;

	public virtual void Start()
	{
		slTimer = 3;
	}

	public virtual void Update()
	{
		// While dialogue is shown, the wait restarts each frame; cha makes the next finished wait
		// keep the same waypoint instead of advancing.
		if (ScaleScript.textON)
		{
			timer = 0;
			wait = true;
			cha = true;
		}

		if (EscapeButton.esc)
		{
			return;
		}

		GameObject player = GameObject.FindWithTag("Player");
		slTimer += Time.deltaTime;

		// slTimer starts at 3, so this freeze applies only in the two seconds after a conversation
		// starts.
		if (slTimer < 2)
		{
			speed = 0;
			SetHeight(still, 0.12f);
			anim.Play("TownIdleOne");
			SetHeight(walking, 100);
		}
		else
		{
			if (Time.timeScale == 0)
			{
				speed = 0;
			}
			else
			{
				speed = 0.02f;
			}

			// current may equal max, so waypoint and waitTime need max + 1 entries; for max = 3,
			// indices 0 to 3 are used before wrapping to 0.
			if (current > max)
			{
				current = 0;
			}

			Quaternion quaternion = Quaternion.LookRotation(waypoint[(int)current].position - transform.position);
			transform.rotation = Quaternion.Slerp(transform.rotation, quaternion, Time.deltaTime * rotationSpeed);

			if (wait)
			{
				anim.Play("TownIdleOne");
				SetHeight(still, 0.12f);
				SetHeight(walking, 100);
				timer += Time.deltaTime;
				if (timer > waitTime[(int)current])
				{
					if (cha)
					{
						cha = false;
					}
					else
					{
						current += 1;
					}

					wait = false;
				}
			}
			else
			{
				anim.Play("TownRunOne");
				SetHeight(walking, 0.12f);
				SetHeight(still, 100);
				Vector3 target = waypoint[(int)current].position;
				// Each axis moves by a fixed step per frame, not scaled by deltaTime. An axis
				// stops once it is within 0.2 of the target.
				if (transform.position != target)
				{
					float dx = transform.position.x - target.x;
					if (dx <= -0.2f || dx >= 0.2f)
					{
						Vector3 position = transform.position;
						if (position.x > target.x)
						{
							position.x -= speed;
						}
						else
						{
							position.x += speed;
						}
						transform.position = position;
					}

					float dz = transform.position.z - target.z;
					if (dz <= -0.2f || dz >= 0.2f)
					{
						Vector3 position = transform.position;
						if (position.z > target.z)
						{
							position.z -= speed;
						}
						else
						{
							position.z += speed;
						}
						transform.position = position;
					}
				}

				// With matching heights, 0.3 covers both axes sitting at the 0.2 dead-zone edge
				// (about 0.28 apart), so the run reaches this arrival check.
				if (Vector3.Distance(transform.position, waypoint[(int)current].position) < 0.3f)
				{
					timer = 0;
					wait = true;
				}
			}

			if (Player.eTimer > 2)
			{
				boo = true;
			}

			if (boo)
			{
				dists = Vector3.Distance(player.transform.position, you.position);
				if (dists < close)
				{
					if (!ScaleScript.textON)
					{
						Player.eTimer = 1.9f;
						Player.str = "Press 'E' to talk to " + namey;
					}

					if (Input.GetButtonDown("Player Use"))
					{
						int index = UnityEngine.Random.Range(0, test.Length);
						slTimer = 0;
						boo = false;
						sl = true;
						// lines must hold at least six entries or this throws.
						ScaleScript.lin1 = lines[0];
						ScaleScript.lin2 = lines[1];
						ScaleScript.lin3 = lines[2];
						ScaleScript.lin4 = lines[3];
						ScaleScript.lin5 = lines[4];
						ScaleScript.lin6 = lines[5];
						ScaleScript.lines = linTot;
						ScaleScript.textON = true;
					}
				}
			}
		}
	}

	private static void SetHeight(Transform target, float height)
	{
		// Transform.position returns a copy, so the changed vector must be assigned back.
		Vector3 position = target.position;
		position.y = height;
		target.position = position;
	}

	public static void Main()
	{
	}

	public NPCMoveScript()
	{
		close = 1.6f;
		slTimer = 3;
		rotationSpeed = 5;
	}

	static NPCMoveScript()
	{
		timerT = 0;
	}
}
