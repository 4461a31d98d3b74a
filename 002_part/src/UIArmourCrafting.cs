/*
 * Runs the armour crafting screen: when the player stands within activateDistance of the in-game
 * crafting object and presses use, Show parents three panels to the main camera. Clicking
 * inventory orbs moves them from the shared PowerUpCraftingTwo counters into the packed orbSlots
 * array, clicking a placed orb returns it, and the arrows pick a tier. Every change goes through
 * UpdateAllVisuals, which redraws slots, counts, price, the craft button and the armour preview.
 * Crafting turns orb counts and tier into Player armour stats, saves them to PlayerPrefs and
 * clears the slots before Hide, since Hide refunds any orbs still placed.
 */
using UnityEngine;

[System.Serializable]
public class UIArmourCrafting : MonoBehaviour
{
	/// <summary>
	/// The player's distance to this object's position decides whether the use prompt appears.
	/// </summary>
	public GameObject armourCraftObjectInGame;
		
	public float activateDistance = 3.0f;
		
	public GameObject inventoryPanel;
	public GameObject armourCraftPanel;
	public GameObject armourDisplayPanel;
	
	/// <summary>
	/// Local positions under the main camera used by Show, placing the display, crafting and
	/// inventory panels left to right in front of the view.
	/// </summary>
	public Vector3 armourDisplayOffset = new Vector3(-0.32f, 0.0f, 0.6f);
	public Vector3 armourCraftOffset = new Vector3(0.0f, 0.0f, 0.6f);
	public Vector3 inventoryOffset = new Vector3(0.32f, 0.0f, 0.6f);
	
	/// <summary>
	/// Indexed by orb colour: clicking inventory slot s takes from counter tier(s+1) and adds
	/// colour (ArmourColours)s.
	/// </summary>
	public GameObject[] orbInventorySlots;
	public Texture[] orbInventoryTextures;
	public Texture[] orbInventoryHighlights;
	public TextMesh[] orbCountTextMeshes;
	
	/// <summary>
	/// One object per entry of orbSlots; UpdateAllVisuals indexes both with the same s, so the
	/// arrays need equal length.
	/// </summary>
	public GameObject[] orbCraftingSlots;
	public Texture[] orbCraftingTextures;
	public Texture[] orbCraftingHighlights;
	
	public GameObject craftButton;
	public GameObject coinPriceObject;
	public GameObject backButton;
	public TextMesh coinPrice;
	
	public GameObject armourTierObj;

	/// <summary>
	/// Indexed by armourTier-1, so it needs numArmourTiers entries.
	/// </summary>
	public Texture[] armourTierTextures = new Texture[5];
	/// <summary>
	/// Selected tier, kept between 1 and numArmourTiers by the arrow handlers.
	/// </summary>
	public int armourTier = 1;
	public int numArmourTiers = 5;
	public int curPrice = 10;

	/// <summary>
	/// Crafting slots: 0 is empty, and 1 to 5 is the orb colour index plus one. Filled values stay
	/// packed at the front because removals shift later entries left.
	/// </summary>
	public int[] orbSlots;
	/// <summary>
	/// Both are indexed by armourTier-1; armourHPBonus gives the base armour HP that red orbs add
	/// to.
	/// </summary>
	public int[] armourPrices;
	public int[] armourHPBonus;
	public bool isTutorial = false;
	
	public GameObject leftArrow;
	public GameObject rightArrow;
	
	public bool leftArrowActive = false;
	public bool rightArrowActive = false;
	
	/// <summary>
	/// The left arrow is drawn with the negated scale, so it mirrors the right arrow.
	/// </summary>
	public Vector3 arrowMinScale = new Vector3(1.0f, 1.0f, 1.0f);
	public Vector3 arrowMaxScale = new Vector3(1.4f, 1.4f, 1.4f);
	public float arrowAnimTime = 0.5f;
	public float arrowAnimTimer = 0.0f;
	public bool arrowUp = false;
	public bool arrowStarted = false;
	
	public TextMesh[] armourBonusTexts; //0 = hp, 1 = range, 2 = dam, 3 = speed, 4 = fire rate
	
	public Texture nullArmourTexture;
	/// <summary>
	/// Five entries per colour: the index is colour index times 5 plus tier minus 1, so colour 2 at
	/// tier 3 gives 12.
	/// </summary>
	public Texture[] armourTextures;
	public ArmourState armourState = ArmourState.None;
	public ArmourColours armourColour = ArmourColours.Red;
	/// <summary>
	/// Orb counts per stat in armourBonusTexts order; UpdateArmourBonusTexts multiplies them by the
	/// tier for display.
	/// </summary>
	public int[] boostValues;
	public string[] boostDisplayStrings;
	/// <summary>
	/// Z local position of the first bonus line; each further shown line sits textLineSpacing
	/// lower.
	/// </summary>
	public float topTextPosition;
	public float textLineSpacing = 0.25f;
	
