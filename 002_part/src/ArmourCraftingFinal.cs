/*
 * Runs an in-world armour crafting menu that the player opens with the use button when close
 * enough to this object. While the menu is closed, Update resets the selection and waits for the
 * button press. While it is open, Update stocks 24 inventory slots from the PowerUpCraftingTwo orb
 * counts, lets the player fill five build slots and choose a tier, and redraws the preview and
 * stat lines each frame. On a paid craft it consumes the chosen orbs, writes the armour stats into
 * Player's static fields and saves them to PlayerPrefs. The helpers buildCheck, getArmourColor,
 * minusOrbs and StockInventory all work on the shared build, ti, on and orbType arrays.
 */
using UnityEngine;
using System;
using UnityScript.Lang;
using Boo.Lang;

[System.Serializable]
public class ArmourCraftingFinal : MonoBehaviour {

	/// <summary>
	/// Distance from the player below which the use prompt appears and the menu can be opened.
	/// </summary>
	public float close = 2.3f;
	/// <summary>
	/// Static, so every instance of this class shares one open state; both the Update branches and
	/// the craft and exit buttons key off it.
	/// </summary>
	public static bool open = false;
	public float dist;
	public GameObject ply;
	/// <summary>
	/// World height at which the board is placed above the player while the menu is open.
	/// </summary>
	public float desire = 7;
	public Transform board;
	public Transform exit;
	public Transform buy;
	/// <summary>
	/// Clickable orb slots; StockInventory and the hover code address indices 0 to 23, so 24
	/// entries are needed.
	/// </summary>
	public GameObject[] inventory;
	/// <summary>
	/// Per inventory slot, whether its orb can still be picked; cleared when picked, set again on
	/// undo.
	/// </summary>
	public bool[] on;
	/// <summary>
	/// Indexed by orb type, with 0 the empty look and 1 to 5 the five orb kinds.
	/// </summary>
	public Texture[] orbs;
	/// <summary>
	/// Orb type stocked into each inventory slot; only meaningful while the matching on flag is
	/// true.
	/// </summary>
	public int[] orbType;
	/// <summary>
	/// Texture shown on an inventory slot once its orb has been moved into the build.
	/// </summary>
	public Texture[] userOrb;
	/// <summary>
	/// Set while the menu is closed so the first open frame restocks the inventory exactly once.
	/// </summary>
	public bool stockCheck;
	/// <summary>
	/// Orb types in the five build slots, filled in order; 0 means empty.
	/// </summary>
	public int[] build; 
	/// <summary>
	/// For each filled build slot, the inventory index it came from, so undo can re-enable that
	/// slot.
	/// </summary>
	public int[] rightClock;
	/// <summary>
	/// Number of filled build slots, 0 to 5; it is also the index of the next slot to fill.
	/// </summary>
	public int clickState;
	/// <summary>
	/// Armour variant 0 to 5 picked by getArmourColor; added to tier*6 to choose the preview
	/// texture.
	/// </summary>
	public int armourColor;
	/// <summary>
	/// Count of each orb type in the build, by type index 1 to 5; getArmourColor rebuilds it and it
	/// drives the stat lines and crafted stats.
	/// </summary>
	public int[] ti;
	/// <summary>
	/// Selected tier, held between 0 and 4 by the arrow buttons.
	/// </summary>
	public int tier;
	public Transform armourTex;
	/// <summary>
	/// Laid out as six variants per tier, read at armourColor + tier*6; five tiers need 30 entries.
	/// </summary>
	public Texture[] armourEffs;
	/// <summary>
	/// Coin price per tier.
	/// </summary>
	public int[] cost;
	public Transform craft;
	public bool chock;
	public GameObject[] buildOrbs; 
	public bool checkHit = false;
	public Transform leftArrow;
	public Transform rightArrow;
	public TextMesh costGUI;
	/// <summary>
	/// Five stat text lines in display order: bonus armour, range, damage, speed, fire rate.
	/// </summary>
	public TextMesh[] stats;
	public Transform armourTier;
	public Texture[] tierTex;
	public Color[] col;
	public float[] localP;
	/// <summary>
	/// Edge flags for hover sounds: index 0 is exit, 1 is craft and 2+k is inventory slot k.
	/// </summary>
	public bool[] mouseOvaC;
	/// <summary>
	/// Colliders over the build slots that accept the undo input.
	/// </summary>
	public GameObject[] rightClick;
	/// <summary>
	/// Base armour per tier, added to the bonus armour when crafting.
	/// </summary>
	public int[] howMuch;
	/// <summary>
	/// Indices 0 and 1 are the craft button with a full or incomplete build; 2 and 3 are the
	/// matching cost backdrop.
	/// </summary>
	public Texture[] transTex;
	public GameObject costGUIA;
	public bool tutorial;
	public Texture[] freeN;
	public Transform free;




	/// <summary>
	/// Caches the player by tag; Update reads ply every frame, so an object tagged Player must
	/// exist when the scene starts.
	/// </summary>
	public void Start () {
		
		ply = GameObject.FindWithTag("Player");
		dist = Vector3.Distance(ply.transform.position, transform.position);
		chock = true;
	
	}
	
