/*
 * Runs a dungeon exit door. Each frame it lights three indicator boxes from the player's three key
 * flags and measures the distance from the object tagged Player to this door. Once the boss health
 * read from SpiderScript is at or below zero and the player is inside the close radius, it shows a
 * prompt and waits for the use button. A press with all three keys sets stt and stt2, which start
 * a timed sequence inside the same Update: about three seconds of the open animation, then a black
 * full-screen fade whose alpha is the growing timer. When timer passes 1, bossB and special choose
 * the exit: save static game state into PlayerPrefs under fixed keys and load Town, or load
 * LoadingUI without saving. Other scripts hear from this door only through static flags such as
 * TimeStopDoorSystem.remote, NewFxScript.exit and lvl2.
 */
using UnityEngine;

[System.Serializable]
public class doorCode : MonoBehaviour
{
	/// <summary>
	/// Update overwrites this every frame with a tag lookup, so the inspector value is never used;
	/// the scene must contain an object tagged Player or the distance line throws.
	/// </summary>
	public GameObject ply;
	/// <summary>
	/// Distance from the tagged player to you, recomputed every frame and compared against close.
	/// </summary>
	public float dist;
	/// <summary>
	/// Point the distance is measured from. It must be assigned, because Update reads its position
	/// every frame before any other check.
	/// </summary>
	public Transform you;
	/// <summary>
	/// Interaction radius in world units. The prompt and the use button work only while dist is
	/// strictly below this value, so at the default of 3 a player exactly 3 units away is outside.
	/// </summary>
	public float close = 3;
	/// <summary>
	/// Set together with stt2 on an accepted press. After the opening delay, the fade timer
	/// advances only while this is true; otherwise the overlay colour is held fully transparent.
	/// </summary>
	public bool stt = false;
	/// <summary>
	/// Seconds of fade so far. It is used directly as the overlay alpha, and the scene change fires
	/// once it exceeds 1.
	/// </summary>
	public float timer = 0;
	/// <summary>
	/// Full-screen overlay that Update resizes to the screen and tints with c on every frame.
	/// </summary>
	public GUITexture gui;
	/// <summary>
	/// Overlay tint, black with alpha taken from timer during the fade. It is applied to gui at the
	/// top of the next Update, so the drawn alpha lags the computed one by one frame.
	/// </summary>
	public Color c;
	public float thing=0;
	public Transform dooorer;
	/// <summary>
	/// First exit selector checked when timer passes 1. True saves progress, raises the dungeon
	/// level and loads Town; false falls through to the special check.
	/// </summary>
	public bool bossB=false;
	/// <summary>
	/// Door animation, which needs a clip named open. That clip is played on every frame of the
	/// first three seconds after a press, except in the boss room.
	/// </summary>
	public Animation opa;
	/// <summary>
	/// Seconds since the press. Up to 3 seconds is the opening phase; after that the fade begins.
	/// </summary>
	public float timer2 = 0;
	/// <summary>
	/// Starts timer2 counting. Nothing in this class clears it, so once set the sequence runs on to
	/// the scene load.
	/// </summary>
	public bool stt2;
	/// <summary>
	/// Materials indexed in parallel with boxes: element i of on is shown while key i is held, and
	/// element i of off otherwise. Outside the boss room, boxes, on and off each need at least
	/// three entries or Update throws on the index.
	/// </summary>
	public Material[] on;
	public Material[] off;
	/// <summary>
	/// Three key indicators; index 0, 1 and 2 follow Player.dungeonKey, dungeonKey2 and
	/// dungeonKey3.
	/// </summary>
	public Transform[] boxes;
	/// <summary>
	/// Guards the NewFxScript.exit and UICharacter.setStaticb signals. Repeated presses during the
	/// sequence still reach this code, but only the first one raises those flags.
	/// </summary>
	public bool once = true;

	/// <summary>
	/// Checked only when bossB is false. True saves the extended state and loads Town; false loads
	/// LoadingUI with no saving done here.
	/// </summary>
	public bool special;
	/// <summary>
	/// Static, so after a special exit sets it to true the value survives the scene load and stays
	/// visible to other scripts. Nothing in this class resets it.
	/// </summary>
	public static bool lvl2;
	/// <summary>
	/// When true, an accepted press also sets InputPlayer.armS.
	/// </summary>
	public bool storyIntro;