	public int activePlayerArmourTier = 1;
	public ArmourColours activePlayerArmourColour = ArmourColours.Red;
	
	private GameObject ply;
	/// <summary>
	/// Last hovered object, so the hover sound plays once per newly hovered object rather than
	/// every frame.
	/// </summary>
	private GameObject previousObj = null;
	
	/// <summary>
	/// Set from IsShowing at the end of each Update so other scripts can check whether the screen
	/// is open.
	/// </summary>
	[System.NonSerialized]
	public static bool open = false;
	
	public virtual void Start ()
	{	
		// Needs an object tagged Player; Update reads its position every frame.
		ply = GameObject.FindWithTag("Player");
		
		// armSet 0 means no armour is equipped; otherwise the preview starts from the equipped
		// colour and FlipArmour.tier.
		if(ArmourOnPlane.armSet == 0)
		{
			armourState = ArmourState.None;
			armourTier = 1;
		}
		else
		{
			armourState = ArmourState.Armoured;
			armourColour = GetArmourColour();
			
			armourTier = (int)FlipArmour.tier;
		}
		
		int s = 0;
		
		for(s=0; s<orbSlots.Length; s++)
			orbSlots[s] = 0;
		
		topTextPosition = -0.075f;
		
		DisableAllCraftingHighlights();
		DisableAllInventoryOrbHighlights();
		UpdateAllVisuals();
		
		// Panels start hidden; with the slots just cleared, Hide returns no orbs to the counters.
		Hide();
	}
	
