/*
 * Proximity pickup for a power-up: each frame it copies the twenty PowerUpCarryRing slots into
 * numAr and shows a prompt while the tagged Player is closer than close. On the use button it
 * stores weaponNumber in the first empty ring slot with 250 ammo, and also places it in the first
 * free of the three GunSystem slots, saving that ring index under the matching "active"
 * preference. It then destroys itself while check is true. Each collected kind is saved as a "PU"
 * preference key, and achieve() reads those keys to grant an achievement once all fifteen tracked
 * keys are set.
 */
using System;
using UnityEngine;

[Serializable]
public class SuperPowerUpScript : MonoBehaviour
{
	public GameObject ply;
	public float dist = 0f;
	public float close = 1f;
	public bool check = true;
	/// <summary>
	/// Must be sized to at least 20 in the Inspector; Update writes indices 0 to 19 every frame and
	/// isThereSpace reads the same range.
	/// </summary>
	public int[] numAr = (int[])null;
	public bool checker = false;
	/// <summary>
	/// Builds the preference key in Update; a value of 3 gives "PU3".
	/// </summary>
	public float GunBookNumber = 0f;
	public float weaponNumber = 11f;
	public string SpecialString = (string)null;
	public string str = (string)null;
	public float PowerAmmo = 100f;
	public bool check3 = false;
	public bool craftable = false;
	public float totPups = 0f;
	public bool bab = false;
	public virtual void Start()
	{
		check = true;
		checker = false;
	}
	
