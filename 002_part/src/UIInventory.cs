/*
 * Drives an inventory screen built from slot objects. Each frame, Update copies crafted power-up
 * textures into pArr. It then repaints the power-up and one-time slots from textures chosen by
 * static values held on PowerUpCarryRing and UICharacter, and shows orb counts from
 * PowerUpCraftingTwo. When merchant is set, the slot under the mouse is highlighted, and pressing
 * Shield Spin on an occupied slot sells it for 10 coins through safeDelete or safeDeleteOTU, which
 * clear the static value and save it to PlayerPrefs. A slot's array index, the index given to
 * activePUP/activeOTU and the index given to the delete methods all name the same position, so
 * slot arrays must be ordered to match the numbered static fields.
 */
using System;
using UnityEngine;

[Serializable]
public class UIInventory : MonoBehaviour
{
	/// <summary>
	/// Update addresses twenty slots by fixed index, so this array needs at least 20 entries. Child
	/// 0 of each slot is its highlight renderer.
	/// </summary>
	public GameObject[] powerUpSlots;

	public Texture[] powerUpTextures;

	public Texture[] powerUpGreyTextures;

	/// <summary>
	/// Update addresses five slots by fixed index, so at least five entries are needed. Child 0 of
	/// each slot is its highlight renderer.
	/// </summary>
	public GameObject[] oneTimeSlots;

	public Texture[] oneTimeTextures;

	public Texture[] oneTimeGreyTextures;

	public GameObject[] orbSlots;

	public Texture[] orbTextures;

	public Texture[] orbGreyTextures;

	public Texture[] orbHighlights;

	/// <summary>
	/// Five text meshes are needed, filled in order from tier1 to tier5.
	/// </summary>
	public TextMesh[] orbCountTextMeshes;

	public int[] powerUps;

	public int[] oneTimers;

	/// <summary>
	/// Indexed by a slot's PowerUpCarryRing value. Entries 18 to 36 are overwritten every frame, so
	/// the array needs at least 37 entries, and entries below 18 keep whatever was assigned in the
	/// Inspector.
	/// </summary>
	public Texture[] pArr;

	/// <summary>
	/// Indexed by the PUPCraftingStore values, so it must be long enough for the largest value
	/// those fields hold.
	/// </summary>
	public Texture[] allArr;

	/// <summary>
	/// Indexed by the UICharacter OTU values cast to int. Value 0 selects entry 0, which activeOTU
	/// treats as an empty slot.
	/// </summary>
	public Texture[] OTUa;

	public bool merchant;

	/// <summary>
	/// Rebuilt on each merchant raycast frame. It rises in step with the loop index, so it is the
	/// slot position passed to activePUP and safeDelete.
	/// </summary>
	public int numa;

	/// <summary>
	/// Same role as numa, for the one-time slots.
	/// </summary>
	public int numa2;

	public virtual void Start()
	{
		// Clears powerUps to zero. The loops after it turn every slot on before highlights are
		// hidden.
		int[] array = powerUps;
		for (int i = 0; i < array.Length; i++)
			array[i] = default(int);
		int i2 = default(int);
		for (i2 = 0; i2 < oneTimeSlots.Length; i2++)
			oneTimeSlots[i2].active = true;
		int i3 = default(int);
		for (i3 = 0; i3 < powerUpSlots.Length; i3++)
			powerUpSlots[i3].active = true;
		DisableAllHighlights();
		Sync();
	}

