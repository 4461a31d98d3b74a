/*
 * Shares level-wide light values through static fields. Start rolls AllDoor as 0 to 3 and resets
 * curBeam. Update copies Player.totlights into maxL and, after 0.4 seconds, sets maxBeam to maxL /
 * 6 - 5; for example, 60 lights give 5.
 */
using UnityEngine;

[System.Serializable]
public class LightGlobal : MonoBehaviour
{
	public static int AllDoor;
	public static int LOne;
	public static int LTwo;
	public static int LThree;
	public static int LFour;
	public static int LFive;
	public static bool openDoor;
	public static float maxL;
	public static float maxBeam;
	public static float curBeam;
	public float timer;

	public virtual void  Start (){
		AllDoor = Random.Range(0, 4);
		curBeam = 0;
	}
	
	public virtual void  Update (){
		maxL = Player.totlights;
		if (!(timer <= 0.4f))
		{
			maxBeam = (maxL / 6) - 5;
		} else
		{
			timer += Time.deltaTime;
		}
	}
}