	public void Update () {
	
		dist = Vector3.Distance(ply.transform.position, transform.position);
		
		if(chock){
			chock = false;
		}
		
		// Open branch: handles closing, redraws the preview, then hit-tests the mouse against
		// every button.
		if(open == true){
		
			// Escape closes the menu and zeroes the same InputPlayer timer as the exit and craft
			// buttons, plus the escape timer.
			if(Input.GetButtonDown("Escape")){
				InputPlayer.texTimer = 0;
				open = false;
				EscapeButton.startTimer = 0;
			}
		
		
			// A complete build shows the chosen variant and the price; in tutorial mode the price
			// text stays blank and the free image is swapped instead.
			if(buildCheck()){
			
				if(tutorial){
					costGUI.text = "";
				}else{
					costGUI.text = "" +cost[tier];
				}
				
				if(tutorial){
				free.renderer.material.mainTexture = freeN[0];
				}
				
				costGUIA.transform.renderer.material.mainTexture = transTex[2];
				craft.transform.renderer.material.mainTexture =  transTex[0];
				// For example armourColor 3 at tier 2 gives 3 + 12 = 15.
				int nume = armourColor+(tier*6);
				armourTex.renderer.material.mainTexture = armourEffs[nume];
				
			}else{
				// An incomplete build shows variant 0 of the current tier.
				int numx = (tier)*6;
if(tutorial){
				free.renderer.material.mainTexture = freeN[1];
}
				armourTex.renderer.material.mainTexture = armourEffs[numx];
				costGUI.text = "";
				costGUIA.transform.renderer.material.mainTexture = transTex[3];
				craft.transform.renderer.material.mainTexture =  transTex[1];
			}
			
			armourTier.renderer.material.mainTexture = tierTex[tier];
		
			if( InputPlayer.armS == false ){
				 InputPlayer.armS = true;
			 }
		
			// Empty build slots have type 0 and so show orbs[0].
			buildOrbs[0].transform.renderer.material.mainTexture = orbs[build[0]];
			buildOrbs[1].transform.renderer.material.mainTexture = orbs[build[1]];
			buildOrbs[2].transform.renderer.material.mainTexture = orbs[build[2]];
			buildOrbs[3].transform.renderer.material.mainTexture = orbs[build[3]];
			buildOrbs[4].transform.renderer.material.mainTexture = orbs[build[4]];
			
			
			
			
			// Each stat line shows its orb count times (tier+1), e.g. two bonus armour orbs at
			// tier 1 read "+ 4 Bonus Armour". The line below moves to its localP height when this
			// one has text, or to y 0 when it is empty, so that visible lines stack.
			if(ti[5] >0 ){
			stats[0].text = "+ "+ (ti[5] * (tier+1)) + " Bonus Armour";
			float g  = localP[0];
			Vector3 cx =  (stats[1].transform) . localPosition;
			cx.y = g;
			 (stats[1].transform) . localPosition = cx; 
			}else{
			stats[0].text = "";
			int cy = 0;
			Vector3 pkx =( stats[1].transform ). localPosition;
			pkx.y = cy;
			(stats[1].transform ). localPosition = pkx;
			}
			
			
			if(ti[3] >0 ){
			stats[1].text = "+ "+ (ti[3] * (tier+1)) + " Range";
			float g  = localP[1];
			Vector3 cx =  (stats[2].transform) . localPosition;
			cx.y = g;
			 (stats[2].transform) . localPosition = cx; 
			}else{
			stats[1].text = "";
			int cy = 0;
			Vector3 pkx =( stats[2].transform ). localPosition;
			pkx.y = cy;
			(stats[2].transform ). localPosition = pkx;
			}
			
			if(ti[1] >0 ){
			stats[2].text = "+ "+ (ti[1] * (tier+1)) + " Damage";
			float g  = localP[2];
			Vector3 cx =  (stats[3].transform) . localPosition;
			cx.y = g;
			 (stats[3].transform) . localPosition = cx; 
			}else{
			stats[2].text = "";
			int cy = 0;
			Vector3 pkx =( stats[3].transform ). localPosition;
			pkx.y = cy;
			(stats[3].transform ). localPosition = pkx;
			}
			
			
			if(ti[2] >0 ){
			stats[3].text = "+ "+ (ti[2] * (tier+1)) + " Speed";
			float g  = localP[3];
			Vector3 cx =  (stats[4].transform) . localPosition;
			cx.y = g;
			 (stats[4].transform) . localPosition = cx; 
			}else{
			stats[3].text = "";
			int cy = 0;
			Vector3 pkx =( stats[4].transform ). localPosition;
			pkx.y = cy;
			(stats[4].transform ). localPosition = pkx;
			}
			
			// Fire rate is the last line, so no line below it needs moving.
			if(ti[4] >0 ){
			stats[4].text = "+ "+ (ti[4] * (tier+1)) + " Fire Rate";
			
			}else{
			stats[4].text = "";
			}
			// Keeps the board centred over the player's x and z each frame.
			board.position = new Vector3(ply.transform.position.x, desire, ply.transform.position.z);
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit = new RaycastHit();
			
			// Restocks on the first open frame only; the closed branch sets stockCheck again.
			if(stockCheck){
				StockInventory();
				stockCheck = false;
			}
			
			if (Physics.Raycast(ray, out hit)){
				
				// Undo: over any build slot, the undo input clears the most recently filled slot,
				// whichever slot is hovered, re-enables its source orb and recomputes the variant
				// and counts.
				if(hit.transform == rightClick[0].transform ||
				hit.transform == rightClick[1].transform   ||
				hit.transform == rightClick[2].transform   ||
				hit.transform == rightClick[3].transform   ||
				hit.transform == rightClick[4].transform ){
								if(Input.GetButtonDown("Shield Spin") && clickState>0){
					clickState--;
					build[clickState] = 0;
					on[rightClock[clickState]] = true;
					inventory[rightClock[clickState]].transform.renderer.material.mainTexture = orbs[orbType[rightClock[clickState]]];
					armourColor = getArmourColor();
					NewFxScript.erra = true;
				}
				}
				
				// Tier arrows are ignored in tutorial mode, so tier stays at the 0 set while the
				// menu was closed.
				if(!tutorial){
				
						
						if(hit.transform ==leftArrow){
							
							if(Input.GetButtonDown("Shoot")){
							if(tier !=0){
								tier--;
								NewFxScript.SelectPups = true;
							}
							}
						
						}
						
						if(hit.transform == rightArrow){
							
							if(Input.GetButtonDown("Shoot")){
							if(tier != 4){
								tier ++;			
								NewFxScript.SelectPups = true;
							}
							}
						}
				}
				
				// The hover flag plays the select sound once on entry; leaving the button re-arms
				// it.
				if(hit.transform == exit){
				
					if(Input.GetButtonDown("Shoot")){
						InputPlayer.texTimer = 0;
						open = false;
					}
					
					if(mouseOvaC[0]){
						NewFxScript.selectButV = true;
						mouseOvaC[0] = false;
					}
					
					exit.localScale = new Vector3(1.1f, 1.1f, 1.1f);
				}else{
				
						mouseOvaC[0] = true;
						exit.localScale = new Vector3(1f, 1f, 1f);
						
					
				}
				
				// Crafting needs enough coin for the tier and a full build. The price is deducted
				// and saved first, then the orbs are consumed, the stats are derived and
				// everything is written to PlayerPrefs before the menu closes.
				if(hit.transform == craft){
					if(Input.GetButtonDown("Shoot")){
					if(Player.coin >= cost[tier]){
					if(buildCheck()){
						Player.coin -= cost[tier];
						PlayerPrefs.SetFloat("coin", Player.coin);
						ArmourOnPlane.armSet = armourColor;
						FlipArmour.tier = tier+1;
						// Runs before the tier counts are saved below, so the saved counts already
						// exclude the consumed orbs.
						minusOrbs();
						InputPlayer.texTimer = 0;
						
						Player.armDam = ti[1] * (tier+1);
						// Each stat scales with orb count times (tier+1): two speed orbs at tier 1
						// give 2*2*0.05 = 0.2, and three fire rate orbs at tier 4 give -3*5*0.01 =
						// -0.15.
						Player.armSp = ti[2] * (tier+1) *0.05f;
						 Player.armRan = ti[3] * (tier+1)*0.025f;
						Player.armFr = -ti[4] * (tier+1)*0.01f;
						Player.armHpA = ti[5] *(tier+1);
						 // Max armour is the tier base plus bonus armour orbs, and current armour
						 // starts full.
						 Player.armMHP = howMuch[tier] + Player.armHpA;
						Player.armHP = Player.armMHP;
						NewFxScript.aCrafted = true;
						Player.tempSP = Player.speed;
						
						
			
			// Snapshots the current damage and fire rate, taking the ret values when any of the
			// three ret flags is set and the base values otherwise.
			if((Player.ret1 || Player.ret2 || Player.ret3)){
			Player.tempAD = Player.retdm;
			Player.tempAFR = Player.retfr;
			}else{
			Player.tempAD = Player.damage;
			Player.tempAFR = Player.fireRate;
			}
			
			Player.tempAR = Player.rangey;
						
					// Health snapshot uses hpp when any hg flag is set, else maxHP.
					if(Player.hg1 || (Player.hg2 || Player.hg3)){
					Player.tempAHP = Player.hpp;
					}else{
						Player.tempAHP = Player.maxHP;
					}

						PlayerPrefs.SetInt("tier1", PowerUpCraftingTwo.tier1);
						PlayerPrefs.SetInt("tier2", PowerUpCraftingTwo.tier2);
						PlayerPrefs.SetInt("tier3", PowerUpCraftingTwo.tier3);
						PlayerPrefs.SetInt("tier4", PowerUpCraftingTwo.tier4);
						PlayerPrefs.SetInt("tier5", PowerUpCraftingTwo.tier5);
						PlayerPrefs.SetInt("armSet", ArmourOnPlane.armSet);
						
						PlayerPrefs.SetFloat("armHP",Player.armHP);
						PlayerPrefs.SetFloat("armMHP",Player.armMHP);
						
						PlayerPrefs.SetFloat("tempAD",Player.tempAD);
						PlayerPrefs.SetFloat("tempAHP",Player.tempAHP);
						PlayerPrefs.SetFloat("tempAR",Player.tempAR);
						
						PlayerPrefs.SetFloat("tempAFR",Player.tempAFR);
						PlayerPrefs.SetFloat("tempSP",Player.tempSP);
						
						PlayerPrefs.SetFloat("ADDam",Player.ADDam);
						PlayerPrefs.SetFloat("ADHpa",Player.ADHpa);
						PlayerPrefs.SetFloat("ADSp",Player.ADSp);
						PlayerPrefs.SetFloat("ADRan",Player.ADRan);
						PlayerPrefs.SetFloat("ADFr",Player.ADFr);
						
						PlayerPrefs.SetFloat("armDam",Player.armDam);
						PlayerPrefs.SetFloat("armHpA",Player.armHpA);
						PlayerPrefs.SetFloat("armSp",Player.armSp);
						PlayerPrefs.SetFloat("armRan",Player.armRan);
						PlayerPrefs.SetFloat("armFr",Player.armFr);
						
						PlayerPrefs.SetFloat("ArmTier",FlipArmour.tier);	
						
						
						
						open = false;
						
					}
						}
					}
					
					if(mouseOvaC[1]){
						NewFxScript.selectButV = true;
						mouseOvaC[1] = false;
					}
					
					craft.localScale = new Vector3(1.1f, 1.1f, 1.1f);
				}else{
				
						mouseOvaC[1] = true;
						craft.localScale = new Vector3(1f, 1f, 1f);
					
				}
				
				// These above and below sections are button scripting
				// These happen when you use the mouse to go in or out of deciding how to make your orbs
				// This is the start of the section
				if(hit.transform == inventory[0].transform){
					// Only slot 0 updates checkHit.
					checkHit = true;
					if(on[0] && clickState<5){
						
					inventory[0].transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
					
				
					if(Input.GetButtonDown("Shoot")){
						build[clickState] = orbType[0];
						rightClock[clickState] = 0;
						clickState++;
						armourColor = getArmourColor();
						on[0] = false;
						
						if(mouseOvaC[2]){
							NewFxScript.selectButV = true;
							mouseOvaC[2] = false;
						}
						
						// After a pick, on[0] is false, so the hover branch no longer runs and the
						// enlarged scale stays until the mouse leaves the slot.
						inventory[0].transform.renderer.material.mainTexture = userOrb[orbType[0]];
					}
					}
		
				}else{
				checkHit = false;
						mouseOvaC[2] = true;
					inventory[0].transform.localScale = new Vector3(1f, 1f, 1f);

				}
				
				// Same pattern as slot 0, with hover flag index 3.
				if(hit.transform == inventory[1].transform){
				
					if(on[1] && clickState<5){
					inventory[1].transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
					if(Input.GetButtonDown("Shoot")){
						build[clickState] = orbType[1];
						rightClock[clickState] = 1;
						clickState++;
						armourColor = getArmourColor();
						on[1] = false;
						
						if(mouseOvaC[3]){
							NewFxScript.selectButV = true;
							mouseOvaC[3] = false;
						}
						
						inventory[1].transform.renderer.material.mainTexture = userOrb[orbType[1]];
					}
					}
				}else{
					mouseOvaC[3] = true;
					inventory[1].transform.localScale = new Vector3(1f, 1f, 1f);
		
				}
				
				// Slot 2, hover flag index 4.
				if(hit.transform == inventory[2].transform){
				
					if(on[2] && clickState<5){
					inventory[2].transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
					if(Input.GetButtonDown("Shoot")){
						build[clickState] = orbType[2];
						rightClock[clickState] = 2;
						clickState++;
						armourColor = getArmourColor();
						on[2] = false;
						
						if(mouseOvaC[4]){
							NewFxScript.selectButV = true;
							mouseOvaC[4] = false;
						}
						
						inventory[2].transform.renderer.material.mainTexture = userOrb[orbType[2]];
					}
					}
					
				}else{
					mouseOvaC[4] = true;
					inventory[2].transform.localScale = new Vector3(1f, 1f, 1f);
		
				}
					
				// Slot 3, hover flag index 5.
				if(hit.transform == inventory[3].transform){
					if(on[3] && clickState<5){
					inventory[3].transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
					if(Input.GetButtonDown("Shoot")){
						build[clickState] = orbType[3];
						rightClock[clickState] = 3;
						clickState++;
						armourColor = getArmourColor();
						on[3] = false;
						
						if(mouseOvaC[5]){
							NewFxScript.selectButV = true;
							mouseOvaC[5] = false;
						}
						
						inventory[3].transform.renderer.material.mainTexture = userOrb[orbType[3]];
					}
					}
					
				}else{
				
					mouseOvaC[5] = true;
					inventory[3].transform.localScale = new Vector3(1f, 1f, 1f);
		
				}
					
				// Slot 4, hover flag index 6.
				if(hit.transform == inventory[4].transform){
					if(on[4] && clickState<5){
					inventory[4].transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
					if(Input.GetButtonDown("Shoot")){
						build[clickState] = orbType[4];
						rightClock[clickState] = 4;
						clickState++;
						armourColor = getArmourColor();
						on[4] = false;
						
						if(mouseOvaC[6]){
							NewFxScript.selectButV = true;
							mouseOvaC[6] = false;
						}
						
						inventory[4].transform.renderer.material.mainTexture = userOrb[orbType[4]];
					}
					}
					
				}else{
					mouseOvaC[6] = true;
					inventory[4].transform.localScale = new Vector3(1f, 1f, 1f);
		
				}
					
				// Slot 5, hover flag index 7.
				if(hit.transform == inventory[5].transform){
					if(on[5] && clickState<5){
					inventory[5].transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
					if(Input.GetButtonDown("Shoot")){
						build[clickState] = orbType[5];
						rightClock[clickState] = 5;
						clickState++;
						armourColor = getArmourColor();
						on[5] = false;
						
						if(mouseOvaC[7]){
							NewFxScript.selectButV = true;
							mouseOvaC[7] = false;
						}
						
						inventory[5].transform.renderer.material.mainTexture = userOrb[orbType[5]];
					}
					}
					
				}else{
				
					mouseOvaC[7] = true;
					inventory[5].transform.localScale = new Vector3(1f, 1f, 1f);
		
				}
					
				// Slot 6, hover flag index 8.
				if(hit.transform == inventory[6].transform){
					if(on[6] && clickState<5){
					inventory[6].transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
					if(Input.GetButtonDown("Shoot")){
						build[clickState] = orbType[6];
						rightClock[clickState] = 6;
						clickState++;
						armourColor = getArmourColor();
						on[6] = false;
						
						if(mouseOvaC[8]){
							NewFxScript.selectButV = true;
							mouseOvaC[8] = false;
						}
						
						inventory[6].transform.renderer.material.mainTexture = userOrb[orbType[6]];
					}
					}
					
				}else{
				
					mouseOvaC[8] = true;
					inventory[6].transform.localScale = new Vector3(1f, 1f, 1f);
		
				}
					
				// Slot 7, hover flag index 9.
				if(hit.transform == inventory[7].transform){
					if(on[7] && clickState<5){
					inventory[7].transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
					if(Input.GetButtonDown("Shoot")){
						build[clickState] = orbType[7];
						rightClock[clickState] = 7;
						clickState++;
						armourColor = getArmourColor();
						on[7] = false;
						
						if(mouseOvaC[9]){
							NewFxScript.selectButV = true;
							mouseOvaC[9] = false;
						}
						
						inventory[7].transform.renderer.material.mainTexture = userOrb[orbType[7]];
					}
					}
					
				}else{
				
					mouseOvaC[9] = true;
					inventory[7].transform.localScale = new Vector3(1f, 1f, 1f);
		
				}
					
				// Slot 8, hover flag index 10.
				if(hit.transform == inventory[8].transform){
					if(on[8] && clickState<5){
					inventory[8].transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
					if(Input.GetButtonDown("Shoot")){
						build[clickState] = orbType[8];
						rightClock[clickState] = 8;
						clickState++;
						armourColor = getArmourColor();
						on[8] = false;
						
						if(mouseOvaC[10]){
							NewFxScript.selectButV = true;
							mouseOvaC[10] = false;
						}
						
						inventory[8].transform.renderer.material.mainTexture = userOrb[orbType[8]];
					}
					}
					
				}else{
				
					mouseOvaC[10] = true;
					inventory[8].transform.localScale = new Vector3(1f, 1f, 1f);
		
				}
					
				// Slot 9, hover flag index 11.
				if(hit.transform == inventory[9].transform){
					if(on[9] && clickState<5){
					inventory[9].transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
					if(Input.GetButtonDown("Shoot")){
						build[clickState] = orbType[9];
						rightClock[clickState] = 9;
						clickState++;
						armourColor = getArmourColor();
						on[9] = false;
						
						if(mouseOvaC[11]){
							NewFxScript.selectButV = true;
							mouseOvaC[11] = false;
						}
						
						inventory[9].transform.renderer.material.mainTexture = userOrb[orbType[9]];
					}
					}
					
				}else{
				
					mouseOvaC[11] = true;
					inventory[9].transform.localScale = new Vector3(1f, 1f, 1f);
		
				}
					
				// Slot 10, hover flag index 12.
				if(hit.transform == inventory[10].transform){
					if(on[10] && clickState<5){
					inventory[10].transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
					if(Input.GetButtonDown("Shoot")){
						build[clickState] = orbType[10];
						rightClock[clickState] = 10;
						clickState++;
						armourColor = getArmourColor();
						on[10] = false;
						
						if(mouseOvaC[12]){
							NewFxScript.selectButV = true;
							mouseOvaC[12] = false;
						}
						
						inventory[10].transform.renderer.material.mainTexture = userOrb[orbType[10]];
					}
					}
					
				}else{
				
					mouseOvaC[12] = true;
					inventory[10].transform.localScale = new Vector3(1f, 1f, 1f);
		
				}
					
				// Slot 11, hover flag index 13.
				if(hit.transform == inventory[11].transform){
					if(on[11] && clickState<5){
					inventory[11].transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
					if(Input.GetButtonDown("Shoot")){
						build[clickState] = orbType[11];
						rightClock[clickState] = 11;
						clickState++;
						armourColor = getArmourColor();
						on[11] = false;
						
						if(mouseOvaC[13]){
							NewFxScript.selectButV = true;
							mouseOvaC[13] = false;
						}
						
						inventory[11].transform.renderer.material.mainTexture = userOrb[orbType[11]];
					}
					}
					
				}else{
				
					mouseOvaC[13] = true;
					inventory[11].transform.localScale = new Vector3(1f, 1f, 1f);
		
				}
					
				// Slot 12, hover flag index 14.
				if(hit.transform == inventory[12].transform){
					if(on[12] && clickState<5){
					inventory[12].transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
					if(Input.GetButtonDown("Shoot")){
						build[clickState] = orbType[12];
						rightClock[clickState] = 12;
						clickState++;
						armourColor = getArmourColor();
						on[12] = false;
						
						if(mouseOvaC[14]){
							NewFxScript.selectButV = true;
							mouseOvaC[14] = false;
						}
						
						inventory[12].transform.renderer.material.mainTexture = userOrb[orbType[12]];
					}
					}
					
				}else{
				
					mouseOvaC[14] = true;
					inventory[12].transform.localScale = new Vector3(1f, 1f, 1f);
		
				}
					
				// Slot 13, hover flag index 15.
				if(hit.transform == inventory[13].transform){
					if(on[13] && clickState<5){
					inventory[13].transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
					if(Input.GetButtonDown("Shoot")){
						build[clickState] = orbType[13];
						rightClock[clickState] = 13;
						clickState++;
						armourColor = getArmourColor();
						on[13] = false;
						
						if(mouseOvaC[15]){
							NewFxScript.selectButV = true;
							mouseOvaC[15] = false;
						}
						
						inventory[13].transform.renderer.material.mainTexture = userOrb[orbType[13]];
					}
					}
					
				}else{
				mouseOvaC[15] = true;
					inventory[13].transform.localScale = new Vector3(1f, 1f, 1f);
		
				}
					
				// Slot 14, hover flag index 16.
				if(hit.transform == inventory[14].transform){
					if(on[14] && clickState<5){
					inventory[14].transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
					if(Input.GetButtonDown("Shoot")){
						build[clickState] = orbType[14];
						rightClock[clickState] = 14;
						clickState++;
						armourColor = getArmourColor();
						on[14] = false;
						
						if(mouseOvaC[16]){
							NewFxScript.selectButV = true;
							mouseOvaC[16] = false;
						}
						
						inventory[14].transform.renderer.material.mainTexture = userOrb[orbType[14]];
					}
					}
					
				}else{
					mouseOvaC[16] = true;
					inventory[14].transform.localScale = new Vector3(1f, 1f, 1f);
		
				}
					
				// Slot 15, hover flag index 17.
				if(hit.transform == inventory[15].transform){
					if(on[15] && clickState<5){
					inventory[15].transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
					if(Input.GetButtonDown("Shoot")){
						build[clickState] = orbType[15];
						rightClock[clickState] = 15;
						clickState++;
						armourColor = getArmourColor();
						on[15] = false;
						
						if(mouseOvaC[17]){
							NewFxScript.selectButV = true;
							mouseOvaC[17] = false;
						}
						
						inventory[15].transform.renderer.material.mainTexture = userOrb[orbType[15]];
					}
					}
					
				}else{
				
					mouseOvaC[17] = true;
					inventory[15].transform.localScale = new Vector3(1f, 1f, 1f);
		
				}
					
				// Slot 16, hover flag index 18.
				if(hit.transform == inventory[16].transform){
					if(on[16] && clickState<5){
					inventory[16].transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
					if(Input.GetButtonDown("Shoot")){
						build[clickState] = orbType[16];
						rightClock[clickState] = 16;
						clickState++;
						armourColor = getArmourColor();
						on[16] = false;
						
						if(mouseOvaC[18]){
							NewFxScript.selectButV = true;
							mouseOvaC[18] = false;
						}
						
						inventory[16].transform.renderer.material.mainTexture = userOrb[orbType[16]];
					}
					}
					
				}else{
					mouseOvaC[18] = true;
					inventory[16].transform.localScale = new Vector3(1f, 1f, 1f);
		
				}
					
				// Slot 17, hover flag index 19.
				if(hit.transform == inventory[17].transform){
					if(on[17] && clickState<5){
					inventory[17].transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
					if(Input.GetButtonDown("Shoot")){
						build[clickState] = orbType[17];
						rightClock[clickState] = 17;
						clickState++;
						armourColor = getArmourColor();
						on[17] = false;
						
						if(mouseOvaC[19]){
							NewFxScript.selectButV = true;
							mouseOvaC[19] = false;
						}
						
						inventory[17].transform.renderer.material.mainTexture = userOrb[orbType[17]];
					}
					}
					
				}else{
					mouseOvaC[19] = true;
					inventory[17].transform.localScale = new Vector3(1f, 1f, 1f);
		
				}
					
				// Slot 18, hover flag index 20.
				if(hit.transform == inventory[18].transform){
					if(on[18] && clickState<5){
					inventory[18].transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
					if(Input.GetButtonDown("Shoot")){
						build[clickState] = orbType[18];
						rightClock[clickState] = 18;
						clickState++;
						armourColor = getArmourColor();
						on[18] = false;
						
						if(mouseOvaC[20]){
							NewFxScript.selectButV = true;
							mouseOvaC[20] = false;
						}
						
						inventory[18].transform.renderer.material.mainTexture = userOrb[orbType[18]];
					}
					}
					
				}else{
				
					mouseOvaC[20] = true;
					inventory[18].transform.localScale = new Vector3(1f, 1f, 1f);
		
				}
					
				// Slot 19, hover flag index 21.
				if(hit.transform == inventory[19].transform){
					if(on[19] && clickState<5){
					inventory[19].transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
					if(Input.GetButtonDown("Shoot")){
						build[clickState] = orbType[19];
						rightClock[clickState] = 19;
						clickState++;
						armourColor = getArmourColor();
						on[19] = false;
						
						if(mouseOvaC[21]){
							NewFxScript.selectButV = true;
							mouseOvaC[21] = false;
						}
						
						inventory[19].transform.renderer.material.mainTexture = userOrb[orbType[19]];
					}
					}
					
				}else{
					mouseOvaC[21] = true;
					inventory[19].transform.localScale = new Vector3(1f, 1f, 1f);
		
				}
					
				// Slot 20, hover flag index 22.
				if(hit.transform == inventory[20].transform){
					if(on[20] && clickState<5){
					inventory[20].transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
					if(Input.GetButtonDown("Shoot")){
						build[clickState] = orbType[20];
						rightClock[clickState] = 20;
						clickState++;
						armourColor = getArmourColor();
						on[20] = false;
						
						if(mouseOvaC[22]){
							NewFxScript.selectButV = true;
							mouseOvaC[22] = false;
						}
						
						inventory[20].transform.renderer.material.mainTexture = userOrb[orbType[20]];
					}
					}
					
				}else{
					mouseOvaC[22] = true;
					inventory[20].transform.localScale = new Vector3(1f, 1f, 1f);
		
				}
					
				// Slot 21, hover flag index 23.
				if(hit.transform == inventory[21].transform){
					if(on[21] && clickState<5){
					inventory[21].transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
					if(Input.GetButtonDown("Shoot")){
						build[clickState] = orbType[21];
						rightClock[clickState] = 21;
						clickState++;
						armourColor = getArmourColor();
						on[21] = false;
						
						if(mouseOvaC[23]){
							NewFxScript.selectButV = true;
							mouseOvaC[23] = false;
						}
						
						inventory[21].transform.renderer.material.mainTexture = userOrb[orbType[21]];
					}
					}
					
				}else{
				
					mouseOvaC[23] = true;
					inventory[21].transform.localScale = new Vector3(1f, 1f, 1f);
		
				}
					
				// Slot 22, hover flag index 24.
				if(hit.transform == inventory[22].transform){
					if(on[22] && clickState<5){
					inventory[22].transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
					if(Input.GetButtonDown("Shoot")){
						build[clickState] = orbType[22];
						rightClock[clickState] = 22;
						clickState++;
						armourColor = getArmourColor();
						on[22] = false;
						
						if(mouseOvaC[24]){
							NewFxScript.selectButV = true;
							mouseOvaC[24] = false;
						}
						
						inventory[22].transform.renderer.material.mainTexture = userOrb[orbType[22]];
					}
					}
					
				}else{
				
					mouseOvaC[24] = true;
					inventory[22].transform.localScale = new Vector3(1f, 1f, 1f);
		
				}
					
				// Slot 23, the last, hover flag index 25; mouseOvaC therefore needs 26 entries.
				if(hit.transform == inventory[23].transform){
					if(on[23] && clickState<5){
					inventory[23].transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
					if(Input.GetButtonDown("Shoot")){
						build[clickState] = orbType[23];
						rightClock[clickState] = 23;
						clickState++;
						armourColor = getArmourColor();
						on[23] = false;
						
						if(mouseOvaC[25]){
							NewFxScript.selectButV = true;
							mouseOvaC[25] = false;
						}
						
						inventory[23].transform.renderer.material.mainTexture = userOrb[orbType[23]];
					}
					}
					
				}else{
				
				
				inventory[23].transform.localScale = new Vector3(1f, 1f, 1f);
mouseOvaC[25] = true;
		
				}
					
				// These two above are button scripting
					
		
			}
		
		
		}//if open isnt true
		else{
		
			// Closed branch: clears the InputPlayer flag that was held true while open.
			if(InputPlayer.armS){
				InputPlayer.armS = false;
			}
			
			//This section below is strictly initialization 
			build[0] = 0;
			build[1] = 0;
			build[2] = 0;
			build[3] = 0;
			build[4] = 0;
			tier = 0;
			ti[0] = 0;
			armourColor = 0;
			ti[1] = 0;
			ti[2] = 0;
			ti[3] = 0;
			ti[4] = 0;
			ti[5] = 0;
			clickState = 0;
			// Requests a restock for the next open, since orb counts may change while the menu is
			// closed.
			stockCheck = true;
			// Parks the board at height 78 until the menu opens and moves it over the player.
			int ya = 78;
			Vector3 sc=board.position;
sc.y = ya;
board.position = sc;
		
			if(dist < close ){
				// Sets Player.eTimer every frame the player is in range.
				Player.eTimer = 1.9f;
				// When any of the listed menus or states is active, returns before the prompt and
				// the use input are handled, so this menu cannot open on top of them.
				if(Player.levelUp || GunBook.gBook || EscapeButton.esc || CameraScript.camOn == false  || ShopScript.opent == true || AnvilScript.open == true || PowerUpShop.open == true|| PUPCraftingStore.open == true || PowerUpCarryRing.ringopen || ActualArmourShop.open == true){
					return;
				}
				
				Player.str = "Press 'E' to craft Armour";
				
				if(Input.GetButtonDown("Player Use")){
					// The open sound plays only on the closed-to-open change.
					if(open == false){
						NewFxScript.anvil = true;
					}
					open = true;
					
				}
			
			}//This is the dist thing
		
		}//this is the closing bracket of the else of open == true
		
	}//closing bracket of the update
	
	
	/// <summary>
	/// Consumes the build from the shared orb counts: each slot of type N lowers
	/// PowerUpCraftingTwo.tierN by one and empty slots are skipped. For example a build of
	/// {1,1,3,5,5} lowers tier1 by 2, tier3 by 1 and tier5 by 2.
	/// </summary>
	public void minusOrbs(){
	
		int i = 0;
		
		do{
		
		int type = build[i];
		
		if(type == 1){
		
			PowerUpCraftingTwo.tier1 --;
		}else if (type == 2){
		
		PowerUpCraftingTwo.tier2 --;
		}else if (type == 3){
		
		PowerUpCraftingTwo.tier3 --;
		}else if (type == 4){
		
		PowerUpCraftingTwo.tier4 --;
		}else if (type == 5){
		
		PowerUpCraftingTwo.tier5 --;
		}
		
		}while(++i<5);
	
	
	}
	
