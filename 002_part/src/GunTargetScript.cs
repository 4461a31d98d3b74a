/*
 * Aims the object tagged Player toward the cursor: the cursor's offset from screen centre, scaled
 * onto the ground plane, places the object tagged target, and the same offset picks side1 or side2
 * for InputPlayer.sideR.
 */
using UnityEngine;
[System.Serializable]
public class GunTargetScript : MonoBehaviour {
	public GameObject gun ;
	public GameObject target ;
	public Vector2 pos ;
	public bool[] check ;

	public virtual void Update (){
gun = GameObject.FindWithTag ("Player");
		target = GameObject.FindWithTag ("target");
		if (Time.timeScale == 0){ return; }
		pos.x = Input.mousePosition.x - (Screen.width / 2);
		pos.y = Input.mousePosition.y - (Screen.height / 2);
		// Together the two tests pass when the offset is more vertical than horizontal, so (50,
		// 200) or (50, -200) copy side2, while (200, 50), or any x of exactly 0, copy side1.
		if ((((((pos.x > 0) && 
		(pos.x < pos.y)) || 
		(((pos.x < 0) && 
		((pos.x * -1) < pos.y)))))))
		{
			InputPlayer.sideR = InputPlayer.side2;
		}
		else
		{
			if ((((((pos.x > 0) && 
		(pos.x < (pos.y * -1))) || 
		(((pos.x < 0) && 
		((pos.x * -1) < (pos.y * -1)))))))) { InputPlayer.sideR = InputPlayer.side2; }
			else{ InputPlayer.sideR = InputPlayer.side1; }
		}
		// Screen y becomes world z, and the 1000 factor puts the point far from the gun, so the
		// aim follows the cursor's angle.
		target.transform.position = new Vector3 ((pos.x * (1000)), 0, (pos.y * (1000)));
		// Aiming pauses while any panel flag is set or the camera is off.
		if ((((Player.levelUp || 
		(GunBook.gBook || 
		(EscapeButton.esc || 
		(!CameraScript.camOn || 
		(PowerUpCarryRing.ringopen))))))))
		{
			}
			else
			{
				gun.transform.LookAt (target.transform);
			}
		int num = 0 ;
		Vector3 targetPos = target.transform.position;
		targetPos.y = (float) num ;
		target.transform.position = targetPos;
	}
}
