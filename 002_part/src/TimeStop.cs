/*
 * Proximity pickup for a one-time-use time stopper. Within close of the Player it shows a prompt;
 * on the use button it stores the item in the first empty one of five UICharacter OTU slots by
 * setting it to 2, then destroys itself. If no slot is active yet, the filled slot also becomes
 * activeOTU. When all five are full, noPickUp switches the prompt to the inventory-full text.
 */
using System;
using UnityEngine;

[Serializable]
public class TimeStop : MonoBehaviour
{
	public GameObject ply = (GameObject)null;
	public float dist = 0f;
	public float close = 1f;
	public GameObject[] norm = (GameObject[])null;
	public bool noPickUp = false;
	public virtual void Start()
	{
		noPickUp = false;
	}
	
	public virtual void Update()
	{
		ply = GameObject.FindWithTag("Player");
		dist = Vector3.Distance(ply.transform.position, transform.position);
		if (!(dist >= close))
		{
			Player.eTimer = (float)1.9;
			if (noPickUp)
			{
				Player.str = "Inventory Full, Press 'TAB' to open it.";
			}
			else
			{
				Player.str = "Press 'E' for time stopper one time use.";
			}
			if (Input.GetButtonDown("Player Use"))
			{
				// Granted before the space check, so even a full inventory earns it; the "oneTime"
				// key prevents a repeat.
				if (achieve() == true && PlayerPrefs.GetInt("oneTime") == 0)
				{
					Steamworks.SetAchieve("ACH_ONEOFMANY");
					PlayerPrefs.SetInt("oneTime", (int)1);
				}
				// With activeOTU at 0, the filled slot's number, 1 to 5, becomes active; otherwise
				// the active choice is left unchanged.
				if (UICharacter.activeOTU == 0)
				{
					if (UICharacter.OTU1 == 0)
					{
						UICharacter.activeOTU = (int)1;
						UICharacter.OTU1 = (int)2;
						Destroy(gameObject);
					}
					else
					{
						if (UICharacter.OTU2 == 0)
						{
							UICharacter.activeOTU = (int)2;
							UICharacter.OTU2 = (int)2;
							Destroy(gameObject);
						}
						else
						{
							if (UICharacter.OTU3 == 0)
							{
								UICharacter.activeOTU = (int)3;
								UICharacter.OTU3 = (int)2;
								Destroy(gameObject);
							}
							else
							{
								if (UICharacter.OTU4 == 0)
								{
									UICharacter.activeOTU = (int)4;
									UICharacter.OTU4 = (int)2;
									Destroy(gameObject);
								}
								else
								{
									if (UICharacter.OTU5 == 0)
									{
										UICharacter.activeOTU = (int)5;
										UICharacter.OTU5 = (int)2;
										Destroy(gameObject);
									}
									else
									{
										// Only Start resets this flag, so the full message stays
										// for the lifetime of this pickup.
										noPickUp = true;
									}
								}
							}
						}
					}
				}
				else
				{
					if (UICharacter.OTU1 == 0)
					{
						UICharacter.OTU1 = (int)2;
						Destroy(gameObject);
					}
					else
					{
						if (UICharacter.OTU2 == 0)
						{
							UICharacter.OTU2 = (int)2;
							Destroy(gameObject);
						}
						else
						{
							if (UICharacter.OTU3 == 0)
							{
								UICharacter.OTU3 = (int)2;
								Destroy(gameObject);
							}
							else
							{
								if (UICharacter.OTU4 == 0)
								{
									UICharacter.OTU4 = (int)2;
									Destroy(gameObject);
								}
								else
								{
									if (UICharacter.OTU5 == 0)
									{
										UICharacter.OTU5 = (int)2;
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
	/// Returns true only when PU11, PU12, PU13 and PU16 are all 1, the four keys
	/// SuperPowerUpScript.achieve leaves out.
	/// </summary>
	public virtual bool achieve()
	{
		float a = 0;
		if (PlayerPrefs.GetInt("PU11") == 1)
			a += 1;
		if (PlayerPrefs.GetInt("PU12") == 1)
			a += 1;
		if (PlayerPrefs.GetInt("PU13") == 1)
			a += 1;
		if (PlayerPrefs.GetInt("PU16") == 1)
			a += 1;
		if (a != 4) {
			return false;	
		}
		return true;	
	}
}