	public virtual void Update ()
	{	
		if(Vector3.Distance(ply.transform.position, armourCraftObjectInGame.transform.position) < activateDistance)
		{
			// Prompt values are refreshed every frame while the player is in range.
			Player.eTimer = 1.9f;
			Player.str = "Press 'E' to craft Armour";
			
			if(Input.GetButtonDown("Player Use") && !IsShowing())
			{
				NewFxScript.shopEntry = true;
				
				Show();
			}
		}

		if(IsShowing())
		{	
			InputPlayer.texTimer = 0;
			
			// Escape closes the screen like the back button, and Hide returns the placed orbs to
			// the inventory.
			if(Input.GetButtonDown("Escape"))
			{
				NewFxScript.selectButV = true;
				
				Hide();
				
				EscapeButton.startTimer = 0;
			}
		
			var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit = new RaycastHit();
			
			GameObject selected = null;
			
			// Arrow pulse: the scale sweeps from min to max and back, flipping direction every
			// arrowAnimTime seconds. The flags come from the hover check later in the frame, so
			// the animation follows last frame's hover.
			if(leftArrowActive)
			{
				arrowAnimTimer += Time.deltaTime;
				
				if(arrowAnimTimer >= arrowAnimTime)
				{
					arrowUp = !arrowUp;
				
					arrowAnimTimer = 0.0f;
				}
		
				if(arrowUp)
					leftArrow.transform.localScale = Vector3.Lerp(-arrowMinScale, -arrowMaxScale, (arrowAnimTimer/arrowAnimTime));
				else
					leftArrow.transform.localScale = Vector3.Lerp(-arrowMaxScale, -arrowMinScale, (arrowAnimTimer/arrowAnimTime));
			}
			else if(rightArrowActive)
			{
				arrowAnimTimer += Time.deltaTime;
				
				if(arrowAnimTimer >= arrowAnimTime)
				{
					arrowUp = !arrowUp;
				
					arrowAnimTimer = 0.0f;
				}
		
				if(arrowUp)
					rightArrow.transform.localScale = Vector3.Lerp(arrowMinScale, arrowMaxScale, (arrowAnimTimer/arrowAnimTime));
				else
					rightArrow.transform.localScale = Vector3.Lerp(arrowMaxScale, arrowMinScale, (arrowAnimTimer/arrowAnimTime));
			}
			
			// Arrows that are not hovered snap back to their resting scale, mirrored for the left
			// one.
			if(!leftArrowActive)
				leftArrow.transform.localScale = -arrowMinScale;
			if(!rightArrowActive)
				rightArrow.transform.localScale = arrowMinScale;
			
			if(Input.GetButtonDown("Shoot"))
			{
				ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				if(Physics.Raycast(ray, out hit)) 
				{
					selected = hit.transform.gameObject;
					
					// Orbs can only be placed while a slot is free; the index of the inventory
					// slot selects both the counter and the colour.
					if(selected.name.Contains("ArmourOrb") && GetEmptySlot() != -1)
					{
						for(int s=0; s<orbInventorySlots.Length; s++)
						{
							if(GameObjectsEqual(selected, orbInventorySlots[s]))
							{
								// The counter is decremented before the orb is added; with a zero
								// counter nothing is placed and the error sound flag is set
								// instead.
								if(s == 0 && PowerUpCraftingTwo.tier1 > 0)
								 { PowerUpCraftingTwo.tier1 --;  
							 
									AddOrbToCraft((ArmourColours)s);}
								
								else if(s == 1&& PowerUpCraftingTwo.tier2 > 0)
								{ PowerUpCraftingTwo.tier2 --;
								AddOrbToCraft((ArmourColours)s); }
								
								else if(s == 2 && PowerUpCraftingTwo.tier3 > 0) 
								{ PowerUpCraftingTwo.tier3 --;
								AddOrbToCraft((ArmourColours)s);  }
								
								else if(s == 3 && PowerUpCraftingTwo.tier4 > 0) 
								{ PowerUpCraftingTwo.tier4 --;
								AddOrbToCraft((ArmourColours)s);}
								
								else if(s == 4 && PowerUpCraftingTwo.tier5 > 0)
								{ PowerUpCraftingTwo.tier5 --; 
								
								AddOrbToCraft((ArmourColours)s);}
								
								else NewFxScript.erra = true;
								
								break;
							}
						}
					}
					
					if(GameObjectsEqual(selected, backButton))
					{
						NewFxScript.selectButV = true;
						
						InputPlayer.texTimer = 0;
						
						Hide();
					}
					else if(GameObjectsEqual(selected, craftButton))
					{										
						// UpdateAllVisuals activates the craft button only when every slot is full
						// and curPrice is at most Player.coin.
						NewFxScript.aCrafted = true;
						
						Player.coin -= curPrice;
						PlayerPrefs.SetFloat("coin", Player.coin);
						
						ArmourColours equipColor = armourColour;
						
						// armSet codes are Red 5, Green 3, Blue 1, Yellow 2 and Orange 4;
						// GetArmourColour maps them back.
						if (equipColor == ArmourColours.Red)
							ArmourOnPlane.armSet = 5;
						else if (equipColor == ArmourColours.Green)
							ArmourOnPlane.armSet = 3;
						else if (equipColor == ArmourColours.Blue)
							ArmourOnPlane.armSet = 1;
						else if (equipColor == ArmourColours.Yellow)
							ArmourOnPlane.armSet = 2;
						else if (equipColor == ArmourColours.Orange)
							ArmourOnPlane.armSet = 4;
						
						FlipArmour.tier = armourTier;
						
						InputPlayer.texTimer = 0;
												
						int numRed = 0;
						int numGreen = 0;
						int numYellow = 0;
						int numOrange = 0;
						int numBlue = 0;
						
						// Counts placed orbs by slot value: 1 red, 2 green, 3 yellow, 4 orange, 5
						// blue.
						for(int s=0; s<orbSlots.Length; s++)
						{
							if((orbSlots[s]-1) == 0)
								numRed++;
							else if((orbSlots[s]-1) == 1)
								numGreen++;
							else if((orbSlots[s]-1) == 2)
								numYellow++;
							else if((orbSlots[s]-1) == 3)
								numOrange++;
							else if((orbSlots[s]-1) == 4)
								numBlue++;
						}
						
						
						//Effects: RED = ARMOUR, GREEN = RANGE, YELLOW = DAM, ORANGE = SPEED, BLUE = FIRE RATE
						
						
						Player.armDam = numYellow * armourTier;
						// Each bonus is orb count times tier times a per-stat step. At tier 2 with
						// 2 orange, 1 green and 1 blue this gives armSp 0.2, armRan 0.05 and armFr
						// -0.02.
						Player.armSp = numOrange *armourTier* 0.05f;
						Player.armRan = numGreen *armourTier* 0.025f;
						Player.armFr = -numBlue *armourTier* 0.01f;
						
						Player.armHpA = numRed * armourTier;
						// Tier 3 with 2 red orbs gives armHpA 6 and armMHP armourHPBonus[2] + 6;
						// armour HP starts full.
						Player.armMHP = ((float)armourHPBonus[(armourTier-1)] + Player.armHpA); //calc max hp here
						Player.armHP = Player.armMHP;
						
						
						NewFxScript.aCrafted = true;

						// Snapshot of the current base stats; the ret and hg flags pick
						// retdm/retfr and hpp over the plain values.
						Player.tempSP = Player.speed;
						
						if(Player.ret1 || Player.ret2 || Player.ret3) {
						Player.tempAD = Player.retdm;
						Player.tempAFR = Player.retfr;}
						else {
						Player.tempAD = Player.damage;
						Player.tempAFR = Player.fireRate;}
						
						Player.tempAR = Player.rangey;
						
						if(Player.hg1 || Player.hg2 || Player.hg3)
							Player.tempAHP = Player.hpp;
						else
							Player.tempAHP = Player.maxHP;
						
						// Orb counters are saved after the placed orbs were taken from them, so
						// the spent orbs stay spent.
						PlayerPrefs.SetInt("tier1", PowerUpCraftingTwo.tier1);
						PlayerPrefs.SetInt("tier2", PowerUpCraftingTwo.tier2);
						PlayerPrefs.SetInt("tier3", PowerUpCraftingTwo.tier3);
						PlayerPrefs.SetInt("tier4", PowerUpCraftingTwo.tier4);
						PlayerPrefs.SetInt("tier5", PowerUpCraftingTwo.tier5);
						
						PlayerPrefs.SetInt("armSet", ArmourOnPlane.armSet);
						
						PlayerPrefs.SetFloat("armHP", Player.armHP);
						PlayerPrefs.SetFloat("armMHP", Player.armMHP);
					
						PlayerPrefs.SetFloat("tempAD",  Player.tempAD);
						PlayerPrefs.SetFloat("tempAHP", Player.tempAHP);
						PlayerPrefs.SetFloat("tempAR",  	Player.tempAR);
						PlayerPrefs.SetFloat("tempAFR", Player.tempAFR);
						PlayerPrefs.SetFloat("tempSP",  Player.tempSP);
					
					

						PlayerPrefs.SetFloat("ADDam", Player.ADDam);
						PlayerPrefs.SetFloat("ADHpa", Player.ADHpa);
						PlayerPrefs.SetFloat("ADSp", 	Player.ADSp);
						PlayerPrefs.SetFloat("ADRan", Player.ADRan);
						PlayerPrefs.SetFloat("ADFr", Player.ADFr);
					
						PlayerPrefs.SetFloat("armDam", Player.armDam);
						PlayerPrefs.SetFloat("armHpA", Player.armHpA);
						PlayerPrefs.SetFloat("armSp", Player.armSp);
						PlayerPrefs.SetFloat("armRan", 	Player.armRan);
						PlayerPrefs.SetFloat("armFr", Player.armFr);
						
						PlayerPrefs.SetFloat("ArmTier", FlipArmour.tier);
						
						InputPlayer.texTimer = 0;
						
						// Slots must be emptied before Hide, otherwise Hide would add the crafted
						// orbs back to the counters.
						for(int s=0; s<orbSlots.Length; s++)
							orbSlots[s] = 0;
						
						UpdateAllVisuals();
						
						Hide();
					}
					else if(GameObjectsEqual(selected, leftArrow))
					{
						NewFxScript.selectButV = true;
						
						// The tier stops at 1, and the tier texture, preview, price and bonus
						// lines are then refreshed.
						armourTier--;
						
						if(armourTier < 1)
							armourTier = 1;
				
						SetObjectTexture(armourTierObj, armourTierTextures[(armourTier-1)]);
						
						UpdateAllVisuals();
					}
					else if(GameObjectsEqual(selected, rightArrow))
					{
						NewFxScript.selectButV = true;
						
						armourTier++;
						
						if(armourTier > numArmourTiers)
							armourTier = numArmourTiers;
				
						SetObjectTexture(armourTierObj, armourTierTextures[(armourTier-1)]);
						
						UpdateAllVisuals();
						
					}
					else if(selected.name.Contains("SelectedOrb"))
					{
					
						// Clicking a placed orb returns it to its counter and shifts later slots
						// left to keep the filled slots packed, so [2,4,1,0] with slot 0 clicked
						// becomes [4,1,0,0].
						for(int s=0; s<orbCraftingSlots.Length; s++)
						{
							if(GameObjectsEqual(selected, orbCraftingSlots[s]))
							{
								NewFxScript.selectButV = true;
								
								if(orbSlots[s] == 1) PowerUpCraftingTwo.tier1 ++;
								if(orbSlots[s] == 2) PowerUpCraftingTwo.tier2 ++;
								if(orbSlots[s] == 3) PowerUpCraftingTwo.tier3 ++;
								if(orbSlots[s] == 4) PowerUpCraftingTwo.tier4 ++;
								if(orbSlots[s] == 5) PowerUpCraftingTwo.tier5 ++;
								
								for(int sh=s; sh<orbSlots.Length; sh++)
								{
									if(sh < orbSlots.Length-1)
										orbSlots[sh] = orbSlots[sh+1];
									else
										orbSlots[sh] = 0;
								}
								
								UpdateAllVisuals();
								
								break;
							}
						}
					}
										
				}
			}
			
			
			// Hover pass, run every frame: it resets the highlights, then lights the hovered
			// inventory orb, placed orb, button or arrow.
			if(Physics.Raycast(ray, out hit)) 
			{
				selected = hit.transform.gameObject;
				
				DisableAllInventoryOrbHighlights();
				
				if(hit.transform.name.Contains("ArmourOrb"))
				{
					if(selected != previousObj)
					{
						NewFxScript.mouseOva = true;
						
						previousObj = selected;
					}
					
					for(int s=0; s<orbInventorySlots.Length; s++)
					{
						if(GameObjectsEqual(selected, orbInventorySlots[s]))
							SetObjectTexture(orbInventorySlots[s], orbInventoryHighlights[s]);
						else
							SetObjectTexture(orbInventorySlots[s], orbInventoryTextures[s]);
					}
				}
				
				// This also clears both arrow flags and redraws all visuals, so an arrow only
				// keeps pulsing while it is hovered again.
				DisableAllCraftingHighlights();
				
				if(hit.transform.name.Contains("SelectedOrb"))
				{
					if(selected != previousObj)
					{
						NewFxScript.mouseOva = true;
						
						previousObj = selected;
					}
					
					// Restores the normal slot textures so only the hovered placed orb shows a
					// highlight, picked by that orb's colour.
					UpdateAllVisuals();
					
					for(int s=0; s<orbCraftingSlots.Length; s++)
					{
						if(GameObjectsEqual(selected, orbCraftingSlots[s]))
						{
							SetObjectTexture(orbCraftingSlots[s], orbCraftingHighlights[(orbSlots[s]-1)]);
							break;
						}						
					}
				}
				else if(GameObjectsEqual(selected, craftButton))
				{
					if(selected != previousObj)
					{
						NewFxScript.mouseOva = true;
						
						previousObj = selected;
					}
					
					craftButton.transform.GetChild(0).GetComponent<Renderer>().enabled = true;
				
				
				}
				else if(GameObjectsEqual(selected, backButton))
				{
					if(selected != previousObj)
					{
						NewFxScript.mouseOva = true;
						
						previousObj = selected;
					}
					
					backButton.transform.GetChild(0).GetComponent<Renderer>().enabled = true;
				}
				else if(GameObjectsEqual(selected, leftArrow))
				{
					if(selected != previousObj)
					{
						NewFxScript.mouseOva = true;
						
						previousObj = selected;
					}
					
					// A fresh hover starts the pulse growing from zero; arrowStarted is cleared
					// below when anything else is hovered.
					if(arrowStarted == false)
					{
						arrowStarted = true;
						arrowUp = true;
						arrowAnimTimer = 0.0f;
					}
					
					leftArrowActive = true;
				}
				else if(GameObjectsEqual(selected, rightArrow))
				{
					if(selected != previousObj)
					{
						NewFxScript.mouseOva = true;
						
						previousObj = selected;
					}
					
					if(arrowStarted == false)
					{
						arrowStarted = true;
						arrowUp = true;
						arrowAnimTimer = 0.0f;
					}
					
					rightArrowActive = true;
				}
				
				if(!GameObjectsEqual(selected, rightArrow) && !GameObjectsEqual(selected, leftArrow))
					arrowStarted = false;
			}
		}
		
		if(IsShowing())
			open = true;
		else
			open = false;
	}
	
	
	/// <summary>
	/// Inverse of the armSet codes used when crafting; any other armSet, including 0, returns the
	/// enum's zero value.
	/// </summary>
	public virtual ArmourColours GetArmourColour()
	{
		ArmourColours colour = new ArmourColours();
		
		int armSet = ArmourOnPlane.armSet;
		
		if(armSet == 5)
				colour = ArmourColours.Red;
		else if(armSet == 4)
				colour = ArmourColours.Orange;
		else if(armSet == 3)
				colour = ArmourColours.Green;
		else if(armSet == 2)
				colour = ArmourColours.Yellow;
		else if(armSet == 1)
				colour = ArmourColours.Blue;
				
		return colour;
	}
	