	/// <summary>
	/// True only when all five build slots hold a non-zero type; a single empty slot makes it
	/// false.
	/// </summary>
	public bool buildCheck(){
	
		bool flag = true;
		int i = 0;
		
		do
		{
		if (build[i] == 0)
		flag = false;
		}while (++i<5);
		
		return flag;
	
	}
	
	/// <summary>
	/// Recounts the build into ti and returns the armour variant. If any type appears at least
	/// twice, the most frequent type wins, and ties go to the lowest type because the checks run
	/// from 1 upward: {2,4,4,2,1} gives ti[2]=ti[4]=2, so the result is 2. With no repeats it
	/// returns build[0], the first placed orb's type, or 0 on an empty build.
	/// </summary>
	public int getArmourColor (){
		
		int def =0;
		int i = 0;
		
		// Clears indices 0 to 5, so ti needs at least six entries; index 0 stays 0 and never wins
		// the maximum below.
		while (i <= 5) {
			ti[i] = 0;
			i = i + 1;
		}
		int slot = 0;
		
		while ((slot < 5)) {
		
			int type = build [slot];
			if (type == 1) {
				ti [1] = ti [1] + 1;
			} else if (type == 2) {
				ti [2] = ti [2] + 1;
			} else if (type == 3) {
				ti [3] = ti [3] + 1;
			} else if (type == 4) {
				ti [4] = ti [4] + 1;
			} else if (type == 5) {
				ti [5] = ti [5] + 1;
			}
			slot = slot + 1;
		}
		bool flag = false;
		int kind = 1;
		do 
		{
			if (ti [kind] > 1)
			flag = true;
		}while ((++kind<=5));
		
		if (flag) {
			// Mathf.Max scans the whole array, including the zero at index 0.
			int highest = Mathf.Max (ti);
			int result = 0;
			int num = highest;
			
			if (num == ti [1]) {
				result = 1;
			} else if (num == ti [2]) {
				result = 2;
			} else if (num == ti [3]) {
				result = 3;
			} else if (num == ti [4]) {
				result = 4;
			} else if (num == ti [5]) {
				result = 5;
			}
			def = result;
			
			
			
		} else {
			def = build[0];
		}
		
		return def;
		
	}
	
