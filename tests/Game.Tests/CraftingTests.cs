/*
 * Builds each of the town's crafting stations (the anvil, the armour bench, the armour forge and
 * the token armoury) from plain objects, drives it with simulated mouse and key input, and checks
 * the coins, stock counts, armour stats and PlayerPrefs it leaves. Three stations are seen by a
 * top-down orthographic camera and their parts are laid out on a board with Part. The armour bench
 * instead reuses the facing camera and slot helpers from CharacterScreenTests. Each test sets the
 * static stock and coin, runs frames until the use prompt shows, presses Player Use to open the
 * station, clicks parts by moving the mouse and holding Shoot, then crafts and asserts.
 */
using UnityEngine;
using Xunit;

/// <summary>Job 14: crafting, at the anvil's crafting board and the armour bench.</summary>
public class CraftingTests : GameTest
{
	// The top-down camera: orthographic, 20 above the origin, looking down.
	internal static void TopDownCamera()
	{
		GameObject cam = Make("Camera", typeof(Camera), typeof(BloomAndLensFlares));
		cam.tag = "MainCamera";
		cam.GetComponent<Camera>().orthographic = true;
		// Raised 20 on y and turned 90 degrees about x, it looks straight down, so world x is
		// screen horizontal and world z is screen vertical.
		cam.transform.position = new Vector3(0, 20, 0);
		cam.transform.rotation = Quaternion.Euler(90, 0, 0);
	}

	// Puts the mouse over a point seen by the top-down camera.
	internal static void Point(Transform t)
	{
		// Uses the same mapping as CharacterScreenTests.Point but reads z in place of y: a part at
		// (0.3, 0, 2) gives x 640 + 0.3 / 8.889 * 640 = 661.6 and y 360 - 2 / 5 * 360 = 216.
		World.MoveMouse(640 + t.position.x / (5f * 16 / 9) * 640, 360 - t.position.z / 5f * 360);
	}

	// A board part the mouse ray can hit, with its highlight as child 0.
	internal static Transform Part(string name, Transform board, float x, float z)
	{
		GameObject p = Make(name, typeof(MeshRenderer), typeof(BoxCollider));
		p.transform.parent = board;
		// Dividing by the board's scale gives the part a world position of (x, 0, z) and a world
		// size of 0.25 whatever the board's uniform scale, as long as the board sits at the
		// origin; on the forge's 0.25 board, x -3.3 becomes local -13.2 and the local scale
		// becomes 1.
		p.transform.localPosition = new Vector3(x, 0, z) / board.localScale.x;
		p.transform.localScale = Vector3.one * (0.25f / board.localScale.x);
		// The glow has no collider, so the ray hits the part itself.
		Make(name + " glow", typeof(MeshRenderer)).transform.parent = p.transform;
		return p.transform;
	}

	/// <summary>The anvil's crafting board as the town level holds it: the ring of 20 slots across
	/// the board, the craft, exit and preview buttons, the price and orb texts.</summary>
	private static PUPCraftingStore Anvil(float[] prices)
	{
		PUPCraftingStore store = Make("Anvil", typeof(PUPCraftingStore)).GetComponent<PUPCraftingStore>();
		Transform board = Make("Crafting Board").transform;
		store.board = board;
		store.GRing = new GameObject[20];
		for (int i = 0; i < 20; i++)
			store.GRing[i] = Part("ring" + i, board, -2.85f + i * 0.3f, 2).gameObject;
		store.craft = Part("craft", board, 0, -1);
		store.exit = Part("exit", board, 2, -3);
		store.mini = Part("mini", board, -2, -1);
		store.priceHolda = Part("price holder", board, 1, -1);
		store.craftPrice = Make("price", typeof(TextMesh)).GetComponent<TextMesh>();
		store.hoverExBa = new Transform[] { Make("exit lit").transform, Make("craft lit").transform };
		store.orbs = new TextMesh[5];
		store.OTU = new Transform[5];
		for (int i = 0; i < 5; i++) {
			store.orbs[i] = Make("orb" + i, typeof(TextMesh)).GetComponent<TextMesh>();
			store.OTU[i] = Make("otu" + i, typeof(MeshRenderer)).transform;
		}
		store.gain = new GameObject[20];
		for (int i = 0; i < 20; i++)
			store.gain[i] = Make("gain" + i, typeof(MeshRenderer));
		store.OTUTextures = Art("otu", 6);
		store.transTex = Art("trans", 5);
		store.pArr = Art("pup", 39);
		store.allArr = Art("tier", 20);
		store.craftCos = prices;
		// The id-sized arrays have 39 entries, matching pArr's 39 textures, and the ring-sized
		// ones have 20; all start at zero.
		store.num = new int[39];
		store.tempList = new int[39];
		store.old = new int[20];
		store.build = new int[20];
		store.dNum = new int[20];
		store.rightClock = new int[20];
		store.mouseOva = new bool[23];
		return store;
	}