	//-1 if none empty
	public virtual int GetEmptySlot()
	{
		// Returns the first index holding 0; since slots stay packed, this is the number of orbs
		// placed. [2,4,0,0] gives 2, and a full array gives -1.
		int retVal = 0;

		while(retVal < orbSlots.Length && orbSlots[retVal] != 0)
		{
			retVal++;
		}
		if(retVal == orbSlots.Length)
			retVal = -1;
		return retVal;
	}
	
	/// <summary>
	/// Adds to the first free slot; filling the last slot sets a different sound flag than a normal
	/// placement. A full array leaves everything unchanged.
	/// </summary>
	public virtual void AddOrbToCraft(ArmourColours colour)
	{
		int slot = GetEmptySlot();
		
		if(slot != -1)
		{
			orbSlots[slot] = ((int)colour)+1;
			
			UpdateAllVisuals();
			
			if(GetEmptySlot() == -1)
				NewFxScript.pixelPickUp = true;
			else
				NewFxScript.selectButV = true;
		}
	}
	
	/// <summary>
	/// Clears slotNum and shifts later entries left by one, zeroing the last; an out-of-range index
	/// does nothing.
	/// </summary>
	public virtual void RemoveOrbFromCraft(int slotNum)
	{
		if(slotNum >= 0 && slotNum < orbSlots.Length)
		{	
			orbSlots[slotNum] = 0;
			
			while(slotNum+1 < orbSlots.Length)
			{
				orbSlots[slotNum] = orbSlots[slotNum+1];
				slotNum++;
			}
			
			orbSlots[slotNum] = 0;
			
			UpdateAllVisuals();
		}
	}
	
