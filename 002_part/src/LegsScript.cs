/*
 * Makes this object's yaw trail the player's yaw. Within 35 degrees it turns toward the player's
 * yaw at 65 degrees per second, and between 35 and 50 degrees at 90. Beyond 50 degrees it snaps to
 * the player's yaw at once.
 */
using UnityEngine;

[System.Serializable]
public class LegsScript : MonoBehaviour
{
	
	public Transform player;
	public float yRotation;
	public float delay = 2;

	public virtual void  Start (){
		yRotation = 180;
	}
	
	public virtual void  Update (){
		// The comparison works on raw 0 to 360 angles, so yRotation 355 against a player yaw of 5
		// counts as 350 degrees apart and snaps.
		if (!(yRotation > (player.eulerAngles.y - 50)) || !(yRotation < (player.eulerAngles.y + 50)))
		{
			yRotation = player.eulerAngles.y;
		} else
		{
			if ((yRotation > (player.eulerAngles.y - 35)) && (yRotation < (player.eulerAngles.y + 35)))
			{
				delay = 65;
			} else
			{
				delay = 90;
			}
			if (yRotation != player.eulerAngles.y)
			{
				if (!(yRotation < player.eulerAngles.y))
				{
					yRotation -= delay * Time.deltaTime;
				} else
				{
					yRotation += delay * Time.deltaTime;
				}
			}
		}
		transform.eulerAngles = new Vector3 ( 0, yRotation, 0);
	}
}
