/*
 * Runs an in-world armour crafting shop. When the player stands within reach and presses the use
 * button, a board is raised above the player, and a mouse raycast each frame lets them pick one of
 * up to 25 armour slots, raise the shop level, craft or leave. Update drives all interaction, buy
 * spends the chosen slot's cost from one of five static tier counters and picks the crafted tier
 * from that cost and the shop level, and Craft rolls bonuses through rollDice and centGrow and
 * writes them into Player's armour stats. Results are kept in static fields, so Start can rebuild
 * the display on a later load, and are saved through PlayerPrefs. A slot click must set choice
 * before the craft button works, and a snapshot of the counters taken on opening is restored when
 * the board is left by Escape or the exit button.
 */
using System;
using UnityEngine;

[Serializable]
public class PowerUpCraftingTwo : MonoBehaviour
{
	/// <summary>
	/// Unity applies an instance's serialized inspector values after this constructor runs, so
	/// scene data may replace defaults such as close and ideal.
	/// </summary>
	public PowerUpCraftingTwo()
	{
		this.stringToEdit = string.Empty;
		this.close = 1.9f;
		this.ideal = 7f;
		// Starting true makes the first opening take a snapshot of the tier counters.
		this.checkOld = true;
	}

	/// <summary>
	/// Rebuilds the board's name, effect and stat text and the small armour image from the static
	/// fields that buy and Craft fill; an armSet of zero is treated as nothing crafted, and the
	/// board is blanked.
	/// </summary>
	public virtual void Start()
	{
		// 5 is the no-selection value: the craft button ignores clicks while choice is 5, and it
		// sits one past the five columns 0 to 4.
		this.choice = 5f;
		this.ply = GameObject.FindWithTag("Player");
		if (ArmourOnPlane.armSet != 0)
		{
			// nameNum and typeNum are static floats; truncating them to int gives the tierS and
			// typeS indexes chosen in buy.
			this.namer = this.tierS[(int)PowerUpCraftingTwo.nameNum];
			this.typer = this.typeS[(int)PowerUpCraftingTwo.typeNum];
			this.lolNum.x = PowerUpCraftingTwo.lol2;
			this.colNum = (int)PowerUpCraftingTwo.nameNum;
			this.Stra2 = PowerUpCraftingTwo.effAA;
			this.stra33 = PowerUpCraftingTwo.statStr;
			this.stra331 = PowerUpCraftingTwo.statStr2;
			// ona 2 marks a mythical roll; the name and the lolA[10] line are built the same way
			// Craft builds them, because lolA belongs to this instance and has to be filled again.
			if (PowerUpCraftingTwo.ona == 2)
			{
				this.namer = "mythical";
				this.lolNum.x = 10;
				this.lolA[10] = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(this.tierS[(int)PowerUpCraftingTwo.nameNum], " "), this.typeS[(int)PowerUpCraftingTwo.typeNum]);
				this.typer = string.Empty;
			}
			// Green is used for a positive roll (ona 1) or a mythical one (ona 2), and red for a
			// negative roll (ona 0).
			if (PowerUpCraftingTwo.ona == 1 || PowerUpCraftingTwo.ona == 2)
			{
				this.statEff.transform.renderer.material.color = Color.green;
			}
			else
			{
				this.statEff.transform.renderer.material.color = Color.red;
			}
			// curArmaN is column plus five times the preview state; for example column 2 at
			// curState 3 selects miniArms[17].
			this.curArma.renderer.material.mainTexture = this.miniArms[PowerUpCraftingTwo.curArmaN];
		}
		else
		{
			this.typer = string.Empty;
			this.namer = string.Empty;
			this.lolNum.x = 10f;
			this.Stra2 = string.Empty;
			this.wallTxt.text = string.Empty;
			this.effecta.text = string.Empty;
			// 25 is one past the crafted range 0 to 24, so miniArms needs at least 26 textures,
			// the last one shown when no armour is set.
			PowerUpCraftingTwo.curArmaN = 25;
			this.curArma.renderer.material.mainTexture = this.miniArms[PowerUpCraftingTwo.curArmaN];
		}
		this.choice = 5f;
	}

	/// <summary>
	/// Runs the whole shop every frame: refreshes labels and slot textures from the statics, then
	/// either handles raycast clicks on the open board or, while closed, resets per-opening state
	/// and watches for the player to come close.
	/// </summary>
	public virtual void Update()
	{
		// tester and sTier are rebuilt every frame from Player and the tier statics, so any other
		// write to them lasts only until the next frame.
		this.tester[0] = Player.armDam;
		this.tester[1] = Player.armFr;
		this.tester[2] = Player.armHpA;
		this.tester[3] = Player.armSp;
		this.tester[4] = Player.armRan;
		// sTier is indexed like choice: column 0 reads tier1 and column 4 reads tier5, and the
		// craft button compares sTier[choice] with tok.
		this.sTier[0] = PowerUpCraftingTwo.tier1;
		this.sTier[1] = PowerUpCraftingTwo.tier2;
		this.sTier[2] = PowerUpCraftingTwo.tier3;
		this.sTier[3] = PowerUpCraftingTwo.tier4;
		this.sTier[4] = PowerUpCraftingTwo.tier5;
		// greenBoo enlarges the selection marker while the mouse is over the slot that is
		// currently selected.
		if (this.greenBoo)
		{
			this.selectState.localScale = new Vector3((float)1.1f, (float)1.1f, (float)1.1f);
		}
		else
		{
			this.selectState.localScale = new Vector3(1f, 1f, 1f);
		}
		// maxa follows the cost of the highest unlocked row: 6, 8, 14, 18 and 25 for states 0 to
		// 4; any other state leaves it unchanged.
		if (PowerUpCraftingTwo.state == 0f)
		{
			this.maxa = 6f;
		}
		else if (PowerUpCraftingTwo.state == 1f)
		{
			this.maxa = 8f;
		}
		else if (PowerUpCraftingTwo.state == 2f)
		{
			this.maxa = 14f;
		}
		else if (PowerUpCraftingTwo.state == 3f)
		{
			this.maxa = 18f;
		}
		else if (PowerUpCraftingTwo.state == 4f)
		{
			this.maxa = 25f;
		}
		// Instance strings are copied to statics each frame so that a later Start can restore the
		// effect, stat and mythical lines.
		PowerUpCraftingTwo.effAA = this.Stra2;
		PowerUpCraftingTwo.statStr = this.stra33;
		PowerUpCraftingTwo.statStr2 = this.stra331;
		// Each count label shows the tier counter less reqOrb for that column; reqOrb is zeroed
		// while the board is closed and by each craft.
		this.nums[5].text = Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, (object)(PowerUpCraftingTwo.tier1 - this.reqOrb[0]));
		this.nums[6].text = Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, (object)(PowerUpCraftingTwo.tier2 - this.reqOrb[1]));
		this.nums[7].text = Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, (object)(PowerUpCraftingTwo.tier3 - this.reqOrb[2]));
		this.nums[8].text = Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, (object)(PowerUpCraftingTwo.tier4 - this.reqOrb[3]));
		this.nums[9].text = Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, (object)(PowerUpCraftingTwo.tier5 - this.reqOrb[4]));
		this.legEff.transform.renderer.material.color = Color.green;
		this.legEff.text = this.stra331;
		this.effecta.text = this.Stra2;
		this.effecta.transform.renderer.material.color = Color.green;
		this.statEff.text = this.stra33;
		// wallTxt gets Stra before Stra is rebuilt below, so the title shows the name fields as
		// they stood on the previous frame.
		this.wallTxt.transform.renderer.material.color = this.col[this.colNum];
		this.wallTxt.text = this.Stra;
		// A "Protection" type puts "Armour " between the newline and the lolA line. lolNum.x picks
		// the lolA entry: 0 to 4 for a positive roll, 5 to 9 for a negative one, 10 for mythical,
		// so lolA needs eleven entries.
		if (this.typer == "Protection")
		{
			this.Stra = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(this.namer, " "), this.typer), "\nArmour "), this.lolA[(int)this.lolNum.x]);
		}
		else
		{
			this.Stra = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(this.namer, " "), this.typer), "\n"), this.lolA[(int)this.lolNum.x]);
		}
		// shopLevel is indexed by state 0 to 4, so it needs five textures.
		this.shope.renderer.material.mainTexture = this.shopLevel[(int)PowerUpCraftingTwo.state];
		// Slot rows unlock with the shop level: armourAct 5 to 9 at state 1, 10 to 14 at 2, 15 to
		// 19 at 3, 20 to 24 at 4. The notLocked index is the slot index less 5, while a locked row
		// shows one shared texture, locked[row - 1].
		if (PowerUpCraftingTwo.state >= 1f)
		{
			this.armourAct[5].transform.renderer.material.mainTexture = this.notLocked[0];
			this.armourAct[6].transform.renderer.material.mainTexture = this.notLocked[1];
			this.armourAct[7].transform.renderer.material.mainTexture = this.notLocked[2];
			this.armourAct[8].transform.renderer.material.mainTexture = this.notLocked[3];
			this.armourAct[9].transform.renderer.material.mainTexture = this.notLocked[4];
		}
		else
		{
			this.armourAct[5].transform.renderer.material.mainTexture = this.locked[0];
			this.armourAct[6].transform.renderer.material.mainTexture = this.locked[0];
			this.armourAct[7].transform.renderer.material.mainTexture = this.locked[0];
			this.armourAct[8].transform.renderer.material.mainTexture = this.locked[0];
			this.armourAct[9].transform.renderer.material.mainTexture = this.locked[0];
		}
		if (PowerUpCraftingTwo.state >= 2f)
		{
			this.armourAct[10].transform.renderer.material.mainTexture = this.notLocked[5];
			this.armourAct[11].transform.renderer.material.mainTexture = this.notLocked[6];
			this.armourAct[12].transform.renderer.material.mainTexture = this.notLocked[7];
			this.armourAct[13].transform.renderer.material.mainTexture = this.notLocked[8];
			this.armourAct[14].transform.renderer.material.mainTexture = this.notLocked[9];
		}
		else
		{
			this.armourAct[10].transform.renderer.material.mainTexture = this.locked[1];
			this.armourAct[11].transform.renderer.material.mainTexture = this.locked[1];
			this.armourAct[12].transform.renderer.material.mainTexture = this.locked[1];
			this.armourAct[13].transform.renderer.material.mainTexture = this.locked[1];
			this.armourAct[14].transform.renderer.material.mainTexture = this.locked[1];
		}
		if (PowerUpCraftingTwo.state >= 3f)
		{
			this.armourAct[15].transform.renderer.material.mainTexture = this.notLocked[10];
			this.armourAct[16].transform.renderer.material.mainTexture = this.notLocked[11];
			this.armourAct[17].transform.renderer.material.mainTexture = this.notLocked[12];
			this.armourAct[18].transform.renderer.material.mainTexture = this.notLocked[13];
			this.armourAct[19].transform.renderer.material.mainTexture = this.notLocked[14];
		}
		else
		{
			this.armourAct[15].transform.renderer.material.mainTexture = this.locked[2];
			this.armourAct[16].transform.renderer.material.mainTexture = this.locked[2];
			this.armourAct[17].transform.renderer.material.mainTexture = this.locked[2];
			this.armourAct[18].transform.renderer.material.mainTexture = this.locked[2];
			this.armourAct[19].transform.renderer.material.mainTexture = this.locked[2];
		}
		if (PowerUpCraftingTwo.state >= 4f)
		{
			this.armourAct[20].transform.renderer.material.mainTexture = this.notLocked[15];
			this.armourAct[21].transform.renderer.material.mainTexture = this.notLocked[16];
			this.armourAct[22].transform.renderer.material.mainTexture = this.notLocked[17];
			this.armourAct[23].transform.renderer.material.mainTexture = this.notLocked[18];
			this.armourAct[24].transform.renderer.material.mainTexture = this.notLocked[19];
		}
		else
		{
			this.armourAct[20].transform.renderer.material.mainTexture = this.locked[3];
			this.armourAct[21].transform.renderer.material.mainTexture = this.locked[3];
			this.armourAct[22].transform.renderer.material.mainTexture = this.locked[3];
			this.armourAct[23].transform.renderer.material.mainTexture = this.locked[3];
			this.armourAct[24].transform.renderer.material.mainTexture = this.locked[3];
		}
		// The preview picks its image set from reqOrb[choice] and state, highest first; with
		// choice 5 this reads reqOrb[5], so reqOrb needs six entries. When no threshold matches,
		// curState keeps its last value, and buy reads it.
		if (this.reqOrb[(int)this.choice] == 1f)
		{
			this.curState = 0;
		}
		// Example: reqOrb[choice] of 20 at state 3 fails the first test, which needs 25 and state
		// 4, passes the second, sets curState 3 and shows armPic4.
		if (this.reqOrb[(int)this.choice] >= 25f && PowerUpCraftingTwo.state >= 4f)
		{
			this.curState = 4;
			this.Armour[(int)this.choice].transform.renderer.material.mainTexture = this.armPic5[(int)this.choice];
		}
		else if (this.reqOrb[(int)this.choice] >= 18f && PowerUpCraftingTwo.state >= 3f)
		{
			this.curState = 3;
			this.Armour[(int)this.choice].transform.renderer.material.mainTexture = this.armPic4[(int)this.choice];
		}
		else if (this.reqOrb[(int)this.choice] >= 14f && PowerUpCraftingTwo.state >= 2f)
		{
			this.curState = 2;
			this.Armour[(int)this.choice].transform.renderer.material.mainTexture = this.armPic3[(int)this.choice];
		}
		else if (this.reqOrb[(int)this.choice] >= 8f && PowerUpCraftingTwo.state >= 1f)
		{
			this.curState = 1;
			this.Armour[(int)this.choice].transform.renderer.material.mainTexture = this.armPic2[(int)this.choice];
		}
		else if (this.reqOrb[(int)this.choice] >= 6f)
		{
			this.curState = 0;
			this.Armour[(int)this.choice].transform.renderer.material.mainTexture = this.armPic[(int)this.choice];
		}
		if (PowerUpCraftingTwo.open)
		{
			// Escape puts the tier counters back to the snapshot taken on opening, closes the
			// board and saves the five arm stats.
			if (Input.GetButtonDown("Escape"))
			{
				PowerUpCraftingTwo.tier1 = this.old[1];
				PowerUpCraftingTwo.tier2 = this.old[2];
				PowerUpCraftingTwo.tier3 = this.old[3];
				PowerUpCraftingTwo.tier4 = this.old[4];
				PowerUpCraftingTwo.tier5 = this.old[5];
				InputPlayer.texTimer = 0;
				PowerUpCraftingTwo.open = false;
				EscapeButton.startTimer = 0;
				PlayerPrefs.SetFloat("armDam", Player.armDam);
				PlayerPrefs.SetFloat("armHpA", Player.armHpA);
				PlayerPrefs.SetFloat("armSp", Player.armSp);
				PlayerPrefs.SetFloat("armRan", Player.armRan);
				PlayerPrefs.SetFloat("armFr", Player.armFr);
			}
			// tokCheck and sCheck are set while closed, so on the first open frame tok is cleared
			// and the marker is parked at (100, 100), once per opening.
			if (this.tokCheck)
			{
				this.tok = 0;
				this.tokCheck = false;
			}
			if (this.sCheck)
			{
				this.selectState.localPosition = new Vector3(100f, 100f, -0.02f);
				this.sCheck = false;
			}
			// The snapshot is taken once per opening; old[1] to old[5] hold tier1 to tier5, so old
			// needs six entries.
			if (this.checkOld)
			{
				this.old[1] = PowerUpCraftingTwo.tier1;
				this.old[2] = PowerUpCraftingTwo.tier2;
				this.old[3] = PowerUpCraftingTwo.tier3;
				this.old[4] = PowerUpCraftingTwo.tier4;
				this.old[5] = PowerUpCraftingTwo.tier5;
				this.checkOld = false;
			}
			// Shows the cost of the selected slot, which is 0 until a slot is clicked in this
			// opening.
			this.armCosM.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, (object)this.tok);
			if (PowerUpCraftingTwo.state == 4f)
			{
				this.invesCosM.text = "MAX";
			}
			else
			{
				// invesCos is indexed by state 0 to 3 here; at state 4 "MAX" is shown instead.
				this.invesCosM.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, (object)this.invesCos[(int)PowerUpCraftingTwo.state]);
			}
			if (!InputPlayer.armS)
			{
				InputPlayer.armS = true;
			}
			// The board follows the player at height ideal each frame; the closed branch parks it
			// at y 100.
			this.board.position = new Vector3(this.ply.transform.position.x, this.ideal, this.ply.transform.position.z);
			// One ray from the mouse through the main camera per frame; every button below
			// compares the hit transform, and nothing below runs when the ray hits nothing.
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit raycastHit = default(RaycastHit);
			if (Physics.Raycast(ray, out raycastHit))
			{
				// The exit button does the same restore and save as Escape, but leaves
				// EscapeButton.startTimer untouched.
				if (raycastHit.transform == this.exit)
				{
					this.exit.localScale = new Vector3((float)1.15f, (float)1.15f, (float)1.3f);
					if (Input.GetButtonDown("Shoot"))
					{
						PowerUpCraftingTwo.tier1 = this.old[1];
						PowerUpCraftingTwo.tier2 = this.old[2];
						PowerUpCraftingTwo.tier3 = this.old[3];
						PowerUpCraftingTwo.tier4 = this.old[4];
						PowerUpCraftingTwo.tier5 = this.old[5];
						InputPlayer.texTimer = 0;
						PowerUpCraftingTwo.open = false;
						InputPlayer.texTimer = 0;
						PlayerPrefs.SetFloat("armDam", Player.armDam);
						PlayerPrefs.SetFloat("armHpA", Player.armHpA);
						PlayerPrefs.SetFloat("armSp", Player.armSp);
						PlayerPrefs.SetFloat("armRan", Player.armRan);
						PlayerPrefs.SetFloat("armFr", Player.armFr);
					}
				}
				else
				{
					this.exit.localScale = new Vector3(1f, 1f, 1f);
				}
				if (raycastHit.transform == this.invest)
				{
					// At state 4 an invest click does nothing; below that, a click with enough
					// coin pays invesCos[state], raises state by one, saves both and closes the
					// board.
					if (PowerUpCraftingTwo.state >= 4f)
					{
					}
					else if (Input.GetButtonDown("Shoot") && Player.coin >= this.invesCos[(int)PowerUpCraftingTwo.state])
					{
						// Example: at state 1 with coin 500 and invesCos[1] of 300, coin becomes
						// 200 and state becomes 2, which unlocks slots 10 to 14.
						Player.coin -= this.invesCos[(int)PowerUpCraftingTwo.state];
						PowerUpCraftingTwo.state += 1f;
						PlayerPrefs.SetFloat("coin", Player.coin);
						PlayerPrefs.SetFloat("ACrStr", PowerUpCraftingTwo.state);
						InputPlayer.texTimer = 0;
						PowerUpCraftingTwo.open = false;
					}
					this.invest.localScale = new Vector3((float)1.1f, (float)1.1f, (float)1.1f);
				}
				else
				{
					this.invest.localScale = new Vector3(1f, 1f, 1f);
				}
				if (raycastHit.transform == this.craft)
				{
					this.craft.localScale = new Vector3((float)1.15f, (float)1.15f, (float)1.3f);
					// With choice 5 no slot is picked, so the click is ignored.
					if (this.choice == 5f)
					{
					}
					else
					{
						// The counter must cover the slot cost: with tier3 at 20 and a column 2
						// slot costing 14 the craft goes ahead; with tier3 at 10 it is refused.
						if (this.sTier[(int)this.choice] < this.tok)
						{
						}
						else if (Input.GetButtonDown("Shoot"))
						{
							Player.curHP = Player.maxHP;
							// old uses column plus one as index; lowering it by tok keeps the
							// snapshot equal to the counter that buy is about to lower.
							this.old[(int)this.choice + 1] = this.old[(int)this.choice + 1] - this.tok;
							// buy reads choice and tok, so both must still hold the clicked slot
							// here; buy sets choice back to 5.
							this.buy();
							this.selectState.localPosition = new Vector3(100f, 100f, -0.02f);
							InputPlayer.texTimer = 0;
							PowerUpCraftingTwo.open = false;
						}
					}
				}
				else
				{
					this.craft.localScale = new Vector3(1f, 1f, 1f);
				}
				// Every slot block has the same shape: hover scales the slot to 1.1 and sets
				// greenBoo when it is the selected slot, leaving clears greenBoo only for that
				// slot, and a click sets tok to the row cost, choice to the column, greenInt to
				// the slot index and moves the marker. This first row costs 6.
				if (raycastHit.transform == this.armourAct[0].transform)
				{
					this.armourAct[0].transform.localScale = new Vector3((float)1.1f, (float)1.1f, (float)1.1f);
					if (this.greenInt == 0)
					{
						this.greenBoo = true;
					}
					if (Input.GetButtonDown("Shoot"))
					{
						this.tok = 6;
						this.choice = 0f;
						this.greenInt = 0;
						// Marker x steps by 0.08 per row (0.45, 0.37, 0.29, 0.21, 0.13); y by
						// column is -0.08, 0.08, 0, -0.16, 0.16.
						this.selectState.localPosition = new Vector3((float)0.45f, (float)-0.08f, (float)0.02f);
					}
				}
				else
				{
					if (this.greenInt == 0)
					{
						this.greenBoo = false;
					}
					this.armourAct[0].transform.localScale = new Vector3(1f, 1f, 1f);
				}
				if (raycastHit.transform == this.armourAct[1].transform)
				{
					this.armourAct[1].transform.localScale = new Vector3((float)1.1f, (float)1.1f, (float)1.1f);
					if (this.greenInt == 1)
					{
						this.greenBoo = true;
					}
					if (Input.GetButtonDown("Shoot"))
					{
						this.tok = 6;
						this.choice = 1f;
						this.greenInt = 1;
						this.selectState.localPosition = new Vector3((float)0.45f, (float)0.08f, (float)0.02f);
					}
				}
				else
				{
					if (this.greenInt == 1)
					{
						this.greenBoo = false;
					}
					this.armourAct[1].transform.localScale = new Vector3(1f, 1f, 1f);
				}
				if (raycastHit.transform == this.armourAct[2].transform)
				{
					this.armourAct[2].transform.localScale = new Vector3((float)1.1f, (float)1.1f, (float)1.1f);
					if (this.greenInt == 2)
					{
						this.greenBoo = true;
					}
					if (Input.GetButtonDown("Shoot"))
					{
						this.tok = 6;
						this.choice = 2f;
						this.greenInt = 2;
						this.selectState.localPosition = new Vector3((float)0.45f, 0f, (float)0.02f);
					}
				}
				else
				{
					if (this.greenInt == 2)
					{
						this.greenBoo = false;
					}
					this.armourAct[2].transform.localScale = new Vector3(1f, 1f, 1f);
				}
				if (raycastHit.transform == this.armourAct[3].transform)
				{
					this.armourAct[3].transform.localScale = new Vector3((float)1.1f, (float)1.1f, (float)1.1f);
					if (this.greenInt == 3)
					{
						this.greenBoo = true;
					}
					if (Input.GetButtonDown("Shoot"))
					{
						this.tok = 6;
						this.choice = 3f;
						this.greenInt = 3;
						this.selectState.localPosition = new Vector3((float)0.45f, (float)-0.16f, (float)0.02f);
					}
				}
				else
				{
					if (this.greenInt == 3)
					{
						this.greenBoo = false;
					}
					this.armourAct[3].transform.localScale = new Vector3(1f, 1f, 1f);
				}
				if (raycastHit.transform == this.armourAct[4].transform)
				{
					this.armourAct[4].transform.localScale = new Vector3((float)1.1f, (float)1.1f, (float)1.1f);
					if (this.greenInt == 4)
					{
						this.greenBoo = true;
					}
					if (Input.GetButtonDown("Shoot"))
					{
						this.tok = 6;
						this.choice = 4f;
						this.greenInt = 4;
						this.selectState.localPosition = new Vector3((float)0.45f, (float)0.16f, (float)0.02f);
					}
				}
				else
				{
					if (this.greenInt == 4)
					{
						this.greenBoo = false;
					}
					this.armourAct[4].transform.localScale = new Vector3(1f, 1f, 1f);
				}
				// Row 1 costs 8 and is checked only at state 1 or above, so locked slots get no
				// hover or click handling.
				if (PowerUpCraftingTwo.state >= 1f)
				{
					if (raycastHit.transform == this.armourAct[5].transform)
					{
						this.armourAct[5].transform.localScale = new Vector3((float)1.1f, (float)1.1f, (float)1.1f);
						if (this.greenInt == 5)
						{
							this.greenBoo = true;
						}
						if (Input.GetButtonDown("Shoot"))
						{
							this.tok = 8;
							this.choice = 0f;
							this.greenInt = 5;
							this.selectState.localPosition = new Vector3((float)0.37f, (float)-0.08f, (float)0.02f);
						}
					}
					else
					{
						if (this.greenInt == 5)
						{
							this.greenBoo = false;
						}
						this.armourAct[5].transform.localScale = new Vector3(1f, 1f, 1f);
					}
					if (raycastHit.transform == this.armourAct[6].transform)
					{
						this.armourAct[6].transform.localScale = new Vector3((float)1.1f, (float)1.1f, (float)1.1f);
						if (this.greenInt == 6)
						{
							this.greenBoo = true;
						}
						if (Input.GetButtonDown("Shoot"))
						{
							this.tok = 8;
							this.choice = 1f;
							this.greenInt = 6;
							this.selectState.localPosition = new Vector3((float)0.37f, (float)0.08f, (float)0.02f);
						}
					}
					else
					{
						if (this.greenInt == 6)
						{
							this.greenBoo = false;
						}
						this.armourAct[6].transform.localScale = new Vector3(1f, 1f, 1f);
					}
					if (raycastHit.transform == this.armourAct[7].transform)
					{
						this.armourAct[7].transform.localScale = new Vector3((float)1.1f, (float)1.1f, (float)1.1f);
						if (this.greenInt == 7)
						{
							this.greenBoo = true;
						}
						if (Input.GetButtonDown("Shoot"))
						{
							this.tok = 8;
							this.choice = 2f;
							this.greenInt = 7;
							this.selectState.localPosition = new Vector3((float)0.37f, 0f, (float)0.02f);
						}
					}
					else
					{
						if (this.greenInt == 7)
						{
							this.greenBoo = false;
						}
						this.armourAct[7].transform.localScale = new Vector3(1f, 1f, 1f);
					}
					if (raycastHit.transform == this.armourAct[8].transform)
					{
						this.armourAct[8].transform.localScale = new Vector3((float)1.1f, (float)1.1f, (float)1.1f);
						if (this.greenInt == 8)
						{
							this.greenBoo = true;
						}
						if (Input.GetButtonDown("Shoot"))
						{
							this.tok = 8;
							this.choice = 3f;
							this.greenInt = 8;
							this.selectState.localPosition = new Vector3((float)0.37f, (float)-0.16f, (float)0.02f);
						}
					}
					else
					{
						if (this.greenInt == 8)
						{
							this.greenBoo = false;
						}
						this.armourAct[8].transform.localScale = new Vector3(1f, 1f, 1f);
					}
					if (raycastHit.transform == this.armourAct[9].transform)
					{
						this.armourAct[9].transform.localScale = new Vector3((float)1.1f, (float)1.1f, (float)1.1f);
						if (this.greenInt == 9)
						{
							this.greenBoo = true;
						}
						if (Input.GetButtonDown("Shoot"))
						{
							this.tok = 8;
							this.choice = 4f;
							this.greenInt = 9;
							this.selectState.localPosition = new Vector3((float)0.37f, (float)0.16f, (float)0.02f);
						}
					}
					else
					{
						if (this.greenInt == 9)
						{
							this.greenBoo = false;
						}
						this.armourAct[9].transform.localScale = new Vector3(1f, 1f, 1f);
					}
				}
				// Row 2 costs 14 and needs state 2.
				if (PowerUpCraftingTwo.state >= 2f)
				{
					if (raycastHit.transform == this.armourAct[10].transform)
					{
						this.armourAct[10].transform.localScale = new Vector3((float)1.1f, (float)1.1f, (float)1.1f);
						if (this.greenInt == 10)
						{
							this.greenBoo = true;
						}
						if (Input.GetButtonDown("Shoot"))
						{
							this.tok = 14;
							this.choice = 0f;
							this.greenInt = 10;
							this.selectState.localPosition = new Vector3((float)0.29f, (float)-0.08f, (float)0.02f);
						}
					}
					else
					{
						if (this.greenInt == 10)
						{
							this.greenBoo = false;
						}
						this.armourAct[10].transform.localScale = new Vector3(1f, 1f, 1f);
					}
					if (raycastHit.transform == this.armourAct[11].transform)
					{
						this.armourAct[11].transform.localScale = new Vector3((float)1.1f, (float)1.1f, (float)1.1f);
						if (this.greenInt == 11)
						{
							this.greenBoo = true;
						}
						if (Input.GetButtonDown("Shoot"))
						{
							this.tok = 14;
							this.choice = 1f;
							this.greenInt = 11;
							this.selectState.localPosition = new Vector3((float)0.29f, (float)0.08f, (float)0.02f);
						}
					}
					else
					{
						if (this.greenInt == 11)
						{
							this.greenBoo = false;
						}
						this.armourAct[11].transform.localScale = new Vector3(1f, 1f, 1f);
					}
					if (raycastHit.transform == this.armourAct[12].transform)
					{
						this.armourAct[12].transform.localScale = new Vector3((float)1.1f, (float)1.1f, (float)1.1f);
						if (this.greenInt == 12)
						{
							this.greenBoo = true;
						}
						if (Input.GetButtonDown("Shoot"))
						{
							this.tok = 14;
							this.choice = 2f;
							this.greenInt = 12;
							this.selectState.localPosition = new Vector3((float)0.29f, 0f, (float)0.02f);
						}
					}
					else
					{
						if (this.greenInt == 12)
						{
							this.greenBoo = false;
						}
						this.armourAct[12].transform.localScale = new Vector3(1f, 1f, 1f);
					}
					if (raycastHit.transform == this.armourAct[13].transform)
					{
						this.armourAct[13].transform.localScale = new Vector3((float)1.1f, (float)1.1f, (float)1.1f);
						if (this.greenInt == 13)
						{
							this.greenBoo = true;
						}
						if (Input.GetButtonDown("Shoot"))
						{
							this.tok = 14;
							this.choice = 3f;
							this.greenInt = 13;
							this.selectState.localPosition = new Vector3((float)0.29f, (float)-0.16f, (float)0.02f);
						}
					}
					else
					{
						if (this.greenInt == 13)
						{
							this.greenBoo = false;
						}
						this.armourAct[13].transform.localScale = new Vector3(1f, 1f, 1f);
					}
					if (raycastHit.transform == this.armourAct[14].transform)
					{
						this.armourAct[14].transform.localScale = new Vector3((float)1.1f, (float)1.1f, (float)1.1f);
						if (this.greenInt == 14)
						{
							this.greenBoo = true;
						}
						if (Input.GetButtonDown("Shoot"))
						{
							this.tok = 14;
							this.choice = 4f;
							this.greenInt = 14;
							this.selectState.localPosition = new Vector3((float)0.29f, (float)0.16f, (float)0.02f);
						}
					}
					else
					{
						if (this.greenInt == 14)
						{
							this.greenBoo = false;
						}
						this.armourAct[14].transform.localScale = new Vector3(1f, 1f, 1f);
					}
				}
				// Row 3 costs 18 and needs state 3.
				if (PowerUpCraftingTwo.state >= 3f)
				{
					if (raycastHit.transform == this.armourAct[15].transform)
					{
						this.armourAct[15].transform.localScale = new Vector3((float)1.1f, (float)1.1f, (float)1.1f);
						if (this.greenInt == 15)
						{
							this.greenBoo = true;
						}
						if (Input.GetButtonDown("Shoot"))
						{
							this.tok = 18;
							this.choice = 0f;
							this.greenInt = 15;
							this.selectState.localPosition = new Vector3((float)0.21f, (float)-0.08f, (float)0.02f);
						}
					}
					else
					{
						if (this.greenInt == 15)
						{
							this.greenBoo = false;
						}
						this.armourAct[15].transform.localScale = new Vector3(1f, 1f, 1f);
					}
					if (raycastHit.transform == this.armourAct[16].transform)
					{
						this.armourAct[16].transform.localScale = new Vector3((float)1.1f, (float)1.1f, (float)1.1f);
						if (this.greenInt == 16)
						{
							this.greenBoo = true;
						}
						if (Input.GetButtonDown("Shoot"))
						{
							this.tok = 18;
							this.choice = 1f;
							this.greenInt = 16;
							this.selectState.localPosition = new Vector3((float)0.21f, (float)0.08f, (float)0.02f);
						}
					}
					else
					{
						if (this.greenInt == 16)
						{
							this.greenBoo = false;
						}
						this.armourAct[16].transform.localScale = new Vector3(1f, 1f, 1f);
					}
					if (raycastHit.transform == this.armourAct[17].transform)
					{
						this.armourAct[17].transform.localScale = new Vector3((float)1.1f, (float)1.1f, (float)1.1f);
						if (this.greenInt == 17)
						{
							this.greenBoo = true;
						}
						if (Input.GetButtonDown("Shoot"))
						{
							this.tok = 18;
							this.choice = 2f;
							this.greenInt = 17;
							this.selectState.localPosition = new Vector3((float)0.21f, 0f, (float)0.02f);
						}
					}
					else
					{
						if (this.greenInt == 17)
						{
							this.greenBoo = false;
						}
						this.armourAct[17].transform.localScale = new Vector3(1f, 1f, 1f);
					}
					if (raycastHit.transform == this.armourAct[18].transform)
					{
						this.armourAct[18].transform.localScale = new Vector3((float)1.1f, (float)1.1f, (float)1.1f);
						if (this.greenInt == 18)
						{
							this.greenBoo = true;
						}
						if (Input.GetButtonDown("Shoot"))
						{
							this.tok = 18;
							this.choice = 3f;
							this.greenInt = 18;
							this.selectState.localPosition = new Vector3((float)0.21f, (float)-0.16f, (float)0.02f);
						}
					}
					else
					{
						if (this.greenInt == 18)
						{
							this.greenBoo = false;
						}
						this.armourAct[18].transform.localScale = new Vector3(1f, 1f, 1f);
					}
					if (raycastHit.transform == this.armourAct[19].transform)
					{
						this.armourAct[19].transform.localScale = new Vector3((float)1.1f, (float)1.1f, (float)1.1f);
						if (this.greenInt == 19)
						{
							this.greenBoo = true;
						}
						if (Input.GetButtonDown("Shoot"))
						{
							this.tok = 18;
							this.choice = 4f;
							this.greenInt = 19;
							this.selectState.localPosition = new Vector3((float)0.21f, (float)0.16f, (float)0.02f);
						}
					}
					else
					{
						if (this.greenInt == 19)
						{
							this.greenBoo = false;
						}
						this.armourAct[19].transform.localScale = new Vector3(1f, 1f, 1f);
					}
				}
				// Row 4 costs 25 and needs state 4.
				if (PowerUpCraftingTwo.state >= 4f)
				{
					if (raycastHit.transform == this.armourAct[20].transform)
					{
						this.armourAct[20].transform.localScale = new Vector3((float)1.1f, (float)1.1f, (float)1.1f);
						if (this.greenInt == 20)
						{
							this.greenBoo = true;
						}
						if (Input.GetButtonDown("Shoot"))
						{
							this.tok = 25;
							this.choice = 0f;
							this.greenInt = 20;
							this.selectState.localPosition = new Vector3((float)0.13f, (float)-0.08f, (float)0.02f);
						}
					}
					else
					{
						if (this.greenInt == 20)
						{
							this.greenBoo = false;
						}
						this.armourAct[20].transform.localScale = new Vector3(1f, 1f, 1f);
					}
					if (raycastHit.transform == this.armourAct[21].transform)
					{
						this.armourAct[21].transform.localScale = new Vector3((float)1.1f, (float)1.1f, (float)1.1f);
						if (this.greenInt == 21)
						{
							this.greenBoo = true;
						}
						if (Input.GetButtonDown("Shoot"))
						{
							this.tok = 25;
							this.choice = 1f;
							this.greenInt = 21;
							this.selectState.localPosition = new Vector3((float)0.13f, (float)0.08f, (float)0.02f);
						}
					}
					else
					{
						if (this.greenInt == 21)
						{
							this.greenBoo = false;
						}
						this.armourAct[21].transform.localScale = new Vector3(1f, 1f, 1f);
					}
					if (raycastHit.transform == this.armourAct[22].transform)
					{
						this.armourAct[22].transform.localScale = new Vector3((float)1.1f, (float)1.1f, (float)1.1f);
						if (this.greenInt == 22)
						{
							this.greenBoo = true;
						}
						if (Input.GetButtonDown("Shoot"))
						{
							this.tok = 25;
							this.choice = 2f;
							this.greenInt = 22;
							this.selectState.localPosition = new Vector3((float)0.13f, 0f, (float)0.02f);
						}
					}
					else
					{
						if (this.greenInt == 22)
						{
							this.greenBoo = false;
						}
						this.armourAct[22].transform.localScale = new Vector3(1f, 1f, 1f);
					}
					if (raycastHit.transform == this.armourAct[23].transform)
					{
						this.armourAct[23].transform.localScale = new Vector3((float)1.1f, (float)1.1f, (float)1.1f);
						if (this.greenInt == 23)
						{
							this.greenBoo = true;
						}
						if (Input.GetButtonDown("Shoot"))
						{
							this.tok = 25;
							this.choice = 3f;
							this.greenInt = 23;
							this.selectState.localPosition = new Vector3((float)0.13f, (float)-0.16f, (float)0.02f);
						}
					}
					else
					{
						if (this.greenInt == 23)
						{
							this.greenBoo = false;
						}
						this.armourAct[23].transform.localScale = new Vector3(1f, 1f, 1f);
					}
					if (raycastHit.transform == this.armourAct[24].transform)
					{
						this.armourAct[24].transform.localScale = new Vector3((float)1.1f, (float)1.1f, (float)1.1f);
						if (this.greenInt == 24)
						{
							this.greenBoo = true;
						}
						if (Input.GetButtonDown("Shoot"))
						{
							this.tok = 25;
							this.choice = 4f;
							this.greenInt = 24;
							this.selectState.localPosition = new Vector3((float)0.13f, (float)0.16f, (float)0.02f);
						}
					}
					else
					{
						if (this.greenInt == 24)
						{
							this.greenBoo = false;
						}
						this.armourAct[24].transform.localScale = new Vector3(1f, 1f, 1f);
					}
				}
			}
		}
		else
		{
			// While closed, the one-shot flags are re-armed for the next opening, and reqOrb, armD
			// and choice go back to their idle values.
			this.tokCheck = true;
			this.sCheck = true;
			this.checkOld = true;
			this.reqOrb[0] = 0f;
			this.reqOrb[1] = 0f;
			this.reqOrb[2] = 0f;
			this.reqOrb[3] = 0f;
			this.reqOrb[4] = 0f;
			this.armD = 0f;
			this.choice = 5f;
			// InputPlayer.armS tracks whether the board is open: set in the open branch and
			// cleared here.
			if (InputPlayer.armS)
			{
				InputPlayer.armS = false;
			}
			this.board.position = new Vector3(0f, 100f, 0f);
			// Within close of the shop (1.9 by default) the prompt and eTimer are refreshed every
			// frame; the use button sets open, and the open branch runs from the next Update.
			float num = Vector3.Distance(this.ply.transform.position, this.transform.position);
			if (!(num >= this.close))
			{
				Player.eTimer = 1.9f;
				Player.str = "Press 'E' to browse wares.";
				if (Input.GetButtonDown("Player Use"))
				{
					PowerUpCraftingTwo.open = true;
				}
			}
		}
	}

	/// <summary>
	/// Spends tok from the counter of the chosen column, picks the crafted tier from tok and state,
	/// calls Craft, stores the results in statics, snapshots the player's stats and saves
	/// everything. Update calls it from the craft click once the counter covers tok.
	/// </summary>
	public virtual void buy()
	{
		// Columns 0 to 4 map to tier1 to tier5; any other choice spends nothing.
		switch ((int)this.choice)
		{
		case 0:
			PowerUpCraftingTwo.tier1 -= this.tok;
			PlayerPrefs.SetInt("tier1", PowerUpCraftingTwo.tier1);
			break;
		case 1:
			PowerUpCraftingTwo.tier2 -= this.tok;
			PlayerPrefs.SetInt("tier2", PowerUpCraftingTwo.tier2);
			break;
		case 2:
			PowerUpCraftingTwo.tier3 -= this.tok;
			PlayerPrefs.SetInt("tier3", PowerUpCraftingTwo.tier3);
			break;
		case 3:
			PowerUpCraftingTwo.tier4 -= this.tok;
			PlayerPrefs.SetInt("tier4", PowerUpCraftingTwo.tier4);
			break;
		case 4:
			PowerUpCraftingTwo.tier5 -= this.tok;
			PlayerPrefs.SetInt("tier5", PowerUpCraftingTwo.tier5);
			break;
		}
		if (!Player.ArmourPres)
		{
			Player.ArmourPres = true;
		}
		// The crafted tier comes from the selected cost in tok and from the shop
		// level, checked highest first.
		if (this.tok >= 25 && PowerUpCraftingTwo.state >= 4f)
		{
			// In each branch namer is set before Craft, since a mythical roll in Craft replaces it
			// with "mythical"; reversing the order would lose that name.
			this.namer = this.tierS[4];
			PowerUpCraftingTwo.nameNum = 4f;
			// Craft(tier, upper, lower) draws statgrowth from Random.Range(lower, upper) with
			// upper excluded, so this tier gives 10 to 14.
			this.Craft(4, 15, 10);
			this.colNum = 4;
			// FlipArmour.tier is 1 for the lowest tier, 2 for the next and 3 for the top three.
			FlipArmour.tier = 3;
			this.Stra2 = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(this.effect[(int)this.choice], "\n"), "When hit");
			this.reqOrb[(int)this.choice] = 0f;
			PowerUpCraftingTwo.typeNum = this.choice;
			// curState comes from the preview in Update; the image index is column plus five times
			// curState.
			this.curArma.renderer.material.mainTexture = this.miniArms[(int)(this.choice + this.curState * 5f)];
			PowerUpCraftingTwo.curArmaN = (int)(this.choice + this.curState * 5f);
			Player.shopPurch = true;
			// armSet stores column plus one, 1 to 5, so zero keeps meaning nothing crafted when
			// Start checks it.
			ArmourOnPlane.armSet = (int)(this.choice + 1f);
			this.armD = 4f;
		}
		else if (this.tok >= 18 && PowerUpCraftingTwo.state >= 3f)
		{
			this.namer = this.tierS[3];
			PowerUpCraftingTwo.nameNum = 3f;
			FlipArmour.tier = 3;
			PowerUpCraftingTwo.typeNum = this.choice;
			// Craft(3, 10, 8) gives a statgrowth of 8 or 9.
			this.Craft(3, 10, 8);
			this.colNum = 3;
			this.Stra2 = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(this.effect[(int)this.choice], "\n"), "When hit");
			this.reqOrb[(int)this.choice] = 0f;
			this.curArma.renderer.material.mainTexture = this.miniArms[(int)(this.choice + this.curState * 5f)];
			PowerUpCraftingTwo.curArmaN = (int)(this.choice + this.curState * 5f);
			Player.shopPurch = true;
			ArmourOnPlane.armSet = (int)(this.choice + 1f);
			this.armD = 3f;
		}
		else if (this.tok >= 14 && PowerUpCraftingTwo.state >= 2f)
		{
			this.namer = this.tierS[2];
			PowerUpCraftingTwo.typeNum = this.choice;
			PowerUpCraftingTwo.nameNum = 2f;
			// Craft(2, 8, 5) gives a statgrowth of 5 to 7.
			this.Craft(2, 8, 5);
			this.colNum = 2;
			FlipArmour.tier = 3;
			this.Stra2 = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(this.effect[(int)this.choice], "\n"), "When hit");
			this.reqOrb[(int)this.choice] = 0f;
			this.curArma.renderer.material.mainTexture = this.miniArms[(int)(this.choice + this.curState * 5f)];
			PowerUpCraftingTwo.curArmaN = (int)(this.choice + this.curState * 5f);
			ArmourOnPlane.armSet = (int)(this.choice + 1f);
			this.armD = 2f;
		}
		else if (this.tok >= 8 && PowerUpCraftingTwo.state >= 1f)
		{
			this.namer = this.tierS[1];
			PowerUpCraftingTwo.nameNum = 1f;
			PowerUpCraftingTwo.typeNum = this.choice;
			// Craft(1, 5, 3) gives a statgrowth of 3 or 4.
			this.Craft(1, 5, 3);
			this.colNum = 1;
			FlipArmour.tier = 2;
			this.Stra2 = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(this.effect[(int)this.choice], "\n"), "When hit");
			this.reqOrb[(int)this.choice] = 0f;
			this.curArma.renderer.material.mainTexture = this.miniArms[(int)(this.choice + this.curState * 5f)];
			PowerUpCraftingTwo.curArmaN = (int)(this.choice + this.curState * 5f);
			Player.shopPurch = true;
			ArmourOnPlane.armSet = (int)(this.choice + 1f);
			this.armD = 1f;
		}
		else if (this.tok >= 6)
		{
			PowerUpCraftingTwo.nameNum = 0f;
			this.namer = this.tierS[0];
			// Craft(0, 3, 1) gives a statgrowth of 1 or 2.
			this.Craft(0, 3, 1);
			PowerUpCraftingTwo.typeNum = this.choice;
			FlipArmour.tier = 1;
			this.colNum = 0;
			this.Stra2 = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(this.effect[(int)this.choice], "\n"), "When hit");
			this.reqOrb[(int)this.choice] = 0f;
			this.curArma.renderer.material.mainTexture = this.miniArms[(int)(this.choice + this.curState * 5f)];
			PowerUpCraftingTwo.curArmaN = (int)(this.choice + this.curState * 5f);
			Player.shopPurch = true;
			ArmourOnPlane.armSet = (int)(this.choice + 1f);
			this.armD = 0f;
		}
		// With choice back at 5 the craft button ignores clicks until another slot is picked.
		this.choice = 5f;
		Player.tempSP = Player.speed;
		// When any ret flag is set, damage and fire rate are taken from retdm and retfr instead of
		// damage and fireRate; the hg flags likewise choose hpp over maxHP.
		if (Player.ret1 || Player.ret2 || Player.ret3)
		{
			Player.tempAD = Player.retdm;
			Player.tempAFR = Player.retfr;
		}
		else
		{
			Player.tempAD = Player.damage;
			Player.tempAFR = Player.fireRate;
		}
		Player.tempAR = Player.rangey;
		if (Player.hg1 || Player.hg2 || Player.hg3)
		{
			Player.tempAHP = Player.hpp;
		}
		else
		{
			Player.tempAHP = Player.maxHP;
		}
		// All five counters are saved, not just the one spent above.
		PlayerPrefs.SetInt("tier1", PowerUpCraftingTwo.tier1);
		PlayerPrefs.SetInt("tier2", PowerUpCraftingTwo.tier2);
		PlayerPrefs.SetInt("tier3", PowerUpCraftingTwo.tier3);
		PlayerPrefs.SetInt("tier4", PowerUpCraftingTwo.tier4);
		PlayerPrefs.SetInt("tier5", PowerUpCraftingTwo.tier5);
		PlayerPrefs.SetInt("armSet", ArmourOnPlane.armSet);
		PlayerPrefs.SetFloat("armHP", Player.armHP);
		PlayerPrefs.SetFloat("armMHP", Player.armMHP);
		PlayerPrefs.SetFloat("tempAD", Player.tempAD);
		PlayerPrefs.SetFloat("tempAHP", Player.tempAHP);
		PlayerPrefs.SetFloat("tempAR", Player.tempAR);
		PlayerPrefs.SetFloat("tempAFR", Player.tempAFR);
		PlayerPrefs.SetFloat("tempSP", Player.tempSP);
		PlayerPrefs.SetFloat("ADDam", Player.ADDam);
		PlayerPrefs.SetFloat("ADHpa", Player.ADHpa);
		PlayerPrefs.SetFloat("ADSp", Player.ADSp);
		PlayerPrefs.SetFloat("ADRan", Player.ADRan);
		PlayerPrefs.SetFloat("ADFr", Player.ADFr);
		PlayerPrefs.SetFloat("ArmTier", (float)FlipArmour.tier);
	}

	/// <summary>
	/// Rolls the crafted piece: num is the tier 0 to 4, num2 the excluded upper bound and num3 the
	/// lower bound of statgrowth. Sets Player armour HP, one stat bonus or penalty, the text lines
	/// and ona.
	/// </summary>
	public virtual void Craft(int num, int num2, int num3)
	{
		// num4 falls in 1 to 99 and num5 in 1 to 5, since Range on ints leaves out the maximum;
		// num5 picks which stat is affected.
		int num4 = UnityEngine.Random.Range(1, 100);
		int num5 = UnityEngine.Random.Range(1, 6);
		this.lolNum.y = (float)num5;
		int num6 = 0;
		// A num4 of 48, one chance in 99, takes the mythical path, which skips the statgrowth roll
		// and rollDice.
		if (num4 == 48)
		{
			PowerUpCraftingTwo.ona = 2;
			this.namer = "mythical";
			this.lolNum.x = 10f;
			this.lolA[10] = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(this.tierS[num], " "), this.typeS[(int)this.choice]);
			this.typer = string.Empty;
			switch (num)
			{
			case 0:
				// num6 is 3, 5, 8, 10 or 15 by tier and is applied to all five stats below.
				num6 = 3;
				// Armour HP by tier is 10, 15, 20, 28 and 40, the same on both paths.
				Player.armHP = 10;
				Player.armMHP = 10;
				break;
			case 1:
				num6 = 5;
				Player.armHP = 15;
				Player.armMHP = 15;
				break;
			case 2:
				num6 = 8;
				Player.armHP = 20;
				Player.armMHP = 20;
				break;
			case 3:
				num6 = 10;
				Player.armHP = 28;
				Player.armMHP = 28;
				break;
			case 4:
				num6 = 15;
				Player.armHP = 40;
				Player.armMHP = 40;
				break;
			}
			this.stra33 = string.Empty;
			this.stra331 = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("+", (object)num6), " Damage\n+"), (object)num6), " Speed\n+"), (object)num6), " Fire Rate\n+"), (object)num6), " Range\n+"), (object)num6), " Armour\n");
			this.statEff.transform.renderer.material.color = Color.green;
			// Example at tier 2: num6 8 gives armDam 8, armSp 0.4, armFr -0.08, armRan 0.2 and
			// armHpA 8.
			Player.armDam = (float)num6 * 1;
			Player.armSp = (float)num6 * 0.05f;
			// Fire rate uses a negative scale, so a "+" in the text stores a negative armFr.
			Player.armFr = (float)num6 * -0.01f;
			Player.armRan = (float)num6 * 0.025f;
			Player.armHpA = (float)num6 * 1;
		}
		else
		{
			// A normal roll clears the mythical line and puts the column's type name back.
			this.stra331 = string.Empty;
			this.typer = this.typeS[(int)this.choice];
			this.statgrowth = UnityEngine.Random.Range(num3, num2);
			switch (num)
			{
			case 0:
				Player.armHP = 10;
				Player.armMHP = 10;
				break;
			case 1:
				Player.armHP = 15;
				Player.armMHP = 15;
				break;
			case 2:
				Player.armHP = 20;
				Player.armMHP = 20;
				break;
			case 3:
				Player.armHP = 28;
				Player.armMHP = 28;
				break;
			case 4:
				Player.armHP = 40;
				Player.armMHP = 40;
				break;
			}
			// rollDice decides between a positive roll (green, ona 1) and a negative one (red, ona
			// 0).
			if (this.rollDice(num))
			{
				// num5 picks one stat; the other four are zeroed, so only one bonus applies, and
				// lolNum.x and lol2 record the choice as 0 to 4.
				switch (num5)
				{
				case 1:
					this.lolNum.x = 0f;
					PowerUpCraftingTwo.lol2 = 0f;
					// Example: statgrowth 12 gives armDam 12 for damage; the same roll would give
					// 0.6 speed, -0.12 fire rate or 0.3 range.
					Player.armDam = (float)this.statgrowth * 1;
					Player.armSp = 0f;
					Player.armFr = 0f;
					Player.armRan = 0f;
					Player.armHpA = 0f;
					this.stra33 = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("+", (object)this.statgrowth), " Damage");
					break;
				case 2:
					this.lolNum.x = 1f;
					PowerUpCraftingTwo.lol2 = 1f;
					Player.armSp = (float)this.statgrowth * 0.05f;
					Player.armDam = 0f;
					Player.armFr = 0f;
					Player.armRan = 0f;
					Player.armHpA = 0f;
					this.stra33 = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("+", (object)this.statgrowth), " Speed");
					break;
				case 3:
					this.lolNum.x = 2f;
					PowerUpCraftingTwo.lol2 = 2f;
					Player.armFr = (float)this.statgrowth * -0.01f;
					Player.armDam = 0f;
					Player.armSp = 0f;
					Player.armRan = 0f;
					Player.armHpA = 0f;
					this.stra33 = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("+", (object)this.statgrowth), " Fire Rate");
					break;
				case 4:
					this.lolNum.x = 3f;
					PowerUpCraftingTwo.lol2 = 3f;
					Player.armRan = (float)this.statgrowth * 0.025f;
					this.stra33 = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("+", (object)this.statgrowth), " Range");
					Player.armDam = 0f;
					Player.armSp = 0f;
					Player.armFr = 0f;
					Player.armHpA = 0f;
					break;
				case 5:
					this.lolNum.x = 4f;
					PowerUpCraftingTwo.lol2 = 4f;
					Player.armHpA = (float)this.statgrowth * 1;
					Player.armSp = 0f;
					Player.armFr = 0f;
					Player.armRan = 0f;
					Player.armDam = 0f;
					this.stra33 = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("+", (object)this.statgrowth), " Armour");
					break;
				}
				this.statEff.transform.renderer.material.color = Color.green;
				PowerUpCraftingTwo.ona = 1;
			}
			else
			{
				// A negative roll applies a fixed one-step penalty whatever the tier, recorded as
				// lolNum.x 5 to 9.
				switch (num5)
				{
				case 1:
					this.lolNum.x = 5f;
					PowerUpCraftingTwo.lol2 = 5f;
					Player.armDam = -1;
					Player.armSp = 0f;
					Player.armFr = 0f;
					Player.armRan = 0f;
					Player.armHpA = 0f;
					this.stra33 = "-1 Damage";
					break;
				case 2:
					this.lolNum.x = 6f;
					PowerUpCraftingTwo.lol2 = 6f;
					Player.armSp = -0.05f;
					Player.armDam = 0f;
					Player.armFr = 0f;
					Player.armRan = 0f;
					Player.armHpA = 0f;
					this.stra33 = "-1 Speed";
					break;
				case 3:
					this.lolNum.x = 7f;
					PowerUpCraftingTwo.lol2 = 7f;
					Player.armFr = 0.01f;
					Player.armDam = 0f;
					Player.armSp = 0f;
					Player.armRan = 0f;
					Player.armHpA = 0f;
					this.stra33 = "-1 Fire Rate";
					break;
				case 4:
					this.lolNum.x = 8f;
					PowerUpCraftingTwo.lol2 = 8f;
					Player.armRan = -0.025f;
					Player.armDam = 0f;
					Player.armSp = 0f;
					Player.armFr = 0f;
					Player.armHpA = 0f;
					this.stra33 = "-1 Range";
					break;
				case 5:
					this.lolNum.x = 9f;
					PowerUpCraftingTwo.lol2 = 9f;
					Player.armHpA = -1;
					Player.armSp = 0f;
					Player.armFr = 0f;
					Player.armRan = 0f;
					Player.armDam = 0f;
					this.stra33 = "-1 Armour";
					break;
				}
				PowerUpCraftingTwo.ona = 0;
				this.statEff.transform.renderer.material.color = Color.red;
			}
		}
	}

	/// <summary>
	/// Maps tier 0 to 4 to a centGrow threshold of 5 to 9, so higher tiers roll positive more
	/// often; any other tier returns false.
	/// </summary>
	public virtual bool rollDice(int num)
	{
		bool result = false;
		switch (num)
		{
		case 0:
			result = this.centGrow(5);
			break;
		case 1:
			result = this.centGrow(6);
			break;
		case 2:
			result = this.centGrow(7);
			break;
		case 3:
			result = this.centGrow(8);
			break;
		case 4:
			result = this.centGrow(9);
			break;
		}
		return result;
	}

	/// <summary>
	/// Rolls 1 to 9, the maximum 10 being excluded, and succeeds when the roll is at most num, so
	/// the chance is num in 9.
	/// </summary>
	public virtual bool centGrow(int num)
	{
		bool result = false;
		// Example: num 5 succeeds on 1 to 5, five chances in nine; num 9 succeeds on every roll.
		float num2 = (float)UnityEngine.Random.Range(1, 10);
		if (!(num2 > (float)num))
		{
			result = true;
		}
		else
		{
			result = false;
		}
		return result;
	}

	/// <summary>
	/// The five tier counters are static, so every instance of the shop shares them; buy lowers
	/// them and saves them under "tier1" to "tier5".
	/// </summary>
	[NonSerialized]
	public static int tier1;

	[NonSerialized]
	public static int tier2;

	[NonSerialized]
	public static int tier3;

	[NonSerialized]
	public static int tier4;

	[NonSerialized]
	public static int tier5;

	public string stringToEdit;

	/// <summary>
	/// Column of the picked slot, 0 to 4, with 5 meaning nothing picked.
	/// </summary>
	public float choice;

	public Transform craft;

	public Transform exit;

	public GameObject[] Armour;

	public GameObject[] Orbs;

	/// <summary>
	/// Per-column value that drives the preview image and is subtracted in the count labels; it is
	/// cleared while closed and by each craft.
	/// </summary>
	public float[] reqOrb;

	[NonSerialized]
	public static float state;

	[NonSerialized]
	public static bool open;

	public GameObject ply;

	/// <summary>
	/// Distance within which the prompt shows and the use button opens the board.
	/// </summary>
	public float close;

	public Texture[] armPic;

	public Texture[] armPic2;

	public Texture[] armPic3;

	public Texture[] armPic4;

	public Texture[] armPic5;

	public Texture[] hova;

	public Texture[] norma;

	/// <summary>
	/// Height at which the open board is held above the player.
	/// </summary>
	public float ideal;

	public Transform board;

	public Texture[] miniArms;

	public Transform miniArma;

	public Transform curArma;

	/// <summary>
	/// Preview tier 0 to 4 set in Update; buy uses it to choose the small armour image.
	/// </summary>
	public int curState;

	public Texture[] texON;

	public GameObject[] miniOrbs;

	public Texture[] shopLevel;

	public Transform shope;

	public string namer;

	public string typer;

	/// <summary>
	/// tierS is indexed by tier 0 to 4 and typeS by column 0 to 4.
	/// </summary>
	public string[] tierS;

	public string[] typeS;

	/// <summary>
	/// Title colour indexed by colNum, the crafted tier 0 to 4.
	/// </summary>
	public Color[] col;

	public int colNum;

	/// <summary>
	/// Title text built in Update from namer, typer and the lolA line.
	/// </summary>
	public string Stra;

	public string[] lolA;

	/// <summary>
	/// x indexes lolA (0 to 10); y holds the last stat roll from Craft.
	/// </summary>
	public Vector2 lolNum;

	/// <summary>
	/// Effect line built in buy from effect[choice].
	/// </summary>
	public string Stra2;

	public string[] effect;

	public TextMesh wallTxt;

	public TextMesh effecta;

	public TextMesh statEff;

	public TextMesh[] nums;

	/// <summary>
	/// stra33 holds the single stat line of a normal roll; stra331 holds the all-stats line of a
	/// mythical roll.
	/// </summary>
	public string stra33;

	public int statgrowth;

	public string stra331;

	public TextMesh legEff;

	[NonSerialized]
	public static float nameNum;

	[NonSerialized]
	public static float typeNum;

	[NonSerialized]
	public static float lol2;

	[NonSerialized]
	public static string effAA;

	[NonSerialized]
	public static string statStr;

	[NonSerialized]
	public static string statStr2;

	[NonSerialized]
	public static int ona;

	[NonSerialized]
	public static int curArmaN;

	public Transform trans;

	public Texture off;

	public Texture on;

	public float[] armCos;

	public float armD;

	/// <summary>
	/// Coin cost of the next shop level, indexed by state.
	/// </summary>
	public float[] invesCos;

	public TextMesh armCosM;

	public TextMesh invesCosM;

	public Transform invest;

	public float maxa;

	public bool checkOld;

	/// <summary>
	/// Snapshot of the tier counters at index 1 to 5, restored on Escape or exit.
	/// </summary>
	public int[] old;

	public GameObject[] armourAct;

	/// <summary>
	/// Cost of the picked slot: 6, 8, 14, 18 or 25 by row.
	/// </summary>
	public int tok;

	public int[] sTier;

	public Texture[] locked;

	/// <summary>
	/// notLocked needs twenty textures, one for each of slots 5 to 24.
	/// </summary>
	public Texture[] notLocked;

	public Transform selectState;

	public bool sCheck;

	/// <summary>
	/// Slot index 0 to 24 of the last clicked slot.
	/// </summary>
	public int greenInt;

	public bool greenBoo;

	/// <summary>
	/// tokCheck, sCheck and checkOld are set true while closed and each cleared once on the first
	/// open frame.
	/// </summary>
	public bool tokCheck;

	public float[] tester;
}