	/// <summary>
	/// Redraws from orbSlots: empty slots are deactivated and filled ones get their colour texture.
	/// The price and craft button appear only when every slot is full, and the inventory panel is
	/// resynced.
	/// </summary>
	public virtual void UpdateAllVisuals()
	{
		for(int s=0; s<orbSlots.Length; s++)
		{
			if(orbSlots[s] == 0)
			{
				orbCraftingSlots[s].active = false;

			}
			else if(orbSlots[s] == 1)
			{
				orbCraftingSlots[s].active = true;
				SetObjectTexture(orbCraftingSlots[s], orbCraftingTextures[0]);
			}
			else if(orbSlots[s] == 2)
			{
				orbCraftingSlots[s].active = true;
				SetObjectTexture(orbCraftingSlots[s], orbCraftingTextures[1]);
			}
			else if(orbSlots[s] == 3)
			{
				orbCraftingSlots[s].active = true;
				SetObjectTexture(orbCraftingSlots[s], orbCraftingTextures[2]);
			}
			else if(orbSlots[s] == 4)
			{
				orbCraftingSlots[s].active = true;
				SetObjectTexture(orbCraftingSlots[s], orbCraftingTextures[3]);
			}
			else if(orbSlots[s] == 5)
			{
				orbCraftingSlots[s].active = true;
				SetObjectTexture(orbCraftingSlots[s], orbCraftingTextures[4]);
			}
		}

		SetOrbCountsText();
		
		if(GetEmptySlot() == -1)
		{
			coinPriceObject.active = true;
			UpdatePrice();
			
			if(curPrice <= Player.coin)
				craftButton.active = true;
			else
				craftButton.active = false;
		}
		else
		{
			craftButton.active = false;
			coinPriceObject.active = false;
			UpdatePrice();
		}
		
		//update the inventory accordingly
		UIInventory inventory = (UIInventory)inventoryPanel.GetComponent(typeof(UIInventory));
		inventory.DisableAllHighlights();
		inventory.Sync();
		
		//check for matching colors
		if(GetEmptySlot() == -1)
		{
			// With every slot full, the armour colour is the most common orb colour. Ties go to
			// the colour that reached the count first, since only a strictly higher count replaces
			// it. [1,3,3,1] gives colour index 2, the one counted as yellow when crafting.
			int[] numColours = new int[5];
			numColours = new int[5];
			int numHighest = 0;
			ArmourColours colourUsed = ArmourColours.Red;
			
			for(int s=0; s<orbSlots.Length; s++)
			{
				if(orbSlots[s] > 0)
				{
					numColours[orbSlots[s]-1]++;
				
					if(numColours[orbSlots[s]-1] > numHighest)
					{
						numHighest = numColours[orbSlots[s]-1];
						colourUsed = (ArmourColours)(orbSlots[s]-1);
					}
				}
			}
			
			armourState = ArmourState.Armoured;
			armourColour = colourUsed;
		}
		else
		{
			armourState = ArmourState.None;
		}
		
		SetArmourPanelToMatchData();
	}
	
