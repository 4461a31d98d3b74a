/*
 * After waitTime seconds, spawns bosskey at this object's x and z with y set to 0, and keeps
 * Player.stillte true while waiting. Because check is cleared on the spawn, it fires only once.
 */
using System;
using UnityEngine;

[Serializable]
public class DelayDrop : MonoBehaviour
{
	public float timer;
	public float waitTime;
	public GameObject bosskey;
	public bool check;
	
	public DelayDrop()
	{
		waitTime = 5;
		check = true;
	}
	
	// Use this for initialization
	public virtual void  Start()
	{
	}
	
	// Update is called once per frame
	public virtual void  Update()
	{
		if (check) {
			Player.stillte = true;
			timer += Time.deltaTime;
			if (timer > waitTime) {
				UnityEngine.Object.Instantiate(bosskey, new Vector3(transform.position.x, 0, transform.position.z), Quaternion.identity);
				// Clearing check stops both the timer and any further spawn, and stillte is
				// released on the same frame.
				check = false;
				Player.stillte = false;
			}
		}
	}
}
