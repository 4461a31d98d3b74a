/*
 * Saves the player's state between floors and then moves the game to the next scene. Start picks a
 * target by floor and the static newBB flag: a boss scene loads at once, or DungeonGenerator
 * begins loading in the background with activation held back. Start also draws random,
 * non-repeating texture indices for twelve board materials and writes a large snapshot of Player,
 * GunSystem, power-up, armour, crafting and ammo statics to PlayerPrefs. Update first shows decoy
 * textures on the first four boards and then the real picks. OnGUI's button starts a fade and sets
 * execute; one second later Update makes a single scene change, guarded by checkA.
 */
using UnityEngine;

[System.Serializable]
public class LoadingScript : MonoBehaviour {

	public bool boss=true;
	static public bool bossbug;
	/// <summary>
	/// Static, so it keeps its value across scene loads. Start and Update both branch on it, and
	/// Start also stores it in PlayerPrefs as "newbb" through numyy.
	/// </summary>
	static public bool newBB;
	/// <summary>
	/// Set in Start to a random integer from 0 to 999, since Unity's integer Random.Range excludes
	/// its upper bound; Update compares it before choosing a scene.
	/// </summary>
	public int num;

	static public int monsta;
	static public int killd;
	static public int cnc;
	static public int keyk;
	// Reset by RandomGenerationCode at the start of a floor; nothing else reads them.
	static public int keysfound;
	static public int blueLock;
	static public int rooms;
	static public int posMush;
	static public int negMush;
	static public int dmgT;

	/// <summary>
	/// GUIStyle for the continue button that OnGUI draws with an empty label, so its look comes
	/// only from this style.
	/// </summary>
	public GUIStyle cont;
	public GUITexture guii;
	/// <summary>
	/// Copy of numyy taken at the end of Start: 1 when newBB was set, otherwise 0.
	/// </summary>
	public float checkyy;
	/// <summary>
	/// Copy of the static BT flag taken at the end of Start.
	/// </summary>
	public bool check2;
	static public bool BT;
	
	/// <summary>
	/// Holds newBB as a number (1 or 0), because the snapshot stores it with PlayerPrefs.SetFloat
	/// under "newbb".
	/// </summary>
	public float numyy;
	static public bool BossBeater;

	static public bool Loada;
	public GUITexture guiLoading;
	public GUITexture guiBoss;
	/// <summary>
	/// Update clears this text on every frame while yesI is true.
	/// </summary>
	public GUIText scoreSteal;
	/// <summary>
	/// Counts down at fiver units per second while yesI is true, then sticks at 0; see Update.
	/// </summary>
	public float losss;
	public bool yesI;
	/// <summary>
	/// Rate, per second, at which losss falls in Update.
	/// </summary>
	public float fiver;
	public GUITexture glass;
	public GUITexture scoreSt;
	public ParticleSystem pep;
	public Transform board;
	static public bool quickLoad;
	public TextMesh[] bonus;
	/// <summary>
	/// These four are static, so they outlive this object; when Start skips choosing pick4 (floor
	/// below 1), pick4 keeps whatever value it last had.
	/// </summary>
	static public int pick1;
	static public int pick2;
	static public int pick3;
	static public int pick4;
	/// <summary>
	/// Start fills only indices 4 to 11, so the array needs at least 12 elements. Each entry is an
	/// index into boardTex from 0 to 14.
	/// </summary>
	public int[] othaPick;
	/// <summary>
	/// Needs at least 15 textures, because othaPick values reach 14, and pick4 can equal specNum,
	/// which is at most 13 on the pickCheck path.
	/// </summary>
	public Texture[] boardTex;
	/// <summary>
	/// Twelve materials are used. Index 0 to 3 show fake then real picks; 4 to 11 show othaPick
	/// textures. Because the assets themselves are changed, every renderer that shares one of these
	/// materials changes with it.
	/// </summary>
	public Material[] mainBoards;
	/// <summary>
	/// Set by the OnGUI button. From then on Update advances timer and makes the scene change after
	/// one second.
	/// </summary>
	public bool execute;
	/// <summary>
	/// Seconds since the button was pressed; only counts while execute is true.
	/// </summary>
	public float timer;
	/// <summary>
	/// Set true in Start and cleared after the first transition, so later frames and repeated
	/// button presses never start a second scene load.
	/// </summary>
	public bool checkA;
	/// <summary>
	/// Holds the background load of DungeonGenerator; it is assigned when newBB is false at Start,
	/// or on the boss path above floor 7 when the button is pressed.
	/// </summary>
	public AsyncOperation async;
	static public bool regen;
	/// <summary>
	/// Exclusive upper bound for pick1 to pick3, worked out in Start from the floor number and
	/// capped at 14.
	/// </summary>
	public int specNum;
	/// <summary>
	/// Seconds the decoy textures stay on the first four boards before Update swaps in the real
	/// picks.
	/// </summary>
	public float changePics = 0.65f;
	/// <summary>
	/// True when specNum came from the floor formula rather than the cap of 14; it makes pick4
	/// start at specNum itself.
	/// </summary>
	public bool pickCheck;
	/// <summary>
	/// Reset in Start and grown by Update; compared against changePics to choose fake or real
	/// textures.
	/// </summary>
	public float picTimer;

