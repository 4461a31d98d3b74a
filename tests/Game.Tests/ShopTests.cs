/*
 * Drives the game's shops through its own frame loop. Each test builds a scene with World.Build,
 * then sets the static player state the shop reads (coin, dollars, health, flags) before any frame
 * runs. It then feeds input by holding named buttons, clicking or moving the mouse, and checks the
 * statics, PlayerPrefs and scene objects the shop writes. The private builders wire each shop's
 * fields by hand, with parallel arrays sized to match. Where a test sets no price, the price is
 * read off the coin change, such as 40 down to 10 for a heal.
 */
using UnityEngine;
using Xunit;

/// <summary>Job 13: the shops, as a dungeon's vendor room and the town's shops hold them.</summary>
public class ShopTests : GameTest
{
	private static GameObject MakePlayer(Vector3 at)
	{
		GameObject ply = PlayerAt(at);
		return ply;
	}

	private static GUITexture Tex(string name)
	{
		return Make(name, typeof(GUITexture)).GetComponent<GUITexture>();
	}

	// The dungeon's vendor as its prefab holds it: the price boards, the highlights, the key and treasure.
	private static ShopScript Vendor(out GameObject key, out GameObject chest)
	{
		ShopScript shop = Make("Vendor", typeof(ShopScript)).GetComponent<ShopScript>();
		// you is the vendor's own transform; the second test moves the vendor and player together,
		// keeping the player 0.5 to its right as in the first test.
		shop.you = shop.transform;
		shop.thing = Make("thing").transform;
		shop.bthing = Make("bthing").transform;
		shop.backBoard = Tex("board");
		shop.boarder = Tex("boarder");
		shop.back = Tex("back");
		// hoverr and hova are both three long.
		shop.hoverr = new GUITexture[] { Tex("h0"), Tex("h1"), Tex("h2") };
		shop.hova = new bool[3];
		shop.textr = new Texture[5];
		for (int i = 0; i < 5; i++)
			shop.textr[i] = new Texture2D(1, 1) { name = "prices" + i };
		shop.cust = new GUIStyle();
		key = Prefab("Key");
		chest = Prefab("Chest");
		// Key and treasure are prefabs, so a purchase shows up as a "(Clone)" object, which the
		// second test finds by name.
		shop.key = key;
		shop.treasure = new GameObject[] { chest };
		return shop;
	}