	/// <summary>
	/// Without a full set, the price is 0 and hidden; otherwise it comes from armourPrices by tier,
	/// and a price of 0 is shown as FREE.
	/// </summary>
	public virtual void UpdatePrice()
	{
		if(armourState == ArmourState.None)
		{
			curPrice = 0;
			coinPrice.text = string.Empty;
		}
		else
		{
			curPrice = armourPrices[(armourTier-1)];
			
			if(curPrice == 0)
			{
				coinPrice.text = "FREE";
				coinPrice.color = Color.green;
			}
			else
				coinPrice.text = (curPrice).ToString();
		}
	}
	
	/// <summary>
	/// Inventory counts are shown in colour order, starting with counter tier1.
	/// </summary>
	public virtual void SetOrbCountsText()
	{
		orbCountTextMeshes[0].text = PowerUpCraftingTwo.tier1.ToString();
		orbCountTextMeshes[1].text = PowerUpCraftingTwo.tier2.ToString();
		orbCountTextMeshes[2].text = PowerUpCraftingTwo.tier3.ToString();
		orbCountTextMeshes[3].text = PowerUpCraftingTwo.tier4.ToString();
		orbCountTextMeshes[4].text = PowerUpCraftingTwo.tier5.ToString();
	}
	
	/// <summary>
	/// Without a full set, the preview shows the equipped armour from armSet and FlipArmour.tier,
	/// or the blank texture when none is equipped; a full set shows armourColour at the selected
	/// tier.
	/// </summary>
	public virtual void SetArmourPanelToMatchData()
	{
		if(armourState == ArmourState.None)
		{
			if(ArmourOnPlane.armSet == 0)
			{
				SetObjectTexture(armourDisplayPanel, nullArmourTexture);
			}
			else
			{
				SetObjectTexture(armourDisplayPanel, armourTextures[(int)(int.Parse((((int)(GetArmourColour())).ToString()))*5+FlipArmour.tier-1)]);
			}
		}
		else
		{
			int id = (int.Parse((((int)(armourColour)).ToString()))*5)+(armourTier-1);
			SetObjectTexture(armourDisplayPanel, armourTextures[id]);
		}
		
		SetArmourText();
	}
	
