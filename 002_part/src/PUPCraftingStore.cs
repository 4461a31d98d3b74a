/*
 * Runs a crafting station. When the player stands close enough and presses the use button, a board
 * appears above the player showing the twenty-slot power-up ring, and mouse clicks move ring items
 * into an ordered build list. After each pick, a membership array over pup ids 1 to 38 is rebuilt:
 * base ids are marked directly, and any crafted id (18 to 36) merges its stored recipe from
 * nineteen static sets of nineteen fields. The resulting ingredient count picks the price and the
 * preview texture. Crafting spends coins, stores the merged recipe for a crafted id not held in
 * the ring, puts that id in the first empty ring slot and writes game state to PlayerPrefs;
 * cancelling restores the ring from a snapshot taken when the board opened.
 */
using UnityEngine;

/// <summary>
/// Most state is static, so every instance and every other script share the open flag, the recipe
/// sets and the tier counts. The Inspector arrays must cover the indices used here: num, tempList
/// and pArr need at least 39 entries; build, dNum, old, rightClock, GRing, gain, craftCos and
/// allArr need at least 20; mouseOva needs at least 23; orbs and OTU need 5; transTex needs 5;
/// hoverExBa and tutSpecTex need 2.
/// </summary>
[System.Serializable]
public class PUPCraftingStore : MonoBehaviour
{
		/// <summary>
		/// Whether the board is showing. Update reads it every frame to choose between the
		/// interactive branch and the idle branch. The exit click, Escape, the use button, and both
		/// craft paths change it, and the idle branch sets it again after a paid craft.
		/// </summary>
		public static bool open;
		/// <summary>
		/// Found through the Player tag in Start. Its position places the board while the board is
		/// open, and its distance to this object decides whether the prompt and the use button are
		/// active.
		/// </summary>
		public GameObject ply;
		/// <summary>
		/// Held over the player at height desire while open, and moved to (0, 48, 0) on every idle
		/// frame.
		/// </summary>
		public Transform board;
		/// <summary>
		/// Distance from this object within which the prompt shows and the use button opens the
		/// board. The test is strict, so with the default 1.6 a player 1.5 units away qualifies and
		/// one 1.6 or more away does not.
		/// </summary>
		public float close = 1.6f;
		public static float inPlay;
		/// <summary>
		/// World height the board is kept at while open; its x and z copy the player's position
		/// every open frame.
		/// </summary>
		public float desire = 7;
		/// <summary>
		/// Twenty board objects, one per ring slot in order. Each shows the pArr texture of the id
		/// in its slot, and its first child's renderer is the hover highlight, so every entry must
		/// have at least one child.
		/// </summary>
		public GameObject[] GRing;
		/// <summary>
		/// Compared against the raycast hit: a click on craft commits the build and a click on exit
		/// cancels it.
		/// </summary>
		public Transform craft;
		public Transform exit;
		public Transform invest;
		/// <summary>
		/// Nineteen groups of nineteen static ints, one group per crafted id. This unprefixed group
		/// belongs to id 18, and each PNtheArr group belongs to id 17 + N, so P2 is id 19 and P19
		/// is id 36. Fields 1 to 17 stand for base ids 1 to 17, and fields 18 and 19 stand for ids
		/// 37 and 38; a value of 1 marks that base id as part of the stored recipe.
		/// </summary>
		public static int theArr1;
		public static int theArr2;
		public static int theArr3;
		public static int theArr4;
		public static int theArr5;
		public static int theArr6;
		public static int theArr7;
		public static int theArr8;
		public static int theArr9;
		public static int theArr10;
		public static int theArr11;
		public static int theArr12;
		public static int theArr13;
		public static int theArr14;
		public static int theArr15;
		public static int theArr16;
		public static int theArr17;
		public static int theArr18;
		public static int theArr19;
		/// <summary>
		/// Recipe of crafted id 19, set index 1: read by tieredPup case 1, written by setStatic
		/// case 1, counted by getTier(1) into Pup2 and saved under the P2theArr keys.
		/// </summary>
		public static int P2theArr1;
		public static int P2theArr2;
		public static int P2theArr3;
		public static int P2theArr4;
		public static int P2theArr5;
		public static int P2theArr6;
		public static int P2theArr7;
		public static int P2theArr8;
		public static int P2theArr9;
		public static int P2theArr10;
		public static int P2theArr11;
		public static int P2theArr12;
		public static int P2theArr13;
		public static int P2theArr14;
		public static int P2theArr15;
		public static int P2theArr16;
		public static int P2theArr17;
		public static int P2theArr18;
		public static int P2theArr19;
		public static int P3theArr1;
		public static int P3theArr2;
		public static int P3theArr3;
		public static int P3theArr4;
		public static int P3theArr5;
		public static int P3theArr6;
		public static int P3theArr7;
		public static int P3theArr8;
		public static int P3theArr9;
		public static int P3theArr10;
		public static int P3theArr11;
		public static int P3theArr12;
		public static int P3theArr13;
		public static int P3theArr14;
		public static int P3theArr15;
		public static int P3theArr16;
		public static int P3theArr17;
		public static int P3theArr18;
		public static int P3theArr19;
		public static int P4theArr1;
		public static int P4theArr2;
		public static int P4theArr3;
		public static int P4theArr4;
		public static int P4theArr5;
		public static int P4theArr6;
		public static int P4theArr7;
		public static int P4theArr8;
		public static int P4theArr9;
		public static int P4theArr10;
		public static int P4theArr11;
		public static int P4theArr12;
		public static int P4theArr13;
		public static int P4theArr14;
		public static int P4theArr15;
		public static int P4theArr16;
		public static int P4theArr17;
		public static int P4theArr18;
		public static int P4theArr19;
		public static int P5theArr1;
		public static int P5theArr2;
		public static int P5theArr3;
		public static int P5theArr4;
		public static int P5theArr5;
		public static int P5theArr6;
		public static int P5theArr7;
		public static int P5theArr8;
		public static int P5theArr9;
		public static int P5theArr10;
		public static int P5theArr11;
		public static int P5theArr12;
		public static int P5theArr13;
		public static int P5theArr14;
		public static int P5theArr15;
		public static int P5theArr16;
		public static int P5theArr17;
		public static int P5theArr18;
		public static int P5theArr19;
		public static int P6theArr1;
		public static int P6theArr2;
		public static int P6theArr3;
		public static int P6theArr4;
		public static int P6theArr5;
		public static int P6theArr6;
		public static int P6theArr7;
		public static int P6theArr8;
		public static int P6theArr9;
		public static int P6theArr10;
		public static int P6theArr11;
		public static int P6theArr12;
		public static int P6theArr13;
		public static int P6theArr14;
		public static int P6theArr15;
		public static int P6theArr16;
		public static int P6theArr17;
		public static int P6theArr18;
		public static int P6theArr19;
		public static int P7theArr1;
		public static int P7theArr2;
		public static int P7theArr3;
		public static int P7theArr4;
		public static int P7theArr5;
		public static int P7theArr6;
		public static int P7theArr7;
		public static int P7theArr8;
		public static int P7theArr9;
		public static int P7theArr10;
		public static int P7theArr11;
		public static int P7theArr12;
		public static int P7theArr13;
		public static int P7theArr14;
		public static int P7theArr15;
		public static int P7theArr16;
		public static int P7theArr17;
		public static int P7theArr18;
		public static int P7theArr19;
		public static int P8theArr1;
		public static int P8theArr2;
		public static int P8theArr3;
		public static int P8theArr4;
		public static int P8theArr5;
		public static int P8theArr6;
		public static int P8theArr7;
		public static int P8theArr8;
		public static int P8theArr9;
		public static int P8theArr10;
		public static int P8theArr11;
		public static int P8theArr12;
		public static int P8theArr13;
		public static int P8theArr14;
		public static int P8theArr15;
		public static int P8theArr16;
		public static int P8theArr17;
		public static int P8theArr18;
		public static int P8theArr19;
		public static int P9theArr1;
		public static int P9theArr2;
		public static int P9theArr3;
		public static int P9theArr4;
		public static int P9theArr5;
		public static int P9theArr6;
		public static int P9theArr7;
		public static int P9theArr8;
		public static int P9theArr9;
		public static int P9theArr10;
		public static int P9theArr11;
		public static int P9theArr12;
		public static int P9theArr13;
		public static int P9theArr14;
		public static int P9theArr15;
		public static int P9theArr16;
		public static int P9theArr17;
		public static int P9theArr18;
		public static int P9theArr19;
		public static int P10theArr1;
		public static int P10theArr2;
		public static int P10theArr3;
		public static int P10theArr4;
		public static int P10theArr5;
		public static int P10theArr6;
		public static int P10theArr7;
		public static int P10theArr8;
		public static int P10theArr9;
		public static int P10theArr10;
		public static int P10theArr11;
		public static int P10theArr12;
		public static int P10theArr13;
		public static int P10theArr14;
		public static int P10theArr15;
		public static int P10theArr16;
		public static int P10theArr17;
		public static int P10theArr18;
		public static int P10theArr19;
		public static int P11theArr1;
		public static int P11theArr2;
		public static int P11theArr3;
		public static int P11theArr4;
		public static int P11theArr5;
		public static int P11theArr6;
		public static int P11theArr7;
		public static int P11theArr8;
		public static int P11theArr9;
		public static int P11theArr10;
		public static int P11theArr11;
		public static int P11theArr12;
		public static int P11theArr13;
		public static int P11theArr14;
		public static int P11theArr15;
		public static int P11theArr16;
		public static int P11theArr17;
		public static int P11theArr18;
		public static int P11theArr19;
		public static int P12theArr1;
		public static int P12theArr2;
		public static int P12theArr3;
		public static int P12theArr4;
		public static int P12theArr5;
		public static int P12theArr6;
		public static int P12theArr7;
		public static int P12theArr8;
		public static int P12theArr9;
		public static int P12theArr10;
		public static int P12theArr11;
		public static int P12theArr12;
		public static int P12theArr13;
		public static int P12theArr14;
		public static int P12theArr15;
		public static int P12theArr16;
		public static int P12theArr17;
		public static int P12theArr18;
		public static int P12theArr19;
		public static int P13theArr1;
		public static int P13theArr2;
		public static int P13theArr3;
		public static int P13theArr4;
		public static int P13theArr5;
		public static int P13theArr6;
		public static int P13theArr7;
		public static int P13theArr8;
		public static int P13theArr9;
		public static int P13theArr10;
		public static int P13theArr11;
		public static int P13theArr12;
		public static int P13theArr13;
		public static int P13theArr14;
		public static int P13theArr15;
		public static int P13theArr16;
		public static int P13theArr17;
		public static int P13theArr18;
		public static int P13theArr19;
		public static int P14theArr1;
		public static int P14theArr2;
		public static int P14theArr3;
		public static int P14theArr4;
		public static int P14theArr5;
		public static int P14theArr6;
		public static int P14theArr7;
		public static int P14theArr8;
		public static int P14theArr9;
		public static int P14theArr10;
		public static int P14theArr11;
		public static int P14theArr12;
		public static int P14theArr13;
		public static int P14theArr14;
		public static int P14theArr15;
		public static int P14theArr16;
		public static int P14theArr17;
		public static int P14theArr18;
		public static int P14theArr19;
		public static int P15theArr1;
		public static int P15theArr2;
		public static int P15theArr3;
		public static int P15theArr4;
		public static int P15theArr5;
		public static int P15theArr6;
		public static int P15theArr7;
		public static int P15theArr8;
		public static int P15theArr9;
		public static int P15theArr10;
		public static int P15theArr11;
		public static int P15theArr12;
		public static int P15theArr13;
		public static int P15theArr14;
		public static int P15theArr15;
		public static int P15theArr16;
		public static int P15theArr17;
		public static int P15theArr18;
		public static int P15theArr19;
		public static int P16theArr1;
		public static int P16theArr2;
		public static int P16theArr3;
		public static int P16theArr4;
		public static int P16theArr5;
		public static int P16theArr6;
		public static int P16theArr7;
		public static int P16theArr8;
		public static int P16theArr9;
		public static int P16theArr10;
		public static int P16theArr11;
		public static int P16theArr12;
		public static int P16theArr13;
		public static int P16theArr14;
		public static int P16theArr15;
		public static int P16theArr16;
		public static int P16theArr17;
		public static int P16theArr18;
		public static int P16theArr19;
		public static int P17theArr1;
		public static int P17theArr2;
		public static int P17theArr3;
		public static int P17theArr4;
		public static int P17theArr5;
		public static int P17theArr6;
		public static int P17theArr7;
		public static int P17theArr8;
		public static int P17theArr9;
		public static int P17theArr10;
		public static int P17theArr11;
		public static int P17theArr12;
		public static int P17theArr13;
		public static int P17theArr14;
		public static int P17theArr15;
		public static int P17theArr16;
		public static int P17theArr17;
		public static int P17theArr18;
		public static int P17theArr19;
		public static int P18theArr1;
		public static int P18theArr2;
		public static int P18theArr3;
		public static int P18theArr4;
		public static int P18theArr5;
		public static int P18theArr6;
		public static int P18theArr7;
		public static int P18theArr8;
		public static int P18theArr9;
		public static int P18theArr10;
		public static int P18theArr11;
		public static int P18theArr12;
		public static int P18theArr13;
		public static int P18theArr14;
		public static int P18theArr15;
		public static int P18theArr16;
		public static int P18theArr17;
		public static int P18theArr18;
		public static int P18theArr19;
		public static int P19theArr1;
		public static int P19theArr2;
		public static int P19theArr3;
		public static int P19theArr4;
		public static int P19theArr5;
		public static int P19theArr6;
		public static int P19theArr7;
		public static int P19theArr8;
		public static int P19theArr9;
		public static int P19theArr10;
		public static int P19theArr11;
		public static int P19theArr12;
		public static int P19theArr13;
		public static int P19theArr14;
		public static int P19theArr15;
		public static int P19theArr16;
		public static int P19theArr17;
		public static int P19theArr18;
		public static int P19theArr19;
		/// <summary>
		/// Membership array indexed by pup id 1 to 38; index 0 is not touched by the merge loops.
		/// getBuildNo, getGains and dualSet each clear it and refill it from build, so after any
		/// pick or undo it holds the merged recipe of the current picks, which canAdd reads to
		/// refuse duplicates.
		/// </summary>
		public int[] num;
		/// <summary>
		/// Raised on every idle frame. The first open frame then copies the ring into old and
		/// clears the flag, so later picks do not overwrite the snapshot.
		/// </summary>
		public bool check;
		/// <summary>
		/// Ring contents from the first open frame. Escape and the exit click copy all twenty
		/// entries back, which returns every picked item to its slot, since picking only moved ids
		/// out of the ring.
		/// </summary>
		public int[]old;
		/// <summary>
		/// Number of items picked so far, and also the build index the next pick goes to. It is
		/// compared with 0, 1 and 2 to switch textures, price and the ammo rule. It is a float but
		/// only incremented, decremented or zeroed here, so the int casts used for indexing are
		/// exact.
		/// </summary>
		public float  clickState;
		/// <summary>
		/// Picked pup ids in pick order: entry 0 is the first pick, and 0 marks an unused entry.
		/// The idle branch zeroes entries 0 to 19.
		/// </summary>
		public int[] build;
		public GameObject[] display;
		/// <summary>
		/// Receives the same id as build on each pick, and is zeroed together with build on idle
		/// frames.
		/// </summary>
		public int[] dNum;
		/// <summary>
		/// Textures indexed by pup id. Entry 0 serves as the blank for gain previews and emptied
		/// ring slots. Entries 18 to 36 are overwritten every frame with the tier image of each
		/// crafted id.
		/// </summary>
		public Texture[] pArr;
		public int totPow = 18;
		/// <summary>
		/// Crafted id passed to addToBelt, computed as 18 plus the set index chosen by
		/// getGennedPups; it starts at 18.
		/// </summary>
		public static int pupNum = 18;
		/// <summary>
		/// Number of ids marked in the merged recipe after the last dualSet, which is the size of
		/// the recipe just stored.
		/// </summary>
		public static int tempPup;
		/// <summary>
		/// Pup1 to Pup19 hold getTier for sets 0 to 18, the number of base ids in each crafted
		/// recipe. They index allArr for the crafted textures in pArr and are saved as pup1 to
		/// pup19.
		/// </summary>
		public static int Pup1;
		public static int Pup2;
		public static int Pup3;
		public static int Pup4;
		public static int Pup5;
		public static int Pup6;
		public static int Pup7;
		public static int Pup8;
		public static int Pup9;
		public static int Pup10;
		public static int Pup11;
		public static int Pup12;
		public static int Pup13;
		public static int Pup14;
		public static int Pup15;
		public static int Pup16;
		public static int Pup17;
		public static int Pup18;
		public static int Pup19;
		public GameObject specPow;
		
		public GameObject target;
		/// <summary>
		/// Set index from getGennedPups. On a craft, the merged recipe is stored in this set and
		/// the new id is 18 plus this value.
		/// </summary>
		public int gennedPups;
		
		public bool check2;
		/// <summary>
		/// Textures indexed by ingredient count: mini shows allArr[numba] for builds other than a
		/// single pick, and crafted id 18 + k shows allArr[Pup(k+1)].
		/// </summary>
		public Texture[] allArr;
		/// <summary>
		/// Static flag that is true on every open frame and false on every idle frame.
		/// </summary>
		public static bool dontMove;
		//CAMERA CRAP
		public Vector3 perfVec;
		
		/// <summary>
		/// Preview object. With exactly one pick it shows that pick's own pArr texture, otherwise
		/// the allArr image for the current count. Clicking it with the Shield Spin button undoes
		/// the last pick.
		/// </summary>
		public Transform mini;
		/// <summary>
		/// Ingredient count from getBuildNo, used as the index into craftCos and allArr. It is
		/// clamped to at least 0 while open and reset to 0 on idle frames.
		/// </summary>
		public int numba;
		public string[] names;
		public Color[] col;
		/// <summary>
		/// Added to 15 to bound picks: ring clicks are handled only while clickState &lt; shopState
		/// + 15. With 0 that allows 15 picks. Start sets it to 2 for a tutorial instance, allowing
		/// 17, and because the field is static the limit applies to every instance.
		/// </summary>
		public static float shopState;
		public float[] invesCos;
		/// <summary>
		/// Coin cost indexed by ingredient count; a one-pick build is charged half. Example: a
		/// single crafted pick whose recipe holds three bases gives numba 3, so the shown price and
		/// the charge are craftCos[3] / 2.
		/// </summary>
		public float[] craftCos;
		public TextMesh craftPrice;
		/// <summary>
		/// Switches on the guided path: no coin or ammo check, no charge, empty price text, the
		/// tutorial text object and textures, and the stop-door flag cleared on craft.
		/// </summary>
		public bool tutorial;
		/// <summary>
		/// Scratch array of at least 39 entries. tieredPup fills it and hotSwapable copies it back
		/// into the caller's array, so the two calls must stay paired and in that order.
		/// </summary>
		public int[] tempList;
		/// <summary>
		/// Asks the next Update to recompute Pup1 to Pup19. It is raised on every open frame and
		/// after a craft, so tiers are fresh on the frame after either.
		/// </summary>
		public bool pupCheck;
		public int wtf;
		/// <summary>
		/// Twenty preview objects showing which base ids the current picks contain: ids 1 to 17 use
		/// entries 0 to 16, and ids 37 and 38 use entries 17 and 18.
		/// </summary>
		public GameObject[] gain;
		public GameObject[] lose;
		/// <summary>
		/// Raised on every open frame, so the first idle frame after closing blanks all twenty gain
		/// previews once and then clears it.
		/// </summary>
		public bool gainCheck;
		/// <summary>
		/// One-shot hover flags: entry 0 for exit, entry 2 for craft, and entry i + 3 for ring slot
		/// i. A true entry means the hover sound has not fired yet; entering the target raises
		/// NewFxScript.mouseOva and sets the entry false, and a frame where the ray hits something
		/// else sets it true again.
		/// </summary>
		public bool[] mouseOva;
		/// <summary>
		/// Ring slot each pick came from, indexed like build, so the undo click can return the item
		/// to the slot it left.
		/// </summary>
		public int[] rightClock;
		/// <summary>
		/// Backing behind the price: transTex[0] with nothing picked, transTex[1] otherwise.
		/// </summary>
		public Transform priceHolda;
		/// <summary>
		/// Board textures by state: entries 0 and 1 for the price backing; entry 2 for craft with
		/// nothing picked, and also with one pick in the tutorial; entry 3 for craft with one pick;
		/// entry 4 for craft with two or more picks.
		/// </summary>
		public Texture[] transTex;
		/// <summary>
		/// Tutorial-only board part: tutSpecTex[0] while fewer than two items are picked,
		/// tutSpecTex[1] from two on.
		/// </summary>
		public Transform tutSpec;
		public Texture[] tutSpecTex;
		public bool tempChecker;
		public float xx;
		/// <summary>
		/// Hover highlights: entry 0 for exit, entry 1 for craft. Each is switched on while the ray
		/// hits its target and off when the ray hits anything else.
		/// </summary>
		public Transform[] hoverExBa;
		/// <summary>
		/// Five text meshes showing PowerUpCraftingTwo.tier1 to tier5, refreshed every open frame.
		/// </summary>
		public TextMesh[] orbs;
		/// <summary>
		/// Five board parts. The first three show OTUTextures indexed by GunSystem.OTP1 to OTP3,
		/// and the last two show OTUTextures[0] every frame.
		/// </summary>
		public Transform[] OTU;
		public Texture[] OTUTextures;
		
		public float tes;
		/// <summary>
		/// Tutorial text object, active only while tutInt is 0 and only on tutorial instances.
		/// </summary>
		public GameObject disp;
		/// <summary>
		/// Tutorial step counter, raised by the exit click and by a tutorial craft, and reset to 0
		/// in Start.
		/// </summary>
		public int tutInt;
		/// <summary>
		/// Ring slot of the most recent accepted pick. It is passed to checkAmmo so that a build of
		/// at most one item looks up that slot's ammo.
		/// </summary>
		public int chkAmo;
		/// <summary>
		/// Set by a paid craft. The board closes for one frame, and the idle branch then reopens
		/// it, so the idle reset clears build, dNum and clickState and re-arms the snapshot before
		/// the next craft.
		/// </summary>
		public bool fake;
		/// <summary>
		/// Caches the player and arms gainCheck and pupCheck so the first frames blank the gain
		/// previews and compute tier counts. A tutorial instance also sets the static shopState to
		/// 2.
		/// </summary>
		public void  Start ()
		{
				ply  = GameObject.FindWithTag ("Player");
				if (tutorial)
						shopState = 2;
				gainCheck = true;
				tutInt = 0;
				pupCheck = true;
		}
	