	public virtual void Update()
	{
		// For a craftable pickup the weapon id follows PUPCraftingStore.pupNum each frame, so the
		// id granted is whatever that holds at the moment of pickup.
		if (craftable)
			weaponNumber = PUPCraftingStore.pupNum;
		numAr[(int)0] = PowerUpCarryRing.oneP;
		numAr[(int)1] = PowerUpCarryRing.twoP;
		numAr[(int)2] = PowerUpCarryRing.threeP;
		numAr[(int)3] = PowerUpCarryRing.fourP;
		numAr[(int)4] = PowerUpCarryRing.fiveP;
		numAr[(int)5] = PowerUpCarryRing.sixP;
		numAr[(int)6] = PowerUpCarryRing.sevenP;
		numAr[(int)7] = PowerUpCarryRing.eightP;
		numAr[(int)8] = PowerUpCarryRing.nineP;
		numAr[(int)9] = PowerUpCarryRing.tenP;
		numAr[(int)10] = PowerUpCarryRing.elevenP;
		numAr[(int)11] = PowerUpCarryRing.twelveP;
		numAr[(int)12] = PowerUpCarryRing.thirteenP;
		numAr[(int)13] = PowerUpCarryRing.fourteenP;
		numAr[(int)14] = PowerUpCarryRing.fifteenP;
		numAr[(int)15] = PowerUpCarryRing.sixteenP;
		numAr[(int)16] = PowerUpCarryRing.seventeenP;
		numAr[(int)17] = PowerUpCarryRing.eighteenP;
		numAr[(int)18] = PowerUpCarryRing.nineteenP;
		numAr[(int)19] = PowerUpCarryRing.twentyP;
		// Taken before any input handling, so the prompt and the pickup both use the ring as it
		// was at the start of this frame.
		check3 = isThereSpace();
		str = "PU" + GunBookNumber;
		// Runs every frame and requires an object tagged Player to exist for the distance below.
		ply = GameObject.FindWithTag("Player");
		dist = Vector3.Distance(ply.transform.position, transform.position);
		// Only strictly closer than close counts as in range; at exactly close the pickup stays
		// idle.
		if (!(dist >= close))
		{
			// TextBoxScript only draws Player.str while eTimer is at most 2, so 1.9 keeps the
			// prompt visible.
			Player.eTimer = (float)1.9;
			if (check && check3 == true)
			{
				Player.str = SpecialString;
			}
			else
			{
				Player.str = "Inventory Full. Press Tab to open it.";
			}
			if (Input.GetButtonDown("Player Use"))
			{
				NewFxScript.pixelPickUp = true;
				// bab is false only when all three GunSystem slots are occupied, that is when
				// Counter() returns 3.
				if (Counter() == (int)3)
				{
					bab = false;
				}
				else
				{
					bab = true;
				}
				// With no empty ring slot, the press changes nothing beyond the effect flag and
				// bab.
				if (check3 == true)
				{
					// GetInt returns 0 for a missing key, so the first pickup of this kind marks
					// it collected and later pickups leave it at 1.
					if (PlayerPrefs.GetInt(str) == 0)
					{
						PlayerPrefs.SetInt(str, (int)1);
					}
					// Checked after the key is written, so collecting the last missing kind grants
					// the achievement on the same press; the "sample" key stops it from being
					// granted twice.
					if (achieve() == true && PlayerPrefs.GetInt("sample") == 0)
					{
						Steamworks.SetAchieve("ACH_THESAMPLER");
						PlayerPrefs.SetInt("sample", (int)1);
					}
					// a records the ring index that received the item. Only the lowest-numbered
					// empty slot is filled: with slots 0 and 1 taken, threeP is written and a
					// becomes 2.
					int a = (int)0;
					if (PowerUpCarryRing.oneP == 0)
					{
						PowerUpCarryRing.oneP = (int)weaponNumber;
						UICharacter.ammo1 = (int)250;
						a = (int)0;
					}
					else
						if (PowerUpCarryRing.twoP == 0)
					{
						PowerUpCarryRing.twoP = (int)weaponNumber;
						UICharacter.ammo2 = (int)250;
						a = (int)1;
					}
					else
						if (PowerUpCarryRing.threeP == 0)
					{
						PowerUpCarryRing.threeP = (int)weaponNumber;
						UICharacter.ammo3 = (int)250;
						a = (int)2;
					}
					else
						if (PowerUpCarryRing.fourP == 0)
					{
						PowerUpCarryRing.fourP = (int)weaponNumber;
						UICharacter.ammo4 = (int)250;
						a = (int)3;
					}
					else
						if (PowerUpCarryRing.fiveP == 0)
					{
						PowerUpCarryRing.fiveP = (int)weaponNumber;
						UICharacter.ammo5 = (int)250;
						a = (int)4;
					}
					else
						if (PowerUpCarryRing.sixP == 0)
					{
						PowerUpCarryRing.sixP = (int)weaponNumber;
						UICharacter.ammo6 = (int)250;
						a = (int)5;
					}
					else
						if (PowerUpCarryRing.sevenP == 0)
					{
						PowerUpCarryRing.sevenP = (int)weaponNumber;
						UICharacter.ammo7 = (int)250;
						a = (int)6;
					}
					else
						if (PowerUpCarryRing.eightP == 0)
					{
						PowerUpCarryRing.eightP = (int)weaponNumber;
						UICharacter.ammo8 = (int)250;
						a = (int)7;
					}
					else
						if (PowerUpCarryRing.nineP == 0)
					{
						PowerUpCarryRing.nineP = (int)weaponNumber;
						UICharacter.ammo9 = (int)250;
						a = (int)8;
					}
					else
						if (PowerUpCarryRing.tenP == 0)
					{
						PowerUpCarryRing.tenP = (int)weaponNumber;
						UICharacter.ammo10 = (int)250;
						a = (int)9;
					}
					else
						if (PowerUpCarryRing.elevenP == 0)
					{
						PowerUpCarryRing.elevenP = (int)weaponNumber;
						UICharacter.ammo11 = (int)250;
						a = (int)10;
					}
					else
						if (PowerUpCarryRing.twelveP == 0)
					{
						PowerUpCarryRing.twelveP = (int)weaponNumber;
						UICharacter.ammo12 = (int)250;
						a = (int)11;
					}
					else
						if (PowerUpCarryRing.thirteenP == 0)
					{
						PowerUpCarryRing.thirteenP = (int)weaponNumber;
						UICharacter.ammo13 = (int)250;
						a = (int)12;
					}
					else
						if (PowerUpCarryRing.fourteenP == 0)
					{
						PowerUpCarryRing.fourteenP = (int)weaponNumber;
						UICharacter.ammo14 = (int)250;
						a = (int)13;
					}
					else
						if (PowerUpCarryRing.fifteenP == 0)
					{
						PowerUpCarryRing.fifteenP = (int)weaponNumber;
						UICharacter.ammo15 = (int)250;
						a = (int)14;
					}
					else
						if (PowerUpCarryRing.sixteenP == 0)
					{
						PowerUpCarryRing.sixteenP = (int)weaponNumber;
						UICharacter.ammo16 = (int)250;
						a = (int)15;
					}
					else
						if (PowerUpCarryRing.seventeenP == 0)
					{
						PowerUpCarryRing.seventeenP = (int)weaponNumber;
						UICharacter.ammo17 = (int)250;
						a = (int)16;
					}
					else
						if (PowerUpCarryRing.eighteenP == 0)
					{
						PowerUpCarryRing.eighteenP = (int)weaponNumber;
						UICharacter.ammo18 = (int)250;
						a = (int)17;
					}
					else
						if (PowerUpCarryRing.nineteenP == 0)
					{
						PowerUpCarryRing.nineteenP = (int)weaponNumber;
						UICharacter.ammo19 = (int)250;
						a = (int)18;
					}
					else
						if (PowerUpCarryRing.twentyP == 0)
					{
						PowerUpCarryRing.twentyP = (int)weaponNumber;
						UICharacter.ammo20 = (int)250;
						a = (int)19;
					}
					// Equips the item into the first GunSystem slot whose value is 0 or less,
					// saves a under that slot's "active" key and sets its current ammo to 250; if
					// all three are occupied, the item stays only in the ring.
					if (!(GunSystem.oneN <= 0))
					{
						if (!(GunSystem.twoN <= 0))
						{
							if (!(GunSystem.threeN <= 0))
							{
							}
							else
							{
								// Weapon id 6 also switches on the shield flag of whichever slot
								// it lands in.
								if (weaponNumber == 6)
								{
									UICharacter.shield3 = true;
								}
								GunSystem.threeN = weaponNumber;
								PlayerPrefs.SetFloat("active3", a);
								PowerUpCarryRing.curAm3 = (int)250;
								UICharacter.pickChange = true;
							}
						}
						else
						{
							if (weaponNumber == 6)
							{
								UICharacter.shield2 = true;
							}
							GunSystem.twoN = weaponNumber;
							PlayerPrefs.SetFloat("active2", a);
							PowerUpCarryRing.curAm2 = (int)250;
							UICharacter.pickChange = true;
						}
					}
					else
					{
						if (weaponNumber == 6)
						{
							UICharacter.shield1 = true;
						}
						GunSystem.oneN = weaponNumber;
						PlayerPrefs.SetFloat("active1", a);
						PowerUpCarryRing.curAm1 = (int)250;
						UICharacter.pickChange = true;
					}
					// Start sets check to true, so the pickup is removed once stored unless check
					// has been cleared since.
					if (check || checker == true)
					{
						Destroy(gameObject);
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Returns true as soon as any of the twenty mirrored slots is 0.
	/// </summary>
	public virtual bool isThereSpace()
	{
		int a = (int)0;
		for (; a < (int)20; a++)
		{
			if (numAr[a] == 0)
			{
				return true;	
			}
		}
		return false;	
	}
	
	/// <summary>
	/// Counts how many of the three GunSystem slots hold a positive value, giving 0 to 3.
	/// </summary>
	public virtual int Counter()
	{
		int a = (int)0;
		if (!(GunSystem.oneN <= 0))
			a = (int)(a + 1);
		if (!(GunSystem.twoN <= 0))
			a = (int)(a + 1);
		if (!(GunSystem.threeN <= 0))
			a = (int)(a + 1);
		return (int)a;
	}
	
	/// <summary>
	/// Counts the fifteen listed keys that equal 1 and returns true only when all of them do; PU11,
	/// PU12, PU13 and PU16 are left out here and are the keys TimeStop.achieve checks.
	/// </summary>
	public virtual bool achieve()
	{
		float a = 0;
		if (PlayerPrefs.GetInt("PU0") == 1)
			a += 1;
		if (PlayerPrefs.GetInt("PU1") == 1)
			a += 1;
		if (PlayerPrefs.GetInt("PU2") == 1)
			a += 1;
		if (PlayerPrefs.GetInt("PU3") == 1)
			a += 1;
		if (PlayerPrefs.GetInt("PU4") == 1)
			a += 1;
		if (PlayerPrefs.GetInt("PU5") == 1)
			a += 1;
		if (PlayerPrefs.GetInt("PU6") == 1)
			a += 1;
		if (PlayerPrefs.GetInt("PU7") == 1)
			a += 1;
		if (PlayerPrefs.GetInt("PU8") == 1)
			a += 1;
		if (PlayerPrefs.GetInt("PU9") == 1)
			a += 1;
		if (PlayerPrefs.GetInt("PU10") == 1)
			a += 1;
		if (PlayerPrefs.GetInt("PU17") == 1)
			a += 1;
		if (PlayerPrefs.GetInt("PU14") == 1)
			a += 1;
		if (PlayerPrefs.GetInt("PU15") == 1)
			a += 1;
		if (PlayerPrefs.GetInt("PU18") == 1)
			a += 1;
		if (a != 15) {
			return false;	
		}
		return true;	
	}
}
