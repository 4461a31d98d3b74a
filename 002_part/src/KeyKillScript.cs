/*
 * Collects a key when the player comes within `close` of this object: the player is found by tag
 * each frame, and on contact the key counters rise, two achievement records in PlayerPrefs are
 * advanced, an optional hint is shown, and both `thingy` and this object are destroyed. Colliding
 * with an object tagged "Coldeath" destroys it without a pickup.
 */
using UnityEngine;

[System.Serializable]
public class KeyKillScript : MonoBehaviour
{
	public GameObject ply;
	public float dist;
	public Transform you;
	public float close = 1.3f;
	public GameObject thingy;
	public GameObject flash;
	public bool anunce;
	public bool chase;
	public GameObject plyTarg;
	public Transform target;
	public float slideSpeed;
	public float distA;
	public float kill = 0.4f;
	
	public virtual void  Awake (){	
		slideSpeed = 5;
		// Awake runs after field initialisation, so at runtime kill is 2.5 and not the declared
		// 0.4.
		kill = 2.5f;
	}
	
	public virtual void  Update (){
		ply = GameObject.FindWithTag("Player");
		dist = Vector3.Distance (ply.transform.position, transform.position);
		if (!(dist >= close))
		{
			Player.key += 1;
			LoadingScript.keyk += 1;
			
			int ach1 = 0;
			ach1 = PlayerPrefs.GetInt("Ach_TotalCollectedKeys");
			// The stored count stops at 100, so the achievement is set once, on the step from 99
			// to 100.
			if (ach1 < 100)
			{
				ach1 += 1;
				PlayerPrefs.SetInt("Ach_TotalCollectedKeys", ach1);
				if (ach1 >= 100)
					Steamworks.SetAchieve("ACH_CRAMMEDKEYCHAIN");
			}
			int ach2 = 0;
			ach2 = PlayerPrefs.GetInt("Ach_MaxKeys");
			if (ach2 == 0 && Player.key >= 15)
			{
				PlayerPrefs.SetInt("Ach_MaxKeys", 1);
				Steamworks.SetAchieve("ACH_KEYMASTER");
			}
			
			Player.keyCol = true;
			Destroy(thingy);
			if (anunce){
				Player.eTimer = 0;
				Player.str = "Collect and use Keys to unlock treasure chests and Sealed doors.";
			}
			Destroy(gameObject);
		}
	}
	
	public virtual void  OnCollisionEnter ( Collision hit  ){
		if (hit.gameObject.tag == "Coldeath") 
		{
			Destroy(gameObject);
		}
	}
}