	/// <summary>
	/// For equipped armour, per-stat orb counts are rebuilt by dividing the saved Player stats by
	/// the same tier and step used when crafting, so armSp 0.2 at tier 2 gives 2.
	/// </summary>
	public virtual void SetArmourText()
	{
		for(int s=0; s<boostValues.Length; s++)
		{
			boostValues[s] = 0;
		}
		
		if(armourState == ArmourState.None)
		{
			if(ArmourOnPlane.armSet == 0)
			{
				for(int s=0; s<armourBonusTexts.Length; s++)
				{
					armourBonusTexts[s].text = string.Empty;
				}
			}
			else
			{
				boostValues[0] = (int)(Player.armHpA/FlipArmour.tier);
				boostValues[1] = (int)(Player.armRan/(FlipArmour.tier*0.025f));
				boostValues[2] = (int)(Player.armDam/FlipArmour.tier);
				boostValues[3] = (int)(Player.armSp/(FlipArmour.tier*0.05f));
				boostValues[4] = (int)(-Player.armFr/(FlipArmour.tier*0.01f));
			
				UpdateArmourBonusTexts();
			}
		}
		else
		{
		
			// For a full set, each orb adds one to its stat, in the same colour order as the craft
			// counts.
			for(int s=0; s<orbSlots.Length; s++)
			{
				if((orbSlots[s]-1) == 0)
					boostValues[0] = boostValues[0]+1;
				else if((orbSlots[s]-1) == 1)
					boostValues[1] = boostValues[1]+1;
				else if((orbSlots[s]-1) == 2)
					boostValues[2] = boostValues[2]+1;
				else if((orbSlots[s]-1) == 3)
					boostValues[3] = boostValues[3]+1;
				else if((orbSlots[s]-1) == 4)
					boostValues[4] = boostValues[4]+1;
			}
			
			UpdateArmourBonusTexts();
		}
	}
	