	/// <summary>
	/// Rebuilds the 24 inventory slots from the current orb counts, filling them in order with all
	/// type 1 orbs, then type 2, and so on to type 5. For example tier1=2 and tier2=1 give slots 0
	/// and 1 type 1 and slot 2 type 2, and the rest empty. Orbs beyond the 24th slot are not shown.
	/// </summary>
	public void StockInventory (){
		
		int i = 0;
	
		do{	// This is the loading in of previously created items
		
			// Disables every slot first so that only slots filled below become pickable.
			on[i] = false;
		
		} while(++i < 24);
		
		
		// Local copies are decremented, so the stored counts stay unchanged until a craft calls
		// minusOrbs.
		int left1 = PowerUpCraftingTwo.tier1;
		int left2 = PowerUpCraftingTwo.tier2;
		int left3 = PowerUpCraftingTwo.tier3;
		int left4 = PowerUpCraftingTwo.tier4;
		int left5 = PowerUpCraftingTwo.tier5;
		int total = 0;
		int num = 0;
		
			
			do{
			
				if (left1 > 0) {
					
					inventory[num].transform.renderer.material.mainTexture = orbs[1];
					orbType[num] = 1;
					on[num] = true;
					left1 --;
					
					
				} else if (left2 > 0) {
					
					inventory[num].transform.renderer.material.mainTexture = orbs[2];
					orbType[num] = 2;
					on[num] = true;
					left2 --;
				
					
				} else if (left3 > 0) {
					
					inventory[num].transform.renderer.material.mainTexture = orbs[3];
					orbType[num] = 3;
					on[num] = true;
					left3--;
					
					
				} else if (left4 > 0) {
					
					inventory[num].transform.renderer.material.mainTexture = orbs[4];
					orbType[num] = 4;
					on[num] = true;
					left4--;
					
				} else if (left5 > 0) {
					
					inventory[num].transform.renderer.material.mainTexture = orbs[5];
					orbType[num] = 5;
					on[num] = true;
					left5--;
					
					
				} else {
					
					// Slots past the last orb get the empty texture and stay disabled; their
					// orbType keeps an old value but cannot be picked while on is false.
					total = left1 + left2 + left3 + left4 + left5;
					if (total == 0) {
						inventory[num].transform.renderer.material.mainTexture = orbs[0];
						on[num] = false;
					}
				
					
					
				
				}
				
			
			
			}while(++num < 24);
		
			
		
		
	}
		

}//closing bracket