	/// <summary>
	/// The price at index i is 20 * i, so 0, 20, 40 and up to 380; the anvil test expects a
	/// two-part craft to show Prices()[2], which is 40.
	/// </summary>
	private static float[] Prices()
	{
		float[] p = new float[20];
		for (int i = 0; i < 20; i++)
			p[i] = 20 * i;
		return p;
	}

	[Fact]
	public void AnvilMergesTwoRingPowerUpsIntoACraftedOneForItsPriceAndSaves()
	{
		PUPCraftingStore store = null;
		World.Build(() => {
			PlayerAt(Vector3.zero);
			TopDownCamera();
			store = Anvil(Prices());
		});
		// Ring slots 0 and 1 hold ids 3 and 5, and 50 coin covers the 40 price with 10 left.
		PowerUpCarryRing.oneP = 3;
		PowerUpCarryRing.twoP = 5;
		Player.coin = 50;
		World.Frames(2);
		Assert.Equal("Press 'E' to craft power ups.", Player.str);
		World.Hold("Player Use", 1);
		World.Frames(2);
		Assert.True(PUPCraftingStore.open);
		Point(store.GRing[0].transform);
		World.Hold("Shoot", 1);
		World.Frames(2);
		Point(store.GRing[1].transform);
		World.Hold("Shoot", 1);
		World.Frames(2);
		// Picking a ring part moves its id onto the board, so ring slot 0 already reads 0 before
		// the craft.
		Assert.Equal(0, PowerUpCarryRing.oneP);
		Assert.Equal("40", store.craftPrice.text);
		Point(store.craft);
		World.Hold("Shoot", 1);
		World.Frames(3);
		// The first free crafted id, 18, holds components 3 and 5 and goes into the first empty slot.
		Assert.Equal(18, PowerUpCarryRing.oneP);
		Assert.Equal(0, PowerUpCarryRing.twoP);
		Assert.Equal(250f, UICharacter.ammo1);
		Assert.Equal(1, PUPCraftingStore.theArr3);
		Assert.Equal(1, PUPCraftingStore.theArr5);
		Assert.Equal(2, PUPCraftingStore.Pup1);
		// 50 coin less the 40 price leaves 10, and that is saved at once.
		Assert.Equal(10f, Player.coin);
		Assert.Equal(10f, PlayerPrefs.GetFloat("coin"));
		Assert.Equal(18f, PlayerPrefs.GetFloat("oneP"));
		Assert.Equal(1f, PlayerPrefs.GetFloat("theArr3"));
		// The board opens again, empty, for the next craft.
		Assert.True(PUPCraftingStore.open);
		Assert.DoesNotContain(World.Log, l => l.StartsWith("error:"));
	}