	public virtual void Update()
	{
		// A power-up value of 18 or more shows a crafted texture: pArr[18 + k] takes allArr at the
		// index stored in Pup(k+1). For example, oneP = 20 paints slot 0 with
		// allArr[PUPCraftingStore.Pup3].
		pArr[18] = allArr[PUPCraftingStore.Pup1];
		pArr[19] = allArr[PUPCraftingStore.Pup2];
		pArr[20] = allArr[PUPCraftingStore.Pup3];
		pArr[21] = allArr[PUPCraftingStore.Pup4];
		pArr[22] = allArr[PUPCraftingStore.Pup5];
		pArr[23] = allArr[PUPCraftingStore.Pup6];
		pArr[24] = allArr[PUPCraftingStore.Pup7];
		pArr[25] = allArr[PUPCraftingStore.Pup8];
		pArr[26] = allArr[PUPCraftingStore.Pup9];
		pArr[27] = allArr[PUPCraftingStore.Pup10];
		pArr[28] = allArr[PUPCraftingStore.Pup11];
		pArr[29] = allArr[PUPCraftingStore.Pup12];
		pArr[30] = allArr[PUPCraftingStore.Pup13];
		pArr[31] = allArr[PUPCraftingStore.Pup14];
		pArr[32] = allArr[PUPCraftingStore.Pup15];
		pArr[33] = allArr[PUPCraftingStore.Pup16];
		pArr[34] = allArr[PUPCraftingStore.Pup17];
		pArr[35] = allArr[PUPCraftingStore.Pup18];
		pArr[36] = allArr[PUPCraftingStore.Pup19];
		// Each one-time slot shows the OTUa texture whose index equals its stored OTU value.
		oneTimeSlots[0].transform.renderer.material.mainTexture = OTUa[(int)UICharacter.OTU1];
		oneTimeSlots[1].transform.renderer.material.mainTexture = OTUa[(int)UICharacter.OTU2];
		oneTimeSlots[2].transform.renderer.material.mainTexture = OTUa[(int)UICharacter.OTU3];
		oneTimeSlots[3].transform.renderer.material.mainTexture = OTUa[(int)UICharacter.OTU4];
		oneTimeSlots[4].transform.renderer.material.mainTexture = OTUa[(int)UICharacter.OTU5];
		// Slot k shows pArr at the value held in the k-th numbered field, from oneP for slot 0 to
		// twentyP for slot 19.
		powerUpSlots[0].transform.renderer.material.mainTexture = pArr[PowerUpCarryRing.oneP];
		powerUpSlots[1].transform.renderer.material.mainTexture = pArr[PowerUpCarryRing.twoP];
		powerUpSlots[2].transform.renderer.material.mainTexture = pArr[PowerUpCarryRing.threeP];
		powerUpSlots[3].transform.renderer.material.mainTexture = pArr[PowerUpCarryRing.fourP];
		powerUpSlots[4].transform.renderer.material.mainTexture = pArr[PowerUpCarryRing.fiveP];
		powerUpSlots[5].transform.renderer.material.mainTexture = pArr[PowerUpCarryRing.sixP];
		powerUpSlots[6].transform.renderer.material.mainTexture = pArr[PowerUpCarryRing.sevenP];
		powerUpSlots[7].transform.renderer.material.mainTexture = pArr[PowerUpCarryRing.eightP];
		powerUpSlots[8].transform.renderer.material.mainTexture = pArr[PowerUpCarryRing.nineP];
		powerUpSlots[9].transform.renderer.material.mainTexture = pArr[PowerUpCarryRing.tenP];
		powerUpSlots[10].transform.renderer.material.mainTexture = pArr[PowerUpCarryRing.elevenP];
		powerUpSlots[11].transform.renderer.material.mainTexture = pArr[PowerUpCarryRing.twelveP];
		powerUpSlots[12].transform.renderer.material.mainTexture = pArr[PowerUpCarryRing.thirteenP];
		powerUpSlots[13].transform.renderer.material.mainTexture = pArr[PowerUpCarryRing.fourteenP];
		powerUpSlots[14].transform.renderer.material.mainTexture = pArr[PowerUpCarryRing.fifteenP];
		powerUpSlots[15].transform.renderer.material.mainTexture = pArr[PowerUpCarryRing.sixteenP];
		powerUpSlots[16].transform.renderer.material.mainTexture = pArr[PowerUpCarryRing.seventeenP];
		powerUpSlots[17].transform.renderer.material.mainTexture = pArr[PowerUpCarryRing.eighteenP];
		powerUpSlots[18].transform.renderer.material.mainTexture = pArr[PowerUpCarryRing.nineteenP];
		powerUpSlots[19].transform.renderer.material.mainTexture = pArr[PowerUpCarryRing.twentyP];
		// Concatenating with an empty string turns each tier count into display text.
		orbCountTextMeshes[0].text = "" + PowerUpCraftingTwo.tier1;
		orbCountTextMeshes[1].text = "" + PowerUpCraftingTwo.tier2;
		orbCountTextMeshes[2].text = "" + PowerUpCraftingTwo.tier3;
		orbCountTextMeshes[3].text = "" + PowerUpCraftingTwo.tier4;
		orbCountTextMeshes[4].text = "" + PowerUpCraftingTwo.tier5;
		// Selling works only in merchant mode. Outside it, the repainting above still runs every
		// frame.
		if (merchant)
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit = default(RaycastHit);
			// When the ray hits nothing, no highlight changes, so the last hovered slot stays lit.
			if (Physics.Raycast(ray, out hit))
			{
				numa = 0;
				int i = default(int);
				for (i = 0; i < powerUpSlots.Length; i++)
				{
					if (hit.transform == powerUpSlots[i].transform)
					{
						// Only the slot hit by the ray is lit. Every other slot in the loop is
						// switched off on the same pass.
						powerUpSlots[i].transform.GetChild(0).renderer.enabled = true;
						// GetButtonDown is true only on the frame the button goes down, so holding
						// the button sells once. A slot whose value is 0 or below is never sold.
						if (activePUP(numa) && Input.GetButtonDown("Shield Spin"))
						{
							// Coin rises by 10 and is written to PlayerPrefs at once. shopPurch is
							// raised for other code to read.
							Player.coin = Player.coin + 10f;
							safeDelete(numa);
							Player.shopPurch = true;
							PlayerPrefs.SetFloat("coin", Player.coin);
						}
					}
					else
					{
						powerUpSlots[i].transform.GetChild(0).renderer.enabled = false;
					}
					numa = numa + 1;
				}
				numa2 = 0;
				int i2 = default(int);
				for (i2 = 0; i2 < oneTimeSlots.Length; i2++)
				{
					if (hit.transform == oneTimeSlots[i2].transform)
					{
						oneTimeSlots[i2].transform.GetChild(0).renderer.enabled = true;
						if (activeOTU(numa2) && Input.GetButtonDown("Shield Spin"))
						{
							Player.coin = Player.coin + 10f;
							safeDeleteOTU(numa2);
							Player.shopPurch = true;
							PlayerPrefs.SetFloat("coin", Player.coin);
						}
					}
					else
					{
						oneTimeSlots[i2].transform.GetChild(0).renderer.enabled = false;
					}
					numa2 = numa2 + 1;
				}
			}
		}
	}

	/// <summary>
	/// Maps index 0 to 19 onto oneP through twentyP and returns true when that value is above 0.
	/// For example, n = 3 checks fourP. Every other n, including negatives and 20 or more, falls
	/// through to false.
	/// </summary>
	public virtual bool activePUP(int n)
	{
		int num1 = n;
		if (num1 == 0)
		{
			if (PowerUpCarryRing.oneP > 0)
				return true;
		}
		
		if (num1 == 1)
		{
			if (PowerUpCarryRing.twoP > 0)
				return true;
		}
		
		if (num1 == 2)
		{
			if (PowerUpCarryRing.threeP > 0)
				return true;
		}
		
		if (num1 == 3)
		{
			if (PowerUpCarryRing.fourP > 0)
				return true;
		}
		
		if (num1 == 4)
		{
			if (PowerUpCarryRing.fiveP > 0)
				return true;
		}
		
		if (num1 == 5)
		{
			if (PowerUpCarryRing.sixP > 0)
				return true;
		}
		
		if (num1 == 6)
		{
			if (PowerUpCarryRing.sevenP > 0)
				return true;
		}
		
		if (num1 == 7)
		{
			if (PowerUpCarryRing.eightP > 0)
				return true;
		}
		
		if (num1 == 8)
		{
			if (PowerUpCarryRing.nineP > 0)
				return true;
		}
		
		if (num1 == 9)
		{
			if (PowerUpCarryRing.tenP > 0)
				return true;
		}
		
		if (num1 == 10)
		{
			if (PowerUpCarryRing.elevenP > 0)
				return true;
		}
		
		if (num1 == 11)
		{
			if (PowerUpCarryRing.twelveP > 0)
				return true;
		}
		
		if (num1 == 12)
		{
			if (PowerUpCarryRing.thirteenP > 0)
				return true;
		}
		
		if (num1 == 13)
		{
			if (PowerUpCarryRing.fourteenP > 0)
				return true;
		}
		
		if (num1 == 14)
		{
			if (PowerUpCarryRing.fifteenP > 0)
				return true;
		}
		
		if (num1 == 15)
		{
			if (PowerUpCarryRing.sixteenP > 0)
				return true;
		}
		
		if (num1 == 16)
		{
			if (PowerUpCarryRing.seventeenP > 0)
				return true;
		}
		
		if (num1 == 17)
		{
			if (PowerUpCarryRing.eighteenP > 0)
				return true;
		}
		
		if (num1 == 18)
		{
			if (PowerUpCarryRing.nineteenP > 0)
				return true;
		}
		
		if (num1 == 19)
		{
			if (PowerUpCarryRing.twentyP > 0)
				return true;
		}
		
		return false;
	}

	/// <summary>
	/// Maps index 0 to 4 onto OTU1 through OTU5 and returns true when that value is above 0. Any
	/// other n returns false.
	/// </summary>
	public virtual bool activeOTU(int n)
	{
		int num = n;
		if (num == 0)
		{
			if (UICharacter.OTU1 > 0)
			{
				return true;
			}
		}
		else if (num == 1)
		{
			if (UICharacter.OTU2 > 0)
			{
				return true;
			}
		}
		else if (num == 2)
		{
			if (UICharacter.OTU3 > 0)
			{
				return true;
			}
		}
		else if (num == 3)
		{
			if (UICharacter.OTU4 > 0)
			{
				return true;
			}
		}
		else if (num == 4)
		{
			if (UICharacter.OTU5 > 0)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Zeroes the one OTU field chosen by n, then saves all five OTU values as floats. An n outside
	/// 0 to 4 changes nothing but still rewrites all five keys.
	/// </summary>
	public virtual void safeDeleteOTU(int n)
	{
		Debug.Log("" + n);
		int num = n;
		if (num == 0)
		{
			UICharacter.OTU1 = 0;
		}
		else if (num == 1)
		{
			UICharacter.OTU2 = 0;
		}
		else if (num == 2)
		{
			UICharacter.OTU3 = 0;
		}
		else if (num == 3)
		{
			UICharacter.OTU4 = 0;
		}
		else if (num == 4)
		{
			UICharacter.OTU5 = 0;
		}
		PlayerPrefs.SetFloat("OTU1", (float)UICharacter.OTU1);
		PlayerPrefs.SetFloat("OTU2", (float)UICharacter.OTU2);
		PlayerPrefs.SetFloat("OTU3", (float)UICharacter.OTU3);
		PlayerPrefs.SetFloat("OTU4", (float)UICharacter.OTU4);
		PlayerPrefs.SetFloat("OTU5", (float)UICharacter.OTU5);
	}

	/// <summary>
	/// Clears both halves of a power-up slot, its PowerUpCarryRing value and its UICharacter ammo
	/// count. For example, n = 4 zeroes fiveP and ammo5.
	/// </summary>
	public virtual void safeDelete(int n)
	{
		int num = n;
		if (num == 0)
		{
			PowerUpCarryRing.oneP = 0;
			UICharacter.ammo1 = 0;
		}
		else if (num == 1)
		{
			PowerUpCarryRing.twoP = 0;
			UICharacter.ammo2 = 0;
		}
		else if (num == 2)
		{
			PowerUpCarryRing.threeP = 0;
			UICharacter.ammo3 = 0;
		}
		else if (num == 3)
		{
			PowerUpCarryRing.fourP = 0;
			UICharacter.ammo4 = 0;
		}
		else if (num == 4)
		{
			PowerUpCarryRing.fiveP = 0;
			UICharacter.ammo5 = 0;
		}
		else if (num == 5)
		{
			PowerUpCarryRing.sixP = 0;
			UICharacter.ammo6 = 0;
		}
		else if (num == 6)
		{
			PowerUpCarryRing.sevenP = 0;
			UICharacter.ammo7 = 0;
		}
		else if (num == 7)
		{
			PowerUpCarryRing.eightP = 0;
			UICharacter.ammo8 = 0;
		}
		else if (num == 8)
		{
			PowerUpCarryRing.nineP = 0;
			UICharacter.ammo9 = 0;
		}
		else if (num == 9)
		{
			PowerUpCarryRing.tenP = 0;
			UICharacter.ammo10 = 0;
		}
		else if (num == 10)
		{
			PowerUpCarryRing.elevenP = 0;
			UICharacter.ammo11 = 0;
		}
		else if (num == 11)
		{
			PowerUpCarryRing.twelveP = 0;
			UICharacter.ammo12 = 0;
		}
		else if (num == 12)
		{
			PowerUpCarryRing.thirteenP = 0;
			UICharacter.ammo13 = 0;
		}
		else if (num == 13)
		{
			PowerUpCarryRing.fourteenP = 0;
			UICharacter.ammo14 = 0;
		}
		else if (num == 14)
		{
			PowerUpCarryRing.fifteenP = 0;
			UICharacter.ammo15 = 0;
		}
		else if (num == 15)
		{
			PowerUpCarryRing.sixteenP = 0;
			UICharacter.ammo16 = 0;
		}
		else if (num == 16)
		{
			PowerUpCarryRing.seventeenP = 0;
			UICharacter.ammo17 = 0;
		}
		else if (num == 17)
		{
			PowerUpCarryRing.eighteenP = 0;
			UICharacter.ammo18 = 0;
		}
		else if (num == 18)
		{
			PowerUpCarryRing.nineteenP = 0;
			UICharacter.ammo19 = 0;
		}
		else if (num == 19)
		{
			PowerUpCarryRing.twentyP = 0;
			UICharacter.ammo20 = 0;
		}
		// All twenty ammo and twenty power-up values are saved whatever n was, so the stored
		// copies match the static fields after every call.
		PlayerPrefs.SetFloat("ammo1", (float)UICharacter.ammo1);
		PlayerPrefs.SetFloat("ammo2", (float)UICharacter.ammo2);
		PlayerPrefs.SetFloat("ammo3", (float)UICharacter.ammo3);
		PlayerPrefs.SetFloat("ammo4", (float)UICharacter.ammo4);
		PlayerPrefs.SetFloat("ammo5", (float)UICharacter.ammo5);
		PlayerPrefs.SetFloat("ammo6", (float)UICharacter.ammo6);
		PlayerPrefs.SetFloat("ammo7", (float)UICharacter.ammo7);
		PlayerPrefs.SetFloat("ammo8", (float)UICharacter.ammo8);
		PlayerPrefs.SetFloat("ammo9", (float)UICharacter.ammo9);
		PlayerPrefs.SetFloat("ammo10", (float)UICharacter.ammo10);
		PlayerPrefs.SetFloat("ammo11", (float)UICharacter.ammo11);
		PlayerPrefs.SetFloat("ammo12", (float)UICharacter.ammo12);
		PlayerPrefs.SetFloat("ammo13", (float)UICharacter.ammo13);
		PlayerPrefs.SetFloat("ammo14", (float)UICharacter.ammo14);
		PlayerPrefs.SetFloat("ammo15", (float)UICharacter.ammo15);
		PlayerPrefs.SetFloat("ammo16", (float)UICharacter.ammo16);
		PlayerPrefs.SetFloat("ammo17", (float)UICharacter.ammo17);
		PlayerPrefs.SetFloat("ammo18", (float)UICharacter.ammo18);
		PlayerPrefs.SetFloat("ammo19", (float)UICharacter.ammo19);
		PlayerPrefs.SetFloat("ammo20", (float)UICharacter.ammo20);
		PlayerPrefs.SetFloat("oneP", (float)PowerUpCarryRing.oneP);
		PlayerPrefs.SetFloat("twoP", (float)PowerUpCarryRing.twoP);
		PlayerPrefs.SetFloat("threeP", (float)PowerUpCarryRing.threeP);
		PlayerPrefs.SetFloat("fourP", (float)PowerUpCarryRing.fourP);
		PlayerPrefs.SetFloat("fiveP", (float)PowerUpCarryRing.fiveP);
		PlayerPrefs.SetFloat("sixP", (float)PowerUpCarryRing.sixP);
		PlayerPrefs.SetFloat("sevenP", (float)PowerUpCarryRing.sevenP);
		PlayerPrefs.SetFloat("eightP", (float)PowerUpCarryRing.eightP);
		PlayerPrefs.SetFloat("nineP", (float)PowerUpCarryRing.nineP);
		PlayerPrefs.SetFloat("tenP", (float)PowerUpCarryRing.tenP);
		PlayerPrefs.SetFloat("elevenP", (float)PowerUpCarryRing.elevenP);
		PlayerPrefs.SetFloat("twelveP", (float)PowerUpCarryRing.twelveP);
		PlayerPrefs.SetFloat("thirteenP", (float)PowerUpCarryRing.thirteenP);
		PlayerPrefs.SetFloat("fourteenP", (float)PowerUpCarryRing.fourteenP);
		PlayerPrefs.SetFloat("fifteenP", (float)PowerUpCarryRing.fifteenP);
		PlayerPrefs.SetFloat("sixteenP", (float)PowerUpCarryRing.sixteenP);
		PlayerPrefs.SetFloat("seventeenP", (float)PowerUpCarryRing.seventeenP);
		PlayerPrefs.SetFloat("eighteenP", (float)PowerUpCarryRing.eighteenP);
		PlayerPrefs.SetFloat("nineteenP", (float)PowerUpCarryRing.nineteenP);
		PlayerPrefs.SetFloat("twentyP", (float)PowerUpCarryRing.twentyP);
		// Every call resets the keys active1 to active3 to -1.
		PlayerPrefs.SetFloat("active1", -1f);
		PlayerPrefs.SetFloat("active2", -1f);
		PlayerPrefs.SetFloat("active3", -1f);
	}

	/// <summary>
	/// Hides the child-0 highlight of every power-up and one-time slot. Start calls it so no slot
	/// begins lit.
	/// </summary>
	public virtual void DisableAllHighlights()
	{
		int i = default(int);
		for (i = 0; i < powerUpSlots.Length; i++)
		{
			powerUpSlots[i].transform.GetChild(0).renderer.enabled = false;
		}
		int j = default(int);
		for (j = 0; j < oneTimeSlots.Length; j++)
		{
			oneTimeSlots[j].transform.GetChild(0).renderer.enabled = false;
		}
	}

	/// <summary>
	/// Turns all power-up slots on. The second loop is bounded by oneTimers.Length but indexes
	/// oneTimeSlots, so oneTimers must not be longer than oneTimeSlots.
	/// </summary>
	public virtual void Sync()
	{
		for (int i = 0; i < powerUpSlots.Length; i++)
		{
			powerUpSlots[i].active = true;
		}
		for (int j = 0; j < oneTimers.Length; j++)
		{
			oneTimeSlots[j].active = true;
		}
	}

	/// <summary>
	/// Compares by name only, so two distinct objects sharing a name count as equal.
	/// </summary>
	public static bool GameObjectsEqual(GameObject obj1, GameObject obj2)
	{
		return obj1.name.Equals(obj2.name);
	}

	/// <summary>
	/// "_MainTex" is the same property that material.mainTexture sets in Update.
	/// </summary>
	public static void SetObjectTexture(GameObject obj, Texture tex)
	{
		obj.transform.renderer.material.SetTexture("_MainTex", tex);
	}
}