	/// <summary>
	/// Shows "+ value name" for each non-zero stat, where value is count times tier, and stacks the
	/// shown lines downward from topTextPosition. With only hp and damage, hp sits at -0.075 and
	/// damage at -0.325.
	/// </summary>
	public virtual void UpdateArmourBonusTexts()
	{
		float pos = topTextPosition;
		
		for(int s=0; s<boostValues.Length; s++)
		{
			if(boostValues[s] > 0)
			{
				if(armourState == ArmourState.None)
					armourBonusTexts[s].text = ("+ " + (boostValues[s]*FlipArmour.tier).ToString() + " " + boostDisplayStrings[s]);
				else
					armourBonusTexts[s].text = ("+ " + (boostValues[s]*armourTier).ToString() + " " + boostDisplayStrings[s]);
				
				armourBonusTexts[s].transform.localPosition = new Vector3(armourBonusTexts[s].transform.localPosition.x, armourBonusTexts[s].transform.localPosition.y, pos);
				pos -= textLineSpacing;
			}
			else
			{	
				boostValues[s] = 0;
				
				armourBonusTexts[s].text = string.Empty;
			}
		}
	}
	
	/// <summary>
	/// Resets every inventory orb to its normal texture.
	/// </summary>
	public virtual void DisableAllInventoryOrbHighlights()
	{
		for(int s=0; s<orbInventorySlots.Length; s++)
		{
			SetObjectTexture(orbInventorySlots[s], orbInventoryTextures[s]);
		}
	}
	
	/// <summary>
	/// Besides hiding the button highlights, this clears both arrow flags and calls
	/// UpdateAllVisuals, so each hover pass redraws the whole screen.
	/// </summary>
	public virtual void DisableAllCraftingHighlights()
	{
		craftButton.transform.GetChild(0).GetComponent<Renderer>().enabled = false;
		backButton.transform.GetChild(0).GetComponent<Renderer>().enabled = false;
		
		leftArrowActive = false;
		rightArrowActive = false;
		
		UpdateAllVisuals();
	}
	
	/// <summary>
	/// Visibility is taken from the crafting panel alone.
	/// </summary>
	public virtual bool IsShowing()
	{
		return armourCraftPanel.active;
	}
	
	public virtual void Toggle()
	{
		if(IsShowing())
			Hide();
		else
			Show();
	}
	
	/// <summary>
	/// Parents the panels to the main camera at fixed offsets so they follow the view, and turns
	/// off bloom; the main camera must carry a BloomAndLensFlares component, since it is used
	/// directly.
	/// </summary>
	public virtual void Show()
	{
		previousObj = null;
		
		NewFxScript.anvil = true;
		
		BloomAndLensFlares blurControl = (BloomAndLensFlares)(Camera.main.GetComponent(typeof(BloomAndLensFlares)));
		blurControl.enabled = false;
		armourCraftPanel.transform.parent = Camera.main.transform;
		armourDisplayPanel.transform.parent = Camera.main.transform;
		inventoryPanel.transform.parent = Camera.main.transform;
		
		armourCraftPanel.transform.localPosition = armourCraftOffset;
		armourDisplayPanel.transform.localPosition = armourDisplayOffset;
		inventoryPanel.transform.localPosition = inventoryOffset;
		
		UpdateAllVisuals();
		
		inventoryPanel.active = true;
		armourCraftPanel.active = true;
		armourDisplayPanel.active = true;
	}
	
	/// <summary>
	/// Refunds every placed orb to its counter and empties the slots, then moves the panels back
	/// under this object's parent and deactivates them.
	/// </summary>
	public virtual void Hide()
	{
		for(int s=0; s<orbSlots.Length; s++)
		{
			if(orbSlots[s] == 1) PowerUpCraftingTwo.tier1 ++;
			if(orbSlots[s] == 2) PowerUpCraftingTwo.tier2 ++;
			if(orbSlots[s] == 3) PowerUpCraftingTwo.tier3 ++;
			if(orbSlots[s] == 4) PowerUpCraftingTwo.tier4 ++;
			if(orbSlots[s] == 5) PowerUpCraftingTwo.tier5 ++;
			
			orbSlots[s] = 0;
		}
		
		UpdateAllVisuals();
		
		armourCraftPanel.transform.parent = transform.parent.transform;
		armourDisplayPanel.transform.parent = transform.parent.transform;
		inventoryPanel.transform.parent = transform.parent.transform;
		
		inventoryPanel.active = false;
		armourCraftPanel.active = false;
		armourDisplayPanel.active = false;
	}
	
	/// <summary>
	/// Matches by name, so distinct objects with the same name count as equal; slots, buttons and
	/// arrows need unique names.
	/// </summary>
	public static bool GameObjectsEqual(GameObject obj1, GameObject obj2)
	{
		return obj1.name.Equals(obj2.name);
	}
	
	/// <summary>
	/// Sets _MainTex on the renderer's per-object material instance.
	/// </summary>
	public static void SetObjectTexture(GameObject obj, Texture tex)
	{
		obj.transform.GetComponent<Renderer>().material.SetTexture("_MainTex", tex);
	}
}