		/// <summary>
		/// Called every frame. It refreshes tier counts when asked and copies the crafted-id
		/// textures into pArr. Then it either drives the open board (textures, price, and mouse
		/// input through one raycast) or, when closed, resets the build and watches for the player
		/// to open the board.
		/// </summary>
		public  void  Update ()
		{
				// Tier counts feed the pArr copy just below, so they are refreshed first. The flag
				// is cleared here, which keeps the recount to one frame per request.
				if (pupCheck) {
						Pup1 = getTier(0);
						Pup2 = getTier(1);
						Pup3 = getTier(2); 
						Pup4 = getTier(3); 
						Pup5 = getTier(4); 
						Pup6 = getTier(5); 
						Pup7 = getTier(6); 
						Pup8 = getTier(7); 
						Pup9 = getTier(8); 
						Pup10 = getTier(9); 
						Pup11 = getTier(10); 
						Pup12 = getTier(11); 
						Pup13 = getTier(12); 
						Pup14 = getTier(13); 
						Pup15 = getTier(14); 
						Pup16 =  getTier(15);
						Pup17 = getTier(16); 
						Pup18 = getTier(17); 
						Pup19 = getTier(18); 
						pupCheck = false;
				}
				//TUTORIAL TEXT TRACKING
				if (tutorial) {
						// The tutorial text stays visible only before the first tutorial step;
						// after an exit click or a tutorial craft raises tutInt, it is hidden.
						if (tutInt == 0)
								disp.SetActive(true);
						else
								disp.SetActive(false);
				}
				// Each crafted id 18 to 36 gets the allArr image for its tier count. Example: if
				// set 2 (id 20) marks four base ids, Pup3 is 4 and pArr[20] becomes allArr[4].
				// This runs every frame, open or not, so allArr needs an entry for every count a
				// recipe can reach, up to 19.
				pArr[18] = allArr[Pup1];
				pArr[19] = allArr[Pup2];
				pArr[20] = allArr[Pup3];
				pArr[21] = allArr[Pup4];
				pArr[22] = allArr[Pup5];
				pArr[23] = allArr[Pup6];
				pArr[24] = allArr[Pup7];
				pArr[25] = allArr[Pup8];
				pArr[26] = allArr[Pup9];
				pArr[27] = allArr[Pup10];
				pArr[28] = allArr[Pup11];
				pArr[29] = allArr[Pup12];
				pArr[30] = allArr[Pup13];
				pArr[31] = allArr[Pup14];
				pArr[32] = allArr[Pup15];
				pArr[33] = allArr[Pup16];
				pArr[34] = allArr[Pup17];
				pArr[35] = allArr[Pup18];
				pArr[36] = allArr[Pup19];
				if (pupCheck) {
						Pup1 = getTier(0);
						Pup2 = getTier(1);
						Pup3 = getTier(2); 
						Pup4 = getTier(3); 
						Pup5 = getTier(4); 
						Pup6 = getTier(5); 
						Pup7 = getTier(6); 
						Pup8 = getTier(7); 
						Pup9 = getTier(8); 
						Pup10 = getTier(9); 
						Pup11 = getTier(10); 
						Pup12 = getTier(11); 
						Pup13 = getTier(12); 
						Pup14 = getTier(13); 
						Pup15 = getTier(14); 
						Pup16 =  getTier(15);
						Pup17 = getTier(16); 
						Pup18 = getTier(17); 
						Pup19 = getTier(18); 
						pupCheck = false;
				}
				// Open branch: everything from here to the matching else runs only on frames where
				// the board is showing.
				if (open) {
						InputPlayer.texTimer = 0;

						// Concatenating with string.Empty turns each tier count into its decimal
						// text, e.g. a tier of 7 shows "7".
						orbs[0].text = string.Empty + (PowerUpCraftingTwo.tier1);
						orbs[1].text = string.Empty + (PowerUpCraftingTwo.tier2);
						orbs[2].text = string.Empty + (PowerUpCraftingTwo.tier3);
						orbs[3].text = string.Empty + (PowerUpCraftingTwo.tier4);
						orbs[4].text = string.Empty + (PowerUpCraftingTwo.tier5);

						// The OTP values are cast to int and used directly as indices, so
						// OTUTextures needs an entry for every value GunSystem can hold in OTP1 to
						// OTP3.
						OTU[0].transform.renderer.material.mainTexture = OTUTextures[(int)GunSystem.OTP1];
						OTU[1].transform.renderer.material.mainTexture = OTUTextures[(int)GunSystem.OTP2];
						OTU[2].transform.renderer.material.mainTexture = OTUTextures[(int)GunSystem.OTP3];
						OTU[3].transform.renderer.material.mainTexture = OTUTextures[0];
						OTU[4].transform.renderer.material.mainTexture = OTUTextures[0];
						// With one pick the tutorial part still shows its first texture; it
						// switches once clickState reaches 2.
						if (tutorial) {
								if (clickState < 2)
										tutSpec.renderer.material.mainTexture = tutSpecTex [0];
								else
										tutSpec.renderer.material.mainTexture = tutSpecTex [1];
						}
						// Textures and price follow clickState. Nothing picked gives the empty
						// backing and no price. One pick shows half of craftCos[numba], and two or
						// more show the full amount. Example: with craftCos[2] = 90, one crafted
						// pick whose recipe holds two bases shows 45, and two base picks (numba 2)
						// show 90.
						if (clickState == 0) {
								priceHolda.renderer.material.mainTexture = transTex [0];
								craft.renderer.material.mainTexture = transTex [2];
								craftPrice.text = string.Empty;
						} else {
								if (clickState == 1) {
										if (tutorial)
												craft.renderer.material.mainTexture = transTex [2];
										else
												craft.renderer.material.mainTexture = transTex [3];

								} else {
										craft.renderer.material.mainTexture = transTex [4];
								}
								priceHolda.renderer.material.mainTexture = transTex [1];
								// craftCos holds floats, so halving keeps fractions: a cost of 75
								// with one pick shows as 37.5. The tutorial hides the price
								// whatever the state.
								if (tutorial)
										craftPrice.text = string.Empty;
								else if (clickState == 1)
										craftPrice.text = string.Empty + (craftCos[numba] / 2);
								else
										craftPrice.text = string.Empty + craftCos[numba];
						}
						// Raised on every open frame so that, once the board closes, the idle
						// branch blanks the gain previews once and the next Update recomputes tier
						// counts.
						gainCheck = true;
						pupCheck = true;
						// Escape cancels the build. Every ring slot goes back to its snapshot
						// value, which undoes all picks, and no coins are spent. Unlike the exit
						// click, it does not advance the tutorial step.
						if (Input.GetButtonDown("Escape")) {
							
								PowerUpCarryRing.oneP = old[0]; 
								PowerUpCarryRing.twoP = old[1]; 
								PowerUpCarryRing.threeP = old[2]; 
								PowerUpCarryRing.fourP = old[3]; 
								PowerUpCarryRing.fiveP = old[4]; 
								PowerUpCarryRing.sixP = old[5]; 
								PowerUpCarryRing.sevenP = old[6]; 
								PowerUpCarryRing.eightP = old[7]; 
								PowerUpCarryRing.nineP = old[8]; 
								PowerUpCarryRing.tenP = old[9]; 
								PowerUpCarryRing.elevenP = old[10]; 
								PowerUpCarryRing.twelveP = old[11]; 
								PowerUpCarryRing.thirteenP = old[12]; 
								PowerUpCarryRing.fourteenP = old[13]; 
								PowerUpCarryRing.fifteenP = old[14];
								PowerUpCarryRing.sixteenP = old[15]; 
								PowerUpCarryRing.seventeenP = old[16]; 
								PowerUpCarryRing.eighteenP = old[17]; 
								PowerUpCarryRing.nineteenP = old[18]; 
								PowerUpCarryRing.twentyP = old[19];
								InputPlayer.texTimer = 0;
								open = false;
								EscapeButton.startTimer = 0;
						}

						// Stays true for as long as the board is open; the idle branch clears it.
						if (dontMove == false)
								dontMove = true;
			
						// MOVES ALL POWERUPS IN Ring
						if (check) {
								old[0] = PowerUpCarryRing.oneP;
								old[1] = PowerUpCarryRing.twoP;
								old[2] = PowerUpCarryRing.threeP;
								old[3] = PowerUpCarryRing.fourP;
								old[4] = PowerUpCarryRing.fiveP;
								old[5] = PowerUpCarryRing.sixP;
								old[6] = PowerUpCarryRing.sevenP;
								old[7] = PowerUpCarryRing.eightP;
								old[8] = PowerUpCarryRing.nineP;
								old[9] = PowerUpCarryRing.tenP;
								old[10] =PowerUpCarryRing.elevenP;
								old[11] = PowerUpCarryRing.twelveP;
								old[12] = PowerUpCarryRing.thirteenP;
								old[13] = PowerUpCarryRing.fourteenP;
								old[14] = PowerUpCarryRing.fifteenP;
								old[15]  = PowerUpCarryRing.sixteenP;
								old[16] = PowerUpCarryRing.seventeenP;
								old[17] = PowerUpCarryRing.eighteenP;
								old[18] = PowerUpCarryRing.nineteenP;
								old[19] = PowerUpCarryRing.twentyP;
								check = false;
						}

						// Each ring value is a pup id used directly as a pArr index, so a slot
						// emptied by a pick (0) shows pArr[0], and an id of 37 or 38 needs pArr to
						// reach index 38.
						GRing [0].transform.renderer.material.mainTexture = pArr [(int)PowerUpCarryRing.oneP];
						GRing [1].transform.renderer.material.mainTexture = pArr [(int)PowerUpCarryRing.twoP];
						GRing [2].transform.renderer.material.mainTexture = pArr [(int)PowerUpCarryRing.threeP];
						GRing [3].transform.renderer.material.mainTexture = pArr [(int)PowerUpCarryRing.fourP];
						GRing [4].transform.renderer.material.mainTexture = pArr [(int)PowerUpCarryRing.fiveP];
						GRing [5].transform.renderer.material.mainTexture = pArr [(int)PowerUpCarryRing.sixP];
						GRing [6].transform.renderer.material.mainTexture = pArr [(int)PowerUpCarryRing.sevenP];
						GRing [7].transform.renderer.material.mainTexture = pArr [(int)PowerUpCarryRing.eightP];
						GRing [8].transform.renderer.material.mainTexture = pArr [(int)PowerUpCarryRing.nineP];
						GRing [9].transform.renderer.material.mainTexture = pArr [(int)PowerUpCarryRing.tenP];
						GRing [10].transform.renderer.material.mainTexture = pArr [(int)PowerUpCarryRing.elevenP];
						GRing [11].transform.renderer.material.mainTexture = pArr [(int)PowerUpCarryRing.twelveP];
						GRing [12].transform.renderer.material.mainTexture = pArr [(int)PowerUpCarryRing.thirteenP];
						GRing [13].transform.renderer.material.mainTexture = pArr [(int)PowerUpCarryRing.fourteenP];
						GRing [14].transform.renderer.material.mainTexture = pArr [(int)PowerUpCarryRing.fifteenP];
						GRing [15].transform.renderer.material.mainTexture = pArr [(int)PowerUpCarryRing.sixteenP];
						GRing [16].transform.renderer.material.mainTexture = pArr [(int)PowerUpCarryRing.seventeenP];
						GRing [17].transform.renderer.material.mainTexture = pArr [(int)PowerUpCarryRing.eighteenP];
						GRing [18].transform.renderer.material.mainTexture = pArr [(int)PowerUpCarryRing.nineteenP];
						GRing [19].transform.renderer.material.mainTexture = pArr [(int)PowerUpCarryRing.twentyP];
						// Keeps numba usable as an index into craftCos and allArr if a negative
						// value was set elsewhere; getBuildNo itself cannot return less than 0.
						if (numba < 0)
								numba = 0;
						// With exactly one pick the mini shows that item's own texture, which for
						// a crafted pick is its tier image through pArr. Otherwise it shows the
						// count image, so two picks from any slots show allArr[2] when they share
						// no ids.
						if (clickState == 1)
								mini.transform.renderer.material.mainTexture = pArr [build [0]];
						else
								mini.transform.renderer.material.mainTexture = allArr [numba];
						// MOVES
					board.position = new Vector3(ply.transform.position.x, desire, ply.transform.position.z);
						// All board input comes from one raycast under the mouse from Camera.main
						// each frame. If it hits nothing, no click is handled and no hover flag or
						// highlight changes that frame.
						Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
						RaycastHit hit = new RaycastHit ();
						if (Physics.Raycast(ray, out hit)) {
								// Undo works only while the mouse is over the mini, is not bound
								// by the pick limit below, and needs at least one pick.
								if (hit.transform == mini) {
										if (Input.GetButtonDown("Shield Spin") && clickState > 0) {
												clickState--;
												// clickState first steps back to the last pick's
												// index, and rightClock then says which ring slot
												// that pick came from. Example: picks from slots 4
												// and then 9 give clickState 2; undo makes it 1,
												// reads rightClock[1] = 9, and puts build[1] back
												// into ninthP's slot, the tenth slot.
												int temp = rightClock[(int)clickState];
												if (temp == 0) {
														PowerUpCarryRing.oneP = build[(int)clickState];
												} else if (temp == 1) {
														PowerUpCarryRing.twoP = build[(int)clickState];
												} else if (temp == 2) {
														PowerUpCarryRing.threeP = build[(int)clickState];
												} else if (temp == 3) {
														PowerUpCarryRing.fourP = build[(int)clickState];
												} else if (temp == 4) {
														PowerUpCarryRing.fiveP = build[(int)clickState];
												} else if (temp == 5) {
														PowerUpCarryRing.sixP = build[(int)clickState];
												} else if (temp == 6) {
														PowerUpCarryRing.sevenP = build[(int)clickState];
												} else if (temp == 7) {
														PowerUpCarryRing.eightP = build[(int)clickState];
												} else if (temp == 8) {
														PowerUpCarryRing.nineP = build[(int)clickState];
												} else if (temp == 9) {
														PowerUpCarryRing.tenP = build[(int)clickState];
												}else if (temp == 10) {
														PowerUpCarryRing.elevenP = build[(int)clickState];
												} else if (temp == 11) {
														PowerUpCarryRing.twelveP = build[(int)clickState];
												} else if (temp == 12) {
														PowerUpCarryRing.thirteenP = build[(int)clickState];
												} else if (temp == 13) {
														PowerUpCarryRing.fourteenP = build[(int)clickState];
												} else if (temp == 14) {
														PowerUpCarryRing.fifteenP = build[(int)clickState];
												} else if (temp == 15) {
														PowerUpCarryRing.sixteenP = build[(int)clickState];
												} else if (temp == 16) {
														PowerUpCarryRing.seventeenP = build[(int)clickState];
												} else if (temp == 17) {
														PowerUpCarryRing.eighteenP = build[(int)clickState];
												} else if (temp == 18) {
														PowerUpCarryRing.nineteenP = build[(int)clickState];
												} else if (temp == 19) {
														PowerUpCarryRing.twentyP = build[(int)clickState];
												}
							
												// The error effect flag is raised on every undo. The
												// build entry is then zeroed and numba and the gain
												// previews are recomputed from the shortened build,
												// so the price and mini reflect the remaining picks.
												NewFxScript.erra = true;
												build[(int)clickState] = 0;
												numba = getBuildNo (num, build);
												getGains (num, build);
										}

								}
								// Exit hover and click. The hover sound fires once per entry
								// through mouseOva[0], and the highlight follows the hit every
								// frame.
								if (hit.transform == exit) {
										if (mouseOva[0] == true) {
												NewFxScript.mouseOva = true;
												mouseOva[0] = false;
										}
										// Same restore as Escape, and it also advances the
										// tutorial step. The highlight below is still set this
										// frame because the check runs before anything else moves.
										if (Input.GetButtonDown("Shoot")) {
												PowerUpCarryRing.oneP = old[0]; 
												PowerUpCarryRing.twoP = old[1]; 
												PowerUpCarryRing.threeP = old[2]; 
												PowerUpCarryRing.fourP = old[3]; 
												PowerUpCarryRing.fiveP = old[4]; 
												PowerUpCarryRing.sixP = old[5]; 
												PowerUpCarryRing.sevenP = old[6]; 
												PowerUpCarryRing.eightP = old[7]; 
												PowerUpCarryRing.nineP = old[8]; 
												PowerUpCarryRing.tenP = old[9]; 
												PowerUpCarryRing.elevenP = old[10]; 
												PowerUpCarryRing.twelveP = old[11]; 
												PowerUpCarryRing.thirteenP = old[12]; 
												PowerUpCarryRing.fourteenP = old[13]; 
												PowerUpCarryRing.fifteenP = old[14];
												PowerUpCarryRing.sixteenP = old[15]; 
												PowerUpCarryRing.seventeenP = old[16]; 
												PowerUpCarryRing.eighteenP = old[17]; 
												PowerUpCarryRing.nineteenP = old[18]; 
												PowerUpCarryRing.twentyP = old[19];
												tutInt++;
												open = false;
												InputPlayer.texTimer = 0;
										}
										hoverExBa[0].active = true;
								} else {
										mouseOva[0] = true;
										hoverExBa[0].active = false;
								}
			
								// Craft hover and click, with mouseOva[2] for the one-shot hover
								// sound and hoverExBa[1] for the highlight.
								if (hit.transform == craft) {
										if (mouseOva[2] == true) {
												NewFxScript.mouseOva = true;
												mouseOva[2] = false;
										}
										// Tutorial crafting needs only one pick and a click. It
										// skips the coin and ammo checks, charges nothing, leaves
										// the board closed (it does not set fake), and raises
										// UICharacter.disp, which the paid path does not.
										if (tutorial) {
												if (build [0] > 0 && Input.GetButtonDown("Shoot")) {
														if(tutorial)
														TimeStopDoorSystem.superSpecial = false;
											
														// Order matters here. getGennedPups must run after
														// the picks have left the ring, so an ingredient's
														// own crafted id counts as free. dualSet reads every
														// picked recipe before it writes the chosen set, so
														// that set may belong to an ingredient. addToBelt
														// then places 18 plus that index into the first
														// empty slot.
														gennedPups = getGennedPups ();
														dualSet (num, build, gennedPups);
														// pupNum becomes the crafted id whose recipe was
														// just stored. Example: getGennedPups returns 2, so
														// id 20 is placed in the ring and its recipe sits in
														// the P3 fields.
														pupNum = 18 + gennedPups;
														tutInt++;
														GunSystem.oneN = 0;
														GunSystem.twoN = 0;
														GunSystem.threeN = 0;
														addToBelt(pupNum);
														InputPlayer.texTimer = 0;
														NewFxScript.aCrafted = true;
														Player.levelUp = true;
												// The coin total is written before Save, which
												// writes the same key again. The three active keys
												// are set to -1 here only, since Save does not write
												// them.
												PlayerPrefs.SetFloat("coin", Player.coin);
												open = false;
												PlayerPrefs.SetFloat("active1",-1);
												PlayerPrefs.SetFloat("active2",-1);
												PlayerPrefs.SetFloat("active3",-1);
												pupCheck = true;
												UICharacter.pickChange = true;
												UICharacter.disp = true;
												Save();
												}
										} else {
												// Paid crafting needs coins at least equal to the
												// full craftCos[numba], even when one pick is
												// charged half, at least one pick, and a passing
												// checkAmmo. checkAmmo vetoes only builds of at most
												// one item, whose source slot must not hold exactly
												// 250 ammo. Example: one pick from slot 6 with
												// UICharacter.ammo7 at 250 blocks the craft, and a
												// click plays the error effect.
												gennedPups = getGennedPups ();
												if (Player.coin >= craftCos [numba] && build[0] > 0 && checkAmmo(chkAmo)) {
														if (Input.GetButtonDown("Shoot")) {
																gennedPups = getGennedPups ();
																dualSet (num, build, gennedPups);
																pupNum = 18 + gennedPups;
																NewFxScript.aCrafted = true;
																GunSystem.oneN = 0;
																GunSystem.twoN = 0;
																GunSystem.threeN = 0;
																// One pick is charged half and two or more the full
																// amount. With craftCos[numba] = 75 and one pick,
																// 37.5 coins are taken.
																if (clickState == 1)
																		Player.coin -= craftCos [numba] / 2;
																else {
																		Player.coin -= craftCos [numba];
																}
																// The other picked items are not returned: their
																// ring slots stay 0 unless addToBelt refills one,
																// which is how ingredients are consumed. Only the
																// snapshot restore on cancel puts them back.
																addToBelt(pupNum);
																// With fake set, the next frame runs the idle
																// branch, which resets the build and click state and
																// re-arms the snapshot, and then reopens the board,
																// so another craft can start at once from the new
																// ring.
																open = false;
																fake = true;
															PlayerPrefs.SetFloat("coin", Player.coin);
															PlayerPrefs.SetFloat("active1",-1);
															PlayerPrefs.SetFloat("active2",-1);
															PlayerPrefs.SetFloat("active3",-1);
															pupCheck = true;
															UICharacter.pickChange = true;
															Save ();
														}
												} else if(Input.GetButtonDown("Shoot")){
														NewFxScript.erra = true;
												}
										}
										// The highlight turns on whenever the ray hits craft,
										// whether or not a craft is possible.
										hoverExBa[1].active = true;
								} else {
										mouseOva[2] = true;
										hoverExBa[1].active = false;
								}
								// Ring slots respond only below the pick limit. With shopState 0,
								// the fifteenth accepted pick makes clickState 15, the test fails,
								// and none of the twenty blocks runs, so their highlights and
								// hover flags keep their last state until an undo lowers the
								// count.
								if (clickState < shopState + 15) {
					
					
										// Each of the twenty blocks follows one pattern for ring
										// slot i. It fires the hover sound on entry through
										// mouseOva[i + 3] and shows the slot's highlight child. On
										// a click that passes inRange and canAdd it moves the id
										// into build[clickState], empties the slot, recomputes
										// count and previews, records i in rightClock and chkAmo,
										// and advances clickState.
										if (hit.transform == GRing [0].transform) {
												if (mouseOva[3] == true) {
														NewFxScript.mouseOva = true;
														mouseOva[3] = false;
												}
												// Example: a first pick from slot 0 holding id 5
												// sets build[0] = 5 and oneP = 0, makes numba 1,
												// records rightClock[0] = 0 and chkAmo 0, and leaves
												// clickState at 1.
												if ( Input.GetButtonDown("Shoot") && inRange (0) && canAdd (PowerUpCarryRing.oneP) == true) {
														build [(int)clickState] = PowerUpCarryRing.oneP;
														dNum [(int)clickState] = PowerUpCarryRing.oneP;
														PowerUpCarryRing.oneP = 0;
														numba = getBuildNo (num, build);
														getGains (num, build);
														NewFxScript.SelectPups = true;
														// rightClock is written at the current index before
														// clickState advances, so it lines up with the build
														// entry just filled; an undo reads it at that same
														// index.
														rightClock [(int)clickState] = 0;
														clickState++;
														chkAmo = 0;
												}
												// The highlight is switched on for every frame the
												// ray stays on this slot, and off on every frame it
												// hits anything else while picks are allowed.
												GRing [0].transform.GetChild (0).renderer.enabled = true;
										} else {
												mouseOva[3] = true;
												GRing [0].transform.GetChild (0).renderer.enabled = false;
										}
								
										// Example second pick: build[0] is 5 and slot 1 holds
										// crafted id 23. inRange(1) fails, because after the first
										// pick only ids 1 to 17 and above 36 are accepted, so
										// nothing moves and clickState stays 1.
										if (hit.transform == GRing [1].transform) {
												if (mouseOva[4] == true) {
														NewFxScript.mouseOva = true;
														mouseOva[4] = false;
												}
												if (Input.GetButtonDown("Shoot") && inRange (1) && canAdd (PowerUpCarryRing.twoP) == true) {
														build [(int)clickState] = PowerUpCarryRing.twoP;
														dNum [(int)clickState] = PowerUpCarryRing.twoP;
														PowerUpCarryRing.twoP = 0;
														numba = getBuildNo (num, build);
														getGains (num, build);
														NewFxScript.SelectPups = true;
														rightClock [(int)clickState] = 1;
														clickState++;
														chkAmo = 1;
												}
												GRing [1].transform.GetChild (0).renderer.enabled = true;
										} else {
												mouseOva[4] = true;
												GRing [1].transform.GetChild (0).renderer.enabled = false;
										}
										// Example of canAdd refusing a duplicate: build holds
										// crafted id 19, whose P2theArr7 is 1, so num[7] is 1 and
										// a click on slot 2 holding id 7 is ignored.
										if (hit.transform == GRing [2].transform) {
												if (mouseOva[5] == true) {
														NewFxScript.mouseOva = true;
														mouseOva[5] = false;
												}
												if (Input.GetButtonDown("Shoot") && inRange (2) && canAdd (PowerUpCarryRing.threeP) == true) {
														build [(int)clickState] = PowerUpCarryRing.threeP;
														dNum [(int)clickState] = PowerUpCarryRing.threeP;
														PowerUpCarryRing.threeP = 0;
														numba = getBuildNo (num, build);
														getGains (num, build);
														NewFxScript.SelectPups = true;
														rightClock [(int)clickState] = 2;
														clickState++;
														chkAmo = 2;
												}
												GRing [2].transform.GetChild (0).renderer.enabled = true;
										} else {
												mouseOva[5] = true;
												GRing [2].transform.GetChild (0).renderer.enabled = false;
										}
										// chkAmo is overwritten by every later pick, but checkAmmo
										// reads it only while clickState is at most 1.
										if (hit.transform == GRing [3].transform) {
												if (mouseOva[6] == true) {
														NewFxScript.mouseOva = true;
														mouseOva[6] = false;
												}
												if (Input.GetButtonDown("Shoot") && inRange (3) && canAdd (PowerUpCarryRing.fourP) == true) {
														build [(int)clickState] = PowerUpCarryRing.fourP;
														dNum [(int)clickState] = PowerUpCarryRing.fourP;
														PowerUpCarryRing.fourP = 0;
														numba = getBuildNo (num, build);
														getGains (num, build);
														NewFxScript.SelectPups = true;
														rightClock [(int)clickState] = 3;
														clickState++;
														chkAmo = 3;
												}
												GRing [3].transform.GetChild (0).renderer.enabled = true;
										} else {
												mouseOva[6] = true;
												GRing [3].transform.GetChild (0).renderer.enabled = false;
										}
										// Slot 4 uses hover flag mouseOva[7] by the i + 3 rule, so
										// the flags for the twenty slots run from entry 3 to entry
										// 22.
										if (hit.transform == GRing [4].transform) {
												if (mouseOva[7] == true) {
														NewFxScript.mouseOva = true;
														mouseOva[7] = false;
												}
												if (Input.GetButtonDown("Shoot") && inRange (4) && canAdd (PowerUpCarryRing.fiveP) == true) {
														build [(int)clickState] = PowerUpCarryRing.fiveP;
														dNum [(int)clickState] = PowerUpCarryRing.fiveP;
														PowerUpCarryRing.fiveP = 0;
														numba = getBuildNo (num, build);
														getGains (num, build);
														NewFxScript.SelectPups = true;
														rightClock [(int)clickState] = 4;
														clickState++;
														chkAmo = 4;
												}
												GRing [4].transform.GetChild (0).renderer.enabled = true;
										} else {
												mouseOva[7] = true;
												GRing [4].transform.GetChild (0).renderer.enabled = false;
										}
										// After this pick getBuildNo recounts from scratch.
										// Example: earlier picks 2 and 9 plus id 37 from here mark
										// num[2], num[9] and num[37], so numba becomes 3 and the
										// price moves to craftCos[3].
										if (hit.transform == GRing [5].transform) {
												if (mouseOva[8] == true) {
														NewFxScript.mouseOva = true;
														mouseOva[8] = false;
												}
												if (Input.GetButtonDown("Shoot") && inRange (5) && canAdd (PowerUpCarryRing.sixP) == true) {
														build [(int)clickState] = PowerUpCarryRing.sixP;
														dNum [(int)clickState] = PowerUpCarryRing.sixP;
														PowerUpCarryRing.sixP = 0;
														numba = getBuildNo (num, build);
														getGains (num, build);
														NewFxScript.SelectPups = true;
														rightClock [(int)clickState] = 5;
														clickState++;
														chkAmo = 5;
												}
												GRing [5].transform.GetChild (0).renderer.enabled = true;
										} else {
												mouseOva[8] = true;
												GRing [5].transform.GetChild (0).renderer.enabled = false;
										}
										// getGains runs after getBuildNo and refills num the same
										// way, then maps each marked id onto the previews; id 37
										// picked here lights gain[17] with pArr[37].
										if (hit.transform == GRing [6].transform) {
												if (mouseOva[9] == true) {
														NewFxScript.mouseOva = true;
														mouseOva[9] = false;
												}
												if (Input.GetButtonDown("Shoot") && inRange (6) && canAdd (PowerUpCarryRing.sevenP) == true) {
														build [(int)clickState] = PowerUpCarryRing.sevenP;
														dNum [(int)clickState] = PowerUpCarryRing.sevenP;
														PowerUpCarryRing.sevenP = 0;
														numba = getBuildNo (num, build);
														getGains (num, build);
														NewFxScript.SelectPups = true;
														rightClock [(int)clickState] = 6;
														clickState++;
														chkAmo = 6;
												}
												GRing [6].transform.GetChild (0).renderer.enabled = true;
										} else {
												mouseOva[9] = true;
												GRing [6].transform.GetChild (0).renderer.enabled = false;
										}
										// Each block compares against the same hit, so at most one
										// ring slot accepts a pick per frame and clickState
										// advances by at most one per frame.
										if (hit.transform == GRing [7].transform) {
												if (mouseOva[10] == true) {
														NewFxScript.mouseOva = true;
														mouseOva[10] = false;
												}
												if (Input.GetButtonDown("Shoot") && inRange (7) && canAdd (PowerUpCarryRing.eightP) == true) {
														build [(int)clickState] = PowerUpCarryRing.eightP;
														dNum [(int)clickState] = PowerUpCarryRing.eightP;
														PowerUpCarryRing.eightP = 0;
														numba = getBuildNo (num, build);
														getGains (num, build);
														NewFxScript.SelectPups = true;
														rightClock [(int)clickState] = 7;
														clickState++;
														chkAmo = 7;
												}
												GRing [7].transform.GetChild (0).renderer.enabled = true;
										} else {
												mouseOva[10] = true;
												GRing [7].transform.GetChild (0).renderer.enabled = false;
										}
										// An item picked here and later undone returns here
										// through rightClock value 8, whatever other slots have
										// done in between, because undo writes straight into that
										// slot.
										if (hit.transform == GRing [8].transform) {
												if (mouseOva[11] == true) {
														NewFxScript.mouseOva = true;
														mouseOva[11] = false;
												}
												if (Input.GetButtonDown("Shoot") && inRange (8) && canAdd (PowerUpCarryRing.nineP) == true) {
														build [(int)clickState] = PowerUpCarryRing.nineP;
														dNum [(int)clickState] = PowerUpCarryRing.nineP;
														PowerUpCarryRing.nineP = 0;
														numba = getBuildNo (num, build);
														getGains (num, build);
														NewFxScript.SelectPups = true;
														rightClock [(int)clickState] = 8;
														clickState++;
														chkAmo = 8;
												}
												GRing [8].transform.GetChild (0).renderer.enabled = true;
										} else {
												mouseOva[11] = true;
												GRing [8].transform.GetChild (0).renderer.enabled = false;
										}
										// Emptying this slot also makes it a candidate for
										// addToBelt, which fills the first empty slot in ring
										// order, so a crafted result can land in a slot an
										// ingredient came from.
										if (hit.transform == GRing [9].transform) {
												if (mouseOva[12] == true) {
														NewFxScript.mouseOva = true;
														mouseOva[12] = false;
												}
												if (Input.GetButtonDown("Shoot") && inRange (9) && canAdd (PowerUpCarryRing.tenP) == true) {
														build [(int)clickState] = PowerUpCarryRing.tenP;
														dNum [(int)clickState] = PowerUpCarryRing.tenP;
														PowerUpCarryRing.tenP = 0;
														numba = getBuildNo (num, build);
														getGains (num, build);
														NewFxScript.SelectPups = true;
														rightClock [(int)clickState] = 9;
														clickState++;
														chkAmo = 9;
												}
												GRing [9].transform.GetChild (0).renderer.enabled = true;
										} else {
												mouseOva[12] = true;
												GRing [9].transform.GetChild (0).renderer.enabled = false;
										}
										// NewFxScript.SelectPups is raised on each accepted pick.
										// It is separate from the hover sound flag, so a click on
										// the frame the mouse enters a slot raises both.
										if (hit.transform == GRing [10].transform) {
												if (mouseOva[13] == true) {
														NewFxScript.mouseOva = true;
														mouseOva[13] = false;
												}
												if (Input.GetButtonDown("Shoot") && inRange (10) && canAdd (PowerUpCarryRing.elevenP) == true) {
														build [(int)clickState] = PowerUpCarryRing.elevenP;
														dNum [(int)clickState] = PowerUpCarryRing.elevenP;
														PowerUpCarryRing.elevenP = 0;
														numba = getBuildNo (num, build);
														getGains (num, build);
														NewFxScript.SelectPups = true;
														rightClock [(int)clickState] = 10;
														clickState++;
														chkAmo = 10;
												}
												GRing [10].transform.GetChild (0).renderer.enabled = true;
										} else {
												mouseOva[13] = true;
												GRing [10].transform.GetChild (0).renderer.enabled = false;
										}
										// A pick whose id is already in the merged recipe is
										// refused by canAdd, but the highlight and hover sound
										// still respond, so the slot looks active without
										// accepting the click.
										if (hit.transform == GRing [11].transform) {
												if (mouseOva[14] == true) {
														NewFxScript.mouseOva = true;
														mouseOva[14] = false;
												}
												if (Input.GetButtonDown("Shoot") && inRange (11) && canAdd (PowerUpCarryRing.twelveP) == true) {
														build [(int)clickState] = PowerUpCarryRing.twelveP;
														dNum [(int)clickState] = PowerUpCarryRing.twelveP;
														PowerUpCarryRing.twelveP = 0;
														numba = getBuildNo (num, build);
														getGains (num, build);
														NewFxScript.SelectPups = true;
														rightClock [(int)clickState] = 11;
														clickState++;
														chkAmo = 11;
												}
												GRing [11].transform.GetChild (0).renderer.enabled = true;
										} else {
												mouseOva[14] = true;
												GRing [11].transform.GetChild (0).renderer.enabled = false;
										}
										// A crafted first pick lets getBuildNo merge its stored
										// set. Example: id 30 reads the P13 fields, so a recipe
										// marking ids 1, 4 and 37 gives numba 3 from a single
										// pick, and the price shows craftCos[3] / 2.
										if (hit.transform == GRing [12].transform) {
												if (mouseOva[15] == true) {
														NewFxScript.mouseOva = true;
														mouseOva[15] = false;
												}
												if (Input.GetButtonDown("Shoot") && inRange (12) && canAdd (PowerUpCarryRing.thirteenP) == true) {
														build [(int)clickState] = PowerUpCarryRing.thirteenP;
														dNum [(int)clickState] = PowerUpCarryRing.thirteenP;
														PowerUpCarryRing.thirteenP = 0;
														numba = getBuildNo (num, build);
														getGains (num, build);
														NewFxScript.SelectPups = true;
														rightClock [(int)clickState] = 12;
														clickState++;
														chkAmo = 12;
												}
												GRing [12].transform.GetChild (0).renderer.enabled = true;
										} else {
												mouseOva[15] = true;
												GRing [12].transform.GetChild (0).renderer.enabled = false;
										}
										// The id is also stored in dNum. Undo zeroes only the
										// build entry, and the idle branch zeroes both arrays when
										// the board closes.
										if (hit.transform == GRing [13].transform) {
												if (mouseOva[16] == true) {
														NewFxScript.mouseOva = true;
														mouseOva[16] = false;
												}
												if (Input.GetButtonDown("Shoot") && inRange (13) && canAdd (PowerUpCarryRing.fourteenP) == true) {
														build [(int)clickState] = PowerUpCarryRing.fourteenP;
														dNum [(int)clickState] = PowerUpCarryRing.fourteenP;
														PowerUpCarryRing.fourteenP = 0;
														numba = getBuildNo (num, build);
														getGains (num, build);
														NewFxScript.SelectPups = true;
														rightClock [(int)clickState] = 13;
														clickState++;
														chkAmo = 13;
												}
												GRing [13].transform.GetChild (0).renderer.enabled = true;
										} else {
												mouseOva[16] = true;
												GRing [13].transform.GetChild (0).renderer.enabled = false;
										}
										// Ring slot 14 maps to UICharacter.ammo15 in checkAmmo and
										// to fifteenP in addToBelt, the same one-based naming used
										// by every slot.
										if (hit.transform == GRing [14].transform) {
												if (mouseOva[17] == true) {
														NewFxScript.mouseOva = true;
														mouseOva[17] = false;
												}
												if (Input.GetButtonDown("Shoot") && inRange (14) && canAdd (PowerUpCarryRing.fifteenP) == true) {
														build [(int)clickState] = PowerUpCarryRing.fifteenP;
														dNum [(int)clickState] = PowerUpCarryRing.fifteenP;
														PowerUpCarryRing.fifteenP = 0;
														numba = getBuildNo (num, build);
														getGains (num, build);
														NewFxScript.SelectPups = true;
														rightClock [(int)clickState] = 14;
														clickState++;
														chkAmo = 14;
												}
												GRing [14].transform.GetChild (0).renderer.enabled = true;						
										} else {
												mouseOva[17] = true;
												GRing [14].transform.GetChild (0).renderer.enabled = false;
										}
										// A crafted id picked here is accepted only as the first
										// pick, when build[0] is still 0; from then on inRange
										// rejects ids 18 to 36 in any slot.
										if (hit.transform == GRing [15].transform) {
												if (mouseOva[18] == true) {
														NewFxScript.mouseOva = true;
														mouseOva[18] = false;
												}
												if (Input.GetButtonDown("Shoot") && inRange (15) && canAdd (PowerUpCarryRing.sixteenP) == true) {
														build [(int)clickState] = PowerUpCarryRing.sixteenP;
														dNum [(int)clickState] = PowerUpCarryRing.sixteenP;
														PowerUpCarryRing.sixteenP = 0;
														numba = getBuildNo (num, build);
														getGains (num, build);
														NewFxScript.SelectPups = true;
														rightClock [(int)clickState] = 15;
														clickState++;
														chkAmo = 15;

												}
												GRing [15].transform.GetChild (0).renderer.enabled = true;
										} else {
												mouseOva[18] = true;
												GRing [15].transform.GetChild (0).renderer.enabled = false;
										}
										// Slot 16 uses mouseOva[19] and rightClock value 16; the
										// mapping between block, ring field and index is fixed and
										// must stay consistent with the undo chain.
										if (hit.transform == GRing [16].transform) {
												if (mouseOva[19] == true) {
														NewFxScript.mouseOva = true;
														mouseOva[19] = false;
												}
												if (Input.GetButtonDown("Shoot") && inRange (16) && canAdd (PowerUpCarryRing.seventeenP) == true) {
														build [(int)clickState] = PowerUpCarryRing.seventeenP;
														dNum [(int)clickState] = PowerUpCarryRing.seventeenP;
														PowerUpCarryRing.seventeenP = 0;
														numba = getBuildNo (num, build);
														getGains (num, build);
														NewFxScript.SelectPups = true;
														rightClock [(int)clickState] = 16;
														clickState++;
														chkAmo = 16;
												}
												GRing [16].transform.GetChild (0).renderer.enabled = true;
										} else {
												mouseOva[19] = true;
												GRing [16].transform.GetChild (0).renderer.enabled = false;
										}
										// With the tutorial's limit of 17, the seventeenth
										// accepted pick sets clickState to 17 and fills build[16],
										// so build needs at least 17 entries for that case and 20
										// for the idle reset.
										if (hit.transform == GRing [17].transform) {
												if (mouseOva[20] == true) {
														NewFxScript.mouseOva = true;
														mouseOva[20] = false;
												}
												if (Input.GetButtonDown("Shoot") && inRange (17) && canAdd (PowerUpCarryRing.eighteenP) == true) {
														build [(int)clickState] = PowerUpCarryRing.eighteenP;
														dNum [(int)clickState] = PowerUpCarryRing.eighteenP;
														PowerUpCarryRing.eighteenP = 0;
														numba = getBuildNo (num, build);
														getGains (num, build);
														NewFxScript.SelectPups = true;
														rightClock [(int)clickState] = 17;
														clickState++;
														chkAmo = 17;
												}
												GRing [17].transform.GetChild (0).renderer.enabled = true;
										} else {
												mouseOva[20] = true;
												GRing [17].transform.GetChild (0).renderer.enabled = false;
										}
										// If the slot holds 0, inRange refuses it once build[0] is
										// set, so emptied slots cannot be picked again after the
										// first pick.
										if (hit.transform == GRing [18].transform) {
												if (mouseOva[21] == true) {
														NewFxScript.mouseOva = true;
														mouseOva[21] = false;
												}
												if (Input.GetButtonDown("Shoot") && inRange (18) && canAdd (PowerUpCarryRing.nineteenP) == true) {
														build [(int)clickState] = PowerUpCarryRing.nineteenP;
														dNum [(int)clickState] = PowerUpCarryRing.nineteenP;
														PowerUpCarryRing.nineteenP = 0;
														numba = getBuildNo (num, build);
														getGains (num, build);
														NewFxScript.SelectPups = true;
														rightClock [(int)clickState] = 18;
														clickState++;
														chkAmo = 18;
												}
												GRing [18].transform.GetChild (0).renderer.enabled = true;
										} else {
												mouseOva[21] = true;
												GRing [18].transform.GetChild (0).renderer.enabled = false;
										}
										// Last ring slot, using mouseOva[22] and rightClock value
										// 19, which is why mouseOva needs at least 23 entries.
										if (hit.transform == GRing [19].transform) {
												if (mouseOva[22] == true) {
														NewFxScript.mouseOva = true;
														mouseOva[22] = false;
												}
												if (Input.GetButtonDown("Shoot") && inRange (19) && canAdd (PowerUpCarryRing.twentyP) == true) {
														build [(int)clickState] = PowerUpCarryRing.twentyP;
														dNum [(int)clickState] = PowerUpCarryRing.twentyP;
														PowerUpCarryRing.twentyP = 0;
														numba = getBuildNo (num, build);
														getGains (num, build);
														NewFxScript.SelectPups = true;
														rightClock [(int)clickState] = 19;
														clickState++;
														chkAmo = 19;
												}
												GRing [19].transform.GetChild (0).renderer.enabled = true;
										} else {
												mouseOva[22] = true;
												GRing [19].transform.GetChild (0).renderer.enabled = false;
										} 
								}
						}
				} else {
						// Idle branch, run on every frame the board is closed. It resets picks,
						// count and click state so an abandoned build does not carry over, parks
						// the board, and checks whether the player is close enough to open it.
						numba = 0;
						// Runs once per close because gainCheck is raised only while open,
						// clearing all twenty gain previews to the blank texture.
						if (gainCheck) {
								int i = 0;
								for (; i<20; i++)
										gain [i].transform.renderer.material.mainTexture = pArr [0];
								gainCheck = false;
						}
						if (dontMove == true) 
								dontMove = false;

						wtf = 0;
						// The build is cleared without touching the ring: after a craft the
						// ingredients are already gone, and after a cancel the snapshot restore
						// has already put them back.
						build [0] = 0;
						build [1] = 0;
						build [2] = 0;
						build [3] = 0;
						build [4] = 0;
						build [5] = 0;
						build [6] = 0;
						build [7] = 0;
						build [8] = 0;
						build [9] = 0;
						build [10] = 0;
						build [11] = 0;
						build [12] = 0;
						build [13] = 0;
						build [14] = 0;
						build [15] = 0;
						build [16] = 0;
						build [17] = 0;
						build [18] = 0;
						build [19] = 0;
						// Re-arms the snapshot, so the first open frame copies the ring into old
						// before any pick.
						check = true;
						dNum [0] = 0;
						dNum [1] = 0;
						dNum [2] = 0;
						dNum [3] = 0;
						dNum [4] = 0;
						dNum [5] = 0;
						dNum [6] = 0;
						dNum [7] = 0;
						dNum [8] = 0;
						dNum [9] = 0;
						dNum [10] = 0;
						dNum [11] = 0;
						dNum [12] = 0;
						dNum [13] = 0;
						dNum [14] = 0;
						dNum [15] = 0;
						dNum [16] = 0;
						dNum [17] = 0;
						dNum [18] = 0;
						dNum [19] = 0;
						// Resetting clickState here also reopens all twenty ring blocks, since the
						// pick limit compares against it.
						clickState = 0;
						check2 = true;
						// Moves the board to (0, 48, 0) while closed; while open it follows the
						// player instead.
						board.position=new Vector3(0,48,0);
						// Distance from this object to the player, compared against close below.
						float x = Vector3.Distance (ply.transform.position, transform.position);
					// fake is set only by a paid craft. This frame's resets have already run
					// above, so reopening here gives the next open frame an empty build and a
					// fresh snapshot.
					if (fake){
					open = true;
					fake = false;
					}

						// Within range the prompt shows, unless PowerUpCarryRing.ringopen is set,
						// in which case the message text is cleared and the use button is ignored.
						// Out of range neither Player.eTimer nor Player.str is touched here.
						if (x < close) {
								if (PowerUpCarryRing.ringopen){
										Player.eTimer = 2.5f;
										Player.str = string.Empty;
								}
								else{
										Player.eTimer = 1.9f;
										Player.str = "Press 'E' to craft power ups.";
										if (Input.GetButtonDown("Player Use")) {
											// The anvil effect plays only when the board was not
											// already open; right after a paid craft, fake has
											// already reopened it above, so the effect is skipped.
											if(!open)
											NewFxScript.anvil = true;
												open = true;
										}
								}
						}
				}
		}

