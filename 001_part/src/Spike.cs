/*
 * Flags, for getHit, a Player-tagged collider entering its trigger; Update clears the flag once
 * checkTimer exceeds limit seconds.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Spike : UnityEngine.MonoBehaviour
{
	public float checkTimer;
	public float limit;
	public bool hitr;
	public Spike ()
	{
		limit = 0.33f;
	}
	public virtual void Start ()
	{
	}

	public virtual void Update ()
	{
		checkTimer += UnityEngine.Time.deltaTime;
		// Each entry resets checkTimer, so hitr clears 0.33 seconds after the latest one.
		if (checkTimer > limit) {
			hitr = false;
		}
	}

	public virtual void OnTriggerEnter (UnityEngine.Collider hit)
	{
		if (hit.gameObject.tag == "Player") {
			hitr = true;
			checkTimer = 0;
		}
	}

	public virtual bool getHit ()
	{
		return hitr;
	}

	public virtual void Main ()
	{
	}

}