	/// <summary>The armour bench as the town level holds it: the craft panel with five stock orbs,
	/// five crafting slots, craft, back and arrow buttons; the armour display panel; the inventory.</summary>
	private static UIArmourCrafting ArmourBench()
	{
		CharacterScreenTests.FacingCamera();
		GameObject bench = Make("Armour Bench");
		UIArmourCrafting ui = Make("Armour Crafting UI", typeof(UIArmourCrafting)).GetComponent<UIArmourCrafting>();
		ui.transform.parent = bench.transform;
		ui.armourCraftObjectInGame = bench;
		ui.armourCraftPanel = Make("Armour Craft Panel");
		ui.armourDisplayPanel = Make("Armour Display Panel", typeof(MeshRenderer));
		// The bench uses the inventory panel with merchant false and the facing camera, so its
		// slots are clicked with ClickFacing.
		ui.inventoryPanel = CharacterScreenTests.InventoryPanel(false).gameObject;
		Transform panel = ui.armourCraftPanel.transform;
		ui.orbInventorySlots = new GameObject[5];
		ui.orbCraftingSlots = new GameObject[5];
		ui.orbCountTextMeshes = new TextMesh[5];
		ui.armourBonusTexts = new TextMesh[5];
		for (int i = 0; i < 5; i++) {
			// Stock orbs sit at local y 1 and chosen orbs at y 2, with x starting at -2 in steps
			// of 0.2.
			ui.orbInventorySlots[i] = CharacterScreenTests.Slot("ArmourOrb" + i, panel, new Vector3(-2 + i * 0.2f, 1, 0));
			ui.orbCraftingSlots[i] = CharacterScreenTests.Slot("SelectedOrb" + i, panel, new Vector3(-2 + i * 0.2f, 2, 0));
			ui.orbCountTextMeshes[i] = Make("orb count" + i, typeof(TextMesh)).GetComponent<TextMesh>();
			ui.armourBonusTexts[i] = Make("bonus" + i, typeof(TextMesh)).GetComponent<TextMesh>();
		}
		ui.orbInventoryTextures = Art("orb", 5);
		ui.orbInventoryHighlights = Art("orb lit", 5);
		ui.orbCraftingTextures = Art("slot orb", 5);
		ui.orbCraftingHighlights = Art("slot orb lit", 5);
		ui.craftButton = CharacterScreenTests.Slot("Craft", panel, new Vector3(-2, 3, 0));
		ui.backButton = CharacterScreenTests.Slot("Back", panel, new Vector3(-1, 3, 0));
		ui.leftArrow = CharacterScreenTests.Slot("Left", panel, new Vector3(-2, -3, 0));
		ui.rightArrow = CharacterScreenTests.Slot("Right", panel, new Vector3(-1, -3, 0));
		ui.coinPriceObject = Make("Coin Price");
		ui.coinPrice = Make("price", typeof(TextMesh)).GetComponent<TextMesh>();
		ui.armourTierObj = Make("Tier", typeof(MeshRenderer));
		ui.armourTierTextures = Art("tier", 5);
		ui.armourTextures = Art("armour", 25);
		ui.nullArmourTexture = new Texture2D(1, 1) { name = "no armour" };
		ui.orbSlots = new int[5];
		// Prices and HP bonuses are indexed by tier from 0, so tier 1 costs 50 and gives 20 HP.
		ui.armourPrices = new int[] { 50, 100, 150, 200, 250 };
		ui.armourHPBonus = new int[] { 20, 40, 60, 80, 100 };
		ui.boostValues = new int[5];
		// Stat names are in bonus-text order, so bonus text 0 reads HP.
		ui.boostDisplayStrings = new string[] { "HP", "Range", "Damage", "Speed", "Fire Rate" };
		return ui;
	}