	/// <summary>
	/// Forces once back to true at start-up, so a false value serialized from the inspector cannot
	/// suppress the one-time exit signals.
	/// </summary>
	public void Start()
	{
		once = true;
	}
	/// <summary>
	/// Performs the whole door cycle each frame in a fixed order: indicator boxes, overlay refresh,
	/// proximity and input check, the timed open-and-fade sequence, and finally the exit. The
	/// overlay is tinted before the sequence updates c, which is why each frame draws the previous
	/// frame's alpha.
	/// </summary>
	public void Update()
	{	
		// In the boss room the indicator boxes are left untouched. Elsewhere each box is set from
		// its key flag on every frame, so a key gained or lost shows on the next frame.
		if (BossHpBar.bossRoom)
		{

		}else{
			if (Player.dungeonKey)
			{
				boxes[0].gameObject.renderer.material = on[0];
			}else{
				boxes[0].gameObject.renderer.material = off[0];
			}
			if (Player.dungeonKey2)
			{
				boxes[1].gameObject.renderer.material = on[1];
			}else{
				boxes[1].gameObject.renderer.material = off[1];
			}
			if (Player.dungeonKey3)
			{
				boxes[2].gameObject.renderer.material = on[2];
			}else{
				boxes[2].gameObject.renderer.material = off[2];
			}
		}

		// Stretches the overlay over the whole screen on every frame, so it keeps covering the
		// view if the resolution changes. The z of 120 sets its layering among other GUI textures.
		gui.pixelInset = new Rect(0,0,Screen.width, Screen.height);
		gui.transform.position = new Vector3(0,0,120);
		gui.color = c;
		// Looked up by tag every frame rather than cached, so a replaced player object is picked
		// up automatically. If no object is tagged Player, FindWithTag returns null and the next
		// line throws.
		ply = GameObject.FindWithTag("Player");
		// The distance is measured in full 3D, height included, so a player standing above the
		// door within the radius also counts as close.
		dist = Vector3.Distance(ply.transform.position , you.position);


		// The door responds only once the boss health is at or below zero. For example, a bossHPY
		// of 0.5 keeps the door silent, while 0 or any negative value lets the proximity check
		// run.
		if(SpiderScript.bossHPY <= 0)
		{
			// The empty branch covers dist equal to or beyond close. Only a player strictly inside
			// the radius reaches the else part.
			if (dist >= close)
			{
			
			}else{
				// Raised on every frame the player stands in range; this class never clears it.
				TimeStopDoorSystem.remote = true;

				// All three key flags are required to use the door. With any one missing, the else
				// branch below shows a missing-key message instead.
				if (Player.dungeonKey && Player.dungeonKey2 && Player.dungeonKey3) 
				{
					// Refreshed on every frame in range, together with the prompt text.
					Player.eTimer = 1.9f;


					// The slowed message takes priority over the usage hint. The same flag also
					// blocks the press below, so the text matches what the button does.
					if (Player.isSlowed)
					{
						Player.str = "You cannot leave the dungeon while slowed.";
					}else{
						Player.str = "Press 'E' to use RGB Key.";
					}
					// An open level-up, escape menu or gun book, a camera that is off, or a slow
					// effect each swallow the press. The button is read only when all five
					// conditions are clear.
					if (Player.levelUp ||EscapeButton.esc||GunBook.gBook||!CameraScript.camOn ||Player.isSlowed) 
					{

					}else{
						// True only on the frame the Player Use input goes down, so holding the
						// button does not repeat the press handling.
						if (Input.GetButtonDown("Player Use"))
						{
							// These signals are sent on every accepted press, including repeats
							// during the sequence, before the key check below.
							NarratorFX.skip = true;
							if (storyIntro)
							{
								InputPlayer.armS = true;
							}
							// Raised on each accepted press, in the same way as NarratorFX.skip.
							LoadingScript.regen = true;
							// Always true here, because the outer test already required all three
							// keys; this body is where the sequence actually starts.
							if(Player.dungeonKey)
							{
								int thisIsEntered= 0;
								// PlayerPrefs.GetInt returns 0 for a key that was never written.
								// So the achievement is granted on the first exit, and the stored
								// 1 prevents it from being sent again on later runs.
								thisIsEntered = PlayerPrefs.GetInt("Ach_CompletedTutorial");
								if (thisIsEntered == 0)
								{
									PlayerPrefs.SetInt("Ach_CompletedTutorial", 1);
									// Sent only together with writing 1 to the key, so the flag
									// and the achievement call stay paired.
									Steamworks.SetAchieve("ACH_SINCE1903");
								}
								// Setting both flags starts the timed block below on this same
								// frame. Pressing again later only sets them again and does not
								// restart either timer.
								stt = true;
								stt2 = true;

								// The exit effect and the character UI flag are raised only on the
								// first accepted press of this door instance.
								if (once)
								{
									NewFxScript.exit = true;
									UICharacter.setStaticb = true;
									once = false;
								}
							}
						}
					}

				}else {
					// With keys missing, the prompt names the boss room key inside the boss room
					// and the RGB key elsewhere, but both cases test the same three flags.
					Player.eTimer = 1.9f;
					if (BossHpBar.bossRoom)
					{
						Player.str = "You need to collect the boss Room Key First!";
					}else{
						Player.str = "You need to collect and build the RGB key first!";
					}
				}
			}
		}

		{
			// Timed sequence, run every frame after the input check. At 60 frames per second,
			// timer2 passes 3 after about 180 frames; timer then climbs about 0.0167 per frame and
			// passes 1 about 60 frames later, roughly four seconds after the press.
			if (stt2 ==true)
			{
				timer2 = timer2 +Time.deltaTime;
				// Opening phase, up to and including 3 seconds: the open clip is started again on
				// every frame, except in the boss room where no animation plays.
				if (timer2 <= 3)
				{
					if (!BossHpBar.bossRoom)
					{
						opa.Play("open");
					}
				}else{
					// Fade phase: the overlay alpha equals timer, so the screen reaches full black
					// as timer reaches 1. Without stt the overlay is held transparent and timer
					// stays where it is.
					if (stt == true){
						timer = timer+Time.deltaTime;
						c = new Color(0,0,0,timer);
					}else{
						c = new Color(0,0,0,0);
					}
				}
			}

			// Runs on every frame once timer is above 1. The exit is chosen by bossB first, then
			// by special.
			if (timer > 1)
			{
				if (bossB)
				{
					// Boss exit: the village spawn count is set to 5 and the dungeon level is
					// raised by one before the save.
					PixelBoyVillageSpawn.spawnNum = 5;

					Player.dunglvl = Player.dunglvl+1;

					// Each value is written under its own fixed key. Whatever reads these keys
					// after the scene load must use the same names, so renaming a key here
					// disconnects that value.
					PlayerPrefs.SetInt("Start", 1);
					PlayerPrefs.SetFloat("MaxHP", Player.maxHP);
					// curHP is written from maxHP rather than from a current health value, so the
					// stored current health equals the stored maximum.
					PlayerPrefs.SetFloat("curHP", Player.maxHP);
					PlayerPrefs.SetFloat("exp", Player.exp);
					PlayerPrefs.SetFloat("lvl", Player.lvl);
					PlayerPrefs.SetFloat("speed", Player.speed);
					PlayerPrefs.SetFloat("damage", Player.damage);
					PlayerPrefs.SetFloat("fireRate", Player.fireRate);
					PlayerPrefs.SetFloat("rangey", Player.rangey);
					// dung is stored as the constant 1, not read from a field.
					PlayerPrefs.SetFloat("dung", 1);
					PlayerPrefs.SetFloat("key", Player.key);
					PlayerPrefs.SetFloat("coin", Player.coin);
					PlayerPrefs.SetFloat("score", Player.score);
					// Gun slot values from GunSystem, followed by the stored player modifier
					// values.
					PlayerPrefs.SetFloat("gun1", GunSystem.oneN);
					PlayerPrefs.SetFloat("gun2", GunSystem.twoN);
					PlayerPrefs.SetFloat("gun3", GunSystem.threeN);
					PlayerPrefs.SetFloat("rethp", Player.rethp);
					PlayerPrefs.SetFloat("retdm", Player.retdm);
					PlayerPrefs.SetFloat("retfr", Player.retfr);
					PlayerPrefs.SetFloat("hii", Player.hii);
					PlayerPrefs.SetFloat("stats", Player.points);
					PlayerPrefs.SetFloat("lifesteal", Player.lifesteal);
					PlayerPrefs.SetFloat("spi", Player.spi);
					PlayerPrefs.SetFloat("hgs", Player.hgs);
					// GunSystem OTP values come first, then the five PowerUpCarryRing slots with
					// their P, curAm, A, B and Bi entries. curAm3 is written before curAm2, which
					// has no effect because each key is independent.
					PlayerPrefs.SetFloat("OTP1", GunSystem.OTP1);
					PlayerPrefs.SetFloat("OTP2", GunSystem.OTP2);
					PlayerPrefs.SetFloat("OTP3", GunSystem.OTP3);
					PlayerPrefs.SetFloat("oneP", PowerUpCarryRing.oneP);
					PlayerPrefs.SetFloat("twoP", PowerUpCarryRing.twoP);
					PlayerPrefs.SetFloat("threeP", PowerUpCarryRing.threeP);
					PlayerPrefs.SetFloat("fourP", PowerUpCarryRing.fourP);
					PlayerPrefs.SetFloat("fiveP", PowerUpCarryRing.fiveP);
					PlayerPrefs.SetFloat("curAm1",PowerUpCarryRing.curAm1);
					PlayerPrefs.SetFloat("curAm3",PowerUpCarryRing.curAm3);
					PlayerPrefs.SetFloat("curAm2",PowerUpCarryRing.curAm2);
					PlayerPrefs.SetFloat("oneA", PowerUpCarryRing.oneA);
					PlayerPrefs.SetFloat("twoA", PowerUpCarryRing.twoA);
					PlayerPrefs.SetFloat("threeA", PowerUpCarryRing.threeA);
					PlayerPrefs.SetFloat("fourA", PowerUpCarryRing.fourA);
					PlayerPrefs.SetFloat("fiveA", PowerUpCarryRing.fiveA);
					// The B and Bi values go through SetInt, so they are stored as integers and
					// must be read back with GetInt.
					PlayerPrefs.SetInt("oneB", PowerUpCarryRing.oneB);
					PlayerPrefs.SetInt("twoB", PowerUpCarryRing.twoB);
					PlayerPrefs.SetInt("threeB", PowerUpCarryRing.threeB);
					PlayerPrefs.SetInt("fourB", PowerUpCarryRing.fourB);
					PlayerPrefs.SetInt("fiveB", PowerUpCarryRing.fiveB);
					PlayerPrefs.SetInt("oneBi", PowerUpCarryRing.oneBi);
					PlayerPrefs.SetInt("twoBi", PowerUpCarryRing.twoBi);
					PlayerPrefs.SetInt("threeBi", PowerUpCarryRing.threeBi);
					PlayerPrefs.SetInt("fourBi", PowerUpCarryRing.fourBi);
					PlayerPrefs.SetInt("fiveBi", PowerUpCarryRing.fiveBi);
					// The armour set goes through SetInt, while armour health and its maximum go
					// through SetFloat.
					PlayerPrefs.SetInt("armSet", ArmourOnPlane.armSet);
					PlayerPrefs.SetFloat("armHP", Player.armHP);
					PlayerPrefs.SetFloat("armMHP", Player.armMHP);

					// Temporary and added armour stat values from Player, followed by the armour
					// tier from FlipArmour.
					PlayerPrefs.SetFloat("tempAD", Player.tempAD);
					PlayerPrefs.SetFloat("tempAHP", Player.tempAHP);
					PlayerPrefs.SetFloat("tempAR", Player.tempAR);
					PlayerPrefs.SetFloat("tempAFR", Player.tempAFR);
					PlayerPrefs.SetFloat("ADDam", Player.ADDam);
					PlayerPrefs.SetFloat("ADHpa", Player.ADHpa);
					PlayerPrefs.SetFloat("ADSp", Player.ADSp);
					PlayerPrefs.SetFloat("ADRan", Player.ADRan);
					PlayerPrefs.SetFloat("ADFr", Player.ADFr);
					PlayerPrefs.SetFloat("ArmTier", FlipArmour.tier);
					// Five crafting tiers, stored as integers.
					PlayerPrefs.SetInt("tier1", PowerUpCraftingTwo.tier1);
					PlayerPrefs.SetInt("tier2", PowerUpCraftingTwo.tier2);
					PlayerPrefs.SetInt("tier3", PowerUpCraftingTwo.tier3);
					PlayerPrefs.SetInt("tier4", PowerUpCraftingTwo.tier4);
					PlayerPrefs.SetInt("tier5", PowerUpCraftingTwo.tier5);
					// Four pup values, then 18-entry groups from PUPCraftingStore. Each theArr key
					// matches its field name, so entry k of group n lands under PntheArrk, and the
					// first group uses bare theArr with no prefix.
					PlayerPrefs.SetFloat("pup1", PUPCraftingStore.Pup1);
					PlayerPrefs.SetFloat("pup2", PUPCraftingStore.Pup2);
					PlayerPrefs.SetFloat("pup3", PUPCraftingStore.Pup3);
					PlayerPrefs.SetFloat("pup4", PUPCraftingStore.Pup4);
					PlayerPrefs.SetFloat("theArr1", PUPCraftingStore.theArr1);
					PlayerPrefs.SetFloat("theArr2", PUPCraftingStore.theArr2);
					PlayerPrefs.SetFloat("theArr3", PUPCraftingStore.theArr3);
					PlayerPrefs.SetFloat("theArr4", PUPCraftingStore.theArr4);
					PlayerPrefs.SetFloat("theArr5", PUPCraftingStore.theArr5);
					PlayerPrefs.SetFloat("theArr6", PUPCraftingStore.theArr6);
					PlayerPrefs.SetFloat("theArr7", PUPCraftingStore.theArr7);
					PlayerPrefs.SetFloat("theArr8", PUPCraftingStore.theArr8);
					PlayerPrefs.SetFloat("theArr9", PUPCraftingStore.theArr9);
					PlayerPrefs.SetFloat("theArr10", PUPCraftingStore.theArr10);
					PlayerPrefs.SetFloat("theArr11", PUPCraftingStore.theArr11);
					PlayerPrefs.SetFloat("theArr12", PUPCraftingStore.theArr12);
					PlayerPrefs.SetFloat("theArr13", PUPCraftingStore.theArr13);
					PlayerPrefs.SetFloat("theArr14", PUPCraftingStore.theArr14);
					PlayerPrefs.SetFloat("theArr15", PUPCraftingStore.theArr15);
					PlayerPrefs.SetFloat("theArr16", PUPCraftingStore.theArr16);
					PlayerPrefs.SetFloat("theArr17", PUPCraftingStore.theArr17);
					PlayerPrefs.SetFloat("theArr18", PUPCraftingStore.theArr18);
					// Groups P2, P3 and P4 follow the same 18-entry pattern. This boss exit stops
					// after P4 and writes no ammo values.
					PlayerPrefs.SetFloat("P2theArr1", PUPCraftingStore.P2theArr1);
					PlayerPrefs.SetFloat("P2theArr2", PUPCraftingStore.P2theArr2);
					PlayerPrefs.SetFloat("P2theArr3", PUPCraftingStore.P2theArr3);
					PlayerPrefs.SetFloat("P2theArr4", PUPCraftingStore.P2theArr4);
					PlayerPrefs.SetFloat("P2theArr5", PUPCraftingStore.P2theArr5);
					PlayerPrefs.SetFloat("P2theArr6", PUPCraftingStore.P2theArr6);
					PlayerPrefs.SetFloat("P2theArr7", PUPCraftingStore.P2theArr7);
					PlayerPrefs.SetFloat("P2theArr8", PUPCraftingStore.P2theArr8);
					PlayerPrefs.SetFloat("P2theArr9", PUPCraftingStore.P2theArr9);
					PlayerPrefs.SetFloat("P2theArr10", PUPCraftingStore.P2theArr10);
					PlayerPrefs.SetFloat("P2theArr11", PUPCraftingStore.P2theArr11);
					PlayerPrefs.SetFloat("P2theArr12", PUPCraftingStore.P2theArr12);
					PlayerPrefs.SetFloat("P2theArr13", PUPCraftingStore.P2theArr13);
					PlayerPrefs.SetFloat("P2theArr14", PUPCraftingStore.P2theArr14);
					PlayerPrefs.SetFloat("P2theArr15", PUPCraftingStore.P2theArr15);
					PlayerPrefs.SetFloat("P2theArr16", PUPCraftingStore.P2theArr16);
					PlayerPrefs.SetFloat("P2theArr17", PUPCraftingStore.P2theArr17);
					PlayerPrefs.SetFloat("P2theArr18", PUPCraftingStore.P2theArr18);
					PlayerPrefs.SetFloat("P3theArr1", PUPCraftingStore.P3theArr1);
					PlayerPrefs.SetFloat("P3theArr2", PUPCraftingStore.P3theArr2);
					PlayerPrefs.SetFloat("P3theArr3", PUPCraftingStore.P3theArr3);
					PlayerPrefs.SetFloat("P3theArr4", PUPCraftingStore.P3theArr4);
					PlayerPrefs.SetFloat("P3theArr5", PUPCraftingStore.P3theArr5);
					PlayerPrefs.SetFloat("P3theArr6", PUPCraftingStore.P3theArr6);
					PlayerPrefs.SetFloat("P3theArr7", PUPCraftingStore.P3theArr7);
					PlayerPrefs.SetFloat("P3theArr8", PUPCraftingStore.P3theArr8);
					PlayerPrefs.SetFloat("P3theArr9", PUPCraftingStore.P3theArr9);
					PlayerPrefs.SetFloat("P3theArr10", PUPCraftingStore.P3theArr10);
					PlayerPrefs.SetFloat("P3theArr11", PUPCraftingStore.P3theArr11);
					PlayerPrefs.SetFloat("P3theArr12", PUPCraftingStore.P3theArr12);
					PlayerPrefs.SetFloat("P3theArr13", PUPCraftingStore.P3theArr13);
					PlayerPrefs.SetFloat("P3theArr14", PUPCraftingStore.P3theArr14);
					PlayerPrefs.SetFloat("P3theArr15", PUPCraftingStore.P3theArr15);
					PlayerPrefs.SetFloat("P3theArr16", PUPCraftingStore.P3theArr16);
					PlayerPrefs.SetFloat("P3theArr17", PUPCraftingStore.P3theArr17);
					PlayerPrefs.SetFloat("P3theArr18", PUPCraftingStore.P3theArr18);
					PlayerPrefs.SetFloat("P4theArr1", PUPCraftingStore.P4theArr1);
					PlayerPrefs.SetFloat("P4theArr2", PUPCraftingStore.P4theArr2);
					PlayerPrefs.SetFloat("P4theArr3", PUPCraftingStore.P4theArr3);
					PlayerPrefs.SetFloat("P4theArr4", PUPCraftingStore.P4theArr4);
					PlayerPrefs.SetFloat("P4theArr5", PUPCraftingStore.P4theArr5);
					PlayerPrefs.SetFloat("P4theArr6", PUPCraftingStore.P4theArr6);
					PlayerPrefs.SetFloat("P4theArr7", PUPCraftingStore.P4theArr7);
					PlayerPrefs.SetFloat("P4theArr8", PUPCraftingStore.P4theArr8);
					PlayerPrefs.SetFloat("P4theArr9", PUPCraftingStore.P4theArr9);
					PlayerPrefs.SetFloat("P4theArr10", PUPCraftingStore.P4theArr10);
					PlayerPrefs.SetFloat("P4theArr11", PUPCraftingStore.P4theArr11);
					PlayerPrefs.SetFloat("P4theArr12", PUPCraftingStore.P4theArr12);
					PlayerPrefs.SetFloat("P4theArr13", PUPCraftingStore.P4theArr13);
					PlayerPrefs.SetFloat("P4theArr14", PUPCraftingStore.P4theArr14);
					PlayerPrefs.SetFloat("P4theArr15", PUPCraftingStore.P4theArr15);
					PlayerPrefs.SetFloat("P4theArr16", PUPCraftingStore.P4theArr16);
					PlayerPrefs.SetFloat("P4theArr17", PUPCraftingStore.P4theArr17);
					PlayerPrefs.SetFloat("P4theArr18", PUPCraftingStore.P4theArr18);

					// Town is loaded only after every value above has been written.
					Application.LoadLevel("Town");
				}else{
					// Special exit, reached only when bossB is false.
					if (special)
					{
						// Set before the save so the flag is already true when Town loads; as a
						// static it keeps its value across the load.
						lvl2 = true;
						// From here through the P4 group, this branch writes the same keys in the
						// same way as the boss branch. A change to one key list therefore usually
						// needs the same change in the other.
						PlayerPrefs.SetInt("Start", 1);
						PlayerPrefs.SetFloat("MaxHP", Player.maxHP);
						// As in the boss branch, maxHP is stored as the current health.
						PlayerPrefs.SetFloat("curHP", Player.maxHP);
						PlayerPrefs.SetFloat("exp", Player.exp);
						PlayerPrefs.SetFloat("lvl", Player.lvl);
						PlayerPrefs.SetFloat("speed", Player.speed);
						PlayerPrefs.SetFloat("damage", Player.damage);
						PlayerPrefs.SetFloat("fireRate", Player.fireRate);
						PlayerPrefs.SetFloat("rangey", Player.rangey);
						PlayerPrefs.SetFloat("dung", 1);
						PlayerPrefs.SetFloat("key", Player.key);
						PlayerPrefs.SetFloat("coin", Player.coin);
						PlayerPrefs.SetFloat("score", Player.score);
						PlayerPrefs.SetFloat("gun1", GunSystem.oneN);
						PlayerPrefs.SetFloat("gun2", GunSystem.twoN);
						PlayerPrefs.SetFloat("gun3", GunSystem.threeN);
						PlayerPrefs.SetFloat("rethp", Player.rethp);
						PlayerPrefs.SetFloat("retdm", Player.retdm);
						PlayerPrefs.SetFloat("retfr", Player.retfr);
						PlayerPrefs.SetFloat("hii", Player.hii);
						PlayerPrefs.SetFloat("stats", Player.points);
						PlayerPrefs.SetFloat("lifesteal", Player.lifesteal);
						PlayerPrefs.SetFloat("spi", Player.spi);
						PlayerPrefs.SetFloat("hgs", Player.hgs);
						PlayerPrefs.SetFloat("OTP1", GunSystem.OTP1);
						PlayerPrefs.SetFloat("OTP2", GunSystem.OTP2);
						PlayerPrefs.SetFloat("OTP3", GunSystem.OTP3);
						PlayerPrefs.SetFloat("oneP", PowerUpCarryRing.oneP);
						PlayerPrefs.SetFloat("twoP", PowerUpCarryRing.twoP);
						PlayerPrefs.SetFloat("threeP", PowerUpCarryRing.threeP);
						PlayerPrefs.SetFloat("fourP", PowerUpCarryRing.fourP);
						PlayerPrefs.SetFloat("fiveP", PowerUpCarryRing.fiveP);
						PlayerPrefs.SetFloat("curAm1",PowerUpCarryRing.curAm1);
						PlayerPrefs.SetFloat("curAm3",PowerUpCarryRing.curAm3);
						PlayerPrefs.SetFloat("curAm2",PowerUpCarryRing.curAm2);
						PlayerPrefs.SetFloat("oneA", PowerUpCarryRing.oneA);
						PlayerPrefs.SetFloat("twoA", PowerUpCarryRing.twoA);
						PlayerPrefs.SetFloat("threeA", PowerUpCarryRing.threeA);
						PlayerPrefs.SetFloat("fourA", PowerUpCarryRing.fourA);
						PlayerPrefs.SetFloat("fiveA", PowerUpCarryRing.fiveA);
						PlayerPrefs.SetInt("oneB", PowerUpCarryRing.oneB);
						PlayerPrefs.SetInt("twoB", PowerUpCarryRing.twoB);
						PlayerPrefs.SetInt("threeB", PowerUpCarryRing.threeB);
						PlayerPrefs.SetInt("fourB", PowerUpCarryRing.fourB);
						PlayerPrefs.SetInt("fiveB", PowerUpCarryRing.fiveB);
						PlayerPrefs.SetInt("oneBi", PowerUpCarryRing.oneBi);
						PlayerPrefs.SetInt("twoBi", PowerUpCarryRing.twoBi);
						PlayerPrefs.SetInt("threeBi", PowerUpCarryRing.threeBi);
						PlayerPrefs.SetInt("fourBi", PowerUpCarryRing.fourBi);
						PlayerPrefs.SetInt("fiveBi", PowerUpCarryRing.fiveBi);
						PlayerPrefs.SetInt("armSet", ArmourOnPlane.armSet);
						PlayerPrefs.SetFloat("armHP", Player.armHP);
						PlayerPrefs.SetFloat("armMHP", Player.armMHP);

						PlayerPrefs.SetFloat("tempAD", Player.tempAD);
						PlayerPrefs.SetFloat("tempAHP", Player.tempAHP);
						PlayerPrefs.SetFloat("tempAR", Player.tempAR);
						PlayerPrefs.SetFloat("tempAFR", Player.tempAFR);
						PlayerPrefs.SetFloat("ADDam", Player.ADDam);
						PlayerPrefs.SetFloat("ADHpa", Player.ADHpa);
						PlayerPrefs.SetFloat("ADSp", Player.ADSp);
						PlayerPrefs.SetFloat("ADRan", Player.ADRan);
						PlayerPrefs.SetFloat("ADFr", Player.ADFr);
						PlayerPrefs.SetFloat("ArmTier", FlipArmour.tier);
						PlayerPrefs.SetInt("tier1", PowerUpCraftingTwo.tier1);
						PlayerPrefs.SetInt("tier2", PowerUpCraftingTwo.tier2);
						PlayerPrefs.SetInt("tier3", PowerUpCraftingTwo.tier3);
						PlayerPrefs.SetInt("tier4", PowerUpCraftingTwo.tier4);
						PlayerPrefs.SetInt("tier5", PowerUpCraftingTwo.tier5);
						PlayerPrefs.SetFloat("pup1", PUPCraftingStore.Pup1);
						PlayerPrefs.SetFloat("pup2", PUPCraftingStore.Pup2);
						PlayerPrefs.SetFloat("pup3", PUPCraftingStore.Pup3);
						PlayerPrefs.SetFloat("pup4", PUPCraftingStore.Pup4);
						PlayerPrefs.SetFloat("theArr1", PUPCraftingStore.theArr1);
						PlayerPrefs.SetFloat("theArr2", PUPCraftingStore.theArr2);
						PlayerPrefs.SetFloat("theArr3", PUPCraftingStore.theArr3);
						PlayerPrefs.SetFloat("theArr4", PUPCraftingStore.theArr4);
						PlayerPrefs.SetFloat("theArr5", PUPCraftingStore.theArr5);
						PlayerPrefs.SetFloat("theArr6", PUPCraftingStore.theArr6);
						PlayerPrefs.SetFloat("theArr7", PUPCraftingStore.theArr7);
						PlayerPrefs.SetFloat("theArr8", PUPCraftingStore.theArr8);
						PlayerPrefs.SetFloat("theArr9", PUPCraftingStore.theArr9);
						PlayerPrefs.SetFloat("theArr10", PUPCraftingStore.theArr10);
						PlayerPrefs.SetFloat("theArr11", PUPCraftingStore.theArr11);
						PlayerPrefs.SetFloat("theArr12", PUPCraftingStore.theArr12);
						PlayerPrefs.SetFloat("theArr13", PUPCraftingStore.theArr13);
						PlayerPrefs.SetFloat("theArr14", PUPCraftingStore.theArr14);
						PlayerPrefs.SetFloat("theArr15", PUPCraftingStore.theArr15);
						PlayerPrefs.SetFloat("theArr16", PUPCraftingStore.theArr16);
						PlayerPrefs.SetFloat("theArr17", PUPCraftingStore.theArr17);
						PlayerPrefs.SetFloat("theArr18", PUPCraftingStore.theArr18);
						PlayerPrefs.SetFloat("P2theArr1", PUPCraftingStore.P2theArr1);
						PlayerPrefs.SetFloat("P2theArr2", PUPCraftingStore.P2theArr2);
						PlayerPrefs.SetFloat("P2theArr3", PUPCraftingStore.P2theArr3);
						PlayerPrefs.SetFloat("P2theArr4", PUPCraftingStore.P2theArr4);
						PlayerPrefs.SetFloat("P2theArr5", PUPCraftingStore.P2theArr5);
						PlayerPrefs.SetFloat("P2theArr6", PUPCraftingStore.P2theArr6);
						PlayerPrefs.SetFloat("P2theArr7", PUPCraftingStore.P2theArr7);
						PlayerPrefs.SetFloat("P2theArr8", PUPCraftingStore.P2theArr8);
						PlayerPrefs.SetFloat("P2theArr9", PUPCraftingStore.P2theArr9);
						PlayerPrefs.SetFloat("P2theArr10", PUPCraftingStore.P2theArr10);
						PlayerPrefs.SetFloat("P2theArr11", PUPCraftingStore.P2theArr11);
						PlayerPrefs.SetFloat("P2theArr12", PUPCraftingStore.P2theArr12);
						PlayerPrefs.SetFloat("P2theArr13", PUPCraftingStore.P2theArr13);
						PlayerPrefs.SetFloat("P2theArr14", PUPCraftingStore.P2theArr14);
						PlayerPrefs.SetFloat("P2theArr15", PUPCraftingStore.P2theArr15);
						PlayerPrefs.SetFloat("P2theArr16", PUPCraftingStore.P2theArr16);
						PlayerPrefs.SetFloat("P2theArr17", PUPCraftingStore.P2theArr17);
						PlayerPrefs.SetFloat("P2theArr18", PUPCraftingStore.P2theArr18);
						PlayerPrefs.SetFloat("P3theArr1", PUPCraftingStore.P3theArr1);
						PlayerPrefs.SetFloat("P3theArr2", PUPCraftingStore.P3theArr2);
						PlayerPrefs.SetFloat("P3theArr3", PUPCraftingStore.P3theArr3);
						PlayerPrefs.SetFloat("P3theArr4", PUPCraftingStore.P3theArr4);
						PlayerPrefs.SetFloat("P3theArr5", PUPCraftingStore.P3theArr5);
						PlayerPrefs.SetFloat("P3theArr6", PUPCraftingStore.P3theArr6);
						PlayerPrefs.SetFloat("P3theArr7", PUPCraftingStore.P3theArr7);
						PlayerPrefs.SetFloat("P3theArr8", PUPCraftingStore.P3theArr8);
						PlayerPrefs.SetFloat("P3theArr9", PUPCraftingStore.P3theArr9);
						PlayerPrefs.SetFloat("P3theArr10", PUPCraftingStore.P3theArr10);
						PlayerPrefs.SetFloat("P3theArr11", PUPCraftingStore.P3theArr11);
						PlayerPrefs.SetFloat("P3theArr12", PUPCraftingStore.P3theArr12);
						PlayerPrefs.SetFloat("P3theArr13", PUPCraftingStore.P3theArr13);
						PlayerPrefs.SetFloat("P3theArr14", PUPCraftingStore.P3theArr14);
						PlayerPrefs.SetFloat("P3theArr15", PUPCraftingStore.P3theArr15);
						PlayerPrefs.SetFloat("P3theArr16", PUPCraftingStore.P3theArr16);
						PlayerPrefs.SetFloat("P3theArr17", PUPCraftingStore.P3theArr17);
						PlayerPrefs.SetFloat("P3theArr18", PUPCraftingStore.P3theArr18);
						PlayerPrefs.SetFloat("P4theArr1", PUPCraftingStore.P4theArr1);
						PlayerPrefs.SetFloat("P4theArr2", PUPCraftingStore.P4theArr2);
						PlayerPrefs.SetFloat("P4theArr3", PUPCraftingStore.P4theArr3);
						PlayerPrefs.SetFloat("P4theArr4", PUPCraftingStore.P4theArr4);
						PlayerPrefs.SetFloat("P4theArr5", PUPCraftingStore.P4theArr5);
						PlayerPrefs.SetFloat("P4theArr6", PUPCraftingStore.P4theArr6);
						PlayerPrefs.SetFloat("P4theArr7", PUPCraftingStore.P4theArr7);
						PlayerPrefs.SetFloat("P4theArr8", PUPCraftingStore.P4theArr8);
						PlayerPrefs.SetFloat("P4theArr9", PUPCraftingStore.P4theArr9);
						PlayerPrefs.SetFloat("P4theArr10", PUPCraftingStore.P4theArr10);
						PlayerPrefs.SetFloat("P4theArr11", PUPCraftingStore.P4theArr11);
						PlayerPrefs.SetFloat("P4theArr12", PUPCraftingStore.P4theArr12);
						PlayerPrefs.SetFloat("P4theArr13", PUPCraftingStore.P4theArr13);
						PlayerPrefs.SetFloat("P4theArr14", PUPCraftingStore.P4theArr14);
						PlayerPrefs.SetFloat("P4theArr15", PUPCraftingStore.P4theArr15);
						PlayerPrefs.SetFloat("P4theArr16", PUPCraftingStore.P4theArr16);
						PlayerPrefs.SetFloat("P4theArr17", PUPCraftingStore.P4theArr17);
						PlayerPrefs.SetFloat("P4theArr18", PUPCraftingStore.P4theArr18);

						// Values saved only by this branch: twenty ammo values from UICharacter,
						// then PUPCraftingStore groups P5 to P19. That makes 19 groups of 18
						// entries in total here, against 4 for the boss exit.
						PlayerPrefs.SetFloat("ammo1",UICharacter.ammo1);
						PlayerPrefs.SetFloat("ammo2",UICharacter.ammo2);
						PlayerPrefs.SetFloat("ammo3",UICharacter.ammo3);
						PlayerPrefs.SetFloat("ammo4",UICharacter.ammo4);
						PlayerPrefs.SetFloat("ammo5",UICharacter.ammo5);
						PlayerPrefs.SetFloat("ammo6",UICharacter.ammo6);
						PlayerPrefs.SetFloat("ammo7",UICharacter.ammo7);
						PlayerPrefs.SetFloat("ammo8",UICharacter.ammo8);
						PlayerPrefs.SetFloat("ammo9",UICharacter.ammo9);
						PlayerPrefs.SetFloat("ammo10",UICharacter.ammo10);
						PlayerPrefs.SetFloat("ammo11",UICharacter.ammo11);
						PlayerPrefs.SetFloat("ammo12",UICharacter.ammo12);
						PlayerPrefs.SetFloat("ammo13",UICharacter.ammo13);
						PlayerPrefs.SetFloat("ammo14",UICharacter.ammo14);
						PlayerPrefs.SetFloat("ammo15",UICharacter.ammo15);
						PlayerPrefs.SetFloat("ammo16",UICharacter.ammo16);
						PlayerPrefs.SetFloat("ammo17",UICharacter.ammo17);
						PlayerPrefs.SetFloat("ammo18",UICharacter.ammo18);
						PlayerPrefs.SetFloat("ammo19",UICharacter.ammo19);
						PlayerPrefs.SetFloat("ammo20",UICharacter.ammo20);
						// Group P5, entries 1 to 18. The following groups repeat this layout with
						// only the prefix number changed.
						PlayerPrefs.SetFloat("P5theArr1", PUPCraftingStore.P5theArr1);
						PlayerPrefs.SetFloat("P5theArr2", PUPCraftingStore.P5theArr2);
						PlayerPrefs.SetFloat("P5theArr3", PUPCraftingStore.P5theArr3);
						PlayerPrefs.SetFloat("P5theArr4", PUPCraftingStore.P5theArr4);
						PlayerPrefs.SetFloat("P5theArr5", PUPCraftingStore.P5theArr5);
						PlayerPrefs.SetFloat("P5theArr6", PUPCraftingStore.P5theArr6);
						PlayerPrefs.SetFloat("P5theArr7", PUPCraftingStore.P5theArr7);
						PlayerPrefs.SetFloat("P5theArr8", PUPCraftingStore.P5theArr8);
						PlayerPrefs.SetFloat("P5theArr9", PUPCraftingStore.P5theArr9);
						PlayerPrefs.SetFloat("P5theArr10", PUPCraftingStore.P5theArr10);
						PlayerPrefs.SetFloat("P5theArr11", PUPCraftingStore.P5theArr11);
						PlayerPrefs.SetFloat("P5theArr12", PUPCraftingStore.P5theArr12);
						PlayerPrefs.SetFloat("P5theArr13", PUPCraftingStore.P5theArr13);
						PlayerPrefs.SetFloat("P5theArr14", PUPCraftingStore.P5theArr14);
						PlayerPrefs.SetFloat("P5theArr15", PUPCraftingStore.P5theArr15);
						PlayerPrefs.SetFloat("P5theArr16", PUPCraftingStore.P5theArr16);
						PlayerPrefs.SetFloat("P5theArr17", PUPCraftingStore.P5theArr17);
						PlayerPrefs.SetFloat("P5theArr18", PUPCraftingStore.P5theArr18);
						PlayerPrefs.SetFloat("P6theArr1", PUPCraftingStore.P6theArr1);
						PlayerPrefs.SetFloat("P6theArr2", PUPCraftingStore.P6theArr2);
						PlayerPrefs.SetFloat("P6theArr3", PUPCraftingStore.P6theArr3);
						PlayerPrefs.SetFloat("P6theArr4", PUPCraftingStore.P6theArr4);
						PlayerPrefs.SetFloat("P6theArr5", PUPCraftingStore.P6theArr5);
						PlayerPrefs.SetFloat("P6theArr6", PUPCraftingStore.P6theArr6);
						PlayerPrefs.SetFloat("P6theArr7", PUPCraftingStore.P6theArr7);
						PlayerPrefs.SetFloat("P6theArr8", PUPCraftingStore.P6theArr8);
						PlayerPrefs.SetFloat("P6theArr9", PUPCraftingStore.P6theArr9);
						PlayerPrefs.SetFloat("P6theArr10", PUPCraftingStore.P6theArr10);
						PlayerPrefs.SetFloat("P6theArr11", PUPCraftingStore.P6theArr11);
						PlayerPrefs.SetFloat("P6theArr12", PUPCraftingStore.P6theArr12);
						PlayerPrefs.SetFloat("P6theArr13", PUPCraftingStore.P6theArr13);
						PlayerPrefs.SetFloat("P6theArr14", PUPCraftingStore.P6theArr14);
						PlayerPrefs.SetFloat("P6theArr15", PUPCraftingStore.P6theArr15);
						PlayerPrefs.SetFloat("P6theArr16", PUPCraftingStore.P6theArr16);
						PlayerPrefs.SetFloat("P6theArr17", PUPCraftingStore.P6theArr17);
						PlayerPrefs.SetFloat("P6theArr18", PUPCraftingStore.P6theArr18);
						PlayerPrefs.SetFloat("P7theArr1", PUPCraftingStore.P7theArr1);
						PlayerPrefs.SetFloat("P7theArr2", PUPCraftingStore.P7theArr2);
						PlayerPrefs.SetFloat("P7theArr3", PUPCraftingStore.P7theArr3);
						PlayerPrefs.SetFloat("P7theArr4", PUPCraftingStore.P7theArr4);
						PlayerPrefs.SetFloat("P7theArr5", PUPCraftingStore.P7theArr5);
						PlayerPrefs.SetFloat("P7theArr6", PUPCraftingStore.P7theArr6);
						PlayerPrefs.SetFloat("P7theArr7", PUPCraftingStore.P7theArr7);
						PlayerPrefs.SetFloat("P7theArr8", PUPCraftingStore.P7theArr8);
						PlayerPrefs.SetFloat("P7theArr9", PUPCraftingStore.P7theArr9);
						PlayerPrefs.SetFloat("P7theArr10", PUPCraftingStore.P7theArr10);
						PlayerPrefs.SetFloat("P7theArr11", PUPCraftingStore.P7theArr11);
						PlayerPrefs.SetFloat("P7theArr12", PUPCraftingStore.P7theArr12);
						PlayerPrefs.SetFloat("P7theArr13", PUPCraftingStore.P7theArr13);
						PlayerPrefs.SetFloat("P7theArr14", PUPCraftingStore.P7theArr14);
						PlayerPrefs.SetFloat("P7theArr15", PUPCraftingStore.P7theArr15);
						PlayerPrefs.SetFloat("P7theArr16", PUPCraftingStore.P7theArr16);
						PlayerPrefs.SetFloat("P7theArr17", PUPCraftingStore.P7theArr17);
						PlayerPrefs.SetFloat("P7theArr18", PUPCraftingStore.P7theArr18);
						PlayerPrefs.SetFloat("P8theArr1", PUPCraftingStore.P8theArr1);
						PlayerPrefs.SetFloat("P8theArr2", PUPCraftingStore.P8theArr2);
						PlayerPrefs.SetFloat("P8theArr3", PUPCraftingStore.P8theArr3);
						PlayerPrefs.SetFloat("P8theArr4", PUPCraftingStore.P8theArr4);
						PlayerPrefs.SetFloat("P8theArr5", PUPCraftingStore.P8theArr5);
						PlayerPrefs.SetFloat("P8theArr6", PUPCraftingStore.P8theArr6);
						PlayerPrefs.SetFloat("P8theArr7", PUPCraftingStore.P8theArr7);
						PlayerPrefs.SetFloat("P8theArr8", PUPCraftingStore.P8theArr8);
						PlayerPrefs.SetFloat("P8theArr9", PUPCraftingStore.P8theArr9);
						PlayerPrefs.SetFloat("P8theArr10", PUPCraftingStore.P8theArr10);
						PlayerPrefs.SetFloat("P8theArr11", PUPCraftingStore.P8theArr11);
						PlayerPrefs.SetFloat("P8theArr12", PUPCraftingStore.P8theArr12);
						PlayerPrefs.SetFloat("P8theArr13", PUPCraftingStore.P8theArr13);
						PlayerPrefs.SetFloat("P8theArr14", PUPCraftingStore.P8theArr14);
						PlayerPrefs.SetFloat("P8theArr15", PUPCraftingStore.P8theArr15);
						PlayerPrefs.SetFloat("P8theArr16", PUPCraftingStore.P8theArr16);
						PlayerPrefs.SetFloat("P8theArr17", PUPCraftingStore.P8theArr17);
						PlayerPrefs.SetFloat("P8theArr18", PUPCraftingStore.P8theArr18);
						PlayerPrefs.SetFloat("P9theArr1", PUPCraftingStore.P9theArr1);
						PlayerPrefs.SetFloat("P9theArr2", PUPCraftingStore.P9theArr2);
						PlayerPrefs.SetFloat("P9theArr3", PUPCraftingStore.P9theArr3);
						PlayerPrefs.SetFloat("P9theArr4", PUPCraftingStore.P9theArr4);
						PlayerPrefs.SetFloat("P9theArr5", PUPCraftingStore.P9theArr5);
						PlayerPrefs.SetFloat("P9theArr6", PUPCraftingStore.P9theArr6);
						PlayerPrefs.SetFloat("P9theArr7", PUPCraftingStore.P9theArr7);
						PlayerPrefs.SetFloat("P9theArr8", PUPCraftingStore.P9theArr8);
						PlayerPrefs.SetFloat("P9theArr9", PUPCraftingStore.P9theArr9);
						PlayerPrefs.SetFloat("P9theArr10", PUPCraftingStore.P9theArr10);
						PlayerPrefs.SetFloat("P9theArr11", PUPCraftingStore.P9theArr11);
						PlayerPrefs.SetFloat("P9theArr12", PUPCraftingStore.P9theArr12);
						PlayerPrefs.SetFloat("P9theArr13", PUPCraftingStore.P9theArr13);
						PlayerPrefs.SetFloat("P9theArr14", PUPCraftingStore.P9theArr14);
						PlayerPrefs.SetFloat("P9theArr15", PUPCraftingStore.P9theArr15);
						PlayerPrefs.SetFloat("P9theArr16", PUPCraftingStore.P9theArr16);
						PlayerPrefs.SetFloat("P9theArr17", PUPCraftingStore.P9theArr17);
						PlayerPrefs.SetFloat("P9theArr18", PUPCraftingStore.P9theArr18);
						// From P10 on the prefix has two digits, so P10theArr1 and P1 keys cannot
						// collide: no P1 prefix exists, since the first group uses bare theArr.
						PlayerPrefs.SetFloat("P10theArr1", PUPCraftingStore.P10theArr1);
						PlayerPrefs.SetFloat("P10theArr2", PUPCraftingStore.P10theArr2);
						PlayerPrefs.SetFloat("P10theArr3", PUPCraftingStore.P10theArr3);
						PlayerPrefs.SetFloat("P10theArr4", PUPCraftingStore.P10theArr4);
						PlayerPrefs.SetFloat("P10theArr5", PUPCraftingStore.P10theArr5);
						PlayerPrefs.SetFloat("P10theArr6", PUPCraftingStore.P10theArr6);
						PlayerPrefs.SetFloat("P10theArr7", PUPCraftingStore.P10theArr7);
						PlayerPrefs.SetFloat("P10theArr8", PUPCraftingStore.P10theArr8);
						PlayerPrefs.SetFloat("P10theArr9", PUPCraftingStore.P10theArr9);
						PlayerPrefs.SetFloat("P10theArr10", PUPCraftingStore.P10theArr10);
						PlayerPrefs.SetFloat("P10theArr11", PUPCraftingStore.P10theArr11);
						PlayerPrefs.SetFloat("P10theArr12", PUPCraftingStore.P10theArr12);
						PlayerPrefs.SetFloat("P10theArr13", PUPCraftingStore.P10theArr13);
						PlayerPrefs.SetFloat("P10theArr14", PUPCraftingStore.P10theArr14);
						PlayerPrefs.SetFloat("P10theArr15", PUPCraftingStore.P10theArr15);
						PlayerPrefs.SetFloat("P10theArr16", PUPCraftingStore.P10theArr16);
						PlayerPrefs.SetFloat("P10theArr17", PUPCraftingStore.P10theArr17);
						PlayerPrefs.SetFloat("P10theArr18", PUPCraftingStore.P10theArr18);
						PlayerPrefs.SetFloat("P11theArr1", PUPCraftingStore.P11theArr1);
						PlayerPrefs.SetFloat("P11theArr2", PUPCraftingStore.P11theArr2);
						PlayerPrefs.SetFloat("P11theArr3", PUPCraftingStore.P11theArr3);
						PlayerPrefs.SetFloat("P11theArr4", PUPCraftingStore.P11theArr4);
						PlayerPrefs.SetFloat("P11theArr5", PUPCraftingStore.P11theArr5);
						PlayerPrefs.SetFloat("P11theArr6", PUPCraftingStore.P11theArr6);
						PlayerPrefs.SetFloat("P11theArr7", PUPCraftingStore.P11theArr7);
						PlayerPrefs.SetFloat("P11theArr8", PUPCraftingStore.P11theArr8);
						PlayerPrefs.SetFloat("P11theArr9", PUPCraftingStore.P11theArr9);
						PlayerPrefs.SetFloat("P11theArr10", PUPCraftingStore.P11theArr10);
						PlayerPrefs.SetFloat("P11theArr11", PUPCraftingStore.P11theArr11);
						PlayerPrefs.SetFloat("P11theArr12", PUPCraftingStore.P11theArr12);
						PlayerPrefs.SetFloat("P11theArr13", PUPCraftingStore.P11theArr13);
						PlayerPrefs.SetFloat("P11theArr14", PUPCraftingStore.P11theArr14);
						PlayerPrefs.SetFloat("P11theArr15", PUPCraftingStore.P11theArr15);
						PlayerPrefs.SetFloat("P11theArr16", PUPCraftingStore.P11theArr16);
						PlayerPrefs.SetFloat("P11theArr17", PUPCraftingStore.P11theArr17);
						PlayerPrefs.SetFloat("P11theArr18", PUPCraftingStore.P11theArr18);
						PlayerPrefs.SetFloat("P12theArr1", PUPCraftingStore.P12theArr1);
						PlayerPrefs.SetFloat("P12theArr2", PUPCraftingStore.P12theArr2);
						PlayerPrefs.SetFloat("P12theArr3", PUPCraftingStore.P12theArr3);
						PlayerPrefs.SetFloat("P12theArr4", PUPCraftingStore.P12theArr4);
						PlayerPrefs.SetFloat("P12theArr5", PUPCraftingStore.P12theArr5);
						PlayerPrefs.SetFloat("P12theArr6", PUPCraftingStore.P12theArr6);
						PlayerPrefs.SetFloat("P12theArr7", PUPCraftingStore.P12theArr7);
						PlayerPrefs.SetFloat("P12theArr8", PUPCraftingStore.P12theArr8);
						PlayerPrefs.SetFloat("P12theArr9", PUPCraftingStore.P12theArr9);
						PlayerPrefs.SetFloat("P12theArr10", PUPCraftingStore.P12theArr10);
						PlayerPrefs.SetFloat("P12theArr11", PUPCraftingStore.P12theArr11);
						PlayerPrefs.SetFloat("P12theArr12", PUPCraftingStore.P12theArr12);
						PlayerPrefs.SetFloat("P12theArr13", PUPCraftingStore.P12theArr13);
						PlayerPrefs.SetFloat("P12theArr14", PUPCraftingStore.P12theArr14);
						PlayerPrefs.SetFloat("P12theArr15", PUPCraftingStore.P12theArr15);
						PlayerPrefs.SetFloat("P12theArr16", PUPCraftingStore.P12theArr16);
						PlayerPrefs.SetFloat("P12theArr17", PUPCraftingStore.P12theArr17);
						PlayerPrefs.SetFloat("P12theArr18", PUPCraftingStore.P12theArr18);
						PlayerPrefs.SetFloat("P13theArr1", PUPCraftingStore.P13theArr1);
						PlayerPrefs.SetFloat("P13theArr2", PUPCraftingStore.P13theArr2);
						PlayerPrefs.SetFloat("P13theArr3", PUPCraftingStore.P13theArr3);
						PlayerPrefs.SetFloat("P13theArr4", PUPCraftingStore.P13theArr4);
						PlayerPrefs.SetFloat("P13theArr5", PUPCraftingStore.P13theArr5);
						PlayerPrefs.SetFloat("P13theArr6", PUPCraftingStore.P13theArr6);
						PlayerPrefs.SetFloat("P13theArr7", PUPCraftingStore.P13theArr7);
						PlayerPrefs.SetFloat("P13theArr8", PUPCraftingStore.P13theArr8);
						PlayerPrefs.SetFloat("P13theArr9", PUPCraftingStore.P13theArr9);
						PlayerPrefs.SetFloat("P13theArr10", PUPCraftingStore.P13theArr10);
						PlayerPrefs.SetFloat("P13theArr11", PUPCraftingStore.P13theArr11);
						PlayerPrefs.SetFloat("P13theArr12", PUPCraftingStore.P13theArr12);
						PlayerPrefs.SetFloat("P13theArr13", PUPCraftingStore.P13theArr13);
						PlayerPrefs.SetFloat("P13theArr14", PUPCraftingStore.P13theArr14);
						PlayerPrefs.SetFloat("P13theArr15", PUPCraftingStore.P13theArr15);
						PlayerPrefs.SetFloat("P13theArr16", PUPCraftingStore.P13theArr16);
						PlayerPrefs.SetFloat("P13theArr17", PUPCraftingStore.P13theArr17);
						PlayerPrefs.SetFloat("P13theArr18", PUPCraftingStore.P13theArr18);
						PlayerPrefs.SetFloat("P14theArr1", PUPCraftingStore.P14theArr1);
						PlayerPrefs.SetFloat("P14theArr2", PUPCraftingStore.P14theArr2);
						PlayerPrefs.SetFloat("P14theArr3", PUPCraftingStore.P14theArr3);
						PlayerPrefs.SetFloat("P14theArr4", PUPCraftingStore.P14theArr4);
						PlayerPrefs.SetFloat("P14theArr5", PUPCraftingStore.P14theArr5);
						PlayerPrefs.SetFloat("P14theArr6", PUPCraftingStore.P14theArr6);
						PlayerPrefs.SetFloat("P14theArr7", PUPCraftingStore.P14theArr7);
						PlayerPrefs.SetFloat("P14theArr8", PUPCraftingStore.P14theArr8);
						PlayerPrefs.SetFloat("P14theArr9", PUPCraftingStore.P14theArr9);
						PlayerPrefs.SetFloat("P14theArr10", PUPCraftingStore.P14theArr10);
						PlayerPrefs.SetFloat("P14theArr11", PUPCraftingStore.P14theArr11);
						PlayerPrefs.SetFloat("P14theArr12", PUPCraftingStore.P14theArr12);
						PlayerPrefs.SetFloat("P14theArr13", PUPCraftingStore.P14theArr13);
						PlayerPrefs.SetFloat("P14theArr14", PUPCraftingStore.P14theArr14);
						PlayerPrefs.SetFloat("P14theArr15", PUPCraftingStore.P14theArr15);
						PlayerPrefs.SetFloat("P14theArr16", PUPCraftingStore.P14theArr16);
						PlayerPrefs.SetFloat("P14theArr17", PUPCraftingStore.P14theArr17);
						PlayerPrefs.SetFloat("P14theArr18", PUPCraftingStore.P14theArr18);
						PlayerPrefs.SetFloat("P15theArr1", PUPCraftingStore.P15theArr1);
						PlayerPrefs.SetFloat("P15theArr2", PUPCraftingStore.P15theArr2);
						PlayerPrefs.SetFloat("P15theArr3", PUPCraftingStore.P15theArr3);
						PlayerPrefs.SetFloat("P15theArr4", PUPCraftingStore.P15theArr4);
						PlayerPrefs.SetFloat("P15theArr5", PUPCraftingStore.P15theArr5);
						PlayerPrefs.SetFloat("P15theArr6", PUPCraftingStore.P15theArr6);
						PlayerPrefs.SetFloat("P15theArr7", PUPCraftingStore.P15theArr7);
						PlayerPrefs.SetFloat("P15theArr8", PUPCraftingStore.P15theArr8);
						PlayerPrefs.SetFloat("P15theArr9", PUPCraftingStore.P15theArr9);
						PlayerPrefs.SetFloat("P15theArr10", PUPCraftingStore.P15theArr10);
						PlayerPrefs.SetFloat("P15theArr11", PUPCraftingStore.P15theArr11);
						PlayerPrefs.SetFloat("P15theArr12", PUPCraftingStore.P15theArr12);
						PlayerPrefs.SetFloat("P15theArr13", PUPCraftingStore.P15theArr13);
						PlayerPrefs.SetFloat("P15theArr14", PUPCraftingStore.P15theArr14);
						PlayerPrefs.SetFloat("P15theArr15", PUPCraftingStore.P15theArr15);
						PlayerPrefs.SetFloat("P15theArr16", PUPCraftingStore.P15theArr16);
						PlayerPrefs.SetFloat("P15theArr17", PUPCraftingStore.P15theArr17);
						PlayerPrefs.SetFloat("P15theArr18", PUPCraftingStore.P15theArr18);
						PlayerPrefs.SetFloat("P16theArr1", PUPCraftingStore.P16theArr1);
						PlayerPrefs.SetFloat("P16theArr2", PUPCraftingStore.P16theArr2);
						PlayerPrefs.SetFloat("P16theArr3", PUPCraftingStore.P16theArr3);
						PlayerPrefs.SetFloat("P16theArr4", PUPCraftingStore.P16theArr4);
						PlayerPrefs.SetFloat("P16theArr5", PUPCraftingStore.P16theArr5);
						PlayerPrefs.SetFloat("P16theArr6", PUPCraftingStore.P16theArr6);
						PlayerPrefs.SetFloat("P16theArr7", PUPCraftingStore.P16theArr7);
						PlayerPrefs.SetFloat("P16theArr8", PUPCraftingStore.P16theArr8);
						PlayerPrefs.SetFloat("P16theArr9", PUPCraftingStore.P16theArr9);
						PlayerPrefs.SetFloat("P16theArr10", PUPCraftingStore.P16theArr10);
						PlayerPrefs.SetFloat("P16theArr11", PUPCraftingStore.P16theArr11);
						PlayerPrefs.SetFloat("P16theArr12", PUPCraftingStore.P16theArr12);
						PlayerPrefs.SetFloat("P16theArr13", PUPCraftingStore.P16theArr13);
						PlayerPrefs.SetFloat("P16theArr14", PUPCraftingStore.P16theArr14);
						PlayerPrefs.SetFloat("P16theArr15", PUPCraftingStore.P16theArr15);
						PlayerPrefs.SetFloat("P16theArr16", PUPCraftingStore.P16theArr16);
						PlayerPrefs.SetFloat("P16theArr17", PUPCraftingStore.P16theArr17);
						PlayerPrefs.SetFloat("P16theArr18", PUPCraftingStore.P16theArr18);
						PlayerPrefs.SetFloat("P17theArr1", PUPCraftingStore.P17theArr1);
						PlayerPrefs.SetFloat("P17theArr2", PUPCraftingStore.P17theArr2);
						PlayerPrefs.SetFloat("P17theArr3", PUPCraftingStore.P17theArr3);
						PlayerPrefs.SetFloat("P17theArr4", PUPCraftingStore.P17theArr4);
						PlayerPrefs.SetFloat("P17theArr5", PUPCraftingStore.P17theArr5);
						PlayerPrefs.SetFloat("P17theArr6", PUPCraftingStore.P17theArr6);
						PlayerPrefs.SetFloat("P17theArr7", PUPCraftingStore.P17theArr7);
						PlayerPrefs.SetFloat("P17theArr8", PUPCraftingStore.P17theArr8);
						PlayerPrefs.SetFloat("P17theArr9", PUPCraftingStore.P17theArr9);
						PlayerPrefs.SetFloat("P17theArr10", PUPCraftingStore.P17theArr10);
						PlayerPrefs.SetFloat("P17theArr11", PUPCraftingStore.P17theArr11);
						PlayerPrefs.SetFloat("P17theArr12", PUPCraftingStore.P17theArr12);
						PlayerPrefs.SetFloat("P17theArr13", PUPCraftingStore.P17theArr13);
						PlayerPrefs.SetFloat("P17theArr14", PUPCraftingStore.P17theArr14);
						PlayerPrefs.SetFloat("P17theArr15", PUPCraftingStore.P17theArr15);
						PlayerPrefs.SetFloat("P17theArr16", PUPCraftingStore.P17theArr16);
						PlayerPrefs.SetFloat("P17theArr17", PUPCraftingStore.P17theArr17);
						PlayerPrefs.SetFloat("P17theArr18", PUPCraftingStore.P17theArr18);
						PlayerPrefs.SetFloat("P18theArr1", PUPCraftingStore.P18theArr1);
						PlayerPrefs.SetFloat("P18theArr2", PUPCraftingStore.P18theArr2);
						PlayerPrefs.SetFloat("P18theArr3", PUPCraftingStore.P18theArr3);
						PlayerPrefs.SetFloat("P18theArr4", PUPCraftingStore.P18theArr4);
						PlayerPrefs.SetFloat("P18theArr5", PUPCraftingStore.P18theArr5);
						PlayerPrefs.SetFloat("P18theArr6", PUPCraftingStore.P18theArr6);
						PlayerPrefs.SetFloat("P18theArr7", PUPCraftingStore.P18theArr7);
						PlayerPrefs.SetFloat("P18theArr8", PUPCraftingStore.P18theArr8);
						PlayerPrefs.SetFloat("P18theArr9", PUPCraftingStore.P18theArr9);
						PlayerPrefs.SetFloat("P18theArr10", PUPCraftingStore.P18theArr10);
						PlayerPrefs.SetFloat("P18theArr11", PUPCraftingStore.P18theArr11);
						PlayerPrefs.SetFloat("P18theArr12", PUPCraftingStore.P18theArr12);
						PlayerPrefs.SetFloat("P18theArr13", PUPCraftingStore.P18theArr13);
						PlayerPrefs.SetFloat("P18theArr14", PUPCraftingStore.P18theArr14);
						PlayerPrefs.SetFloat("P18theArr15", PUPCraftingStore.P18theArr15);
						PlayerPrefs.SetFloat("P18theArr16", PUPCraftingStore.P18theArr16);
						PlayerPrefs.SetFloat("P18theArr17", PUPCraftingStore.P18theArr17);
						PlayerPrefs.SetFloat("P18theArr18", PUPCraftingStore.P18theArr18);
						PlayerPrefs.SetFloat("P19theArr1", PUPCraftingStore.P19theArr1);
						PlayerPrefs.SetFloat("P19theArr2", PUPCraftingStore.P19theArr2);
						PlayerPrefs.SetFloat("P19theArr3", PUPCraftingStore.P19theArr3);
						PlayerPrefs.SetFloat("P19theArr4", PUPCraftingStore.P19theArr4);
						PlayerPrefs.SetFloat("P19theArr5", PUPCraftingStore.P19theArr5);
						PlayerPrefs.SetFloat("P19theArr6", PUPCraftingStore.P19theArr6);
						PlayerPrefs.SetFloat("P19theArr7", PUPCraftingStore.P19theArr7);
						PlayerPrefs.SetFloat("P19theArr8", PUPCraftingStore.P19theArr8);
						PlayerPrefs.SetFloat("P19theArr9", PUPCraftingStore.P19theArr9);
						PlayerPrefs.SetFloat("P19theArr10", PUPCraftingStore.P19theArr10);
						PlayerPrefs.SetFloat("P19theArr11", PUPCraftingStore.P19theArr11);
						PlayerPrefs.SetFloat("P19theArr12", PUPCraftingStore.P19theArr12);
						PlayerPrefs.SetFloat("P19theArr13", PUPCraftingStore.P19theArr13);
						PlayerPrefs.SetFloat("P19theArr14", PUPCraftingStore.P19theArr14);
						PlayerPrefs.SetFloat("P19theArr15", PUPCraftingStore.P19theArr15);
						PlayerPrefs.SetFloat("P19theArr16", PUPCraftingStore.P19theArr16);
						PlayerPrefs.SetFloat("P19theArr17", PUPCraftingStore.P19theArr17);
						PlayerPrefs.SetFloat("P19theArr18", PUPCraftingStore.P19theArr18);
						// Same destination as the boss exit, but this branch leaves
						// PixelBoyVillageSpawn.spawnNum and Player.dunglvl unchanged.
						Application.LoadLevel("Town");
					}else{
						// Plain door: loads LoadingUI with no PlayerPrefs writes in this class and
						// no change to lvl2.
						Application.LoadLevel("LoadingUI");
					}

				}
			}
		}
	}
}
