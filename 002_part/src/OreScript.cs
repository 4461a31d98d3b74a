/*
 * Ore node collected by pressing "Player Use" within close units of the player: it adds one to the
 * static ore counter chosen by typer and then destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class OreScript : MonoBehaviour
{
	public GameObject ply;
	public float dist;
	public float close = 3;
	public int typer = 1;
	public static int ore1;
	public static int ore2;
	public static int ore3;
	public static int ore4;
	public static int ore5;
	
	public virtual void Update()
	{
		ply = GameObject.FindWithTag("Player");
		dist = Vector3.Distance(ply.transform.position,/*@*/ transform.position);
		if(dist < close)
		{
			if(Input.GetButtonDown("Player Use"))
			{
				// A typer outside 1–5 destroys the node without counting it.
				switch(typer)
				{
					case 1:
						ore1++;
						break;
					case 2:
						ore2++;
						break;
					case 3:
						ore3++;
						break;
					case 4:
						ore4++;
						break;
					case 5:
						ore5++;
						break;
				}
				Destroy(this.gameObject);
			}
		}
	}
}
