/*
 * A door that the player removes with the use button once cur reaches reqNum. Within `close` it
 * shows one of two prompts, depending on whether that count is met.
 */
using UnityEngine;

[System.Serializable]
public class LightDoorScript : MonoBehaviour
{
	public GameObject ply;
	public float dist;
	public float close = 1.4f;
	public int reqNum = 5;
	public float cur;
	public Texture[] col;
	public bool special;
	public float titTime;
	
	public virtual void  Start (){
	}
	
	public virtual void  Update (){
		if (titTime > 0.5f)
		{
			// After half a second reqNum is re-rolled every frame. The float Range result is
			// truncated, so maxL 30 gives 26 to 29, and 30 only on an exact roll.
			reqNum = (int) Random.Range(LightGlobal.maxL - 4, LightGlobal.maxL);
		} else
		{
			titTime += Time.deltaTime;
		}
		ply = GameObject.FindWithTag("Player");
		dist = Vector3.Distance (ply.transform.position, transform.position);
		if (!(dist >= close))
		{
			Player.eTimer = 0;
			if (!(cur < reqNum))
			{
				Player.str = "Press e to open door.";
			} else
			{
				Player.str = "Not all can be seen in the shadows.";
			}
			if (Input.GetButtonDown ("Player Use"))
			{
				if (!(cur < reqNum))
				{
					Destroy(gameObject);
				}
			}
		}
	}
}