	[Fact]
	public void VendorOpensOnUseStopsTimeAndSellsAHealForItsPrice()
	{
		GameObject key, chest;
		World.Build(() => {
			MakePlayer(new Vector3(0.5f, 0, 0));
			Vendor(out key, out chest);
		});
		// These statics are set after World.Build and before the first frame, so the shop's first
		// update already sees them.
		CameraScript.camOn = true;
		Player.maxHP = 12;
		Player.curHP = 3;
		Player.coin = 40;
		World.Frames(2);
		Assert.Equal("Press 'E' to browse shop.", Player.str);
		World.Hold("Player Use", 1);
		World.Frames(2);
		// Holding Use for one frame opens the shop, and timeScale 0 shows time is frozen while
		// browsing.
		Assert.True(ShopScript.opent);
		Assert.Equal(0f, Time.timeScale);
		// The heal button, b2, at the middle of the screen less 200, 140.
		World.Click(640 - 150, 360 - 120);
		World.Frames(3);
		// The heal fills curHP from 3 to maxHP 12 and takes 30 coin, 40 down to 10, then closes
		// the shop and sets timeScale back to 1.
		Assert.Equal(12f, Player.curHP);
		Assert.Equal(10f, Player.coin);
		Assert.False(ShopScript.opent);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void VendorKeyAppearsBesideItTooLittleCoinBuysNoTreasureAndEscapeCloses()
	{
		GameObject key = null, chest = null;
		World.Build(() => {
			MakePlayer(new Vector3(10.5f, 0, 0));
			Vendor(out key, out chest).transform.position = new Vector3(10, 0, 0);
		});
		CameraScript.camOn = true;
		Player.coin = 59;
		World.Frames(2);
		World.Hold("Player Use", 1);
		World.Frames(2);
		World.Click(640 - 150, 360 - 50);
		World.Frames(2);
		// The key costs 30, 59 down to 29.
		Assert.Equal(29f, Player.coin);
		// The key clone lands at the vendor's position plus (2, 1, 0): x 10 + 2 = 12.
		Assert.Equal(new Vector3(12, 1, 0), GameObject.Find("Key(Clone)").transform.position);
		// Use is held again so the shop is open for the treasure click.
		World.Hold("Player Use", 1);
		World.Frames(2);
		World.Click(640 - 150, 360 + 20);
		World.Frames(2);
		// 29 coin is too little for the treasure, so coin is unchanged, no Chest clone exists and
		// the shop stays open.
		Assert.Equal(29f, Player.coin);
		Assert.Null(GameObject.Find("Chest(Clone)"));
		Assert.True(ShopScript.opent);
		World.Hold("Escape", 1);
		World.Frames(2);
		Assert.False(ShopScript.opent);
		Assert.Equal(1f, Time.timeScale);
	}

	// A 3D button: a box the mouse ray hits, with a highlight child.
	private static Transform Button3D(string name, Vector3 at)
	{
		GameObject b = Make(name, typeof(BoxCollider));
		b.transform.position = at;
		Make(name + " glow", typeof(MeshRenderer)).transform.parent = b.transform;
		return b.transform;
	}

	// The town's power-up shop: its board, its wares (21 entries) and its 3D buttons seen by an
	// orthographic camera looking along z.
	private static PowerUpShop PowerUpStall(float price)
	{
		// An orthographic camera at z -10 maps world x and y straight to the screen. The buy box
		// at the origin therefore sits under the screen centre, with exit 3 units up and the
		// arrows 3 units to either side.
		GameObject cam = Make("Camera", typeof(Camera));
		cam.tag = "MainCamera";
		cam.GetComponent<Camera>().orthographic = true;
		cam.transform.position = new Vector3(0, 0, -10);
		PowerUpShop shop = Make("PowerUpShop", typeof(PowerUpShop)).GetComponent<PowerUpShop>();
		shop.board = Make("board").transform;
		shop.powerUp = Make("pup", typeof(MeshRenderer)).transform;
		shop.costa = Make("cost", typeof(TextMesh)).GetComponent<TextMesh>();
		shop.tex = new Texture[21];
		shop.pupPrice = new float[21];
		shop.conversion = new int[21];
		for (int i = 0; i < 21; i++) {
			shop.tex[i] = new Texture2D(1, 1) { name = "pup" + i };
			shop.pupPrice[i] = price;
			// All 21 wares cost the given price, and conversion maps index i to i + 1, so no ware
			// converts to 0.
			shop.conversion[i] = i + 1;
		}
		shop.lista = new int[21];
		// Four entries, the same count as the buy, exit and two arrow buttons made below.
		shop.mouseOver = new bool[4];
		shop.buy = Button3D("buy", new Vector3(0, 0, 0));
		shop.exit = Button3D("exit", new Vector3(0, 3, 0));
		shop.arrows = new Transform[] { Button3D("left", new Vector3(-3, 0, 0)), Button3D("right", new Vector3(3, 0, 0)) };
		return shop;
	}

	[Fact]
	public void PowerUpShopSellsIntoTheFirstEmptyRingSlotThe500thCoinEarnsTheAchievementAndEscapeCloses()
	{
		World.Build(() => {
			MakePlayer(new Vector3(0.5f, 0, 0));
			PowerUpStall(80);
			Make("Pause", typeof(EscapeButton));
		});
		Player.coin = 100;
		// oneP is non-zero, so the first ring slot is taken and the sale must land in twoP.
		PowerUpCarryRing.oneP = 7;
		// 450 + 80 = 530 crosses 500 on this purchase, which earns the achievement checked below.
		PlayerPrefs.SetInt("PSSpent", 450);
		World.Frames(2);
		Assert.Equal("Press 'E' to browse wares.", Player.str);
		World.Hold("Player Use", 1);
		World.Frames(2);
		Assert.True(PowerUpShop.open);
		// The mouse on the buy button at the middle of the screen.
		World.MoveMouse(640, 360);
		World.Hold("Shoot", 1);
		World.Frames(2);
		// twoP receives 1, which is conversion[0], and the ammo for that slot is set to 250.
		Assert.Equal(1, PowerUpCarryRing.twoP);
		Assert.Equal(250f, UICharacter.ammo2);
		// 100 - 80 = 20, and the same 20 is saved under the PlayerPrefs key "coin".
		Assert.Equal(20f, Player.coin);
		Assert.Equal(20f, PlayerPrefs.GetFloat("coin"));
		Assert.Equal(530, PlayerPrefs.GetInt("PSSpent"));
		Assert.Contains("ACH_TREATYOSELF", Steamworks.Achieved);
		// Escape closes the stall and does not also pause.
		World.Run(0.5f);
		World.Hold("Escape", 1);
		World.Frames(2);
		Assert.False(PowerUpShop.open);
		// esc stays false, so the Escape press that closed the stall was not also taken by the
		// pause object.
		Assert.False(EscapeButton.esc);
		Assert.DoesNotContain(World.Log, l => l.StartsWith("error:"));
	}

	// The town's merchant: the orb panel and the inventory panel, parked under the shop until shown
	// in front of the camera; five orbs in a row 0.2 apart, the first straight ahead of the camera.
	private static UIArmourShop Merchant(out UIInventory inventory)
	{
		CharacterScreenTests.FacingCamera();
		GameObject stall = Make("Merchant Stall");
		UIArmourShop shop = Make("Armour Shop UI", typeof(UIArmourShop)).GetComponent<UIArmourShop>();
		// The shop UI is a child of the stall, and the stall is also its in-game object; the
		// player starts 1 unit from it.
		shop.transform.parent = stall.transform;
		shop.armourShopObjectInGame = stall;
		shop.armourShopPanel = Make("Armour Shop Panel");
		inventory = CharacterScreenTests.InventoryPanel(true);
		shop.inventoryPanel = inventory.gameObject;
		shop.orbSlots = new GameObject[5];
		shop.orbTextMeshes = new TextMesh[5];
		shop.orbTextures = new Texture[5];
		shop.orbHighlights = new Texture[5];
		for (int i = 0; i < 5; i++) {
			// Orbs sit at x 0.16, 0.36, 0.56, 0.76 and 0.96 on the panel.
			shop.orbSlots[i] = CharacterScreenTests.Slot("HUD_Orb" + (i + 1), shop.armourShopPanel.transform, new Vector3(0.16f + i * 0.2f, 0, 0));
			shop.orbTextMeshes[i] = Make("orb text" + i, typeof(TextMesh)).GetComponent<TextMesh>();
			shop.orbTextures[i] = new Texture2D(1, 1) { name = "orb" + i };
			shop.orbHighlights[i] = new Texture2D(1, 1) { name = "orb lit" + i };
		}
		shop.backButton = CharacterScreenTests.Slot("Back", shop.armourShopPanel.transform, new Vector3(0, 1, 0));
		return shop;
	}

	[Fact]
	public void MerchantSellsAnOrbForTenCoinAndBuysItBackForTwo()
	{
		UIInventory inventory = null;
		World.Build(() => {
			MakePlayer(new Vector3(1, 0, 0));
			Merchant(out inventory);
		});
		// 15 coin buys one 10-coin orb and leaves 5, too little for a second.
		Player.coin = 15;
		World.Frames(2);
		Assert.False(UIArmourShop.open);
		Assert.Equal("Press 'E' to trade with the merchant.", Player.str);
		World.Hold("Player Use", 1);
		World.Frames(2);
		Assert.True(UIArmourShop.open);
		// The mouse on the first orb, straight ahead of the camera.
		World.MoveMouse(640, 360);
		World.Hold("Shoot", 1);
		World.Frames(2);
		Assert.Equal(1, PowerUpCraftingTwo.tier1);
		// The purchase writes the new total straight to PlayerPrefs.
		Assert.Equal(5f, PlayerPrefs.GetFloat("coin"));
		// The inventory panel's first orb count updates too, not only the shop's.
		Assert.Equal("1", inventory.orbCountTextMeshes[0].text);
		// Not enough coin for a second.
		World.Hold("Shoot", 1);
		World.Frames(2);
		Assert.Equal(1, PowerUpCraftingTwo.tier1);
		// Shield Spin sells the orb back for 2, so tier1 returns to 0 and coin goes from 5 to 7.
		World.Hold("Shield Spin", 1);
		World.Frames(2);
		Assert.Equal(0, PowerUpCraftingTwo.tier1);
		Assert.Equal(7f, Player.coin);
		World.Hold("Escape", 1);
		World.Frames(2);
		Assert.False(UIArmourShop.open);
		Assert.DoesNotContain(World.Log, l => l.StartsWith("error:"));
	}

	[Fact]
	public void ArmourStallStocksByItsLevelAndInvestingRaisesTheLevel()
	{
		ArmourShopBuy stall = null;
		World.Build(() => {
			MakePlayer(Vector3.zero);
			CraftingTests.TopDownCamera();
			stall = Make("Armour Stall", typeof(ArmourShopBuy)).GetComponent<ArmourShopBuy>();
			Transform board = Make("Stall Board").transform;
			stall.board = board;
			stall.buy = CraftingTests.Part("buy", board, 0, -1);
			stall.invest = CraftingTests.Part("invest", board, 2, -1);
			stall.exit = CraftingTests.Part("exit", board, 2, -3);
			stall.wind = CraftingTests.Part("info", board, -2, -3);
			Transform shelf = Make("Shelf").transform;
			stall.products = new GameObject[10];
			for (int i = 0; i < 10; i++)
				stall.products[i] = CraftingTests.Part("product" + i, shelf, -3 + i * 0.4f, 2).gameObject;
			stall.info = new Texture[10];
			stall.cost = new float[10];
			stall.investCost = new float[] { 50, 60, 70, 80 };
		});
		// The stall spends dollars, not coin.
		Player.dollars = 100;
		World.Frames(2);
		// While the stall is closed, its products are parked at y 53.
		Assert.Equal(53f, stall.products[0].transform.position.y);
		World.Hold("Player Use", 1);
		World.Frames(2);
		// Level 1 stocks four items just above the board.
		Assert.Equal(7.1f, stall.products[3].transform.position.y, 3);
		Assert.Equal(53f, stall.products[4].transform.position.y);
		// Shoot is held for three frames with the mouse on invest.
		CraftingTests.Point(stall.invest);
		World.Hold("Shoot", 3);
		World.Frames(4);
		Assert.Equal(2, ArmourShopBuy.shopState);
		// Level 1 to 2 costs 60, which is investCost[1]: 100 - 60 = 40. Investing also closes the
		// stall.
		Assert.Equal(40, Player.dollars);
		Assert.False(stall.open);
		World.Hold("Player Use", 1);
		World.Frames(2);
		// At level 2 six products are stocked: product 5 is raised and product 6 stays parked.
		Assert.Equal(7.1f, stall.products[5].transform.position.y, 3);
		Assert.Equal(53f, stall.products[6].transform.position.y);
		// At the top level investing takes nothing more.
		ArmourShopBuy.shopState = 4;
		// The mouse is still on invest from the earlier Point.
		World.Hold("Shoot", 3);
		World.Frames(4);
		Assert.Equal(4, ArmourShopBuy.shopState);
		Assert.Equal(40, Player.dollars);
		Assert.Empty(World.Log.FindAll(l => l.StartsWith("error:")));
	}

	[Fact]
	public void OrbStallSellsATierOrbForTenCoinAndBuysItBackForTwo()
	{
		ActualArmourShop stall = null;
		World.Build(() => {
			MakePlayer(Vector3.zero);
			CraftingTests.TopDownCamera();
			stall = Make("Orb Stall", typeof(ActualArmourShop)).GetComponent<ActualArmourShop>();
			// The level sets its reach.
			stall.close = 2;
			Transform board = Make("Orb Board").transform;
			stall.board = board;
			stall.exit = CraftingTests.Part("exit", board, 2, -3);
			stall.sign = CraftingTests.Part("sign", board, -2, -3);
			stall.orbs = new GameObject[5];
			stall.whatWhat = new TextMesh[10];
			for (int i = 0; i < 5; i++)
				stall.orbs[i] = CraftingTests.Part("orb" + i, board, -2 + i * 0.5f, 1).gameObject;
			for (int i = 0; i < 10; i++)
				stall.whatWhat[i] = Make("count" + i, typeof(TextMesh)).GetComponent<TextMesh>();
			stall.totPri = Make("total", typeof(TextMesh)).GetComponent<TextMesh>();
			stall.invPri = Make("invest price", typeof(TextMesh)).GetComponent<TextMesh>();
			stall.tempObs = new float[5];
			// Five invest costs, one per shop level texture in shoplvl.
			stall.invCos = new float[] { 100, 200, 300, 400, 500 };
			stall.on = new Texture[5];
			stall.off = new Texture[5];
			stall.shoplvl = new Texture[5];
		});
		CameraScript.camOn = true;
		Player.coin = 15;
		World.Frames(2);
		Assert.Equal("Press 'E' to buy Armour Orbs", Player.str);
		World.Hold("Player Use", 1);
		World.Frames(2);
		Assert.True(ActualArmourShop.open);
		// Orb 2 sits at x -2 + 2 × 0.5 = -1 on the board.
		CraftingTests.Point(stall.orbs[2].transform);
		World.Hold("Shoot", 1);
		World.Frames(2);
		// Orb index 2 buys tier3 for 10 coin, 15 down to 5, and its count appears in whatWhat[7],
		// five past the orb's index.
		Assert.Equal(1, PowerUpCraftingTwo.tier3);
		Assert.Equal(5f, Player.coin);
		Assert.Equal("1", stall.whatWhat[7].text);
		// With 5 coin a second orb cannot be bought.
		World.Hold("Shoot", 1);
		World.Frames(2);
		Assert.Equal(1, PowerUpCraftingTwo.tier3);
		// Selling back returns 2 coin, 5 up to 7, and empties tier3.
		World.Hold("Shield Spin", 1);
		World.Frames(2);
		Assert.Equal(0, PowerUpCraftingTwo.tier3);
		Assert.Equal(7f, Player.coin);
		World.Hold("Escape", 1);
		World.Frames(2);
		Assert.False(ActualArmourShop.open);
		Assert.DoesNotContain(World.Log, l => l.StartsWith("error:"));
	}
}