	/// <summary>
	/// Decoy indices from 0 to 12, shown on boards 0 to 3 for the first changePics seconds; unlike
	/// the real picks they may repeat.
	/// </summary>
	public int fakePick1;
	public int fakePick2;
	public int fakePick3;
	public int fakePick4;


	/// <summary>
	/// Runs once when the scene starts. In order, it starts the scene load, picks textures, then
	/// writes the save snapshot. The PlayerPrefs writes read the floor number before Update raises
	/// it, so "dung" here holds the current floor.
	/// </summary>
	void Start() 
	{
		// Restarts the decoy period so that each loading screen shows fake textures for its first
		// changePics seconds.
		picTimer = 0;

		// With newBB set, floors 3, 7, 11 and 15 go straight to BossAct1 to BossAct4. Any other
		// floor starts no load here, so async stays unset.
		if(LoadingScript.newBB)
		{
			if(Player.dunglvl == 15)
			{
				Application.LoadLevel("BossAct4");
				// Each boss branch sets SafeDoorScript.ready to true, while the dungeon branches
				// in Update set it to false before moving on.
				SafeDoorScript.ready = true;
			}

			else if(Player.dunglvl == 11)
			{
				Application.LoadLevel("BossAct3");
				SafeDoorScript.ready = true;
			}

			else if(Player.dunglvl == 7)
			{
				Application.LoadLevel("BossAct2");
				SafeDoorScript.ready = true;
			}

			else if(Player.dunglvl == 3)
			{
				Application.LoadLevel("BossAct1");
				SafeDoorScript.ready = true;
			}
		}

		else
		{
			// Starts loading DungeonGenerator in the background. This is the handle Update later
			// releases.
			async = Application.LoadLevelAsync("DungeonGenerator");
			// With activation off, Unity finishes loading but holds the new scene back until
			// Update sets this flag to true. The loading screen can therefore stay up until the
			// button is pressed.
			async.allowSceneActivation = false;
		}


		// Clears the transition state in case this component is reused; checkA must be true for
		// Update to perform its one scene change.
		timer = 0;
		checkA = true;
		// Example: on floor 2, 2*2+3 = 7, which is at most 14, so specNum is 7 and pickCheck is
		// true. On floor 6, 15 exceeds 14, so specNum is capped at 14 and pickCheck is false. The
		// cut-over is between floors 5 (specNum 13) and 6.
		if(Player.dunglvl*2+3 <= 14)
		{
			pickCheck = true;
			specNum = (int)(Player.dunglvl*2);
			specNum += 3;
		}
		else
		{
			specNum = 14;
			pickCheck = false;

		}

		// pick1 to pick3 are drawn from 0 to specNum-1 and made distinct by redrawing. This ends
		// only if specNum is at least 3, which holds whenever the floor number is 0 or more.
		pick1 = Random.Range(0,specNum);
		pick2 = Random.Range(0,specNum);
		// Redraws until pick2 differs from pick1.
		while(pick1 == pick2)
			pick2 = Random.Range(0,specNum);

		pick3 = Random.Range(0,specNum);
		// Redraws until pick3 differs from both earlier picks.
		while(pick3 == pick1 || pick3 == pick2)
			pick3 = Random.Range(0,specNum);

		// Below floor 1 this block is skipped and pick4 keeps its earlier static value.
		if(Player.dunglvl >= 1)
		{
			// On the pickCheck path pick4 is specNum itself, one past the range of the other
			// three, so the loop below never runs. Example: on floor 2, picks 1 to 3 come from 0
			// to 6 and pick4 is 7. Otherwise pick4 is a fresh draw from 0 to 13 that must differ
			// from the other three.
			if(pickCheck)
				pick4 = specNum;
			else
				pick4 = Random.Range(0,specNum);
			while(pick4 == pick3 || pick4 == pick2 || pick4 == pick1)
				pick4 = Random.Range(0,specNum);
		}

		// Decoy indices from 0 to 12 with no distinctness check.
		fakePick1 = Random.Range(0,13);
		fakePick2 = Random.Range(0,13);
		fakePick3 = Random.Range(0,13);
		fakePick4 = Random.Range(0,13);

		// Index 4 to 7 each get a texture from 0 to 14 that differs from the real pick of the
		// board in the same position (board 4 against pick1, board 5 against pick2, and so on).
		othaPick[4] = Random.Range(0,15);
		while(othaPick[4] == pick1)
			othaPick[4] = Random.Range(0,15);

		othaPick[5] = Random.Range(0,15);
		while(othaPick[5] == pick2)
			othaPick[5] = Random.Range(0,15);

		othaPick[6] = Random.Range(0,15);
		while(othaPick[6] == pick3)
			othaPick[6] = Random.Range(0,15);

		othaPick[7] = Random.Range(0,15);
		while(othaPick[7] == pick4)
			othaPick[7] = Random.Range(0,15);

		// Index 8 to 11 must differ from the same real pick and from the matching entry four
		// places earlier. After the swap in Update, boards k, k+4 and k+8 therefore show three
		// different textures.
		othaPick[8] = Random.Range(0,15);
		while(othaPick[8] == pick1 || othaPick[8] == othaPick[4])
			othaPick[8] = Random.Range(0,15);

		othaPick[9] = Random.Range(0,15);
		while(othaPick[9] == pick2 || othaPick[9] == othaPick[5])
			othaPick[9] = Random.Range(0,15);

		othaPick[10] = Random.Range(0,15);
		while(othaPick[10] == pick3 || othaPick[10] == othaPick[6])
			othaPick[10] = Random.Range(0,15);

		othaPick[11] = Random.Range(0,15);
		while(othaPick[11] == pick4 || othaPick[11] == othaPick[7])
			othaPick[11] = Random.Range(0,15);
		

		// The first four boards start on the decoys; Update replaces them with pick1 to pick4 once
		// picTimer passes changePics.
		mainBoards[0].mainTexture = boardTex[fakePick1];
		mainBoards[1].mainTexture = boardTex[fakePick2];
		mainBoards[2].mainTexture = boardTex[fakePick3];
		mainBoards[3].mainTexture = boardTex[fakePick4];
		mainBoards[4].mainTexture = boardTex[othaPick[4]];
		mainBoards[5].mainTexture = boardTex[othaPick[5]];
		mainBoards[6].mainTexture = boardTex[othaPick[6]];
		mainBoards[7].mainTexture = boardTex[othaPick[7]];
		mainBoards[8].mainTexture = boardTex[othaPick[8]];
		mainBoards[9].mainTexture = boardTex[othaPick[9]];
		mainBoards[10].mainTexture = boardTex[othaPick[10]];
		mainBoards[11].mainTexture = boardTex[othaPick[11]];

		// Stored as a number so the snapshot can record newBB with SetFloat.
		if(LoadingScript.newBB)
			numyy = 1;
		else
			numyy = 0;

		// From here on, the static state of several classes is written to PlayerPrefs, each value
		// under its own string key. A loader that reads these keys back must use exactly the same
		// spellings and the same Int or Float type.
		PlayerPrefs.SetInt("Start", 1);
		PlayerPrefs.SetFloat("hpp", Player.hpp);
		PlayerPrefs.SetFloat("MaxHP", Player.maxHP);
		// "curHP" is written from maxHP rather than from any current-health value, so the restored
		// state starts at full health.
		PlayerPrefs.SetFloat("curHP", Player.maxHP);
		PlayerPrefs.SetFloat("exp", Player.exp);
		PlayerPrefs.SetFloat("lvl", Player.lvl);
		PlayerPrefs.SetFloat("speed", Player.speed);
		// When any of ret1, ret2 or ret3 is set, "damage" and "fireRate" take the retdm and retfr
		// values instead of the base stats.
		if(Player.ret1 || Player.ret2 || Player.ret3)
		{
			PlayerPrefs.SetFloat("damage", Player.retdm);
			PlayerPrefs.SetFloat("fireRate", Player.retfr);
		}
		else
		{
			PlayerPrefs.SetFloat("damage", Player.damage);
			PlayerPrefs.SetFloat("fireRate", Player.fireRate);
		}
		
		PlayerPrefs.SetFloat("rangey", Player.rangey);
		// Holds the floor before the increment; on the dungeon paths Update overwrites "dung" with
		// the next floor just before activating the new scene.
		PlayerPrefs.SetFloat("dung", Player.dunglvl);
		PlayerPrefs.SetFloat("key", Player.key);
		PlayerPrefs.SetFloat("coin", Player.coin);
		PlayerPrefs.SetFloat("score", Player.score);

		PlayerPrefs.SetFloat("gun1", GunSystem.oneN);
		PlayerPrefs.SetFloat("gun2", GunSystem.twoN);
		PlayerPrefs.SetFloat("gun3", GunSystem.threeN);

		// retdm and retfr are also stored under their own keys, whichever branch filled "damage"
		// and "fireRate" above.
		PlayerPrefs.SetFloat("rethp", Player.rethp);
		PlayerPrefs.SetFloat("retdm", Player.retdm);
		PlayerPrefs.SetFloat("retfr", Player.retfr);
		PlayerPrefs.SetFloat("hii", Player.hii);
		PlayerPrefs.SetFloat("stats",Player.points);
		PlayerPrefs.SetFloat("lifesteal",Player.lifesteal);
		PlayerPrefs.SetFloat("spi", Player.spi);
		PlayerPrefs.SetFloat("hgs", Player.hgs);
		PlayerPrefs.SetFloat("OTP1",GunSystem.OTP1);
		PlayerPrefs.SetFloat("OTP2",GunSystem.OTP2);
		PlayerPrefs.SetFloat("OTP3",GunSystem.OTP3);
		// 1 when newBB was set at Start, otherwise 0.
		PlayerPrefs.SetFloat("newbb", numyy);

		PlayerPrefs.SetFloat("oneP",PowerUpCarryRing.oneP);
		PlayerPrefs.SetFloat("twoP",PowerUpCarryRing.twoP);
		PlayerPrefs.SetFloat("threeP",PowerUpCarryRing.threeP);
		PlayerPrefs.SetFloat("fourP",PowerUpCarryRing.fourP);
		PlayerPrefs.SetFloat("fiveP",PowerUpCarryRing.fiveP);
		PlayerPrefs.SetFloat("sixP",PowerUpCarryRing.sixP);
		PlayerPrefs.SetFloat("sevenP",PowerUpCarryRing.sevenP);
		PlayerPrefs.SetFloat("eightP",PowerUpCarryRing.eightP);
		PlayerPrefs.SetFloat("nineP",PowerUpCarryRing.nineP);
		PlayerPrefs.SetFloat("tenP",PowerUpCarryRing.tenP);
		PlayerPrefs.SetFloat("elevenP",PowerUpCarryRing.elevenP);
		PlayerPrefs.SetFloat("twelveP",PowerUpCarryRing.twelveP);
		PlayerPrefs.SetFloat("thirteenP",PowerUpCarryRing.thirteenP);
		PlayerPrefs.SetFloat("fourteenP",PowerUpCarryRing.fourteenP);
		PlayerPrefs.SetFloat("fifteenP",PowerUpCarryRing.fifteenP);
		PlayerPrefs.SetFloat("sixteenP",PowerUpCarryRing.sixteenP);
		PlayerPrefs.SetFloat("seventeenP",PowerUpCarryRing.seventeenP);
		PlayerPrefs.SetFloat("eighteenP",PowerUpCarryRing.eighteenP);
		PlayerPrefs.SetFloat("nineteenP",PowerUpCarryRing.nineteenP);
		PlayerPrefs.SetFloat("twentyP",PowerUpCarryRing.twentyP);
		PlayerPrefs.SetFloat("curAm1",PowerUpCarryRing.curAm1);
		PlayerPrefs.SetFloat("curAm3",PowerUpCarryRing.curAm3);
		PlayerPrefs.SetFloat("curAm2",PowerUpCarryRing.curAm2);

		// armSet and the five crafting tiers below use SetInt; the other values in this snapshot
		// use SetFloat.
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
		
		// Nineteen values from PUPCraftingStore, stored as "pup1" to "pup19".
		PlayerPrefs.SetFloat("pup1", PUPCraftingStore.Pup1);
		PlayerPrefs.SetFloat("pup2", PUPCraftingStore.Pup2);
		PlayerPrefs.SetFloat("pup3", PUPCraftingStore.Pup3);
		PlayerPrefs.SetFloat("pup4", PUPCraftingStore.Pup4);
		PlayerPrefs.SetFloat("pup5", PUPCraftingStore.Pup5);
		PlayerPrefs.SetFloat("pup6", PUPCraftingStore.Pup6);
		PlayerPrefs.SetFloat("pup7", PUPCraftingStore.Pup7);
		PlayerPrefs.SetFloat("pup8", PUPCraftingStore.Pup8);
		PlayerPrefs.SetFloat("pup9", PUPCraftingStore.Pup9);
		PlayerPrefs.SetFloat("pup10", PUPCraftingStore.Pup10);
		PlayerPrefs.SetFloat("pup11", PUPCraftingStore.Pup11);
		PlayerPrefs.SetFloat("pup12", PUPCraftingStore.Pup12);
		PlayerPrefs.SetFloat("pup13", PUPCraftingStore.Pup13);
		PlayerPrefs.SetFloat("pup14", PUPCraftingStore.Pup14);
		PlayerPrefs.SetFloat("pup15", PUPCraftingStore.Pup15);
		PlayerPrefs.SetFloat("pup16", PUPCraftingStore.Pup16);
		PlayerPrefs.SetFloat("pup17", PUPCraftingStore.Pup17);
		PlayerPrefs.SetFloat("pup18", PUPCraftingStore.Pup18);
		PlayerPrefs.SetFloat("pup19", PUPCraftingStore.Pup19);
		
		
		// The base group of nineteen values. Groups P2 to P19 below repeat the same nineteen-entry
		// pattern, with keys that carry the same prefix as the field.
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
		PlayerPrefs.SetFloat("theArr19", PUPCraftingStore.theArr19);
		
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
		PlayerPrefs.SetFloat("P2theArr19", PUPCraftingStore.P2theArr19);
		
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
		PlayerPrefs.SetFloat("P3theArr19", PUPCraftingStore.P3theArr19);
		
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
		PlayerPrefs.SetFloat("P4theArr19", PUPCraftingStore.P4theArr19);
		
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
		PlayerPrefs.SetFloat("P5theArr19", PUPCraftingStore.P5theArr19);
		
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
		PlayerPrefs.SetFloat("P6theArr19", PUPCraftingStore.P6theArr19);
		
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
		PlayerPrefs.SetFloat("P7theArr19", PUPCraftingStore.P7theArr19);
		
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
		PlayerPrefs.SetFloat("P8theArr19", PUPCraftingStore.P8theArr19);
		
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
		PlayerPrefs.SetFloat("P9theArr19", PUPCraftingStore.P9theArr19);
		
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
		PlayerPrefs.SetFloat("P10theArr19", PUPCraftingStore.P10theArr19);
		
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
		PlayerPrefs.SetFloat("P11theArr19", PUPCraftingStore.P11theArr19);
		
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
		PlayerPrefs.SetFloat("P12theArr19", PUPCraftingStore.P12theArr19);
		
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
		PlayerPrefs.SetFloat("P13theArr19", PUPCraftingStore.P13theArr19);
		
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
		PlayerPrefs.SetFloat("P14theArr19", PUPCraftingStore.P14theArr19);
		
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
		PlayerPrefs.SetFloat("P15theArr19", PUPCraftingStore.P15theArr19);
		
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
		PlayerPrefs.SetFloat("P16theArr19", PUPCraftingStore.P16theArr19);
		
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
		PlayerPrefs.SetFloat("P17theArr19", PUPCraftingStore.P17theArr19);
		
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
		PlayerPrefs.SetFloat("P18theArr19", PUPCraftingStore.P18theArr19);
		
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
		PlayerPrefs.SetFloat("P19theArr19", PUPCraftingStore.P19theArr19);
		
		
		// Twenty ammo counters from UICharacter, followed by activeOTU and OTU1 to OTU5.
		PlayerPrefs.SetFloat("ammo1", UICharacter.ammo1);
		PlayerPrefs.SetFloat("ammo2", UICharacter.ammo2);
		PlayerPrefs.SetFloat("ammo3", UICharacter.ammo3);
		PlayerPrefs.SetFloat("ammo4", UICharacter.ammo4);
		PlayerPrefs.SetFloat("ammo5", UICharacter.ammo5);
		PlayerPrefs.SetFloat("ammo6", UICharacter.ammo6);
		PlayerPrefs.SetFloat("ammo7", UICharacter.ammo7);
		PlayerPrefs.SetFloat("ammo8", UICharacter.ammo8);
		PlayerPrefs.SetFloat("ammo9", UICharacter.ammo9);
		PlayerPrefs.SetFloat("ammo10", UICharacter.ammo10);
		PlayerPrefs.SetFloat("ammo11", UICharacter.ammo11);
		PlayerPrefs.SetFloat("ammo12", UICharacter.ammo12);
		PlayerPrefs.SetFloat("ammo13", UICharacter.ammo13);
		PlayerPrefs.SetFloat("ammo14", UICharacter.ammo14);
		PlayerPrefs.SetFloat("ammo15", UICharacter.ammo15);
		PlayerPrefs.SetFloat("ammo16", UICharacter.ammo16);
		PlayerPrefs.SetFloat("ammo17", UICharacter.ammo17);
		PlayerPrefs.SetFloat("ammo18", UICharacter.ammo18);
		PlayerPrefs.SetFloat("ammo19", UICharacter.ammo19);
		PlayerPrefs.SetFloat("ammo20", UICharacter.ammo20);
		PlayerPrefs.SetFloat("activeOTU", UICharacter.activeOTU);
		PlayerPrefs.SetFloat("OTU1", UICharacter.OTU1);
		PlayerPrefs.SetFloat("OTU2", UICharacter.OTU2);
		PlayerPrefs.SetFloat("OTU3", UICharacter.OTU3);
		PlayerPrefs.SetFloat("OTU4", UICharacter.OTU4);
		PlayerPrefs.SetFloat("OTU5", UICharacter.OTU5);
		
		// Drawn after the snapshot; Update tests it only when choosing the scene after the button.
		num = UnityEngine.Random.Range(0,1000);
		
		
		// Records newBB (as 0 or 1) and BT as they stood at the end of Start.
		checkyy = numyy;
		check2 = LoadingScript.BT;


	}