	[Fact]
	public void ArmourBenchCraftsFiveOrbsIntoArmourForThePriceAndSaves()
	{
		UIArmourCrafting ui = null;
		World.Build(() => {
			PlayerAt(Vector3.zero);
			ui = ArmourBench();
		});
		// There are four tier1 orbs, two tier5 orbs and 60 coin; four clicks on stock slot 0 and
		// one on slot 4 use all the tier1 orbs and one tier5.
		PowerUpCraftingTwo.tier1 = 4;
		PowerUpCraftingTwo.tier5 = 2;
		Player.coin = 60;
		World.Frames(2);
		Assert.Equal("Press 'E' to craft Armour", Player.str);
		World.Hold("Player Use", 1);
		World.Frames(2);
		Assert.True(UIArmourCrafting.open);
		for (int i = 0; i < 4; i++)
			CharacterScreenTests.ClickFacing(ui.orbInventorySlots[0]);
		// With four orbs chosen the craft button stays hidden, and the fifth orb shows it.
		Assert.False(ui.craftButton.activeSelf);
		CharacterScreenTests.ClickFacing(ui.orbInventorySlots[4]);
		// 50 is armourPrices[0], and the HP bonus of 4 comes from the four orbs taken from slot 0.
		Assert.Equal("50", ui.coinPrice.text);
		Assert.Equal("+ 4 HP", ui.armourBonusTexts[0].text);
		CharacterScreenTests.ClickFacing(ui.craftButton);
		// Four red orbs and one blue at tier 1: red armour, 4 HP over the tier's 20, faster fire.
		Assert.Equal(5, ArmourOnPlane.armSet);
		Assert.Equal(1f, FlipArmour.tier);
		Assert.Equal(24f, Player.armMHP);
		Assert.Equal(24f, Player.armHP);
		Assert.Equal(-0.01f, Player.armFr, 4);
		// 60 coin less the 50 price leaves 10.
		Assert.Equal(10f, Player.coin);
		Assert.Equal(0, PowerUpCraftingTwo.tier1);
		Assert.Equal(1, PowerUpCraftingTwo.tier5);
		Assert.Equal(5, PlayerPrefs.GetInt("armSet"));
		Assert.Equal(24f, PlayerPrefs.GetFloat("armMHP"));
		Assert.Equal(1, PlayerPrefs.GetInt("tier5"));
		// Crafting closes the bench.
		Assert.False(UIArmourCrafting.open);
		Assert.DoesNotContain(World.Log, l => l.StartsWith("error:"));
	}

	/// <summary>The armour forge's board as the town level holds it: 24 stock orbs, five build
	/// slots, the craft, exit and tier arrows, the armour preview and its stat lines.</summary>
	private static ArmourCraftingFinal ArmourForge()
	{
		ArmourCraftingFinal forge = Make("Armour Forge", typeof(ArmourCraftingFinal)).GetComponent<ArmourCraftingFinal>();
		// Its parts are at scale 1 (hovering sets 1.1) on a board at a quarter size.
		Transform board = Make("Forge Board").transform;
		board.localScale = Vector3.one * 0.25f;
		forge.board = board;
		forge.inventory = new GameObject[24];
		for (int i = 0; i < 24; i++)
			forge.inventory[i] = Part("stock orb" + i, board, -3.3f + i * 0.3f, 2).gameObject;
		forge.rightClick = new GameObject[5];
		for (int i = 0; i < 5; i++)
			forge.rightClick[i] = Part("build orb" + i, board, -1 + i * 0.5f, 3).gameObject;
		// buildOrbs and rightClick are the same array, so a change made through one is seen
		// through the other.
		forge.buildOrbs = forge.rightClick;
		forge.craft = Part("craft", board, 0, -1);
		forge.exit = Part("exit", board, 2, -3);
		forge.leftArrow = Part("left", board, -2, -3);
		forge.rightArrow = Part("right", board, -1, -3);
		forge.armourTex = Part("armour", board, -3, -1);
		forge.armourTier = Part("tier", board, -3, -2);
		forge.costGUIA = Part("cost holder", board, 1, -1).gameObject;
		forge.costGUI = Make("cost", typeof(TextMesh)).GetComponent<TextMesh>();
		forge.stats = new TextMesh[5];
		for (int i = 0; i < 5; i++)
			forge.stats[i] = Make("stat" + i, typeof(TextMesh)).GetComponent<TextMesh>();
		forge.orbs = Art("orb", 6);
		forge.userOrb = Art("picked orb", 6);
		forge.armourEffs = Art("armour look", 30);
		forge.tierTex = Art("tier", 5);
		forge.transTex = Art("trans", 4);
		forge.on = new bool[24];
		forge.orbType = new int[24];
		forge.build = new int[5];
		forge.rightClock = new int[5];
		forge.ti = new int[6];
		forge.localP = new float[] { -0.2f, -0.4f, -0.6f, -0.8f };
		forge.mouseOvaC = new bool[26];
		// cost and howMuch are indexed by tier from 0, so tier 1 costs 30.
		forge.cost = new int[] { 30, 60, 90, 120, 150 };
		forge.howMuch = new int[] { 10, 20, 30, 40, 50 };
		return forge;
	}

