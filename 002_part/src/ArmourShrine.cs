/*
 * Lets the player take the shrine's boon by pressing 'Player Use' within close of it. Nothing here
 * clears armBoon afterwards, and each frame armGUI is sized 512 by 512 while it is set, or to zero
 * otherwise.
 */
using UnityEngine;

[System.Serializable]
public class ArmourShrine : MonoBehaviour
{
	public GameObject ply;
	public float dist;
	public float close = 3;
	public GUITexture armGUI;
	public bool armBoon;

	public virtual void Update ()
	{
		ply = GameObject.FindWithTag("Player");
		dist = Vector3.Distance(ply.transform.position, transform.position);
		if(armBoon == true)
		{
		}else
		{
			if(dist < close)
			{
				if(Input.GetButtonDown("Player Use") == true)
				{
				armBoon = true;
				}
			}
		}
		if(armBoon == true)
		{
		armGUI.pixelInset = new Rect(0,0,512,512);
		}else
		{
		armGUI.pixelInset = new Rect(0,0,0,0);
		}
	}
	
	public virtual void OnGUI ()
	{
		if(armBoon == true)
		{
		}
	}
	
	public virtual void Main ()
	{
	}
}
