/*
 * Pickup for a one-time-use item. Within `close` it shows a prompt. On the use button it may grant
 * an achievement, then writes 4 into the first empty slot among UICharacter OTU1 to OTU5 and
 * destroys itself. If no slot was active, that slot also becomes activeOTU. If all five slots are
 * full, noPickUp is set and the prompt changes to the inventory-full message.
 */
using UnityEngine;

[System.Serializable]
public class l : MonoBehaviour
{
	public GameObject ply;
	public float dist;
	public float close = 1;
	public GameObject[] norm;
	public bool noPickUp;
	
	public virtual void  Start (){
		noPickUp = false;
	}
	
	public virtual void  Update (){
		ply = GameObject.FindWithTag("Player");
		dist = Vector3.Distance (ply.transform.position, transform.position);
		if (!(dist >= close))
		{
			Player.eTimer = 1.9f;
			if (noPickUp)
			{
				Player.str = "Inventory Full, Press 'TAB' to open it.";
			} else
			{
				Player.str = "Press 'E' for Lightning Strike one time use.";
			}
			if (Input.GetButtonDown("Player Use"))
			{
				// Fires once per save, guarded by the "oneTime" flag, and only when achieve()
				// finds all four flags set.
				if (achieve() && PlayerPrefs.GetInt("oneTime") == 0)
				{
					Steamworks.SetAchieve("ACH_ONEOFMANY");
					PlayerPrefs.SetInt("oneTime", 1);
				}
				if (UICharacter.activeOTU == 0)
				{
					if (UICharacter.OTU1 == 0)
					{
						UICharacter.activeOTU = 1;
						UICharacter.OTU1 = 4;
						Destroy(gameObject);
					} else
					{
						if (UICharacter.OTU2 == 0)
						{
							UICharacter.activeOTU = 2;
							UICharacter.OTU2 = 4;
							Destroy(gameObject);
						} else
						{
							if (UICharacter.OTU3 == 0)
							{
								UICharacter.activeOTU = 3;
								UICharacter.OTU3 = 4;
								Destroy(gameObject);
							}
							else
							{
								if (UICharacter.OTU4 == 0)
								{
									UICharacter.activeOTU = 4;
									UICharacter.OTU4 = 4;
									Destroy(gameObject);
								}
								else
								{
									if (UICharacter.OTU5 == 0)
									{
										UICharacter.activeOTU = 5;
										UICharacter.OTU5 = 4;
										Destroy(gameObject);
									}
									else
									{
										// noPickUp is cleared only in Start, so the full-inventory
										// prompt stays. A later press still fills any slot that
										// has emptied since.
										noPickUp = true;
									}
								}
							}
						}
					}
				} else
				{
					if (UICharacter.OTU1 == 0)
					{
						UICharacter.OTU1 = 4;
						Destroy(gameObject);
					} else
					{
						if (UICharacter.OTU2 == 0)
						{
							UICharacter.OTU2 = 4;
							Destroy(gameObject);
						} else
						{
							if (UICharacter.OTU3 == 0)
							{
								UICharacter.OTU3 = 4;
								Destroy(gameObject);
							}
							else
							{
								if (UICharacter.OTU4 == 0)
								{
									UICharacter.OTU4 = 4;
									Destroy(gameObject);
								}
								else
								{
									if (UICharacter.OTU5 == 0)
									{
										UICharacter.OTU5 = 4;
										Destroy(gameObject);
									}
									else
									{
										noPickUp = true;
									}
								}
							}
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Counts the PlayerPrefs keys "PU11", "PU12", "PU13" and "PU16" whose value is 1, and returns
	/// true only when all four are. A missing key reads as 0 and does not count.
	/// </summary>
	public virtual bool achieve (){
		float ach = 0;
		if (PlayerPrefs.GetInt("PU11") == 1)
			ach += 1;
		if (PlayerPrefs.GetInt("PU12") == 1)
			ach += 1;
		if (PlayerPrefs.GetInt("PU13") == 1)
			ach += 1;
		if (PlayerPrefs.GetInt("PU16") == 1)
			ach += 1;
		if (ach == 4)
			return true;
		else
			return false;
	}
}
