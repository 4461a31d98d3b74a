/*
 * Finds the player by tag each frame. When the player is within close of you, it shows an enter
 * prompt, and the use button loads the SceneOne scene.
 */
using System;
using UnityEngine;
using Boo.Lang;
[System.Serializable]
public class GetIntoDungeon : MonoBehaviour
{
	public GameObject[] treasure;
	public GameObject re;
	public GameObject ply;
	public float dist;
	public Transform you;
	public float close = 3.6f;
	public bool open = true;
	public Vector3 spawn;
	public GameObject closs;

	public virtual void  Start()
	{
		open = true;
	}

	public virtual void  Update()
	{
		ply = GameObject.FindWithTag("Player");
		dist = Vector3.Distance(ply.transform.position, you.position);
		if (dist < close)
		{
			Player.eTimer = 1.9f;
			Player.str = "Press 'E' to Enter the Dungeon.";
			if (Input.GetButtonDown("Player Use"))
			{
				Application.LoadLevel("SceneOne");
			}
		}
	}
}
