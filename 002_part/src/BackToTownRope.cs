/*
 * While the player is within close of the rope, shows a back-to-town prompt each frame and loads
 * "Tutorial Scene" when 'Player Use' is pressed.
 */
using UnityEngine;

[System.Serializable]
public class BackToTownRope : MonoBehaviour
{
	public float dist;
	public float close = 1.6f;
	public GameObject ply;

	public virtual void Start ()
	{
	ply = GameObject.FindWithTag("Player");
	}
	
	public virtual void Update ()
	{
	dist = Vector3.Distance(transform.position, ply.transform.position);
		if(dist < close)
		{
		Player.eTimer = 1.9f;
		Player.str = "Press 'E' to go back to town.";
			if(Input.GetButtonDown("Player Use") == true)
			{
			Application.LoadLevel("Tutorial Scene");
			}
		}
	
	}
	
	public virtual void Main ()
	{
	}
}
