/*
 * Pickup for a one-time-use invulnerability item. When the player is within close units and
 * presses use, it fills the first free slot among UICharacter.OTU1 to OTU5 and destroys itself,
 * also making that slot active if none was active. With all five slots full it stays in place and
 * shows the full-inventory prompt.
 */
using UnityEngine;
[System.Serializable]
public class InviceGun : MonoBehaviour {
	
	public InviceGun()
	{close = 1;}
	
	public GameObject ply ;
	public float dist ;
	public float close ;
	public GameObject[] norm ;
	public bool noPickUp ;
	public virtual void Start()
	{noPickUp = false;}
	
	public virtual void Update ()
	{
        ply = GameObject.FindWithTag("Player");
		dist = Vector3.Distance (ply.transform.position, transform.position);
		if (!(dist >= close))
		{
			Player.eTimer = 1.9f;
			if (!(noPickUp))
			{
				Player.str = "Press 'E' for invulnerability one time use.";
			}
			else
			{
                Player.str = "Inventory Full, Press 'TAB' to open it.";
			}
            if (Input.GetButtonDown("Player Use"))
			{
				if (PlayerPrefs.GetInt ("PU13") == 0)
				{}

				// The achievement fires on a use press while all four keys checked in achieve are
				// 1, even if the inventory is full. oneTime then stops it from firing again.
				if (achieve () && PlayerPrefs.GetInt("oneTime") == 0)
				{
					Steamworks.SetAchieve("ACH_ONEOFMANY");
					PlayerPrefs.SetInt ("oneTime",1);
				}

				// For example, with OTU1 taken, OTU2 free and activeOTU 0, the result is OTU2 = 1
				// and activeOTU = 2. If activeOTU is already set, only OTU2 is filled.
				if (UICharacter.activeOTU == 0)
				{
					if (UICharacter.OTU1 == 0)
					{
						UICharacter.activeOTU = 1;
						UICharacter.OTU1 = 1;
						Destroy (this.gameObject);
					}
					else if (UICharacter.OTU2 == 0)
					{
						UICharacter.activeOTU = 2;
						UICharacter.OTU2 = 1;
						Destroy (this.gameObject);
					}
					else if (UICharacter.OTU3 == 0)
					{
						UICharacter.activeOTU = 3;
						UICharacter.OTU3 = 1;
						Destroy (this.gameObject);
					}
					else if (UICharacter.OTU4 == 0)
					{
						UICharacter.activeOTU = 4;
						UICharacter.OTU4 = 1;
						Destroy (this.gameObject);
					}
					else if (UICharacter.OTU5 == 0)
					{
						UICharacter.activeOTU = 5;
						UICharacter.OTU5 = 1;
						Destroy (this.gameObject);
					}
					////////////////////////////// else NO PICKUP
					else
					{
						// Only Start clears noPickUp. It changes only the prompt, so a later press
						// still takes a slot if one has become free.
						noPickUp = true;
					}
				}
				else
				{
					if (UICharacter.OTU1 == 0)
					{
						UICharacter.OTU1 = 1;
						Destroy (this.gameObject);
					}
					else if (UICharacter.OTU2 == 0)
					{
						UICharacter.OTU2 = 1;
						Destroy (this.gameObject);
					}
					else if (UICharacter.OTU3 == 0)
					{
						UICharacter.OTU3 = 1;
						Destroy (this.gameObject);
					}
					else if (UICharacter.OTU4 == 0)
					{
						UICharacter.OTU4 = 1;
						Destroy (this.gameObject);
					}
					else if (UICharacter.OTU5 == 0)
					{
						UICharacter.OTU5 = 1;
						Destroy (this.gameObject);
					}
					////////////////////////////// else NO PICKUP
					else
					{
						noPickUp = true;
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Returns true only when PU11, PU12, PU13 and PU16 are all saved as exactly 1.
	/// </summary>
	public virtual bool achieve ()
	{
		float num = 0;
		if (PlayerPrefs.GetInt ("PU11") == 1)
		{
			num += 1;
		}
		if (PlayerPrefs.GetInt ("PU12") == 1)
		{
			num += 1;
		}
		if (PlayerPrefs.GetInt ("PU13") == 1)
		{
			num += 1;
		}
		if (PlayerPrefs.GetInt ("PU16") == 1)
		{
			num += 1;
		}
		bool checker;
		if (num == 4)
		{
			checker = true;
		}
		else
		{
			checker = false;
			}
			return (checker) ? true: false;
		}
}
