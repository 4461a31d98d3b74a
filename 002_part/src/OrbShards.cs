/*
 * Pickup that, once the player comes within close units, adds one to the PowerUpCraftingTwo tier
 * counter chosen by orbType, sets Player.orbPick and destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class OrbShards : MonoBehaviour
{
	public int orbType;
	public float close = 1.3f;
	public GameObject ply;
	public GameObject flash;
	
	public virtual void Start()
	{
		ply = GameObject.FindWithTag("Player");
	}
	
	public virtual void Update()
	{
		float dist = Vector3.Distance(ply.transform.position,/*@*/ transform.position);
		if(dist < close)
		{
			// An orbType outside 0–4 counts nothing, but the orb is still collected.
			switch(orbType)
			{
				case 0:
					PowerUpCraftingTwo.tier1++;
					break;
				case 1:
					PowerUpCraftingTwo.tier2++;
					break;
				case 2:
					PowerUpCraftingTwo.tier3++;
					break;
				case 3:
					PowerUpCraftingTwo.tier4++;
					break;
				case 4:
					PowerUpCraftingTwo.tier5++;
					break;
			}
			Player.orbPick = true;
			Destroy(this.gameObject);
		}
	}
}