		/// <summary>
		/// Decides whether ring slot n may be picked, given the first pick. While build[0] is 0
		/// anything is allowed. Otherwise the slot's id must be 1 to 17 or above 36, so crafted ids
		/// 18 to 36 can only be a first pick. Example: with build[0] = 3, a slot holding 22 gives
		/// false, one holding 37 gives true, and an empty slot (0) gives false.
		/// </summary>
		public  bool inRange(int n)
		{
				bool x;
				// build[0] is 0 only before the first pick or after undoing it, and undo zeroes
				// that entry, so the open rule applies again once every pick is undone.
				if (build [0] == 0) {
						x = true;
				} else {
						switch (n){
						case 0: 
								// && binds tighter than ||, so the test reads (id > 0 and id < 18)
								// or id > 36.
								if (PowerUpCarryRing.oneP > 0 && PowerUpCarryRing.oneP < 18 || PowerUpCarryRing.oneP > 36)
										x = true;
								else
										x = false;
								break;
						case 1: 
								if (PowerUpCarryRing.twoP > 0 && PowerUpCarryRing.twoP < 18 || PowerUpCarryRing.twoP > 36)
										x = true;
								else
										x = false;
								break;
						case 2: 
								if (PowerUpCarryRing.threeP > 0 && PowerUpCarryRing.threeP < 18 || PowerUpCarryRing.threeP > 36)
										x = true;
								else
										x = false;
								break;
						case 3: 
								if (PowerUpCarryRing.fourP > 0 && PowerUpCarryRing.fourP < 18 || PowerUpCarryRing.fourP > 36)
										x = true;
								else
										x = false;
								break;
						case 4: 
								if (PowerUpCarryRing.fiveP > 0 && PowerUpCarryRing.fiveP < 18|| PowerUpCarryRing.fiveP > 36)
										x = true;
								else
										x = false;
								break;
						case 5: 
								if (PowerUpCarryRing.sixP > 0 && PowerUpCarryRing.sixP < 18 || PowerUpCarryRing.sixP > 36)
										x = true;
								else
										x = false;
								break;
						case 6: 
								if (PowerUpCarryRing.sevenP > 0 && PowerUpCarryRing.sevenP < 18 || PowerUpCarryRing.sevenP > 36)
										x = true;
								else
										x = false;
								break;
						case 7: 
								if (PowerUpCarryRing.eightP > 0 && PowerUpCarryRing.eightP < 18 || PowerUpCarryRing.eightP > 36)
										x = true;
								else
										x = false;
								break;
						case 8: 
								if (PowerUpCarryRing.nineP > 0 && PowerUpCarryRing.nineP < 18 || PowerUpCarryRing.nineP > 36)
										x = true;
								else
										x = false;
								break;
						case 9: 
								if (PowerUpCarryRing.tenP > 0 && PowerUpCarryRing.tenP < 18 || PowerUpCarryRing.tenP > 36)
										x = true;
								else
										x = false;
								break;
						case 10: 
								if (PowerUpCarryRing.elevenP > 0 && PowerUpCarryRing.elevenP < 18 || PowerUpCarryRing.elevenP > 36)
										x = true;
								else
										x = false;
								break;
						case 11: 
								if (PowerUpCarryRing.twelveP > 0 && PowerUpCarryRing.twelveP < 18 || PowerUpCarryRing.twelveP > 36)
										x = true;
								else
										x = false;
								break;
						case 12: 
								if (PowerUpCarryRing.thirteenP > 0 && PowerUpCarryRing.thirteenP < 18 || PowerUpCarryRing.thirteenP > 36)
										x = true;
								else
										x = false;
								break;
						case 13: 
								if (PowerUpCarryRing.fourteenP > 0 && PowerUpCarryRing.fourteenP < 18 || PowerUpCarryRing.fourteenP > 36)
										x = true;
								else
										x = false;
								break;
						case 14: 
								if (PowerUpCarryRing.fifteenP > 0 && PowerUpCarryRing.fifteenP < 18 || PowerUpCarryRing.fifteenP > 36)
										x = true;
								else
										x = false;
								break;
						case 15: 
								if (PowerUpCarryRing.sixteenP > 0 && PowerUpCarryRing.sixteenP < 18 || PowerUpCarryRing.sixteenP > 36)
										x = true;
								else
										x = false;
								break;
						case 16: 
								if (PowerUpCarryRing.seventeenP > 0 && PowerUpCarryRing.seventeenP < 18 || PowerUpCarryRing.seventeenP > 36)
										x = true;
								else
										x = false;
								break;
						case 17: 
								if (PowerUpCarryRing.eighteenP > 0 && PowerUpCarryRing.eighteenP < 18 || PowerUpCarryRing.eighteenP > 36)
										x = true;
								else
										x = false;
								break;
						case 18: 
								if (PowerUpCarryRing.nineteenP > 0 && PowerUpCarryRing.nineteenP < 18 || PowerUpCarryRing.nineteenP > 36)
										x = true;
								else
										x = false;
								break;
						case 19: 
								if (PowerUpCarryRing.twentyP > 0 && PowerUpCarryRing.twentyP < 18 || PowerUpCarryRing.twentyP > 36)
										x = true;
								else
										x = false;
								break;
						// Any n outside 0 to 19 is accepted; every call here passes a ring slot
						// index 0 to 19.
						default:
								x = true;
								break;
						}
				}
				return x;
		}
		#region Numbers
		/// <summary>
		/// Blocks picking an id already in the merged recipe. With nothing picked, every id is
		/// allowed. Crafted ids 18 to 36 pass here and are filtered by inRange instead. Other ids
		/// fail when num[n] is 1. num reflects the picks as of the last getBuildNo or getGains, and
		/// every pick and undo calls both.
		/// </summary>
		public  bool canAdd(int n)
		{
				bool x = true;
				// With no picks num may still hold the previous build's marks, so the lookup is
				// skipped rather than trusted.
				if (clickState == 0) {
						x = true;
				} else {
						// 37 > n is the same as n < 37, so this accepts 18 through 36.
						if (n > 17 && 37 > n) {
								x = true;
						} else {
								// n is used as an index into num, so an id above 38 would fall
								// outside a 39-entry array; ids 37 and 38 are looked up like the
								// base ids 1 to 17.
								if (num [n] == 1)
										x = false;
								else
										x = true;
						}
				}
				return x;
		}
		/// <summary>
		/// Checks ammo only for builds of at most one item: with two or more picks it returns true.
		/// Otherwise it maps ring slot n to UICharacter.ammo(n + 1) and returns false when that
		/// value is exactly 250. Example: n = 12 checks ammo13; 249 passes and 250 fails.
		/// </summary>
		public bool checkAmmo(int n){
			bool xx;
			// clickState above 1 means at least two picks, so the one-slot ammo test does not
			// apply.
			if(clickState > 1)
				xx = true;
			else{
				switch (n){
				case 0:
					if(UICharacter.ammo1 == 250)
						xx = false; else xx = true;break;
				case 1:
					if(UICharacter.ammo2 == 250)
						xx = false; else xx = true;break;
				case 2:
					if(UICharacter.ammo3 == 250)
						xx = false; else xx = true;break;
				case 3:
					if(UICharacter.ammo4 == 250)
						xx = false; else xx = true;break;
				case 4:
					if(UICharacter.ammo5 == 250)
						xx = false; else xx = true;break;
				case 5:
					if(UICharacter.ammo6 == 250)
						xx = false; else xx = true;break;
				case 6:
					if(UICharacter.ammo7 == 250)
						xx = false; else xx = true;break;
				case 7:
					if(UICharacter.ammo8 == 250)
						xx = false; else xx = true;break;
				case 8:
					if(UICharacter.ammo9 == 250)
						xx = false; else xx = true;break;
				case 9:
					if(UICharacter.ammo10 == 250)
						xx = false; else xx = true;break;
				case 10:
					if(UICharacter.ammo11 == 250)
						xx = false; else xx = true;break;
				case 11:
					if(UICharacter.ammo12 == 250)
						xx = false; else xx = true;break;
				case 12:
					if(UICharacter.ammo13 == 250)
						xx = false; else xx = true;break;
				case 13:
					if(UICharacter.ammo14 == 250)
						xx = false; else xx = true;break;
				case 14:
					if(UICharacter.ammo15 == 250)
						xx = false; else xx = true;break;
				case 15:
					if(UICharacter.ammo16 == 250)
						xx = false; else xx = true;break;
				case 16:
					if(UICharacter.ammo17 == 250)
						xx = false; else xx = true;break;
				case 17:
					if(UICharacter.ammo18 == 250)
						xx = false; else xx = true;break;
				case 18:
					if(UICharacter.ammo19 == 250)
						xx = false; else xx = true;break;
				case 19:
					if(UICharacter.ammo20 == 250)
						xx = false; else xx = true;break;
				// Any n outside 0 to 19 passes; chkAmo is set only to ring slot indices 0 to 19
				// here.
				default:
					xx = true;break;
				}
			}
			return xx;
		}
		/// <summary>
		/// Places crafted id n in the first ring slot holding 0, checking slots one to twenty in
		/// order, and sets that slot's UICharacter ammo to 250. If no slot is empty the id is
		/// placed nowhere and no ammo changes. Example: slots one to three filled and slot four
		/// empty puts n into fourP and ammo4 to 250.
		/// </summary>
		public  void addToBelt(int n)
		{
			// The three GunSystem counters are zeroed whether or not a slot is found; the craft
			// paths zero them just before calling this as well.
			GunSystem.oneN = 0;
			GunSystem.twoN = 0;
			GunSystem.threeN = 0;
				if (PowerUpCarryRing.oneP == 0) {
						PowerUpCarryRing.oneP = n;
				UICharacter.ammo1 = 250;
				} else {
						if (PowerUpCarryRing.twoP == 0) {
								PowerUpCarryRing.twoP = n;
						UICharacter.ammo2 = 250;
						} else {
								if (PowerUpCarryRing.threeP == 0) {
										PowerUpCarryRing.threeP = n;
								UICharacter.ammo3 = 250;
								} else {
										if (PowerUpCarryRing.fourP == 0) {
												PowerUpCarryRing.fourP = n;
										UICharacter.ammo4 = 250;
										} else {
												if (PowerUpCarryRing.fiveP == 0) {
														PowerUpCarryRing.fiveP = n;
												UICharacter.ammo5 = 250;
												} else {
														if (PowerUpCarryRing.sixP == 0) {
																PowerUpCarryRing.sixP = n;
														UICharacter.ammo6 = 250;
														} else {
																if (PowerUpCarryRing.sevenP == 0) {
																		PowerUpCarryRing.sevenP = n;
																UICharacter.ammo7 = 250;
																} else {
																		if (PowerUpCarryRing.eightP == 0) {
																				PowerUpCarryRing.eightP = n;
																		UICharacter.ammo8 = 250;
																		} else {
																				if (PowerUpCarryRing.nineP == 0) {
																						PowerUpCarryRing.nineP = n;
																				UICharacter.ammo9 = 250;
																				} else {
																						if (PowerUpCarryRing.tenP == 0) {
																								PowerUpCarryRing.tenP = n;
																						UICharacter.ammo10 = 250;
																						} else {
																								if (PowerUpCarryRing.elevenP == 0) {
																										PowerUpCarryRing.elevenP = n;
																								UICharacter.ammo11 = 250;
																								} else {
																										if (PowerUpCarryRing.twelveP == 0) {
																												PowerUpCarryRing.twelveP = n;
																										UICharacter.ammo12 = 250;
																										} else {
																												if (PowerUpCarryRing.thirteenP == 0) {
																														PowerUpCarryRing.thirteenP = n;
																												UICharacter.ammo13 = 250;
																												} else {
																														if (PowerUpCarryRing.fourteenP == 0) {
																																PowerUpCarryRing.fourteenP = n;
																														UICharacter.ammo14 = 250;
																														} else {
																																if (PowerUpCarryRing.fifteenP == 0) {
																																		PowerUpCarryRing.fifteenP = n;
																																UICharacter.ammo15 = 250;
																																} else {
																																		if (PowerUpCarryRing.sixteenP == 0) {
																																				PowerUpCarryRing.sixteenP = n;
																																		UICharacter.ammo16 = 250;
																																		} else {
																																				if (PowerUpCarryRing.seventeenP == 0) {
																																						PowerUpCarryRing.seventeenP = n;
																																				UICharacter.ammo17 = 250;
																																				} else {
																																						if (PowerUpCarryRing.eighteenP == 0) {
																																								PowerUpCarryRing.eighteenP = n;
																																						UICharacter.ammo18 = 250;
																																						} else {
																																								if (PowerUpCarryRing.nineteenP == 0) {
																																										PowerUpCarryRing.nineteenP = n;
																																								UICharacter.ammo19 = 250;
																																								} else {
																																										// Last candidate; if twentyP is also occupied, the
																																										// nested chain ends without storing n.
																																										if (PowerUpCarryRing.twentyP == 0) {
																																												PowerUpCarryRing.twentyP = n;
																																										UICharacter.ammo20 = 250;
																																										}
																																								}
																																						}
																																				}
																																		}
																																}
																														}
																												}
																										}
																								}
																						}
																				}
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
		/// Builds the merged recipe of build into nums, stores it in static set n3 through
		/// setStatic, and counts its members into tempPup. nums is cleared over 1 to 38, base ids
		/// in build are marked 1, and each crafted id 18 to 36 in build merges its own stored set.
		/// Because every merge reads a set before setStatic writes, n3 may be the set of an
		/// ingredient.
		/// </summary>
		public  void dualSet(int[] nums, int[] build, int n3)
		{
				int i;
				// Clears ids 1 to 38; entry 0 is left as it was, and no loop here reads it.
				for (i = 1; i <= 38; i++)
						nums [i] = 0;
				// Only base ids are marked directly. Crafted ids in build do not mark themselves,
				// so entries 18 to 36 stay 0, and duplicate ids in build just mark the same entry
				// again.
				for (i=1; i<=38; i++) {
						for(int j = 0; j < 20; j++)
						if(i < 18 || i > 36)
						if (i == build[j])
								nums [i] = 1;
				}
				int z;
				for (z =0; z < 20; z++) {
						int y = build[z];
						// Crafted id y maps to set index y - 18. Example: id 24 merges set 6, the
						// P7 fields. Build entries that are 0 or base ids match no case.
						switch(y){
						case 18:
								tieredPup(nums, 0);
								hotSwapable(nums);
								break;
						case 19:
								tieredPup(nums, 1);
								hotSwapable(nums);
								break;
						case 20:
								tieredPup(nums, 2);
								hotSwapable(nums);
								break;
						case 21:
								tieredPup(nums, 3);
								hotSwapable(nums);
								break;
						case 22:
								tieredPup(nums, 4);
								hotSwapable(nums);
								break;
						case 23:
								tieredPup(nums, 5);
								hotSwapable(nums);
								break;
						case 24:
								tieredPup(nums, 6);
								hotSwapable(nums);
								break;
						case 25:
								tieredPup(nums, 7);
								hotSwapable(nums);
								break;
						case 26:
								tieredPup(nums, 8);
								hotSwapable(nums);
								break;
						case 27:
								tieredPup(nums, 9);
								hotSwapable(nums);
								break;
						case 28:
								tieredPup(nums, 10);
								hotSwapable(nums);
								break;
						case 29:
								tieredPup(nums, 11);
								hotSwapable(nums);
								break;
						case 30:
								tieredPup(nums, 12);
								hotSwapable(nums);
								break;
						case 31:
								tieredPup(nums, 13);
								hotSwapable(nums);
								break;
						case 32:
								tieredPup(nums, 14);
								hotSwapable(nums);
								break;
						case 33:
								tieredPup(nums, 15);
								hotSwapable(nums);
								break;
						case 34:
								tieredPup(nums, 16);
								hotSwapable(nums);
								break;
						case 35:
								tieredPup(nums, 17);
								hotSwapable(nums);
								break;
						case 36:
								tieredPup(nums, 18);
								hotSwapable(nums);
								break;
				}
				}
				// Runs after all merges, so the stored set holds the union of every picked base id
				// and every picked recipe.
				setStatic (nums, n3);
				tempPup = 0;
				// Counts entries equal to 1; with base ids only, this matches what getBuildNo
				// returns for the same build.
				for (i = 1; i <= 38; i++)
						if (nums [i] == 1)
								tempPup++;
		}

		/// <summary>
		/// Recomputes the merged recipe of build into nums the same way as dualSet, without storing
		/// it, and lights one gain preview per marked id with that id's pArr texture. All twenty
		/// previews are blanked first so ids removed by an undo disappear.
		/// </summary>
		public  void getGains(int[] nums, int[] build)
		{
				// Blanking first matters: the loop at the end only lights previews for marked ids
				// and never clears them.
				for (int g = 0; g < 20; g++)
						gain [g].transform.renderer.material.mainTexture = pArr [0];
				int i;
				// Same clear, mark and merge sequence as dualSet and getBuildNo, so num ends
				// identical to what getBuildNo just left.
				for (i = 1; i <= 38; i++)
						nums [i] = 0;
				for (i=1; i<=38; i++) {
						for(int j = 0; j < 20; j++)
						if(i < 18 || i > 36)
						if (i == build[j])
								nums [i] = 1;
				}
				int z;
				for (z =0; z < 20; z++) {
						int y = build[z];
						switch(y){
						case 18:
								tieredPup(nums, 0);
								hotSwapable(nums);
								break;
						case 19:
								tieredPup(nums, 1);
								hotSwapable(nums);
								break;
						case 20:
								tieredPup(nums, 2);
								hotSwapable(nums);
								break;
						case 21:
								tieredPup(nums, 3);
								hotSwapable(nums);
								break;
						case 22:
								tieredPup(nums, 4);
								hotSwapable(nums);
								break;
						case 23:
								tieredPup(nums, 5);
								hotSwapable(nums);
								break;
						case 24:
								tieredPup(nums, 6);
								hotSwapable(nums);
								break;
						case 25:
								tieredPup(nums, 7);
								hotSwapable(nums);
								break;
						case 26:
								tieredPup(nums, 8);
								hotSwapable(nums);
								break;
						case 27:
								tieredPup(nums, 9);
								hotSwapable(nums);
								break;
						case 28:
								tieredPup(nums, 10);
								hotSwapable(nums);
								break;
						case 29:
								tieredPup(nums, 11);
								hotSwapable(nums);
								break;
						case 30:
								tieredPup(nums, 12);
								hotSwapable(nums);
								break;
						case 31:
								tieredPup(nums, 13);
								hotSwapable(nums);
								break;
						case 32:
								tieredPup(nums, 14);
								hotSwapable(nums);
								break;
						case 33:
								tieredPup(nums, 15);
								hotSwapable(nums);
								break;
						case 34:
								tieredPup(nums, 16);
								hotSwapable(nums);
								break;
						case 35:
								tieredPup(nums, 17);
								hotSwapable(nums);
								break;
						case 36:
								tieredPup(nums, 18);
								hotSwapable(nums);
								break;
						}
				}

				// Entries 18 to 36 are 0 after the merge, so only base ids reach the preview
				// mapping.
				for (i = 1; i <= 38; i++) {
					if (nums [i] == 1) {
						// Ids 37 and 38 go to gain[17] and gain[18] (i - 20), and ids 1 to 17 go
						// to gain[0] to gain[16] (i - 1). gain[19] is only ever blanked by this
						// file.
						if(i == 38 || i == 37)
							gain [i-20].transform.renderer.material.mainTexture = pArr [i];
						else{
							Debug.Log("?."+i);
							gain [i-1].transform.renderer.material.mainTexture = pArr [i];
						}
					}

				}

		}

		/// <summary>
		/// Copies tempList entries 1 to 38 over list, the second half of a merge begun by
		/// tieredPup. Since tempList is shared scratch, calling this without a fresh tieredPup
		/// would copy whatever the last merge left.
		/// </summary>
		public  void hotSwapable(int[] list)
		{
				for (int i = 1; i <= 38; i++)
						list [i] = tempList [i];
		}

		/// <summary>
		/// Fills tempList with list merged with static set num. Each of the nineteen mapped entries
		/// (ids 1 to 17, 37 and 38) takes the stored value when it is non-zero and list's value
		/// otherwise, and all other entries stay 0. With 0 and 1 values this is a union. Example:
		/// list marks 2 and 5, set 1 marks 5 and 9, and the result marks 2, 5 and 9.
		/// </summary>
		public  void tieredPup(int[] list, int num)
		{
				// Zeroing first keeps entries 18 to 36 at 0 in the result, since no case writes
				// them.
				for (int i = 1; i <= 38; i++)
						tempList [i] = 0;
				switch (num) {
				case 0:
						tempList [1] = theArr1 == 0 ? list [1] : theArr1;
						tempList [2] = theArr2 == 0 ? list [2] : theArr2;
						tempList [3] = theArr3 == 0 ? list [3] : theArr3;
						tempList [4] = theArr4 == 0 ? list [4] : theArr4;
						tempList [5] = theArr5 == 0 ? list [5] : theArr5;
						tempList [6] = theArr6 == 0 ? list [6] : theArr6;
						tempList [7] = theArr7 == 0 ? list [7] : theArr7;
						tempList [8] = theArr8 == 0 ? list [8] : theArr8;
						tempList [9] = theArr9 == 0 ? list [9] : theArr9;
						tempList [10] = theArr10 == 0 ? list [10] : theArr10;
						tempList [11] = theArr11 == 0 ? list [11] : theArr11;
						tempList [12] = theArr12 == 0 ? list [12] : theArr12;
						tempList [13] = theArr13 == 0 ? list [13] : theArr13;
						tempList [14] = theArr14 == 0 ? list [14] : theArr14;
						tempList [15] = theArr15 == 0 ? list [15] : theArr15;
						tempList [16] = theArr16 == 0 ? list [16] : theArr16;
						tempList [17] = theArr17 == 0 ? list [17] : theArr17;
						// Field 18 of each set maps to id 37 and field 19 to id 38, skipping the
						// crafted range 18 to 36; setStatic and getTier use the same mapping.
						tempList [37] = theArr18 == 0 ? list [37] : theArr18;
						tempList [38] = theArr19 == 0 ? list [38] : theArr19;
						break;
				case 1:
						tempList [1] = P2theArr1 == 0 ? list [1] : P2theArr1;
						tempList [2] = P2theArr2 == 0 ? list [2] : P2theArr2;
						tempList [3] = P2theArr3 == 0 ? list [3] : P2theArr3;
						tempList [4] = P2theArr4 == 0 ? list [4] : P2theArr4;
						tempList [5] = P2theArr5 == 0 ? list [5] : P2theArr5;
						tempList [6] = P2theArr6 == 0 ? list [6] : P2theArr6;
						tempList [7] = P2theArr7 == 0 ? list [7] : P2theArr7;
						tempList [8] = P2theArr8 == 0 ? list [8] : P2theArr8;
						tempList [9] = P2theArr9 == 0 ? list [9] : P2theArr9;
						tempList [10] = P2theArr10 == 0 ? list [10] : P2theArr10;
						tempList [11] = P2theArr11 == 0 ? list [11] : P2theArr11;
						tempList [12] = P2theArr12 == 0 ? list [12] : P2theArr12;
						tempList [13] = P2theArr13 == 0 ? list [13] : P2theArr13;
						tempList [14] = P2theArr14 == 0 ? list [14] : P2theArr14;
						tempList [15] = P2theArr15 == 0 ? list [15] : P2theArr15;
						tempList [16] = P2theArr16 == 0 ? list [16] : P2theArr16;
						tempList [17] = P2theArr17 == 0 ? list [17] : P2theArr17;
						tempList [37] = P2theArr18 == 0 ? list [37] : P2theArr18;
						tempList [38] = P2theArr19 == 0 ? list [38] : P2theArr19;
						break;
				case 2:
						tempList [1] = P3theArr1 == 0 ? list [1] : P3theArr1;
						tempList [2] = P3theArr2 == 0 ? list [2] : P3theArr2;
						tempList [3] = P3theArr3 == 0 ? list [3] : P3theArr3;
						tempList [4] = P3theArr4 == 0 ? list [4] : P3theArr4;
						tempList [5] = P3theArr5 == 0 ? list [5] : P3theArr5;
						tempList [6] = P3theArr6 == 0 ? list [6] : P3theArr6;
						tempList [7] = P3theArr7 == 0 ? list [7] : P3theArr7;
						tempList [8] = P3theArr8 == 0 ? list [8] : P3theArr8;
						tempList [9] = P3theArr9 == 0 ? list [9] : P3theArr9;
						tempList [10] = P3theArr10 == 0 ? list [10] : P3theArr10;
						tempList [11] = P3theArr11 == 0 ? list [11] : P3theArr11;
						tempList [12] = P3theArr12 == 0 ? list [12] : P3theArr12;
						tempList [13] = P3theArr13 == 0 ? list [13] : P3theArr13;
						tempList [14] = P3theArr14 == 0 ? list [14] : P3theArr14;
						tempList [15] = P3theArr15 == 0 ? list [15] : P3theArr15;
						tempList [16] = P3theArr16 == 0 ? list [16] : P3theArr16;
						tempList [17] = P3theArr17 == 0 ? list [17] : P3theArr17;
						tempList [37] = P3theArr18 == 0 ? list [37] : P3theArr18;
						tempList [38] = P3theArr19 == 0 ? list [38] : P3theArr19;
						break;
				case 3:
						tempList [1] = P4theArr1 == 0 ? list [1] : P4theArr1;
						tempList [2] = P4theArr2 == 0 ? list [2] : P4theArr2;
						tempList [3] = P4theArr3 == 0 ? list [3] : P4theArr3;
						tempList [4] = P4theArr4 == 0 ? list [4] : P4theArr4;
						tempList [5] = P4theArr5 == 0 ? list [5] : P4theArr5;
						tempList [6] = P4theArr6 == 0 ? list [6] : P4theArr6;
						tempList [7] = P4theArr7 == 0 ? list [7] : P4theArr7;
						tempList [8] = P4theArr8 == 0 ? list [8] : P4theArr8;
						tempList [9] = P4theArr9 == 0 ? list [9] : P4theArr9;
						tempList [10] = P4theArr10 == 0 ? list [10] : P4theArr10;
						tempList [11] = P4theArr11 == 0 ? list [11] : P4theArr11;
						tempList [12] = P4theArr12 == 0 ? list [12] : P4theArr12;
						tempList [13] = P4theArr13 == 0 ? list [13] : P4theArr13;
						tempList [14] = P4theArr14 == 0 ? list [14] : P4theArr14;
						tempList [15] = P4theArr15 == 0 ? list [15] : P4theArr15;
						tempList [16] = P4theArr16 == 0 ? list [16] : P4theArr16;
						tempList [17] = P4theArr17 == 0 ? list [17] : P4theArr17;
						tempList [37] = P4theArr18 == 0 ? list [37] : P4theArr18;
						tempList [38] = P4theArr19 == 0 ? list [38] : P4theArr19;
						break;
				case 4:
						tempList [1] = P5theArr1 == 0 ? list [1] : P5theArr1;
						tempList [2] = P5theArr2 == 0 ? list [2] : P5theArr2;
						tempList [3] = P5theArr3 == 0 ? list [3] : P5theArr3;
						tempList [4] = P5theArr4 == 0 ? list [4] : P5theArr4;
						tempList [5] = P5theArr5 == 0 ? list [5] : P5theArr5;
						tempList [6] = P5theArr6 == 0 ? list [6] : P5theArr6;
						tempList [7] = P5theArr7 == 0 ? list [7] : P5theArr7;
						tempList [8] = P5theArr8 == 0 ? list [8] : P5theArr8;
						tempList [9] = P5theArr9 == 0 ? list [9] : P5theArr9;
						tempList [10] = P5theArr10 == 0 ? list [10] : P5theArr10;
						tempList [11] = P5theArr11 == 0 ? list [11] : P5theArr11;
						tempList [12] = P5theArr12 == 0 ? list [12] : P5theArr12;
						tempList [13] = P5theArr13 == 0 ? list [13] : P5theArr13;
						tempList [14] = P5theArr14 == 0 ? list [14] : P5theArr14;
						tempList [15] = P5theArr15 == 0 ? list [15] : P5theArr15;
						tempList [16] = P5theArr16 == 0 ? list [16] : P5theArr16;
						tempList [17] = P5theArr17 == 0 ? list [17] : P5theArr17;
						tempList [37] = P5theArr18 == 0 ? list [37] : P5theArr18;
						tempList [38] = P5theArr19 == 0 ? list [38] : P5theArr19;
						break;
				case 5:
						tempList [1] = P6theArr1 == 0 ? list [1] : P6theArr1;
						tempList [2] = P6theArr2 == 0 ? list [2] : P6theArr2;
						tempList [3] = P6theArr3 == 0 ? list [3] : P6theArr3;
						tempList [4] = P6theArr4 == 0 ? list [4] : P6theArr4;
						tempList [5] = P6theArr5 == 0 ? list [5] : P6theArr5;
						tempList [6] = P6theArr6 == 0 ? list [6] : P6theArr6;
						tempList [7] = P6theArr7 == 0 ? list [7] : P6theArr7;
						tempList [8] = P6theArr8 == 0 ? list [8] : P6theArr8;
						tempList [9] = P6theArr9 == 0 ? list [9] : P6theArr9;
						tempList [10] = P6theArr10 == 0 ? list [10] : P6theArr10;
						tempList [11] = P6theArr11 == 0 ? list [11] : P6theArr11;
						tempList [12] = P6theArr12 == 0 ? list [12] : P6theArr12;
						tempList [13] = P6theArr13 == 0 ? list [13] : P6theArr13;
						tempList [14] = P6theArr14 == 0 ? list [14] : P6theArr14;
						tempList [15] = P6theArr15 == 0 ? list [15] : P6theArr15;
						tempList [16] = P6theArr16 == 0 ? list [16] : P6theArr16;
						tempList [17] = P6theArr17 == 0 ? list [17] : P6theArr17;
						tempList [37] = P6theArr18 == 0 ? list [37] : P6theArr18;
						tempList [38] = P6theArr19 == 0 ? list [38] : P6theArr19;
						break;
				case 6:
						tempList [1] = P7theArr1 == 0 ? list [1] : P7theArr1;
						tempList [2] = P7theArr2 == 0 ? list [2] : P7theArr2;
						tempList [3] = P7theArr3 == 0 ? list [3] : P7theArr3;
						tempList [4] = P7theArr4 == 0 ? list [4] : P7theArr4;
						tempList [5] = P7theArr5 == 0 ? list [5] : P7theArr5;
						tempList [6] = P7theArr6 == 0 ? list [6] : P7theArr6;
						tempList [7] = P7theArr7 == 0 ? list [7] : P7theArr7;
						tempList [8] = P7theArr8 == 0 ? list [8] : P7theArr8;
						tempList [9] = P7theArr9 == 0 ? list [9] : P7theArr9;
						tempList [10] = P7theArr10 == 0 ? list [10] : P7theArr10;
						tempList [11] = P7theArr11 == 0 ? list [11] : P7theArr11;
						tempList [12] = P7theArr12 == 0 ? list [12] : P7theArr12;
						tempList [13] = P7theArr13 == 0 ? list [13] : P7theArr13;
						tempList [14] = P7theArr14 == 0 ? list [14] : P7theArr14;
						tempList [15] = P7theArr15 == 0 ? list [15] : P7theArr15;
						tempList [16] = P7theArr16 == 0 ? list [16] : P7theArr16;
						tempList [17] = P7theArr17 == 0 ? list [17] : P7theArr17;
						tempList [37] = P7theArr18 == 0 ? list [37] : P7theArr18;
						tempList [38] = P7theArr19 == 0 ? list [38] : P7theArr19;
						break;
				case 7:
						tempList [1] = P8theArr1 == 0 ? list [1] : P8theArr1;
						tempList [2] = P8theArr2 == 0 ? list [2] : P8theArr2;
						tempList [3] = P8theArr3 == 0 ? list [3] : P8theArr3;
						tempList [4] = P8theArr4 == 0 ? list [4] : P8theArr4;
						tempList [5] = P8theArr5 == 0 ? list [5] : P8theArr5;
						tempList [6] = P8theArr6 == 0 ? list [6] : P8theArr6;
						tempList [7] = P8theArr7 == 0 ? list [7] : P8theArr7;
						tempList [8] = P8theArr8 == 0 ? list [8] : P8theArr8;
						tempList [9] = P8theArr9 == 0 ? list [9] : P8theArr9;
						tempList [10] = P8theArr10 == 0 ? list [10] : P8theArr10;
						tempList [11] = P8theArr11 == 0 ? list [11] : P8theArr11;
						tempList [12] = P8theArr12 == 0 ? list [12] : P8theArr12;
						tempList [13] = P8theArr13 == 0 ? list [13] : P8theArr13;
						tempList [14] = P8theArr14 == 0 ? list [14] : P8theArr14;
						tempList [15] = P8theArr15 == 0 ? list [15] : P8theArr15;
						tempList [16] = P8theArr16 == 0 ? list [16] : P8theArr16;
						tempList [17] = P8theArr17 == 0 ? list [17] : P8theArr17;
						tempList [37] = P8theArr18 == 0 ? list [37] : P8theArr18;
						tempList [38] = P8theArr19 == 0 ? list [38] : P8theArr19;
						break;
				case 8:
						tempList [1] = P9theArr1 == 0 ? list [1] : P9theArr1;
						tempList [2] = P9theArr2 == 0 ? list [2] : P9theArr2;
						tempList [3] = P9theArr3 == 0 ? list [3] : P9theArr3;
						tempList [4] = P9theArr4 == 0 ? list [4] : P9theArr4;
						tempList [5] = P9theArr5 == 0 ? list [5] : P9theArr5;
						tempList [6] = P9theArr6 == 0 ? list [6] : P9theArr6;
						tempList [7] = P9theArr7 == 0 ? list [7] : P9theArr7;
						tempList [8] = P9theArr8 == 0 ? list [8] : P9theArr8;
						tempList [9] = P9theArr9 == 0 ? list [9] : P9theArr9;
						tempList [10] = P9theArr10 == 0 ? list [10] : P9theArr10;
						tempList [11] = P9theArr11 == 0 ? list [11] : P9theArr11;
						tempList [12] = P9theArr12 == 0 ? list [12] : P9theArr12;
						tempList [13] = P9theArr13 == 0 ? list [13] : P9theArr13;
						tempList [14] = P9theArr14 == 0 ? list [14] : P9theArr14;
						tempList [15] = P9theArr15 == 0 ? list [15] : P9theArr15;
						tempList [16] = P9theArr16 == 0 ? list [16] : P9theArr16;
						tempList [17] = P9theArr17 == 0 ? list [17] : P9theArr17;
						tempList [37] = P9theArr18 == 0 ? list [37] : P9theArr18;
						tempList [38] = P9theArr19 == 0 ? list [38] : P9theArr19;
						break;
				case 9:
						tempList [1] = P10theArr1 == 0 ? list [1] : P10theArr1;
						tempList [2] = P10theArr2 == 0 ? list [2] : P10theArr2;
						tempList [3] = P10theArr3 == 0 ? list [3] : P10theArr3;
						tempList [4] = P10theArr4 == 0 ? list [4] : P10theArr4;
						tempList [5] = P10theArr5 == 0 ? list [5] : P10theArr5;
						tempList [6] = P10theArr6 == 0 ? list [6] : P10theArr6;
						tempList [7] = P10theArr7 == 0 ? list [7] : P10theArr7;
						tempList [8] = P10theArr8 == 0 ? list [8] : P10theArr8;
						tempList [9] = P10theArr9 == 0 ? list [9] : P10theArr9;
						tempList [10] = P10theArr10 == 0 ? list [10] : P10theArr10;
						tempList [11] = P10theArr11 == 0 ? list [11] : P10theArr11;
						tempList [12] = P10theArr12 == 0 ? list [12] : P10theArr12;
						tempList [13] = P10theArr13 == 0 ? list [13] : P10theArr13;
						tempList [14] = P10theArr14 == 0 ? list [14] : P10theArr14;
						tempList [15] = P10theArr15 == 0 ? list [15] : P10theArr15;
						tempList [16] = P10theArr16 == 0 ? list [16] : P10theArr16;
						tempList [17] = P10theArr17 == 0 ? list [17] : P10theArr17;
						tempList [37] = P10theArr18 == 0 ? list [37] : P10theArr18;
						tempList [38] = P10theArr19 == 0 ? list [38] : P10theArr19;
						break;
				case 10:
						tempList [1] = P11theArr1 == 0 ? list [1] : P11theArr1;
						tempList [2] = P11theArr2 == 0 ? list [2] : P11theArr2;
						tempList [3] = P11theArr3 == 0 ? list [3] : P11theArr3;
						tempList [4] = P11theArr4 == 0 ? list [4] : P11theArr4;
						tempList [5] = P11theArr5 == 0 ? list [5] : P11theArr5;
						tempList [6] = P11theArr6 == 0 ? list [6] : P11theArr6;
						tempList [7] = P11theArr7 == 0 ? list [7] : P11theArr7;
						tempList [8] = P11theArr8 == 0 ? list [8] : P11theArr8;
						tempList [9] = P11theArr9 == 0 ? list [9] : P11theArr9;
						tempList [10] = P11theArr10 == 0 ? list [10] : P11theArr10;
						tempList [11] = P11theArr11 == 0 ? list [11] : P11theArr11;
						tempList [12] = P11theArr12 == 0 ? list [12] : P11theArr12;
						tempList [13] = P11theArr13 == 0 ? list [13] : P11theArr13;
						tempList [14] = P11theArr14 == 0 ? list [14] : P11theArr14;
						tempList [15] = P11theArr15 == 0 ? list [15] : P11theArr15;
						tempList [16] = P11theArr16 == 0 ? list [16] : P11theArr16;
						tempList [17] = P11theArr17 == 0 ? list [17] : P11theArr17;
						tempList [37] = P11theArr18 == 0 ? list [37] : P11theArr18;
						tempList [38] = P11theArr19 == 0 ? list [38] : P11theArr19;
						break;
				case 11:
						tempList [1] = P12theArr1 == 0 ? list [1] : P12theArr1;
						tempList [2] = P12theArr2 == 0 ? list [2] : P12theArr2;
						tempList [3] = P12theArr3 == 0 ? list [3] : P12theArr3;
						tempList [4] = P12theArr4 == 0 ? list [4] : P12theArr4;
						tempList [5] = P12theArr5 == 0 ? list [5] : P12theArr5;
						tempList [6] = P12theArr6 == 0 ? list [6] : P12theArr6;
						tempList [7] = P12theArr7 == 0 ? list [7] : P12theArr7;
						tempList [8] = P12theArr8 == 0 ? list [8] : P12theArr8;
						tempList [9] = P12theArr9 == 0 ? list [9] : P12theArr9;
						tempList [10] = P12theArr10 == 0 ? list [10] : P12theArr10;
						tempList [11] = P12theArr11 == 0 ? list [11] : P12theArr11;
						tempList [12] = P12theArr12 == 0 ? list [12] : P12theArr12;
						tempList [13] = P12theArr13 == 0 ? list [13] : P12theArr13;
						tempList [14] = P12theArr14 == 0 ? list [14] : P12theArr14;
						tempList [15] = P12theArr15 == 0 ? list [15] : P12theArr15;
						tempList [16] = P12theArr16 == 0 ? list [16] : P12theArr16;
						tempList [17] = P12theArr17 == 0 ? list [17] : P12theArr17;
						tempList [37] = P12theArr18 == 0 ? list [37] : P12theArr18;
						tempList [38] = P12theArr19 == 0 ? list [38] : P12theArr19;
						break;
				case 12:
						tempList [1] = P13theArr1 == 0 ? list [1] : P13theArr1;
						tempList [2] = P13theArr2 == 0 ? list [2] : P13theArr2;
						tempList [3] = P13theArr3 == 0 ? list [3] : P13theArr3;
						tempList [4] = P13theArr4 == 0 ? list [4] : P13theArr4;
						tempList [5] = P13theArr5 == 0 ? list [5] : P13theArr5;
						tempList [6] = P13theArr6 == 0 ? list [6] : P13theArr6;
						tempList [7] = P13theArr7 == 0 ? list [7] : P13theArr7;
						tempList [8] = P13theArr8 == 0 ? list [8] : P13theArr8;
						tempList [9] = P13theArr9 == 0 ? list [9] : P13theArr9;
						tempList [10] = P13theArr10 == 0 ? list [10] : P13theArr10;
						tempList [11] = P13theArr11 == 0 ? list [11] : P13theArr11;
						tempList [12] = P13theArr12 == 0 ? list [12] : P13theArr12;
						tempList [13] = P13theArr13 == 0 ? list [13] : P13theArr13;
						tempList [14] = P13theArr14 == 0 ? list [14] : P13theArr14;
						tempList [15] = P13theArr15 == 0 ? list [15] : P13theArr15;
						tempList [16] = P13theArr16 == 0 ? list [16] : P13theArr16;
						tempList [17] = P13theArr17 == 0 ? list [17] : P13theArr17;
						tempList [37] = P13theArr18 == 0 ? list [37] : P13theArr18;
						tempList [38] = P13theArr19 == 0 ? list [38] : P13theArr19;
						break;
				case 13:
						tempList [1] = P14theArr1 == 0 ? list [1] : P14theArr1;
						tempList [2] = P14theArr2 == 0 ? list [2] : P14theArr2;
						tempList [3] = P14theArr3 == 0 ? list [3] : P14theArr3;
						tempList [4] = P14theArr4 == 0 ? list [4] : P14theArr4;
						tempList [5] = P14theArr5 == 0 ? list [5] : P14theArr5;
						tempList [6] = P14theArr6 == 0 ? list [6] : P14theArr6;
						tempList [7] = P14theArr7 == 0 ? list [7] : P14theArr7;
						tempList [8] = P14theArr8 == 0 ? list [8] : P14theArr8;
						tempList [9] = P14theArr9 == 0 ? list [9] : P14theArr9;
						tempList [10] = P14theArr10 == 0 ? list [10] : P14theArr10;
						tempList [11] = P14theArr11 == 0 ? list [11] : P14theArr11;
						tempList [12] = P14theArr12 == 0 ? list [12] : P14theArr12;
						tempList [13] = P14theArr13 == 0 ? list [13] : P14theArr13;
						tempList [14] = P14theArr14 == 0 ? list [14] : P14theArr14;
						tempList [15] = P14theArr15 == 0 ? list [15] : P14theArr15;
						tempList [16] = P14theArr16 == 0 ? list [16] : P14theArr16;
						tempList [17] = P14theArr17 == 0 ? list [17] : P14theArr17;
						tempList [37] = P14theArr18 == 0 ? list [37] : P14theArr18;
						tempList [38] = P14theArr19 == 0 ? list [38] : P14theArr19;
						break;
				case 14:
						tempList [1] = P15theArr1 == 0 ? list [1] : P15theArr1;
						tempList [2] = P15theArr2 == 0 ? list [2] : P15theArr2;
						tempList [3] = P15theArr3 == 0 ? list [3] : P15theArr3;
						tempList [4] = P15theArr4 == 0 ? list [4] : P15theArr4;
						tempList [5] = P15theArr5 == 0 ? list [5] : P15theArr5;
						tempList [6] = P15theArr6 == 0 ? list [6] : P15theArr6;
						tempList [7] = P15theArr7 == 0 ? list [7] : P15theArr7;
						tempList [8] = P15theArr8 == 0 ? list [8] : P15theArr8;
						tempList [9] = P15theArr9 == 0 ? list [9] : P15theArr9;
						tempList [10] = P15theArr10 == 0 ? list [10] : P15theArr10;
						tempList [11] = P15theArr11 == 0 ? list [11] : P15theArr11;
						tempList [12] = P15theArr12 == 0 ? list [12] : P15theArr12;
						tempList [13] = P15theArr13 == 0 ? list [13] : P15theArr13;
						tempList [14] = P15theArr14 == 0 ? list [14] : P15theArr14;
						tempList [15] = P15theArr15 == 0 ? list [15] : P15theArr15;
						tempList [16] = P15theArr16 == 0 ? list [16] : P15theArr16;
						tempList [17] = P15theArr17 == 0 ? list [17] : P15theArr17;
						tempList [37] = P15theArr18 == 0 ? list [37] : P15theArr18;
						tempList [38] = P15theArr19 == 0 ? list [38] : P15theArr19;
						break;
				case 15:
						tempList [1] = P16theArr1 == 0 ? list [1] : P16theArr1;
						tempList [2] = P16theArr2 == 0 ? list [2] : P16theArr2;
						tempList [3] = P16theArr3 == 0 ? list [3] : P16theArr3;
						tempList [4] = P16theArr4 == 0 ? list [4] : P16theArr4;
						tempList [5] = P16theArr5 == 0 ? list [5] : P16theArr5;
						tempList [6] = P16theArr6 == 0 ? list [6] : P16theArr6;
						tempList [7] = P16theArr7 == 0 ? list [7] : P16theArr7;
						tempList [8] = P16theArr8 == 0 ? list [8] : P16theArr8;
						tempList [9] = P16theArr9 == 0 ? list [9] : P16theArr9;
						tempList [10] = P16theArr10 == 0 ? list [10] : P16theArr10;
						tempList [11] = P16theArr11 == 0 ? list [11] : P16theArr11;
						tempList [12] = P16theArr12 == 0 ? list [12] : P16theArr12;
						tempList [13] = P16theArr13 == 0 ? list [13] : P16theArr13;
						tempList [14] = P16theArr14 == 0 ? list [14] : P16theArr14;
						tempList [15] = P16theArr15 == 0 ? list [15] : P16theArr15;
						tempList [16] = P16theArr16 == 0 ? list [16] : P16theArr16;
						tempList [17] = P16theArr17 == 0 ? list [17] : P16theArr17;
						tempList [37] = P16theArr18 == 0 ? list [37] : P16theArr18;
						tempList [38] = P16theArr19 == 0 ? list [38] : P16theArr19;
						break;
				case 16:
						tempList [1] = P17theArr1 == 0 ? list [1] : P17theArr1;
						tempList [2] = P17theArr2 == 0 ? list [2] : P17theArr2;
						tempList [3] = P17theArr3 == 0 ? list [3] : P17theArr3;
						tempList [4] = P17theArr4 == 0 ? list [4] : P17theArr4;
						tempList [5] = P17theArr5 == 0 ? list [5] : P17theArr5;
						tempList [6] = P17theArr6 == 0 ? list [6] : P17theArr6;
						tempList [7] = P17theArr7 == 0 ? list [7] : P17theArr7;
						tempList [8] = P17theArr8 == 0 ? list [8] : P17theArr8;
						tempList [9] = P17theArr9 == 0 ? list [9] : P17theArr9;
						tempList [10] = P17theArr10 == 0 ? list [10] : P17theArr10;
						tempList [11] = P17theArr11 == 0 ? list [11] : P17theArr11;
						tempList [12] = P17theArr12 == 0 ? list [12] : P17theArr12;
						tempList [13] = P17theArr13 == 0 ? list [13] : P17theArr13;
						tempList [14] = P17theArr14 == 0 ? list [14] : P17theArr14;
						tempList [15] = P17theArr15 == 0 ? list [15] : P17theArr15;
						tempList [16] = P17theArr16 == 0 ? list [16] : P17theArr16;
						tempList [17] = P17theArr17 == 0 ? list [17] : P17theArr17;
						tempList [37] = P17theArr18 == 0 ? list [37] : P17theArr18;
						tempList [38] = P17theArr19 == 0 ? list [38] : P17theArr19;
						break;
				case 17:
						tempList [1] = P18theArr1 == 0 ? list [1] : P18theArr1;
						tempList [2] = P18theArr2 == 0 ? list [2] : P18theArr2;
						tempList [3] = P18theArr3 == 0 ? list [3] : P18theArr3;
						tempList [4] = P18theArr4 == 0 ? list [4] : P18theArr4;
						tempList [5] = P18theArr5 == 0 ? list [5] : P18theArr5;
						tempList [6] = P18theArr6 == 0 ? list [6] : P18theArr6;
						tempList [7] = P18theArr7 == 0 ? list [7] : P18theArr7;
						tempList [8] = P18theArr8 == 0 ? list [8] : P18theArr8;
						tempList [9] = P18theArr9 == 0 ? list [9] : P18theArr9;
						tempList [10] = P18theArr10 == 0 ? list [10] : P18theArr10;
						tempList [11] = P18theArr11 == 0 ? list [11] : P18theArr11;
						tempList [12] = P18theArr12 == 0 ? list [12] : P18theArr12;
						tempList [13] = P18theArr13 == 0 ? list [13] : P18theArr13;
						tempList [14] = P18theArr14 == 0 ? list [14] : P18theArr14;
						tempList [15] = P18theArr15 == 0 ? list [15] : P18theArr15;
						tempList [16] = P18theArr16 == 0 ? list [16] : P18theArr16;
						tempList [17] = P18theArr17 == 0 ? list [17] : P18theArr17;
						tempList [37] = P18theArr18 == 0 ? list [37] : P18theArr18;
						tempList [38] = P18theArr19 == 0 ? list [38] : P18theArr19;
						break;
				// Set index 18, the P19 fields, serves crafted id 36, the highest crafted id; an
				// index above 18 matches no case and leaves tempList all 0.
				case 18:
						tempList [1] = P19theArr1 == 0 ? list [1] : P19theArr1;
						tempList [2] = P19theArr2 == 0 ? list [2] : P19theArr2;
						tempList [3] = P19theArr3 == 0 ? list [3] : P19theArr3;
						tempList [4] = P19theArr4 == 0 ? list [4] : P19theArr4;
						tempList [5] = P19theArr5 == 0 ? list [5] : P19theArr5;
						tempList [6] = P19theArr6 == 0 ? list [6] : P19theArr6;
						tempList [7] = P19theArr7 == 0 ? list [7] : P19theArr7;
						tempList [8] = P19theArr8 == 0 ? list [8] : P19theArr8;
						tempList [9] = P19theArr9 == 0 ? list [9] : P19theArr9;
						tempList [10] = P19theArr10 == 0 ? list [10] : P19theArr10;
						tempList [11] = P19theArr11 == 0 ? list [11] : P19theArr11;
						tempList [12] = P19theArr12 == 0 ? list [12] : P19theArr12;
						tempList [13] = P19theArr13 == 0 ? list [13] : P19theArr13;
						tempList [14] = P19theArr14 == 0 ? list [14] : P19theArr14;
						tempList [15] = P19theArr15 == 0 ? list [15] : P19theArr15;
						tempList [16] = P19theArr16 == 0 ? list [16] : P19theArr16;
						tempList [17] = P19theArr17 == 0 ? list [17] : P19theArr17;
						tempList [37] = P19theArr18 == 0 ? list [37] : P19theArr18;
						tempList [38] = P19theArr19 == 0 ? list [38] : P19theArr19;
						break;
				}
		}
		#endregion

		/// <summary>
		/// Writes list entries 1 to 17, 37 and 38 into the nineteen fields of static set num, the
		/// inverse of the read in tieredPup. An index outside 0 to 18 matches no case and stores
		/// nothing. The values written here are what getTier counts and Save persists.
		/// </summary>
		public void setStatic(int[] list, int num)
		{
				switch (num) {
				case 0:
						theArr1 = list [1];
						theArr2 = list [2];
						theArr3 = list [3];
						theArr4 = list [4];
						theArr5 = list [5];
						theArr6 = list [6];
						theArr7 = list [7];
						theArr8 = list [8];
						theArr9 = list [9];
						theArr10 = list [10];
						theArr11 = list [11];
						theArr12 = list [12];
						theArr13 = list [13];
						theArr14 = list [14];
						theArr15 = list [15];
						theArr16 = list [16];
						theArr17 = list [17];
						// Fields 18 and 19 take ids 37 and 38, matching tieredPup's read so that a
						// stored recipe merges back unchanged.
						theArr18 = list [37];
						theArr19 = list [38];
						break;
				case 1:
						P2theArr1 = list [1];
						P2theArr2 = list [2];
						P2theArr3 = list [3];
						P2theArr4 = list [4];
						P2theArr5 = list [5];
						P2theArr6 = list [6];
						P2theArr7 = list [7];
						P2theArr8 = list [8];
						P2theArr9 = list [9];
						P2theArr10 = list [10];
						P2theArr11 = list [11];
						P2theArr12 = list [12];
						P2theArr13 = list [13];
						P2theArr14 = list [14];
						P2theArr15 = list [15];
						P2theArr16 = list [16];
						P2theArr17 = list [17];
						P2theArr18 = list [37];
						P2theArr19 = list [38];
						break;
				case 2:
						P3theArr1 = list [1];
						P3theArr2 = list [2];
						P3theArr3 = list [3];
						P3theArr4 = list [4];
						P3theArr5 = list [5];
						P3theArr6 = list [6];
						P3theArr7 = list [7];
						P3theArr8 = list [8];
						P3theArr9 = list [9];
						P3theArr10 = list [10];
						P3theArr11 = list [11];
						P3theArr12 = list [12];
						P3theArr13 = list [13];
						P3theArr14 = list [14];
						P3theArr15 = list [15];
						P3theArr16 = list [16];
						P3theArr17 = list [17];
						P3theArr18 = list [37];
						P3theArr19 = list [38];
						break;
				case 3:
						P4theArr1 = list [1];
						P4theArr2 = list [2];
						P4theArr3 = list [3];
						P4theArr4 = list [4];
						P4theArr5 = list [5];
						P4theArr6 = list [6];
						P4theArr7 = list [7];
						P4theArr8 = list [8];
						P4theArr9 = list [9];
						P4theArr10 = list [10];
						P4theArr11 = list [11];
						P4theArr12 = list [12];
						P4theArr13 = list [13];
						P4theArr14 = list [14];
						P4theArr15 = list [15];
						P4theArr16 = list [16];
						P4theArr17 = list [17];
						P4theArr18 = list [37];
						P4theArr19 = list [38];
						break;
				case 4:
						P5theArr1 = list [1];
						P5theArr2 = list [2];
						P5theArr3 = list [3];
						P5theArr4 = list [4];
						P5theArr5 = list [5];
						P5theArr6 = list [6];
						P5theArr7 = list [7];
						P5theArr8 = list [8];
						P5theArr9 = list [9];
						P5theArr10 = list [10];
						P5theArr11 = list [11];
						P5theArr12 = list [12];
						P5theArr13 = list [13];
						P5theArr14 = list [14];
						P5theArr15 = list [15];
						P5theArr16 = list [16];
						P5theArr17 = list [17];
						P5theArr18 = list [37];
						P5theArr19 = list [38];
						break;
				case 5:
						P6theArr1 = list [1];
						P6theArr2 = list [2];
						P6theArr3 = list [3];
						P6theArr4 = list [4];
						P6theArr5 = list [5];
						P6theArr6 = list [6];
						P6theArr7 = list [7];
						P6theArr8 = list [8];
						P6theArr9 = list [9];
						P6theArr10 = list [10];
						P6theArr11 = list [11];
						P6theArr12 = list [12];
						P6theArr13 = list [13];
						P6theArr14 = list [14];
						P6theArr15 = list [15];
						P6theArr16 = list [16];
						P6theArr17 = list [17];
						P6theArr18 = list [37];
						P6theArr19 = list [38];
						break;
				case 6:
						P7theArr1 = list [1];
						P7theArr2 = list [2];
						P7theArr3 = list [3];
						P7theArr4 = list [4];
						P7theArr5 = list [5];
						P7theArr6 = list [6];
						P7theArr7 = list [7];
						P7theArr8 = list [8];
						P7theArr9 = list [9];
						P7theArr10 = list [10];
						P7theArr11 = list [11];
						P7theArr12 = list [12];
						P7theArr13 = list [13];
						P7theArr14 = list [14];
						P7theArr15 = list [15];
						P7theArr16 = list [16];
						P7theArr17 = list [17];
						P7theArr18 = list [37];
						P7theArr19 = list [38];
						break;
				case 7:
						P8theArr1 = list [1];
						P8theArr2 = list [2];
						P8theArr3 = list [3];
						P8theArr4 = list [4];
						P8theArr5 = list [5];
						P8theArr6 = list [6];
						P8theArr7 = list [7];
						P8theArr8 = list [8];
						P8theArr9 = list [9];
						P8theArr10 = list [10];
						P8theArr11 = list [11];
						P8theArr12 = list [12];
						P8theArr13 = list [13];
						P8theArr14 = list [14];
						P8theArr15 = list [15];
						P8theArr16 = list [16];
						P8theArr17 = list [17];
						P8theArr18 = list [37];
						P8theArr19 = list [38];
						break;
				case 8:
						P9theArr1 = list [1];
						P9theArr2 = list [2];
						P9theArr3 = list [3];
						P9theArr4 = list [4];
						P9theArr5 = list [5];
						P9theArr6 = list [6];
						P9theArr7 = list [7];
						P9theArr8 = list [8];
						P9theArr9 = list [9];
						P9theArr10 = list [10];
						P9theArr11 = list [11];
						P9theArr12 = list [12];
						P9theArr13 = list [13];
						P9theArr14 = list [14];
						P9theArr15 = list [15];
						P9theArr16 = list [16];
						P9theArr17 = list [17];
						P9theArr18 = list [37];
						P9theArr19 = list [38];
						break;
				case 9:
						P10theArr1 = list [1];
						P10theArr2 = list [2];
						P10theArr3 = list [3];
						P10theArr4 = list [4];
						P10theArr5 = list [5];
						P10theArr6 = list [6];
						P10theArr7 = list [7];
						P10theArr8 = list [8];
						P10theArr9 = list [9];
						P10theArr10 = list [10];
						P10theArr11 = list [11];
						P10theArr12 = list [12];
						P10theArr13 = list [13];
						P10theArr14 = list [14];
						P10theArr15 = list [15];
						P10theArr16 = list [16];
						P10theArr17 = list [17];
						P10theArr18 = list [37];
						P10theArr19 = list [38];
						break;
				case 10:
						P11theArr1 = list [1];
						P11theArr2 = list [2];
						P11theArr3 = list [3];
						P11theArr4 = list [4];
						P11theArr5 = list [5];
						P11theArr6 = list [6];
						P11theArr7 = list [7];
						P11theArr8 = list [8];
						P11theArr9 = list [9];
						P11theArr10 = list [10];
						P11theArr11 = list [11];
						P11theArr12 = list [12];
						P11theArr13 = list [13];
						P11theArr14 = list [14];
						P11theArr15 = list [15];
						P11theArr16 = list [16];
						P11theArr17 = list [17];
						P11theArr18 = list [37];
						P11theArr19 = list [38];
						break;
				case 11:
						P12theArr1 = list [1];
						P12theArr2 = list [2];
						P12theArr3 = list [3];
						P12theArr4 = list [4];
						P12theArr5 = list [5];
						P12theArr6 = list [6];
						P12theArr7 = list [7];
						P12theArr8 = list [8];
						P12theArr9 = list [9];
						P12theArr10 = list [10];
						P12theArr11 = list [11];
						P12theArr12 = list [12];
						P12theArr13 = list [13];
						P12theArr14 = list [14];
						P12theArr15 = list [15];
						P12theArr16 = list [16];
						P12theArr17 = list [17];
						P12theArr18 = list [37];
						P12theArr19 = list [38];
						break;
				case 12:
						P13theArr1 = list [1];
						P13theArr2 = list [2];
						P13theArr3 = list [3];
						P13theArr4 = list [4];
						P13theArr5 = list [5];
						P13theArr6 = list [6];
						P13theArr7 = list [7];
						P13theArr8 = list [8];
						P13theArr9 = list [9];
						P13theArr10 = list [10];
						P13theArr11 = list [11];
						P13theArr12 = list [12];
						P13theArr13 = list [13];
						P13theArr14 = list [14];
						P13theArr15 = list [15];
						P13theArr16 = list [16];
						P13theArr17 = list [17];
						P13theArr18 = list [37];
						P13theArr19 = list [38];
						break;
				case 13:
						P14theArr1 = list [1];
						P14theArr2 = list [2];
						P14theArr3 = list [3];
						P14theArr4 = list [4];
						P14theArr5 = list [5];
						P14theArr6 = list [6];
						P14theArr7 = list [7];
						P14theArr8 = list [8];
						P14theArr9 = list [9];
						P14theArr10 = list [10];
						P14theArr11 = list [11];
						P14theArr12 = list [12];
						P14theArr13 = list [13];
						P14theArr14 = list [14];
						P14theArr15 = list [15];
						P14theArr16 = list [16];
						P14theArr17 = list [17];
						P14theArr18 = list [37];
						P14theArr19 = list [38];
						break;
				case 14:
						P15theArr1 = list [1];
						P15theArr2 = list [2];
						P15theArr3 = list [3];
						P15theArr4 = list [4];
						P15theArr5 = list [5];
						P15theArr6 = list [6];
						P15theArr7 = list [7];
						P15theArr8 = list [8];
						P15theArr9 = list [9];
						P15theArr10 = list [10];
						P15theArr11 = list [11];
						P15theArr12 = list [12];
						P15theArr13 = list [13];
						P15theArr14 = list [14];
						P15theArr15 = list [15];
						P15theArr16 = list [16];
						P15theArr17 = list [17];
						P15theArr18 = list [37];
						P15theArr19 = list [38];
						break;
				case 15:
						P16theArr1 = list [1];
						P16theArr2 = list [2];
						P16theArr3 = list [3];
						P16theArr4 = list [4];
						P16theArr5 = list [5];
						P16theArr6 = list [6];
						P16theArr7 = list [7];
						P16theArr8 = list [8];
						P16theArr9 = list [9];
						P16theArr10 = list [10];
						P16theArr11 = list [11];
						P16theArr12 = list [12];
						P16theArr13 = list [13];
						P16theArr14 = list [14];
						P16theArr15 = list [15];
						P16theArr16 = list [16];
						P16theArr17 = list [17];
						P16theArr18 = list [37];
						P16theArr19 = list [38];
						break;
				case 16:
						P17theArr1 = list [1];
						P17theArr2 = list [2];
						P17theArr3 = list [3];
						P17theArr4 = list [4];
						P17theArr5 = list [5];
						P17theArr6 = list [6];
						P17theArr7 = list [7];
						P17theArr8 = list [8];
						P17theArr9 = list [9];
						P17theArr10 = list [10];
						P17theArr11 = list [11];
						P17theArr12 = list [12];
						P17theArr13 = list [13];
						P17theArr14 = list [14];
						P17theArr15 = list [15];
						P17theArr16 = list [16];
						P17theArr17 = list [17];
						P17theArr18 = list [37];
						P17theArr19 = list [38];
						break;
				case 17:
						P18theArr1 = list [1];
						P18theArr2 = list [2];
						P18theArr3 = list [3];
						P18theArr4 = list [4];
						P18theArr5 = list [5];
						P18theArr6 = list [6];
						P18theArr7 = list [7];
						P18theArr8 = list [8];
						P18theArr9 = list [9];
						P18theArr10 = list [10];
						P18theArr11 = list [11];
						P18theArr12 = list [12];
						P18theArr13 = list [13];
						P18theArr14 = list [14];
						P18theArr15 = list [15];
						P18theArr16 = list [16];
						P18theArr17 = list [17];
						P18theArr18 = list [37];
						P18theArr19 = list [38];
						break;
				case 18:
						P19theArr1 = list [1];
						P19theArr2 = list [2];
						P19theArr3 = list [3];
						P19theArr4 = list [4];
						P19theArr5 = list [5];
						P19theArr6 = list [6];
						P19theArr7 = list [7];
						P19theArr8 = list [8];
						P19theArr9 = list [9];
						P19theArr10 = list [10];
						P19theArr11 = list [11];
						P19theArr12 = list [12];
						P19theArr13 = list [13];
						P19theArr14 = list [14];
						P19theArr15 = list [15];
						P19theArr16 = list [16];
						P19theArr17 = list [17];
						P19theArr18 = list [37];
						P19theArr19 = list [38];
						break;
				}
		}

		/// <summary>
		/// Counts the distinct base ids in the merged recipe of build. It clears nums, marks base
		/// picks, merges each crafted pick's stored set, and counts entries equal to 1. nums is
		/// left filled, which canAdd relies on. Example: build 3 and 22, where set 4 marks ids 3
		/// and 8, gives marks on 3 and 8, so the count is 2.
		/// </summary>
		public int getBuildNo(int[] nums, int[] build)
		{
				int q = 0;
				int i;
				for (i = 1; i <= 38; i++)
						nums [i] = 0;
				
				// The inner range test keeps crafted ids from marking themselves; their content
				// enters only through the merge below.
				for (i=1; i <= 38; i++) {
						for(int j = 0; j < 20; j++) {
							if (i < 18 || i > 36) {
									if (i == build [j])
											nums [i] = 1;
							}
						}
				}
				int z;
				for (z =0; z < 20; z++) {
						int y = build[z];
						switch(y){
						case 18:
								tieredPup(nums, 0);
								hotSwapable(nums);
								break;
						case 19:
								tieredPup(nums, 1);
								hotSwapable(nums);
								break;
						case 20:
								tieredPup(nums, 2);
								hotSwapable(nums);
								break;
						case 21:
								tieredPup(nums, 3);
								hotSwapable(nums);
								break;
						case 22:
								tieredPup(nums, 4);
								hotSwapable(nums);
								break;
						case 23:
								tieredPup(nums, 5);
								hotSwapable(nums);
								break;
						case 24:
								tieredPup(nums, 6);
								hotSwapable(nums);
								break;
						case 25:
								tieredPup(nums, 7);
								hotSwapable(nums);
								break;
						case 26:
								tieredPup(nums, 8);
								hotSwapable(nums);
								break;
						case 27:
								tieredPup(nums, 9);
								hotSwapable(nums);
								break;
						case 28:
								tieredPup(nums, 10);
								hotSwapable(nums);
								break;
						case 29:
								tieredPup(nums, 11);
								hotSwapable(nums);
								break;
						case 30:
								tieredPup(nums, 12);
								hotSwapable(nums);
								break;
						case 31:
								tieredPup(nums, 13);
								hotSwapable(nums);
								break;
						case 32:
								tieredPup(nums, 14);
								hotSwapable(nums);
								break;
						case 33:
								tieredPup(nums, 15);
								hotSwapable(nums);
								break;
						case 34:
								tieredPup(nums, 16);
								hotSwapable(nums);
								break;
						case 35:
								tieredPup(nums, 17);
								hotSwapable(nums);
								break;
						case 36:
								tieredPup(nums, 18);
								hotSwapable(nums);
								break;
						}
				}

				// Only entries equal to exactly 1 are counted; with no picks every entry is 0 and
				// the result is 0.
				for (i=1; i <= 38; i++) {
						if (nums [i] == 1) {
								q++;
						}
				}

				return q;
		}

		/// <summary>
		/// Counts the fields equal to 1 in static set num (0 to 18). Other values, including other
		/// non-zero values, are not counted, and an index outside that range returns 0.
		/// </summary>
		public int getTier(int num)
		{
				// Running count of marked base ids in the selected set; it can reach at most 19.
				int gavnlord = 0;
				switch (num) {
				case 0:
						if (theArr1 == 1) gavnlord++;
						if (theArr2 == 1) gavnlord++;
						if (theArr3 == 1) gavnlord++;
						if (theArr4 == 1) gavnlord++;
						if (theArr5 == 1) gavnlord++;
						if (theArr6 == 1) gavnlord++;
						if (theArr7 == 1) gavnlord++;
						if (theArr8 == 1) gavnlord++;
						if (theArr9 == 1) gavnlord++;
						if (theArr10 == 1) gavnlord++;
						if (theArr11 == 1) gavnlord++;
						if (theArr12 == 1) gavnlord++;
						if (theArr13 == 1) gavnlord++;
						if (theArr14 == 1) gavnlord++;
						if (theArr15 == 1) gavnlord++;
						if (theArr16 == 1) gavnlord++;
						if (theArr17 == 1) gavnlord++;
						if (theArr18 == 1) gavnlord++;
						if (theArr19 == 1) gavnlord++;
						break;
				case 1:
						if (P2theArr1 == 1) gavnlord++;
						if (P2theArr2 == 1) gavnlord++;
						if (P2theArr3 == 1) gavnlord++;
						if (P2theArr4 == 1) gavnlord++;
						if (P2theArr5 == 1) gavnlord++;
						if (P2theArr6 == 1) gavnlord++;
						if (P2theArr7 == 1) gavnlord++;
						if (P2theArr8 == 1) gavnlord++;
						if (P2theArr9 == 1) gavnlord++;
						if (P2theArr10 == 1) gavnlord++;
						if (P2theArr11 == 1) gavnlord++;
						if (P2theArr12 == 1) gavnlord++;
						if (P2theArr13 == 1) gavnlord++;
						if (P2theArr14 == 1) gavnlord++;
						if (P2theArr15 == 1) gavnlord++;
						if (P2theArr16 == 1) gavnlord++;
						if (P2theArr17 == 1) gavnlord++;
						if (P2theArr18 == 1) gavnlord++;
						if (P2theArr19 == 1) gavnlord++;
						break;
				case 2:
						if (P3theArr1 == 1) gavnlord++;
						if (P3theArr2 == 1) gavnlord++;
						if (P3theArr3 == 1) gavnlord++;
						if (P3theArr4 == 1) gavnlord++;
						if (P3theArr5 == 1) gavnlord++;
						if (P3theArr6 == 1) gavnlord++;
						if (P3theArr7 == 1) gavnlord++;
						if (P3theArr8 == 1) gavnlord++;
						if (P3theArr9 == 1) gavnlord++;
						if (P3theArr10 == 1) gavnlord++;
						if (P3theArr11 == 1) gavnlord++;
						if (P3theArr12 == 1) gavnlord++;
						if (P3theArr13 == 1) gavnlord++;
						if (P3theArr14 == 1) gavnlord++;
						if (P3theArr15 == 1) gavnlord++;
						if (P3theArr16 == 1) gavnlord++;
						if (P3theArr17 == 1) gavnlord++;
						if (P3theArr18 == 1) gavnlord++;
						if (P3theArr19 == 1) gavnlord++;
						break;
				case 3:
						if (P4theArr1 == 1) gavnlord++;
						if (P4theArr2 == 1) gavnlord++;
						if (P4theArr3 == 1) gavnlord++;
						if (P4theArr4 == 1) gavnlord++;
						if (P4theArr5 == 1) gavnlord++;
						if (P4theArr6 == 1) gavnlord++;
						if (P4theArr7 == 1) gavnlord++;
						if (P4theArr8 == 1) gavnlord++;
						if (P4theArr9 == 1) gavnlord++;
						if (P4theArr10 == 1) gavnlord++;
						if (P4theArr11 == 1) gavnlord++;
						if (P4theArr12 == 1) gavnlord++;
						if (P4theArr13 == 1) gavnlord++;
						if (P4theArr14 == 1) gavnlord++;
						if (P4theArr15 == 1) gavnlord++;
						if (P4theArr16 == 1) gavnlord++;
						if (P4theArr17 == 1) gavnlord++;
						if (P4theArr18 == 1) gavnlord++;
						if (P4theArr19 == 1) gavnlord++;
						break;
				case 4:
						if (P5theArr1 == 1) gavnlord++;
						if (P5theArr2 == 1) gavnlord++;
						if (P5theArr3 == 1) gavnlord++;
						if (P5theArr4 == 1) gavnlord++;
						if (P5theArr5 == 1) gavnlord++;
						if (P5theArr6 == 1) gavnlord++;
						if (P5theArr7 == 1) gavnlord++;
						if (P5theArr8 == 1) gavnlord++;
						if (P5theArr9 == 1) gavnlord++;
						if (P5theArr10 == 1) gavnlord++;
						if (P5theArr11 == 1) gavnlord++;
						if (P5theArr12 == 1) gavnlord++;
						if (P5theArr13 == 1) gavnlord++;
						if (P5theArr14 == 1) gavnlord++;
						if (P5theArr15 == 1) gavnlord++;
						if (P5theArr16 == 1) gavnlord++;
						if (P5theArr17 == 1) gavnlord++;
						if (P5theArr18 == 1) gavnlord++;
						if (P5theArr19 == 1) gavnlord++;
						break;
				case 5:
						if (P6theArr1 == 1) gavnlord++;
						if (P6theArr2 == 1) gavnlord++;
						if (P6theArr3 == 1) gavnlord++;
						if (P6theArr4 == 1) gavnlord++;
						if (P6theArr5 == 1) gavnlord++;
						if (P6theArr6 == 1) gavnlord++;
						if (P6theArr7 == 1) gavnlord++;
						if (P6theArr8 == 1) gavnlord++;
						if (P6theArr9 == 1) gavnlord++;
						if (P6theArr10 == 1) gavnlord++;
						if (P6theArr11 == 1) gavnlord++;
						if (P6theArr12 == 1) gavnlord++;
						if (P6theArr13 == 1) gavnlord++;
						if (P6theArr14 == 1) gavnlord++;
						if (P6theArr15 == 1) gavnlord++;
						if (P6theArr16 == 1) gavnlord++;
						if (P6theArr17 == 1) gavnlord++;
						if (P6theArr18 == 1) gavnlord++;
						if (P6theArr19 == 1) gavnlord++;
						break;
				case 6:
						if (P7theArr1 == 1) gavnlord++;
						if (P7theArr2 == 1) gavnlord++;
						if (P7theArr3 == 1) gavnlord++;
						if (P7theArr4 == 1) gavnlord++;
						if (P7theArr5 == 1) gavnlord++;
						if (P7theArr6 == 1) gavnlord++;
						if (P7theArr7 == 1) gavnlord++;
						if (P7theArr8 == 1) gavnlord++;
						if (P7theArr9 == 1) gavnlord++;
						if (P7theArr10 == 1) gavnlord++;
						if (P7theArr11 == 1) gavnlord++;
						if (P7theArr12 == 1) gavnlord++;
						if (P7theArr13 == 1) gavnlord++;
						if (P7theArr14 == 1) gavnlord++;
						if (P7theArr15 == 1) gavnlord++;
						if (P7theArr16 == 1) gavnlord++;
						if (P7theArr17 == 1) gavnlord++;
						if (P7theArr18 == 1) gavnlord++;
						if (P7theArr19 == 1) gavnlord++;
						break;
				case 7:
						if (P8theArr1 == 1) gavnlord++;
						if (P8theArr2 == 1) gavnlord++;
						if (P8theArr3 == 1) gavnlord++;
						if (P8theArr4 == 1) gavnlord++;
						if (P8theArr5 == 1) gavnlord++;
						if (P8theArr6 == 1) gavnlord++;
						if (P8theArr7 == 1) gavnlord++;
						if (P8theArr8 == 1) gavnlord++;
						if (P8theArr9 == 1) gavnlord++;
						if (P8theArr10 == 1) gavnlord++;
						if (P8theArr11 == 1) gavnlord++;
						if (P8theArr12 == 1) gavnlord++;
						if (P8theArr13 == 1) gavnlord++;
						if (P8theArr14 == 1) gavnlord++;
						if (P8theArr15 == 1) gavnlord++;
						if (P8theArr16 == 1) gavnlord++;
						if (P8theArr17 == 1) gavnlord++;
						if (P8theArr18 == 1) gavnlord++;
						if (P8theArr19 == 1) gavnlord++;
						break;
				case 8:
						if (P9theArr1 == 1) gavnlord++;
						if (P9theArr2 == 1) gavnlord++;
						if (P9theArr3 == 1) gavnlord++;
						if (P9theArr4 == 1) gavnlord++;
						if (P9theArr5 == 1) gavnlord++;
						if (P9theArr6 == 1) gavnlord++;
						if (P9theArr7 == 1) gavnlord++;
						if (P9theArr8 == 1) gavnlord++;
						if (P9theArr9 == 1) gavnlord++;
						if (P9theArr10 == 1) gavnlord++;
						if (P9theArr11 == 1) gavnlord++;
						if (P9theArr12 == 1) gavnlord++;
						if (P9theArr13 == 1) gavnlord++;
						if (P9theArr14 == 1) gavnlord++;
						if (P9theArr15 == 1) gavnlord++;
						if (P9theArr16 == 1) gavnlord++;
						if (P9theArr17 == 1) gavnlord++;
						if (P9theArr18 == 1) gavnlord++;
						if (P9theArr19 == 1) gavnlord++;
						break;
				case 9:
						if (P10theArr1 == 1) gavnlord++;
						if (P10theArr2 == 1) gavnlord++;
						if (P10theArr3 == 1) gavnlord++;
						if (P10theArr4 == 1) gavnlord++;
						if (P10theArr5 == 1) gavnlord++;
						if (P10theArr6 == 1) gavnlord++;
						if (P10theArr7 == 1) gavnlord++;
						if (P10theArr8 == 1) gavnlord++;
						if (P10theArr9 == 1) gavnlord++;
						if (P10theArr10 == 1) gavnlord++;
						if (P10theArr11 == 1) gavnlord++;
						if (P10theArr12 == 1) gavnlord++;
						if (P10theArr13 == 1) gavnlord++;
						if (P10theArr14 == 1) gavnlord++;
						if (P10theArr15 == 1) gavnlord++;
						if (P10theArr16 == 1) gavnlord++;
						if (P10theArr17 == 1) gavnlord++;
						if (P10theArr18 == 1) gavnlord++;
						if (P10theArr19 == 1) gavnlord++;
						break;
				case 10:
						if (P11theArr1 == 1) gavnlord++;
						if (P11theArr2 == 1) gavnlord++;
						if (P11theArr3 == 1) gavnlord++;
						if (P11theArr4 == 1) gavnlord++;
						if (P11theArr5 == 1) gavnlord++;
						if (P11theArr6 == 1) gavnlord++;
						if (P11theArr7 == 1) gavnlord++;
						if (P11theArr8 == 1) gavnlord++;
						if (P11theArr9 == 1) gavnlord++;
						if (P11theArr10 == 1) gavnlord++;
						if (P11theArr11 == 1) gavnlord++;
						if (P11theArr12 == 1) gavnlord++;
						if (P11theArr13 == 1) gavnlord++;
						if (P11theArr14 == 1) gavnlord++;
						if (P11theArr15 == 1) gavnlord++;
						if (P11theArr16 == 1) gavnlord++;
						if (P11theArr17 == 1) gavnlord++;
						if (P11theArr18 == 1) gavnlord++;
						if (P11theArr19 == 1) gavnlord++;
						break;
				case 11:
						if (P12theArr1 == 1) gavnlord++;
						if (P12theArr2 == 1) gavnlord++;
						if (P12theArr3 == 1) gavnlord++;
						if (P12theArr4 == 1) gavnlord++;
						if (P12theArr5 == 1) gavnlord++;
						if (P12theArr6 == 1) gavnlord++;
						if (P12theArr7 == 1) gavnlord++;
						if (P12theArr8 == 1) gavnlord++;
						if (P12theArr9 == 1) gavnlord++;
						if (P12theArr10 == 1) gavnlord++;
						if (P12theArr11 == 1) gavnlord++;
						if (P12theArr12 == 1) gavnlord++;
						if (P12theArr13 == 1) gavnlord++;
						if (P12theArr14 == 1) gavnlord++;
						if (P12theArr15 == 1) gavnlord++;
						if (P12theArr16 == 1) gavnlord++;
						if (P12theArr17 == 1) gavnlord++;
						if (P12theArr18 == 1) gavnlord++;
						if (P12theArr19 == 1) gavnlord++;
						break;
				case 12:
						if (P13theArr1 == 1) gavnlord++;
						if (P13theArr2 == 1) gavnlord++;
						if (P13theArr3 == 1) gavnlord++;
						if (P13theArr4 == 1) gavnlord++;
						if (P13theArr5 == 1) gavnlord++;
						if (P13theArr6 == 1) gavnlord++;
						if (P13theArr7 == 1) gavnlord++;
						if (P13theArr8 == 1) gavnlord++;
						if (P13theArr9 == 1) gavnlord++;
						if (P13theArr10 == 1) gavnlord++;
						if (P13theArr11 == 1) gavnlord++;
						if (P13theArr12 == 1) gavnlord++;
						if (P13theArr13 == 1) gavnlord++;
						if (P13theArr14 == 1) gavnlord++;
						if (P13theArr15 == 1) gavnlord++;
						if (P13theArr16 == 1) gavnlord++;
						if (P13theArr17 == 1) gavnlord++;
						if (P13theArr18 == 1) gavnlord++;
						if (P13theArr19 == 1) gavnlord++;
						break;
				case 13:
						if (P14theArr1 == 1) gavnlord++;
						if (P14theArr2 == 1) gavnlord++;
						if (P14theArr3 == 1) gavnlord++;
						if (P14theArr4 == 1) gavnlord++;
						if (P14theArr5 == 1) gavnlord++;
						if (P14theArr6 == 1) gavnlord++;
						if (P14theArr7 == 1) gavnlord++;
						if (P14theArr8 == 1) gavnlord++;
						if (P14theArr9 == 1) gavnlord++;
						if (P14theArr10 == 1) gavnlord++;
						if (P14theArr11 == 1) gavnlord++;
						if (P14theArr12 == 1) gavnlord++;
						if (P14theArr13 == 1) gavnlord++;
						if (P14theArr14 == 1) gavnlord++;
						if (P14theArr15 == 1) gavnlord++;
						if (P14theArr16 == 1) gavnlord++;
						if (P14theArr17 == 1) gavnlord++;
						if (P14theArr18 == 1) gavnlord++;
						if (P14theArr19 == 1) gavnlord++;
						break;
				case 14:
						if (P15theArr1 == 1) gavnlord++;
						if (P15theArr2 == 1) gavnlord++;
						if (P15theArr3 == 1) gavnlord++;
						if (P15theArr4 == 1) gavnlord++;
						if (P15theArr5 == 1) gavnlord++;
						if (P15theArr6 == 1) gavnlord++;
						if (P15theArr7 == 1) gavnlord++;
						if (P15theArr8 == 1) gavnlord++;
						if (P15theArr9 == 1) gavnlord++;
						if (P15theArr10 == 1) gavnlord++;
						if (P15theArr11 == 1) gavnlord++;
						if (P15theArr12 == 1) gavnlord++;
						if (P15theArr13 == 1) gavnlord++;
						if (P15theArr14 == 1) gavnlord++;
						if (P15theArr15 == 1) gavnlord++;
						if (P15theArr16 == 1) gavnlord++;
						if (P15theArr17 == 1) gavnlord++;
						if (P15theArr18 == 1) gavnlord++;
						if (P15theArr19 == 1) gavnlord++;
						break;
				case 15:
						if (P16theArr1 == 1) gavnlord++;
						if (P16theArr2 == 1) gavnlord++;
						if (P16theArr3 == 1) gavnlord++;
						if (P16theArr4 == 1) gavnlord++;
						if (P16theArr5 == 1) gavnlord++;
						if (P16theArr6 == 1) gavnlord++;
						if (P16theArr7 == 1) gavnlord++;
						if (P16theArr8 == 1) gavnlord++;
						if (P16theArr9 == 1) gavnlord++;
						if (P16theArr10 == 1) gavnlord++;
						if (P16theArr11 == 1) gavnlord++;
						if (P16theArr12 == 1) gavnlord++;
						if (P16theArr13 == 1) gavnlord++;
						if (P16theArr14 == 1) gavnlord++;
						if (P16theArr15 == 1) gavnlord++;
						if (P16theArr16 == 1) gavnlord++;
						if (P16theArr17 == 1) gavnlord++;
						if (P16theArr18 == 1) gavnlord++;
						if (P16theArr19 == 1) gavnlord++;
						break;
				case 16:
						if (P17theArr1 == 1) gavnlord++;
						if (P17theArr2 == 1) gavnlord++;
						if (P17theArr3 == 1) gavnlord++;
						if (P17theArr4 == 1) gavnlord++;
						if (P17theArr5 == 1) gavnlord++;
						if (P17theArr6 == 1) gavnlord++;
						if (P17theArr7 == 1) gavnlord++;
						if (P17theArr8 == 1) gavnlord++;
						if (P17theArr9 == 1) gavnlord++;
						if (P17theArr10 == 1) gavnlord++;
						if (P17theArr11 == 1) gavnlord++;
						if (P17theArr12 == 1) gavnlord++;
						if (P17theArr13 == 1) gavnlord++;
						if (P17theArr14 == 1) gavnlord++;
						if (P17theArr15 == 1) gavnlord++;
						if (P17theArr16 == 1) gavnlord++;
						if (P17theArr17 == 1) gavnlord++;
						if (P17theArr18 == 1) gavnlord++;
						if (P17theArr19 == 1) gavnlord++;
						break;
				case 17:
						if (P18theArr1 == 1) gavnlord++;
						if (P18theArr2 == 1) gavnlord++;
						if (P18theArr3 == 1) gavnlord++;
						if (P18theArr4 == 1) gavnlord++;
						if (P18theArr5 == 1) gavnlord++;
						if (P18theArr6 == 1) gavnlord++;
						if (P18theArr7 == 1) gavnlord++;
						if (P18theArr8 == 1) gavnlord++;
						if (P18theArr9 == 1) gavnlord++;
						if (P18theArr10 == 1) gavnlord++;
						if (P18theArr11 == 1) gavnlord++;
						if (P18theArr12 == 1) gavnlord++;
						if (P18theArr13 == 1) gavnlord++;
						if (P18theArr14 == 1) gavnlord++;
						if (P18theArr15 == 1) gavnlord++;
						if (P18theArr16 == 1) gavnlord++;
						if (P18theArr17 == 1) gavnlord++;
						if (P18theArr18 == 1) gavnlord++;
						if (P18theArr19 == 1) gavnlord++;
						break;
				case 18:
						if (P19theArr1 == 1) gavnlord++;
						if (P19theArr2 == 1) gavnlord++;
						if (P19theArr3 == 1) gavnlord++;
						if (P19theArr4 == 1) gavnlord++;
						if (P19theArr5 == 1) gavnlord++;
						if (P19theArr6 == 1) gavnlord++;
						if (P19theArr7 == 1) gavnlord++;
						if (P19theArr8 == 1) gavnlord++;
						if (P19theArr9 == 1) gavnlord++;
						if (P19theArr10 == 1) gavnlord++;
						if (P19theArr11 == 1) gavnlord++;
						if (P19theArr12 == 1) gavnlord++;
						if (P19theArr13 == 1) gavnlord++;
						if (P19theArr14 == 1) gavnlord++;
						if (P19theArr15 == 1) gavnlord++;
						if (P19theArr16 == 1) gavnlord++;
						if (P19theArr17 == 1) gavnlord++;
						if (P19theArr18 == 1) gavnlord++;
						if (P19theArr19 == 1) gavnlord++;
						break;
				}
				return gavnlord;
		}

		/// <summary>
		/// Picks the set index for a new crafted pup: the first crafted id from 18 to 36 that no
		/// ring slot holds, returned as id minus 18. When all nineteen are in the ring it returns
		/// 0, so set 0 and id 18 are reused. Example: the ring holds 18 and 19 but not 20, so it
		/// returns 2.
		/// </summary>
		public int getGennedPups()
		{
				int q;
				// Ids are tried from lowest to highest, so the lowest free crafted id is chosen.
				for (q = 18; q < 37; q++) {
						if (checkGRing(q) == true) {
								return q - 18;
						}
				}
				return 0;
		}

		/// <summary>
		/// True when none of the twenty ring slots holds id n; every slot is checked, even after a
		/// match.
		/// </summary>
		public  bool checkGRing(int n)
		{
				bool x = true;
				if (PowerUpCarryRing.oneP == n)
						x = false;
				if (PowerUpCarryRing.twoP == n)
						x = false;
				if (PowerUpCarryRing.threeP == n)
						x = false;
				if (PowerUpCarryRing.fourP == n)
						x = false;
				if (PowerUpCarryRing.fiveP == n)
						x = false;
				if (PowerUpCarryRing.sixP == n)
						x = false;
				if (PowerUpCarryRing.sevenP == n)
						x = false;
				if (PowerUpCarryRing.eightP == n)
						x = false;
				if (PowerUpCarryRing.nineP == n)
						x = false;
				if (PowerUpCarryRing.tenP == n)
						x = false;
				if (PowerUpCarryRing.elevenP == n)
						x = false;
				if (PowerUpCarryRing.twelveP == n)
						x = false;
				if (PowerUpCarryRing.thirteenP == n)
						x = false;
				if (PowerUpCarryRing.fourteenP == n)
						x = false;
				if (PowerUpCarryRing.fifteenP == n)
						x = false;
				if (PowerUpCarryRing.sixteenP == n)
						x = false;
				if (PowerUpCarryRing.seventeenP == n)
						x = false;
				if (PowerUpCarryRing.eighteenP == n)
						x = false;
				if (PowerUpCarryRing.nineteenP == n)
						x = false;
				if (PowerUpCarryRing.twentyP == n)
						x = false;
				return x;
		}

		/// <summary>
		/// Writes player stats, ring contents, ammo, tier counts and every recipe set to
		/// PlayerPrefs, most as floats. The key strings identify the values, so changing a key
		/// leaves data saved earlier under the old name. Both craft paths call this after the new
		/// id is placed in the ring.
		/// </summary>
		public void Save(){
			//HP
			PlayerPrefs.SetFloat("hpp", Player.hpp);
			PlayerPrefs.SetFloat("MaxHP", Player.maxHP);
			// curHP receives maxHP, so a save made from here stores the player at full health.
			PlayerPrefs.SetFloat("curHP", Player.maxHP);
			PlayerPrefs.SetFloat("exp", Player.exp);
			PlayerPrefs.SetFloat("lvl", Player.lvl);
			//SPEED
			PlayerPrefs.SetFloat("speed", Player.speed);
			//DAMAGE
			if (Player.ret1 || Player.ret2 || Player.ret3) {
				PlayerPrefs.SetFloat("damage", Player.retdm);
				PlayerPrefs.SetFloat("fireRate", Player.retfr);
			} else {
				PlayerPrefs.SetFloat("damage", Player.damage);
				PlayerPrefs.SetFloat("fireRate", Player.fireRate);
			}
			//RANGE
			PlayerPrefs.SetFloat("rangey", Player.rangey);
			//DUNGEON
			PlayerPrefs.SetFloat("dung", Player.dunglvl);
			//KEYS
			PlayerPrefs.SetFloat("key", Player.key);
			//COINS
			PlayerPrefs.SetFloat("coin", Player.coin);
			PlayerPrefs.SetFloat("score", Player.score);
			//GUNS
			PlayerPrefs.SetFloat("gun1", GunSystem.oneN);
			PlayerPrefs.SetFloat("gun2", GunSystem.twoN);
			PlayerPrefs.SetFloat("gun3", GunSystem.threeN);
			//RETALIATION
			PlayerPrefs.SetFloat("rethp", Player.rethp);
			PlayerPrefs.SetFloat("retdm", Player.retdm);
			PlayerPrefs.SetFloat("retfr", Player.retfr);
			//INVINC
			PlayerPrefs.SetFloat("hii", Player.hii);
			//STATSpoints
			PlayerPrefs.SetFloat("stats", Player.points);
			//LIFESTEAL
			PlayerPrefs.SetFloat("lifesteal",Player.lifesteal);
			//SPI
			PlayerPrefs.SetFloat("spi", Player.spi);
			//HGS
			PlayerPrefs.SetFloat("hgs", Player.hgs);
			//OTP
			PlayerPrefs.SetFloat("OTP1", GunSystem.OTP1);
			PlayerPrefs.SetFloat("OTP2", GunSystem.OTP2);
			PlayerPrefs.SetFloat("OTP3", GunSystem.OTP3);
			//ACTIVE PUPS
				PlayerPrefs.SetFloat("oneP", PowerUpCarryRing.oneP);
				PlayerPrefs.SetFloat("twoP", PowerUpCarryRing.twoP);
				PlayerPrefs.SetFloat("threeP", PowerUpCarryRing.threeP);
				PlayerPrefs.SetFloat("fourP", PowerUpCarryRing.fourP);
				PlayerPrefs.SetFloat("fiveP", PowerUpCarryRing.fiveP);
				PlayerPrefs.SetFloat("sixP", PowerUpCarryRing.sixP);
				PlayerPrefs.SetFloat("sevenP", PowerUpCarryRing.sevenP);
				PlayerPrefs.SetFloat("eightP", PowerUpCarryRing.eightP);
				PlayerPrefs.SetFloat("nineP", PowerUpCarryRing.nineP);
				PlayerPrefs.SetFloat("tenP", PowerUpCarryRing.tenP);
				PlayerPrefs.SetFloat("elevenP", PowerUpCarryRing.elevenP);
				PlayerPrefs.SetFloat("twelveP", PowerUpCarryRing.twelveP);
				PlayerPrefs.SetFloat("thirteenP", PowerUpCarryRing.thirteenP);
				PlayerPrefs.SetFloat("fourteenP", PowerUpCarryRing.fourteenP);
				PlayerPrefs.SetFloat("fifteenP", PowerUpCarryRing.fifteenP);
				PlayerPrefs.SetFloat("sixteenP", PowerUpCarryRing.sixteenP);
				PlayerPrefs.SetFloat("seventeenP", PowerUpCarryRing.seventeenP);
				PlayerPrefs.SetFloat("eighteenP", PowerUpCarryRing.eighteenP);
				PlayerPrefs.SetFloat("nineteenP", PowerUpCarryRing.nineteenP);
				PlayerPrefs.SetFloat("twentyP", PowerUpCarryRing.twentyP);
				PlayerPrefs.SetFloat("curAm1", PowerUpCarryRing.curAm1);
				PlayerPrefs.SetFloat("curAm3", PowerUpCarryRing.curAm3);
				PlayerPrefs.SetFloat("curAm2", PowerUpCarryRing.curAm2);
				
				// armSet is the only value in this group written as an int; the armour health
				// values go in as floats.
				PlayerPrefs.SetInt("armSet",ArmourOnPlane.armSet);
				PlayerPrefs.SetFloat("armHP",Player.armHP);
				PlayerPrefs.SetFloat("armMHP",Player.armMHP);
				
				//STAT CHANGES
				PlayerPrefs.SetFloat("tempAD", Player.tempAD);
				PlayerPrefs.SetFloat("tempAHP", Player.tempAHP);
				PlayerPrefs.SetFloat("tempAR", Player.tempAR);
				PlayerPrefs.SetFloat("tempAFR", Player.tempAFR);
				
				//REAL STAT CHANGES
				PlayerPrefs.SetFloat("ADDam", Player.ADDam);
				PlayerPrefs.SetFloat("ADHpa", Player.ADHpa);
				PlayerPrefs.SetFloat("ADSp", Player.ADSp);
				PlayerPrefs.SetFloat("ADRan", Player.ADRan);
				PlayerPrefs.SetFloat("ADFr", Player.ADFr);

				//ARMOUR
				PlayerPrefs.SetFloat("ArmTier",FlipArmour.tier);
			
				//CRAFTING
				PlayerPrefs.SetInt("tier1", PowerUpCraftingTwo.tier1);
				PlayerPrefs.SetInt("tier2", PowerUpCraftingTwo.tier2);
				PlayerPrefs.SetInt("tier3", PowerUpCraftingTwo.tier3);
				PlayerPrefs.SetInt("tier4", PowerUpCraftingTwo.tier4);
				PlayerPrefs.SetInt("tier5", PowerUpCraftingTwo.tier5);
				
				PlayerPrefs.SetFloat("pup1", Pup1);
				PlayerPrefs.SetFloat("pup2", Pup2);
				PlayerPrefs.SetFloat("pup3", Pup3);
				PlayerPrefs.SetFloat("pup4", Pup4);
				PlayerPrefs.SetFloat("pup5", Pup5);
				PlayerPrefs.SetFloat("pup6", Pup6);
				PlayerPrefs.SetFloat("pup7", Pup7);
				PlayerPrefs.SetFloat("pup8", Pup8);
				PlayerPrefs.SetFloat("pup9", Pup9);
				PlayerPrefs.SetFloat("pup10", Pup10);
				PlayerPrefs.SetFloat("pup11", Pup11);
				PlayerPrefs.SetFloat("pup12", Pup12);
				PlayerPrefs.SetFloat("pup13", Pup13);
				PlayerPrefs.SetFloat("pup14", Pup14);
				PlayerPrefs.SetFloat("pup15", Pup15);
				PlayerPrefs.SetFloat("pup16", Pup16);
				PlayerPrefs.SetFloat("pup17", Pup17);
				PlayerPrefs.SetFloat("pup18", Pup18);
				PlayerPrefs.SetFloat("pup19", Pup19);
				
				
				// The recipe fields are ints written as floats. Every set is written in full,
				// including zeroes, so a set that has never been used is saved as nineteen zeroes.
				PlayerPrefs.SetFloat("theArr1", theArr1);
				PlayerPrefs.SetFloat("theArr2", theArr2);
				PlayerPrefs.SetFloat("theArr3", theArr3);
				PlayerPrefs.SetFloat("theArr4", theArr4);
				PlayerPrefs.SetFloat("theArr5", theArr5);
				PlayerPrefs.SetFloat("theArr6", theArr6);
				PlayerPrefs.SetFloat("theArr7", theArr7);
				PlayerPrefs.SetFloat("theArr8", theArr8);
				PlayerPrefs.SetFloat("theArr9", theArr9);
				PlayerPrefs.SetFloat("theArr10", theArr10);
				PlayerPrefs.SetFloat("theArr11", theArr11);
				PlayerPrefs.SetFloat("theArr12", theArr12);
				PlayerPrefs.SetFloat("theArr13", theArr13);
				PlayerPrefs.SetFloat("theArr14", theArr14);
				PlayerPrefs.SetFloat("theArr15", theArr15);
				PlayerPrefs.SetFloat("theArr16", theArr16);
				PlayerPrefs.SetFloat("theArr17", theArr17);
				PlayerPrefs.SetFloat("theArr18", theArr18);
				PlayerPrefs.SetFloat("theArr19", theArr19);
				
				PlayerPrefs.SetFloat("P2theArr1", P2theArr1);
				PlayerPrefs.SetFloat("P2theArr2", P2theArr2);
				PlayerPrefs.SetFloat("P2theArr3", P2theArr3);
				PlayerPrefs.SetFloat("P2theArr4", P2theArr4);
				PlayerPrefs.SetFloat("P2theArr5", P2theArr5);
				PlayerPrefs.SetFloat("P2theArr6", P2theArr6);
				PlayerPrefs.SetFloat("P2theArr7", P2theArr7);
				PlayerPrefs.SetFloat("P2theArr8", P2theArr8);
				PlayerPrefs.SetFloat("P2theArr9", P2theArr9);
				PlayerPrefs.SetFloat("P2theArr10", P2theArr10);
				PlayerPrefs.SetFloat("P2theArr11", P2theArr11);
				PlayerPrefs.SetFloat("P2theArr12", P2theArr12);
				PlayerPrefs.SetFloat("P2theArr13", P2theArr13);
				PlayerPrefs.SetFloat("P2theArr14", P2theArr14);
				PlayerPrefs.SetFloat("P2theArr15", P2theArr15);
				PlayerPrefs.SetFloat("P2theArr16", P2theArr16);
				PlayerPrefs.SetFloat("P2theArr17", P2theArr17);
				PlayerPrefs.SetFloat("P2theArr18", P2theArr18);
				PlayerPrefs.SetFloat("P2theArr19", P2theArr19);
				
				PlayerPrefs.SetFloat("P3theArr1", P3theArr1);
				PlayerPrefs.SetFloat("P3theArr2", P3theArr2);
				PlayerPrefs.SetFloat("P3theArr3", P3theArr3);
				PlayerPrefs.SetFloat("P3theArr4", P3theArr4);
				PlayerPrefs.SetFloat("P3theArr5", P3theArr5);
				PlayerPrefs.SetFloat("P3theArr6", P3theArr6);
				PlayerPrefs.SetFloat("P3theArr7", P3theArr7);
				PlayerPrefs.SetFloat("P3theArr8", P3theArr8);
				PlayerPrefs.SetFloat("P3theArr9", P3theArr9);
				PlayerPrefs.SetFloat("P3theArr10", P3theArr10);
				PlayerPrefs.SetFloat("P3theArr11", P3theArr11);
				PlayerPrefs.SetFloat("P3theArr12", P3theArr12);
				PlayerPrefs.SetFloat("P3theArr13", P3theArr13);
				PlayerPrefs.SetFloat("P3theArr14", P3theArr14);
				PlayerPrefs.SetFloat("P3theArr15", P3theArr15);
				PlayerPrefs.SetFloat("P3theArr16", P3theArr16);
				PlayerPrefs.SetFloat("P3theArr17", P3theArr17);
				PlayerPrefs.SetFloat("P3theArr18", P3theArr18);
				PlayerPrefs.SetFloat("P3theArr19", P3theArr19);
				
				PlayerPrefs.SetFloat("P4theArr1", P4theArr1);
				PlayerPrefs.SetFloat("P4theArr2", P4theArr2);
				PlayerPrefs.SetFloat("P4theArr3", P4theArr3);
				PlayerPrefs.SetFloat("P4theArr4", P4theArr4);
				PlayerPrefs.SetFloat("P4theArr5", P4theArr5);
				PlayerPrefs.SetFloat("P4theArr6", P4theArr6);
				PlayerPrefs.SetFloat("P4theArr7", P4theArr7);
				PlayerPrefs.SetFloat("P4theArr8", P4theArr8);
				PlayerPrefs.SetFloat("P4theArr9", P4theArr9);
				PlayerPrefs.SetFloat("P4theArr10", P4theArr10);
				PlayerPrefs.SetFloat("P4theArr11", P4theArr11);
				PlayerPrefs.SetFloat("P4theArr12", P4theArr12);
				PlayerPrefs.SetFloat("P4theArr13", P4theArr13);
				PlayerPrefs.SetFloat("P4theArr14", P4theArr14);
				PlayerPrefs.SetFloat("P4theArr15", P4theArr15);
				PlayerPrefs.SetFloat("P4theArr16", P4theArr16);
				PlayerPrefs.SetFloat("P4theArr17", P4theArr17);
				PlayerPrefs.SetFloat("P4theArr18", P4theArr18);
				PlayerPrefs.SetFloat("P4theArr19", P4theArr19);
				
				PlayerPrefs.SetFloat("P5theArr1", P5theArr1);
				PlayerPrefs.SetFloat("P5theArr2", P5theArr2);
				PlayerPrefs.SetFloat("P5theArr3", P5theArr3);
				PlayerPrefs.SetFloat("P5theArr4", P5theArr4);
				PlayerPrefs.SetFloat("P5theArr5", P5theArr5);
				PlayerPrefs.SetFloat("P5theArr6", P5theArr6);
				PlayerPrefs.SetFloat("P5theArr7", P5theArr7);
				PlayerPrefs.SetFloat("P5theArr8", P5theArr8);
				PlayerPrefs.SetFloat("P5theArr9", P5theArr9);
				PlayerPrefs.SetFloat("P5theArr10", P5theArr10);
				PlayerPrefs.SetFloat("P5theArr11", P5theArr11);
				PlayerPrefs.SetFloat("P5theArr12", P5theArr12);
				PlayerPrefs.SetFloat("P5theArr13", P5theArr13);
				PlayerPrefs.SetFloat("P5theArr14", P5theArr14);
				PlayerPrefs.SetFloat("P5theArr15", P5theArr15);
				PlayerPrefs.SetFloat("P5theArr16", P5theArr16);
				PlayerPrefs.SetFloat("P5theArr17", P5theArr17);
				PlayerPrefs.SetFloat("P5theArr18", P5theArr18);
				PlayerPrefs.SetFloat("P5theArr19", P5theArr19);
				
				PlayerPrefs.SetFloat("P6theArr1", P6theArr1);
				PlayerPrefs.SetFloat("P6theArr2", P6theArr2);
				PlayerPrefs.SetFloat("P6theArr3", P6theArr3);
				PlayerPrefs.SetFloat("P6theArr4", P6theArr4);
				PlayerPrefs.SetFloat("P6theArr5", P6theArr5);
				PlayerPrefs.SetFloat("P6theArr6", P6theArr6);
				PlayerPrefs.SetFloat("P6theArr7", P6theArr7);
				PlayerPrefs.SetFloat("P6theArr8", P6theArr8);
				PlayerPrefs.SetFloat("P6theArr9", P6theArr9);
				PlayerPrefs.SetFloat("P6theArr10", P6theArr10);
				PlayerPrefs.SetFloat("P6theArr11", P6theArr11);
				PlayerPrefs.SetFloat("P6theArr12", P6theArr12);
				PlayerPrefs.SetFloat("P6theArr13", P6theArr13);
				PlayerPrefs.SetFloat("P6theArr14", P6theArr14);
				PlayerPrefs.SetFloat("P6theArr15", P6theArr15);
				PlayerPrefs.SetFloat("P6theArr16", P6theArr16);
				PlayerPrefs.SetFloat("P6theArr17", P6theArr17);
				PlayerPrefs.SetFloat("P6theArr18", P6theArr18);
				PlayerPrefs.SetFloat("P6theArr19", P6theArr19);
				
				PlayerPrefs.SetFloat("P7theArr1", P7theArr1);
				PlayerPrefs.SetFloat("P7theArr2", P7theArr2);
				PlayerPrefs.SetFloat("P7theArr3", P7theArr3);
				PlayerPrefs.SetFloat("P7theArr4", P7theArr4);
				PlayerPrefs.SetFloat("P7theArr5", P7theArr5);
				PlayerPrefs.SetFloat("P7theArr6", P7theArr6);
				PlayerPrefs.SetFloat("P7theArr7", P7theArr7);
				PlayerPrefs.SetFloat("P7theArr8", P7theArr8);
				PlayerPrefs.SetFloat("P7theArr9", P7theArr9);
				PlayerPrefs.SetFloat("P7theArr10", P7theArr10);
				PlayerPrefs.SetFloat("P7theArr11", P7theArr11);
				PlayerPrefs.SetFloat("P7theArr12", P7theArr12);
				PlayerPrefs.SetFloat("P7theArr13", P7theArr13);
				PlayerPrefs.SetFloat("P7theArr14", P7theArr14);
				PlayerPrefs.SetFloat("P7theArr15", P7theArr15);
				PlayerPrefs.SetFloat("P7theArr16", P7theArr16);
				PlayerPrefs.SetFloat("P7theArr17", P7theArr17);
				PlayerPrefs.SetFloat("P7theArr18", P7theArr18);
				PlayerPrefs.SetFloat("P7theArr19", P7theArr19);
				
				PlayerPrefs.SetFloat("P8theArr1", P8theArr1);
				PlayerPrefs.SetFloat("P8theArr2", P8theArr2);
				PlayerPrefs.SetFloat("P8theArr3", P8theArr3);
				PlayerPrefs.SetFloat("P8theArr4", P8theArr4);
				PlayerPrefs.SetFloat("P8theArr5", P8theArr5);
				PlayerPrefs.SetFloat("P8theArr6", P8theArr6);
				PlayerPrefs.SetFloat("P8theArr7", P8theArr7);
				PlayerPrefs.SetFloat("P8theArr8", P8theArr8);
				PlayerPrefs.SetFloat("P8theArr9", P8theArr9);
				PlayerPrefs.SetFloat("P8theArr10", P8theArr10);
				PlayerPrefs.SetFloat("P8theArr11", P8theArr11);
				PlayerPrefs.SetFloat("P8theArr12", P8theArr12);
				PlayerPrefs.SetFloat("P8theArr13", P8theArr13);
				PlayerPrefs.SetFloat("P8theArr14", P8theArr14);
				PlayerPrefs.SetFloat("P8theArr15", P8theArr15);
				PlayerPrefs.SetFloat("P8theArr16", P8theArr16);
				PlayerPrefs.SetFloat("P8theArr17", P8theArr17);
				PlayerPrefs.SetFloat("P8theArr18", P8theArr18);
				PlayerPrefs.SetFloat("P8theArr19", P8theArr19);
				
				PlayerPrefs.SetFloat("P9theArr1", P9theArr1);
				PlayerPrefs.SetFloat("P9theArr2", P9theArr2);
				PlayerPrefs.SetFloat("P9theArr3", P9theArr3);
				PlayerPrefs.SetFloat("P9theArr4", P9theArr4);
				PlayerPrefs.SetFloat("P9theArr5", P9theArr5);
				PlayerPrefs.SetFloat("P9theArr6", P9theArr6);
				PlayerPrefs.SetFloat("P9theArr7", P9theArr7);
				PlayerPrefs.SetFloat("P9theArr8", P9theArr8);
				PlayerPrefs.SetFloat("P9theArr9", P9theArr9);
				PlayerPrefs.SetFloat("P9theArr10", P9theArr10);
				PlayerPrefs.SetFloat("P9theArr11", P9theArr11);
				PlayerPrefs.SetFloat("P9theArr12", P9theArr12);
				PlayerPrefs.SetFloat("P9theArr13", P9theArr13);
				PlayerPrefs.SetFloat("P9theArr14", P9theArr14);
				PlayerPrefs.SetFloat("P9theArr15", P9theArr15);
				PlayerPrefs.SetFloat("P9theArr16", P9theArr16);
				PlayerPrefs.SetFloat("P9theArr17", P9theArr17);
				PlayerPrefs.SetFloat("P9theArr18", P9theArr18);
				PlayerPrefs.SetFloat("P9theArr19", P9theArr19);
				
				PlayerPrefs.SetFloat("P10theArr1", P10theArr1);
				PlayerPrefs.SetFloat("P10theArr2", P10theArr2);
				PlayerPrefs.SetFloat("P10theArr3", P10theArr3);
				PlayerPrefs.SetFloat("P10theArr4", P10theArr4);
				PlayerPrefs.SetFloat("P10theArr5", P10theArr5);
				PlayerPrefs.SetFloat("P10theArr6", P10theArr6);
				PlayerPrefs.SetFloat("P10theArr7", P10theArr7);
				PlayerPrefs.SetFloat("P10theArr8", P10theArr8);
				PlayerPrefs.SetFloat("P10theArr9", P10theArr9);
				PlayerPrefs.SetFloat("P10theArr10", P10theArr10);
				PlayerPrefs.SetFloat("P10theArr11", P10theArr11);
				PlayerPrefs.SetFloat("P10theArr12", P10theArr12);
				PlayerPrefs.SetFloat("P10theArr13", P10theArr13);
				PlayerPrefs.SetFloat("P10theArr14", P10theArr14);
				PlayerPrefs.SetFloat("P10theArr15", P10theArr15);
				PlayerPrefs.SetFloat("P10theArr16", P10theArr16);
				PlayerPrefs.SetFloat("P10theArr17", P10theArr17);
				PlayerPrefs.SetFloat("P10theArr18", P10theArr18);
				PlayerPrefs.SetFloat("P10theArr19", P10theArr19);
				
				PlayerPrefs.SetFloat("P11theArr1", P11theArr1);
				PlayerPrefs.SetFloat("P11theArr2", P11theArr2);
				PlayerPrefs.SetFloat("P11theArr3", P11theArr3);
				PlayerPrefs.SetFloat("P11theArr4", P11theArr4);
				PlayerPrefs.SetFloat("P11theArr5", P11theArr5);
				PlayerPrefs.SetFloat("P11theArr6", P11theArr6);
				PlayerPrefs.SetFloat("P11theArr7", P11theArr7);
				PlayerPrefs.SetFloat("P11theArr8", P11theArr8);
				PlayerPrefs.SetFloat("P11theArr9", P11theArr9);
				PlayerPrefs.SetFloat("P11theArr10", P11theArr10);
				PlayerPrefs.SetFloat("P11theArr11", P11theArr11);
				PlayerPrefs.SetFloat("P11theArr12", P11theArr12);
				PlayerPrefs.SetFloat("P11theArr13", P11theArr13);
				PlayerPrefs.SetFloat("P11theArr14", P11theArr14);
				PlayerPrefs.SetFloat("P11theArr15", P11theArr15);
				PlayerPrefs.SetFloat("P11theArr16", P11theArr16);
				PlayerPrefs.SetFloat("P11theArr17", P11theArr17);
				PlayerPrefs.SetFloat("P11theArr18", P11theArr18);
				PlayerPrefs.SetFloat("P11theArr19", P11theArr19);
				
				PlayerPrefs.SetFloat("P12theArr1", P12theArr1);
				PlayerPrefs.SetFloat("P12theArr2", P12theArr2);
				PlayerPrefs.SetFloat("P12theArr3", P12theArr3);
				PlayerPrefs.SetFloat("P12theArr4", P12theArr4);
				PlayerPrefs.SetFloat("P12theArr5", P12theArr5);
				PlayerPrefs.SetFloat("P12theArr6", P12theArr6);
				PlayerPrefs.SetFloat("P12theArr7", P12theArr7);
				PlayerPrefs.SetFloat("P12theArr8", P12theArr8);
				PlayerPrefs.SetFloat("P12theArr9", P12theArr9);
				PlayerPrefs.SetFloat("P12theArr10", P12theArr10);
				PlayerPrefs.SetFloat("P12theArr11", P12theArr11);
				PlayerPrefs.SetFloat("P12theArr12", P12theArr12);
				PlayerPrefs.SetFloat("P12theArr13", P12theArr13);
				PlayerPrefs.SetFloat("P12theArr14", P12theArr14);
				PlayerPrefs.SetFloat("P12theArr15", P12theArr15);
				PlayerPrefs.SetFloat("P12theArr16", P12theArr16);
				PlayerPrefs.SetFloat("P12theArr17", P12theArr17);
				PlayerPrefs.SetFloat("P12theArr18", P12theArr18);
				PlayerPrefs.SetFloat("P12theArr19", P12theArr19);
				
				PlayerPrefs.SetFloat("P13theArr1", P13theArr1);
				PlayerPrefs.SetFloat("P13theArr2", P13theArr2);
				PlayerPrefs.SetFloat("P13theArr3", P13theArr3);
				PlayerPrefs.SetFloat("P13theArr4", P13theArr4);
				PlayerPrefs.SetFloat("P13theArr5", P13theArr5);
				PlayerPrefs.SetFloat("P13theArr6", P13theArr6);
				PlayerPrefs.SetFloat("P13theArr7", P13theArr7);
				PlayerPrefs.SetFloat("P13theArr8", P13theArr8);
				PlayerPrefs.SetFloat("P13theArr9", P13theArr9);
				PlayerPrefs.SetFloat("P13theArr10", P13theArr10);
				PlayerPrefs.SetFloat("P13theArr11", P13theArr11);
				PlayerPrefs.SetFloat("P13theArr12", P13theArr12);
				PlayerPrefs.SetFloat("P13theArr13", P13theArr13);
				PlayerPrefs.SetFloat("P13theArr14", P13theArr14);
				PlayerPrefs.SetFloat("P13theArr15", P13theArr15);
				PlayerPrefs.SetFloat("P13theArr16", P13theArr16);
				PlayerPrefs.SetFloat("P13theArr17", P13theArr17);
				PlayerPrefs.SetFloat("P13theArr18", P13theArr18);
				PlayerPrefs.SetFloat("P13theArr19", P13theArr19);
				
				PlayerPrefs.SetFloat("P14theArr1", P14theArr1);
				PlayerPrefs.SetFloat("P14theArr2", P14theArr2);
				PlayerPrefs.SetFloat("P14theArr3", P14theArr3);
				PlayerPrefs.SetFloat("P14theArr4", P14theArr4);
				PlayerPrefs.SetFloat("P14theArr5", P14theArr5);
				PlayerPrefs.SetFloat("P14theArr6", P14theArr6);
				PlayerPrefs.SetFloat("P14theArr7", P14theArr7);
				PlayerPrefs.SetFloat("P14theArr8", P14theArr8);
				PlayerPrefs.SetFloat("P14theArr9", P14theArr9);
				PlayerPrefs.SetFloat("P14theArr10", P14theArr10);
				PlayerPrefs.SetFloat("P14theArr11", P14theArr11);
				PlayerPrefs.SetFloat("P14theArr12", P14theArr12);
				PlayerPrefs.SetFloat("P14theArr13", P14theArr13);
				PlayerPrefs.SetFloat("P14theArr14", P14theArr14);
				PlayerPrefs.SetFloat("P14theArr15", P14theArr15);
				PlayerPrefs.SetFloat("P14theArr16", P14theArr16);
				PlayerPrefs.SetFloat("P14theArr17", P14theArr17);
				PlayerPrefs.SetFloat("P14theArr18", P14theArr18);
				PlayerPrefs.SetFloat("P14theArr19", P14theArr19);
				
				PlayerPrefs.SetFloat("P15theArr1", P15theArr1);
				PlayerPrefs.SetFloat("P15theArr2", P15theArr2);
				PlayerPrefs.SetFloat("P15theArr3", P15theArr3);
				PlayerPrefs.SetFloat("P15theArr4", P15theArr4);
				PlayerPrefs.SetFloat("P15theArr5", P15theArr5);
				PlayerPrefs.SetFloat("P15theArr6", P15theArr6);
				PlayerPrefs.SetFloat("P15theArr7", P15theArr7);
				PlayerPrefs.SetFloat("P15theArr8", P15theArr8);
				PlayerPrefs.SetFloat("P15theArr9", P15theArr9);
				PlayerPrefs.SetFloat("P15theArr10", P15theArr10);
				PlayerPrefs.SetFloat("P15theArr11", P15theArr11);
				PlayerPrefs.SetFloat("P15theArr12", P15theArr12);
				PlayerPrefs.SetFloat("P15theArr13", P15theArr13);
				PlayerPrefs.SetFloat("P15theArr14", P15theArr14);
				PlayerPrefs.SetFloat("P15theArr15", P15theArr15);
				PlayerPrefs.SetFloat("P15theArr16", P15theArr16);
				PlayerPrefs.SetFloat("P15theArr17", P15theArr17);
				PlayerPrefs.SetFloat("P15theArr18", P15theArr18);
				PlayerPrefs.SetFloat("P15theArr19", P15theArr19);
				
				PlayerPrefs.SetFloat("P16theArr1", P16theArr1);
				PlayerPrefs.SetFloat("P16theArr2", P16theArr2);
				PlayerPrefs.SetFloat("P16theArr3", P16theArr3);
				PlayerPrefs.SetFloat("P16theArr4", P16theArr4);
				PlayerPrefs.SetFloat("P16theArr5", P16theArr5);
				PlayerPrefs.SetFloat("P16theArr6", P16theArr6);
				PlayerPrefs.SetFloat("P16theArr7", P16theArr7);
				PlayerPrefs.SetFloat("P16theArr8", P16theArr8);
				PlayerPrefs.SetFloat("P16theArr9", P16theArr9);
				PlayerPrefs.SetFloat("P16theArr10", P16theArr10);
				PlayerPrefs.SetFloat("P16theArr11", P16theArr11);
				PlayerPrefs.SetFloat("P16theArr12", P16theArr12);
				PlayerPrefs.SetFloat("P16theArr13", P16theArr13);
				PlayerPrefs.SetFloat("P16theArr14", P16theArr14);
				PlayerPrefs.SetFloat("P16theArr15", P16theArr15);
				PlayerPrefs.SetFloat("P16theArr16", P16theArr16);
				PlayerPrefs.SetFloat("P16theArr17", P16theArr17);
				PlayerPrefs.SetFloat("P16theArr18", P16theArr18);
				PlayerPrefs.SetFloat("P16theArr19", P16theArr19);
				
				PlayerPrefs.SetFloat("P17theArr1", P17theArr1);
				PlayerPrefs.SetFloat("P17theArr2", P17theArr2);
				PlayerPrefs.SetFloat("P17theArr3", P17theArr3);
				PlayerPrefs.SetFloat("P17theArr4", P17theArr4);
				PlayerPrefs.SetFloat("P17theArr5", P17theArr5);
				PlayerPrefs.SetFloat("P17theArr6", P17theArr6);
				PlayerPrefs.SetFloat("P17theArr7", P17theArr7);
				PlayerPrefs.SetFloat("P17theArr8", P17theArr8);
				PlayerPrefs.SetFloat("P17theArr9", P17theArr9);
				PlayerPrefs.SetFloat("P17theArr10", P17theArr10);
				PlayerPrefs.SetFloat("P17theArr11", P17theArr11);
				PlayerPrefs.SetFloat("P17theArr12", P17theArr12);
				PlayerPrefs.SetFloat("P17theArr13", P17theArr13);
				PlayerPrefs.SetFloat("P17theArr14", P17theArr14);
				PlayerPrefs.SetFloat("P17theArr15", P17theArr15);
				PlayerPrefs.SetFloat("P17theArr16", P17theArr16);
				PlayerPrefs.SetFloat("P17theArr17", P17theArr17);
				PlayerPrefs.SetFloat("P17theArr18", P17theArr18);
				PlayerPrefs.SetFloat("P17theArr19", P17theArr19);
				
				PlayerPrefs.SetFloat("P18theArr1", P18theArr1);
				PlayerPrefs.SetFloat("P18theArr2", P18theArr2);
				PlayerPrefs.SetFloat("P18theArr3", P18theArr3);
				PlayerPrefs.SetFloat("P18theArr4", P18theArr4);
				PlayerPrefs.SetFloat("P18theArr5", P18theArr5);
				PlayerPrefs.SetFloat("P18theArr6", P18theArr6);
				PlayerPrefs.SetFloat("P18theArr7", P18theArr7);
				PlayerPrefs.SetFloat("P18theArr8", P18theArr8);
				PlayerPrefs.SetFloat("P18theArr9", P18theArr9);
				PlayerPrefs.SetFloat("P18theArr10", P18theArr10);
				PlayerPrefs.SetFloat("P18theArr11", P18theArr11);
				PlayerPrefs.SetFloat("P18theArr12", P18theArr12);
				PlayerPrefs.SetFloat("P18theArr13", P18theArr13);
				PlayerPrefs.SetFloat("P18theArr14", P18theArr14);
				PlayerPrefs.SetFloat("P18theArr15", P18theArr15);
				PlayerPrefs.SetFloat("P18theArr16", P18theArr16);
				PlayerPrefs.SetFloat("P18theArr17", P18theArr17);
				PlayerPrefs.SetFloat("P18theArr18", P18theArr18);
				PlayerPrefs.SetFloat("P18theArr19", P18theArr19);
				
				PlayerPrefs.SetFloat("P19theArr1", P19theArr1);
				PlayerPrefs.SetFloat("P19theArr2", P19theArr2);
				PlayerPrefs.SetFloat("P19theArr3", P19theArr3);
				PlayerPrefs.SetFloat("P19theArr4", P19theArr4);
				PlayerPrefs.SetFloat("P19theArr5", P19theArr5);
				PlayerPrefs.SetFloat("P19theArr6", P19theArr6);
				PlayerPrefs.SetFloat("P19theArr7", P19theArr7);
				PlayerPrefs.SetFloat("P19theArr8", P19theArr8);
				PlayerPrefs.SetFloat("P19theArr9", P19theArr9);
				PlayerPrefs.SetFloat("P19theArr10", P19theArr10);
				PlayerPrefs.SetFloat("P19theArr11", P19theArr11);
				PlayerPrefs.SetFloat("P19theArr12", P19theArr12);
				PlayerPrefs.SetFloat("P19theArr13", P19theArr13);
				PlayerPrefs.SetFloat("P19theArr14", P19theArr14);
				PlayerPrefs.SetFloat("P19theArr15", P19theArr15);
				PlayerPrefs.SetFloat("P19theArr16", P19theArr16);
				PlayerPrefs.SetFloat("P19theArr17", P19theArr17);
				PlayerPrefs.SetFloat("P19theArr18", P19theArr18);
				PlayerPrefs.SetFloat("P19theArr19", P19theArr19);

				//AMMO AMMO AMMO AMMO AMMO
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

		//ACTIVE POWER UPS
				PlayerPrefs.SetFloat("activeOTU", UICharacter.activeOTU);
				PlayerPrefs.SetFloat("OTU1", UICharacter.OTU1);
				PlayerPrefs.SetFloat("OTU2", UICharacter.OTU2);
				PlayerPrefs.SetFloat("OTU3", UICharacter.OTU3);
				PlayerPrefs.SetFloat("OTU4", UICharacter.OTU4);
				PlayerPrefs.SetFloat("OTU5", UICharacter.OTU5);
		}

}