	/// <summary>
	/// Runs each frame. It keeps the first four boards on fake or real textures, decays losss, and
	/// performs the one scene change once execute has been set for over a second.
	/// </summary>
	void Update() 
	{
		// Textures are reassigned on every frame, not only when the threshold is crossed, so
		// anything else that sets these four materials is overwritten by the next frame.
		picTimer+= Time.deltaTime;
		// Example: with changePics at 0.65, frames in the first 0.65 seconds show the fakePick
		// textures and every later frame shows pick1 to pick4.
		if(picTimer > changePics)
		{
			mainBoards[0].mainTexture = boardTex[pick1];
			mainBoards[1].mainTexture = boardTex[pick2];
			mainBoards[2].mainTexture = boardTex[pick3];
			mainBoards[3].mainTexture = boardTex[pick4];
		}
		else
		{
			mainBoards[0].mainTexture = boardTex[fakePick1];
			mainBoards[1].mainTexture = boardTex[fakePick2];
			mainBoards[2].mainTexture = boardTex[fakePick3];
			mainBoards[3].mainTexture = boardTex[fakePick4];
		}

		if(yesI)
		{
			// The subtraction can take losss a little below zero on one frame; the next frame
			// clamps it back to 0.
			if(losss <= 0)
				losss = 0;
			else
				losss -= Time.deltaTime*fiver;
			// Emptied on every frame while yesI holds, so any text set elsewhere during that time
			// does not stay.
			scoreSteal.text = "";
		}



		// timer only advances after the button sets execute, so the one-second wait counts from
		// the press.
		if(execute)
		{
			timer+= Time.deltaTime;

			// One second after the press the scene change runs; checkA limits it to a single time.
			if(timer > 1)
			{
				if(checkA)
				{
					// Checks run in order: floor 19 goes to CinamodScene, then the num test, then
					// newBB false takes the dungeon path, and any remaining case takes the boss
					// path.
					if(Player.dunglvl == 19)
					Application.LoadLevel("CinamodScene");
					else if(num == 99999)
					Application.LoadLevel("GlitchRoom");
					else if(LoadingScript.newBB == false)
					{

						// The dungeon path raises the floor by one, saves it as "dung", and
						// releases the scene held by the load Start began.
						SafeDoorScript.ready = false;

						// Example: on floor 4 with newBB false, dunglvl becomes 5, "dung" is saved
						// as 5, and DungeonGenerator activates.
						Player.dunglvl+=1;
						PlayerPrefs.SetFloat("dung",Player.dunglvl);
						// Depends on async having been set in Start, which happens only when newBB
						// was false then.
						async.allowSceneActivation = true;
					}
					else
					{
						// Boss path in Update: floor 7 loads BossAct2, floors above 7 go to
						// DungeonGenerator, and floors below 7 load BossAct1.
						if(Player.dunglvl == 7)
						{
							Application.LoadLevel("BossAct2");
							SafeDoorScript.ready = true;
						}
						else if(Player.dunglvl > 7)
						{
							SafeDoorScript.ready = false;
							// On this path Start may not have begun a load, so one is started here
							// when the handle is still empty.
							if(async == null)
								async = Application.LoadLevelAsync("DungeonGenerator");
							// As on the dungeon path, the floor is raised and saved before the
							// scene is released.
							Player.dunglvl+=1;
							PlayerPrefs.SetFloat("dung",Player.dunglvl);
							async.allowSceneActivation = true;
						}
						else
						{
							// Any floor below 7 on the boss path loads BossAct1.
							Application.LoadLevel("BossAct1");
							SafeDoorScript.ready = true;
						}
					}
					// Cleared after any branch, so later frames skip the whole block even while
					// timer keeps growing.
					checkA = false;
				}
				
			}
		}
	}



	/// <summary>
	/// Draws the continue button. Pressing it sets NewFxScript.newGame, asks the FadeInScriptNew
	/// component on this object to fade out, and sets execute, which Update turns into the delayed
	/// scene change.
	/// </summary>
	void OnGUI()
	{
		// Sets the draw order of this OnGUI pass relative to other OnGUI scripts.
		GUI.depth = 1;
		// A 256 by 64 button, centred horizontally, with its top 150 pixels above the bottom of
		// the screen.
		if(GUI.Button(new Rect(Screen.width/2-256/2, Screen.height-150, 256, 64), "", cont))
		{
			
			NewFxScript.newGame = true;

			// Looks up the fade component on this GameObject on each press; FadeOut is called with
			// 1.
			FadeInScriptNew fad = (FadeInScriptNew)gameObject.GetComponent(typeof(FadeInScriptNew));
			fad.FadeOut(1);
			// Pressing again while the wait runs calls FadeOut again, but checkA keeps Update to a
			// single scene change.
			execute = true;
		}
	}
}