	[Fact]
	public void ArmourForgeCraftsTheMajorityColourFromFiveStockOrbs()
	{
		ArmourCraftingFinal forge = null;
		World.Build(() => {
			PlayerAt(Vector3.zero);
			TopDownCamera();
			forge = ArmourForge();
		});
		CameraScript.camOn = true;
		// Clicking stock orbs 0 to 4 is expected to take all three tier2 orbs and both tier5 orbs,
		// leaving both stocks at 0.
		PowerUpCraftingTwo.tier2 = 3;
		PowerUpCraftingTwo.tier5 = 2;
		Player.coin = 100;
		World.Frames(2);
		Assert.Equal("Press 'E' to craft Armour", Player.str);
		World.Hold("Player Use", 1);
		World.Frames(2);
		Assert.True(ArmourCraftingFinal.open);
		for (int i = 0; i < 5; i++) {
			Point(forge.inventory[i].transform);
			World.Hold("Shoot", 1);
			World.Frames(2);
		}
		// 30 is cost[0], and the speed line counts the three speed orbs.
		Assert.Equal("30", forge.costGUI.text);
		Assert.Equal("+ 3 Speed", forge.stats[3].text);
		Point(forge.craft);
		World.Hold("Shoot", 1);
		World.Frames(2);
		// Three speed orbs and two armour orbs at the first tier.
		Assert.Equal(2, ArmourOnPlane.armSet);
		Assert.Equal(1f, FlipArmour.tier);
		Assert.Equal(0.15f, Player.armSp, 4);
		Assert.Equal(12f, Player.armMHP);
		// 100 coin less 30 leaves 70.
		Assert.Equal(70f, Player.coin);
		Assert.Equal(0, PowerUpCraftingTwo.tier2);
		Assert.Equal(0, PlayerPrefs.GetInt("tier5"));
		Assert.Equal(2, PlayerPrefs.GetInt("armSet"));
		Assert.DoesNotContain(World.Log, l => l.StartsWith("error:"));
	}

	private static TextMesh Label(string name)
	{
		return Make(name, typeof(TextMesh), typeof(MeshRenderer)).GetComponent<TextMesh>();
	}

	private static string[] Words(string name, int count)
	{
		string[] w = new string[count];
		for (int i = 0; i < count; i++)
			w[i] = name + i;
		return w;
	}

	/// <summary>The token armoury's board as the town level holds it: 25 armour buttons (tier row
	/// times five plus type), craft, exit and invest, the preview and its texts.</summary>
	private static PowerUpCraftingTwo TokenArmoury()
	{
		PowerUpCraftingTwo shop = Make("Token Armoury", typeof(PowerUpCraftingTwo)).GetComponent<PowerUpCraftingTwo>();
		Transform board = Make("Armoury Board").transform;
		board.localScale = Vector3.one * 0.25f;
		shop.board = board;
		shop.armourAct = new GameObject[25];
		for (int i = 0; i < 25; i++)
			shop.armourAct[i] = Part("armour button" + i, board, -3 + (i % 5) * 0.4f, 2 - (i / 5) * 0.4f).gameObject;
		shop.craft = Part("craft", board, 0, -1);
		shop.exit = Part("exit", board, 2, -3);
		shop.invest = Part("invest", board, 2, -1);
		shop.curArma = Part("preview", board, -3, -2);
		shop.shope = Part("shop level", board, -2, -3);
		shop.selectState = Make("marker").transform;
		shop.Armour = new GameObject[5];
		for (int i = 0; i < 5; i++)
			shop.Armour[i] = Make("armour" + i, typeof(MeshRenderer));
		shop.armPic = Art("armour a", 5);
		shop.armPic2 = Art("armour b", 5);
		shop.armPic3 = Art("armour c", 5);
		shop.armPic4 = Art("armour d", 5);
		shop.armPic5 = Art("armour e", 5);
		shop.locked = Art("locked", 4);
		shop.notLocked = Art("open", 20);
		shop.shopLevel = Art("level", 5);
		shop.miniArms = Art("mini", 26);
		shop.nums = new TextMesh[10];
		for (int i = 0; i < 10; i++)
			shop.nums[i] = Label("num" + i);
		shop.legEff = Label("legend");
		shop.effecta = Label("effect");
		shop.statEff = Label("stat");
		shop.wallTxt = Label("wall");
		shop.armCosM = Label("tokens");
		shop.invesCosM = Label("invest cost");
		shop.col = new Color[] { Color.white, Color.green, Color.blue, Color.red, Color.black };
		// Words makes names like tier0 to tier4, and the colours and type names are indexed by
		// type.
		shop.lolA = Words("caption", 11);
		shop.tierS = Words("tier", 5);
		shop.typeS = new string[] { "Power", "Haste", "Protection", "Reach", "Rapid" };
		shop.effect = Words("effect", 5);
		shop.reqOrb = new float[6];
		// Investment costs by shop level, so the first investment costs 100.
		shop.invesCos = new float[] { 100, 200, 300, 400 };
		shop.old = new int[6];
		shop.sTier = new int[5];
		shop.tester = new float[5];
		return shop;
	}

	[Fact]
	public void TokenArmouryInvestsThenCraftsArmourFromTokensWhichTheWornArmourShows()
	{
		PowerUpCraftingTwo shop = null;
		FlipArmour worn = null;
		World.Build(() => {
			GameObject ply = PlayerAt(Vector3.zero);
			worn = Make("Worn Armour", typeof(FlipArmour)).GetComponent<FlipArmour>();
			worn.armourTex = Art("worn", 6);
			worn.arma = new Material();
			// The worn armour has 13 pieces, named piece0 to piece12, and the test reads the
			// heights of pieces 2 and 4.
			worn.armSet = new GameObject[13];
			for (int i = 0; i < 13; i++)
				worn.armSet[i] = Make("piece" + i);
			TopDownCamera();
			shop = TokenArmoury();
		});
		// Nine tier2 tokens, 150 coin, and the player at 4 of 12 HP, so the rise to 12 after
		// crafting can be seen.
		PowerUpCraftingTwo.tier2 = 9;
		Player.coin = 150;
		Player.maxHP = 12;
		Player.curHP = 4;
		World.Frames(2);
		Assert.Equal(34f, worn.armSet[2].transform.position.y);
		World.Hold("Player Use", 1);
		World.Frames(2);
		Assert.True(PowerUpCraftingTwo.open);
		Point(shop.invest);
		World.Hold("Shoot", 1);
		World.Frames(2);
		// Investing spends invesCos[0], taking 150 coin down to 50, raises the shop level to 1,
		// saves it as ACrStr and closes the board, which is why Player Use is pressed again.
		Assert.Equal(1f, PowerUpCraftingTwo.state);
		Assert.Equal(50f, PlayerPrefs.GetFloat("coin"));
		Assert.Equal(1f, PlayerPrefs.GetFloat("ACrStr"));
		Assert.False(PowerUpCraftingTwo.open);
		World.Hold("Player Use", 1);
		World.Frames(2);
		// The second tier row's Haste button costs 8 tokens; with 9 held at shop level 1 it crafts tier 2.
		Point(shop.armourAct[6].transform);
		World.Hold("Shoot", 1);
		World.Frames(2);
		Assert.Equal("8", shop.armCosM.text);
		Point(shop.craft);
		World.Hold("Shoot", 1);
		World.Frames(2);
		// Crafting spends 8 of the 9 tokens, leaving 1.
		Assert.Equal(1, PowerUpCraftingTwo.tier2);
		Assert.Equal(1, PlayerPrefs.GetInt("tier2"));
		Assert.Equal(2, ArmourOnPlane.armSet);
		Assert.Equal(2f, FlipArmour.tier);
		Assert.Equal(15f, Player.armMHP);
		Assert.Equal(12f, Player.curHP);
		Assert.Equal(2, PlayerPrefs.GetInt("armSet"));
		// One more frame lets the worn armour update after the craft.
		World.Frames(1);
		// The worn armour shows the tier-2 pair at the player's height, in the set's texture.
		Assert.Equal(0.35f, worn.armSet[4].transform.position.y, 3);
		Assert.Equal(34f, worn.armSet[2].transform.position.y);
		Assert.Equal(worn.armourTex[2], worn.arma.mainTexture);
		Assert.DoesNotContain(World.Log, l => l.StartsWith("error:"));
	}
}
