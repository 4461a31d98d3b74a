/*
 * Builds the character screen, the merchant's inventory panel, the gun book and the camera rig
 * from plain objects in the test world, then drives them with simulated input and checks the
 * static game state they change. The helpers place clickable slots in front of an orthographic
 * camera at z -10 and turn a world position into a mouse position, so a click lands on a chosen
 * slot's collider. Each test sets the static fields it relies on, builds the scene in World.Build,
 * runs frames, then clicks or holds buttons and asserts values, texts and PlayerPrefs. Slot,
 * InventoryPanel, ClickFacing and FacingCamera are also used by the crafting tests.
 */
using UnityEngine;
using Xunit;

/// <summary>Job 15: the character, inventory and gun book screens.</summary>
public class CharacterScreenTests : GameTest
{
	// A slot the mouse ray can hit, with its highlight as child 0.
	internal static GameObject Slot(string name, Transform parent, Vector3 local)
	{
		// The BoxCollider is what a click hits; at scale 0.1 it is a 0.1 square, so slots placed
		// 0.2 apart leave a 0.1 gap between them.
		GameObject s = Make(name, typeof(MeshRenderer), typeof(BoxCollider));
		s.transform.parent = parent;
		s.transform.localPosition = local;
		s.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
		// The glow is parented right after the slot is made, so it is the slot's first child, and
		// it has only a renderer, so clicks land on the slot itself.
		Make(name + " glow", typeof(MeshRenderer)).transform.parent = s.transform;
		return s;
	}

	/// <summary>The inventory panel as the merchant's and the anvil's prefabs hold it: 20 ring
	/// slots in a row 0.2 apart from local (0, -1), five one-time slots from (0, -2), five orb counts.</summary>
	internal static UIInventory InventoryPanel(bool merchant)
	{
		GameObject panel = Make("Inventory Panel", typeof(UIInventory));
		UIInventory inv = panel.GetComponent<UIInventory>();
		inv.merchant = merchant;
		inv.powerUpSlots = new GameObject[20];
		// Ring slot i sits at local x 0.2 * i, so slot 19 is at x 3.8; while the panel stays at
		// the origin that is also its world position.
		for (int i = 0; i < 20; i++)
			inv.powerUpSlots[i] = Slot("HUD_PowerUp" + i, panel.transform, new Vector3(i * 0.2f, -1, 0));
		inv.oneTimeSlots = new GameObject[5];
		for (int i = 0; i < 5; i++)
			inv.oneTimeSlots[i] = Slot("HUD_OneTime" + i, panel.transform, new Vector3(i * 0.2f, -2, 0));
		inv.orbCountTextMeshes = new TextMesh[5];
		for (int i = 0; i < 5; i++)
			inv.orbCountTextMeshes[i] = Make("orb count" + i, typeof(TextMesh)).GetComponent<TextMesh>();
		inv.pArr = Art("pup", 37);
		inv.allArr = Art("crafted", 40);
		inv.OTUa = Art("otu", 6);
		// The ring and one-time contents start all zero.
		inv.powerUps = new int[20];
		inv.oneTimers = new int[5];
		return inv;
	}

	/// <summary>Clicks what a camera at z -10 looking along z (orthographic, size 5) shows at the object.</summary>
	internal static void ClickFacing(GameObject target)
	{
		Point(target);
		// Holding Shoot while the mouse rests on the target makes the click, and the two frames
		// let it be handled before the caller asserts.
		World.Hold("Shoot", 1);
		World.Frames(2);
	}

	/// <summary>
	/// Maps the target's world x and y to a mouse position, taking (640, 360) as the screen centre
	/// and 5 and 5 * 16 / 9 as the orthographic half-height and half-width: a slot at (0.4, -1)
	/// gives x 640 + 0.4 / 8.889 * 640 = 668.8 and y 360 + 72 = 432.
	/// </summary>
	internal static void Point(GameObject target)
	{
		Vector3 p = target.transform.position;
		World.MoveMouse(640 + p.x / (5f * 16 / 9) * 640, 360 - p.y / 5f * 360);
	}

	internal static void FacingCamera()
	{
		// The MainCamera tag lets Camera.main find it; at z -10 with the default rotation it looks
		// along +z at the x-y plane where the slots sit.
		GameObject cam = Make("Camera", typeof(Camera), typeof(BloomAndLensFlares));
		cam.tag = "MainCamera";
		cam.GetComponent<Camera>().orthographic = true;
		cam.transform.position = new Vector3(0, 0, -10);
	}

	// The character screen as a playing level's HUD holds it: the stats panel with five stat buttons
	// and a close button, the armour display, and its own inventory panel of 20 ring slots and
	// five one-time slots.
	private static UICharacter CharacterScreen()
	{
		FacingCamera();
		GameObject hud = Make("HUD");
		UICharacter ui = Make("Character UI", typeof(UICharacter)).GetComponent<UICharacter>();
		ui.transform.parent = hud.transform;
		ui.statsPanel = Make("Stats Panel");
		ui.armourDisplayPanel = Make("Armour Display", typeof(MeshRenderer));
		ui.inventoryPanel = Make("Character Inventory");
		// Six buttons 0.3 apart from local x -1 to 0.5 at y 2; the tests use index 0 for maxHP,
		// index 2 for damage and index 5 to close.
		ui.statButtons = new GameObject[6];
		for (int i = 0; i < 6; i++) {
			ui.statButtons[i] = Make("StatButton" + i, typeof(MeshRenderer), typeof(BoxCollider));
			ui.statButtons[i].transform.parent = ui.statsPanel.transform;
			ui.statButtons[i].transform.localPosition = new Vector3(i * 0.3f - 1, 2, 0);
			ui.statButtons[i].transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
		}
		ui.powerUpSlots = new GameObject[20];
		for (int i = 0; i < 20; i++)
			ui.powerUpSlots[i] = Slot("PowerUpOn" + i, ui.inventoryPanel.transform, new Vector3(-2 + i * 0.2f, -2, 0));
		ui.oneTimeSlots = new GameObject[5];
		for (int i = 0; i < 5; i++)
			ui.oneTimeSlots[i] = Slot("OneTimeOn" + i, ui.inventoryPanel.transform, new Vector3(-2 + i * 0.2f, -3, 0));
		ui.statValues = Texts("stat", 5);
		ui.armourBonusTexts = Texts("bonus", 5);
		ui.orbDisplay = Texts("orbs", 5);
		ui.availPoints = Texts("points", 1)[0];
		ui.characterLevel = Texts("level", 1)[0];
		ui.armourTextures = Art("armour", 25);
		ui.nullArmourTexture = new Texture2D(1, 1) { name = "no armour" };
		ui.powerUpTextures = Art("pup", 39);
		ui.grey = Art("grey pup", 39);
		ui.craftedPowerUpTextures = Art("crafted", 20);
		ui.greyTiered = Art("grey crafted", 20);
		ui.OTUTex = Art("otu", 6);
		ui.greyOTU = Art("grey otu", 6);
		ui.powerUpToolTips = Art("tip", 39);
		ui.OTUToolTips = Art("otu tip", 6);
		ui.activeP = new bool[20];
		ui.pupAmmmo = new float[23];
		ui.perVar = new float[3];
		ui.gunChock = new bool[3];
		ui.tempList = new int[39];
		ui.cList = new int[39];
		// The first test finds the "ammo one" text by name, so that name must not change.
		GameObject ring = Make("Gun Ring HUD", typeof(PowerUpCarryRing));
		ring.GetComponent<PowerUpCarryRing>().curGUI = new GUIText[] {
			Make("ammo one", typeof(GUIText)).GetComponent<GUIText>(),
			Make("ammo two", typeof(GUIText)).GetComponent<GUIText>(),
			Make("ammo three", typeof(GUIText)).GetComponent<GUIText>() };
		return ui;
	}

	/// <summary>
	/// Makes count unparented text meshes named name plus index, so Texts("stat", 5) gives stat0 to
	/// stat4.
	/// </summary>
	private static TextMesh[] Texts(string name, int count)
	{
		TextMesh[] t = new TextMesh[count];
		for (int i = 0; i < count; i++)
			t[i] = Make(name + i, typeof(TextMesh)).GetComponent<TextMesh>();
		return t;
	}

	// What a new game saves: no gun slot equipped.
	private static void NewGameSlots()
	{
		// The first test reads active1 and active2 back with GetFloat after closing the screen.
		PlayerPrefs.SetFloat("active1", -1);
		PlayerPrefs.SetFloat("active2", -1);
		PlayerPrefs.SetFloat("active3", -1);
	}

	[Fact]
	public void InventoryOpensTheScreenSpendsAPointEquipsRingSlotsAndSavesThemOnClose()
	{
		UICharacter ui = null;
		NewGameSlots();
		CameraScript.camOn = true;
		// With maxHP 12 and 2 points one stat click can be traced: 12 becomes 13 and the points
		// text drops from 2 to 1.
		Player.maxHP = 12;
		Player.points = 2;
		// Ring slot 0 holds id 3 with ammo 250 and ring slot 1 holds id 5 with ammo 100; the equip
		// steps below check these numbers reach the gun slots.
		PowerUpCarryRing.oneP = 3;
		UICharacter.ammo1 = 250;
		PowerUpCarryRing.twoP = 5;
		UICharacter.ammo2 = 100;
		World.Build(() => { ui = CharacterScreen(); });
		World.Frames(2);
		Assert.False(ui.statsPanel.activeSelf);
		World.Hold("Inventory", 1);
		World.Frames(2);
		Assert.True(Player.levelUp);
		Assert.True(ui.statsPanel.activeSelf && ui.inventoryPanel.activeSelf);
		Assert.Equal("2", ui.availPoints.text);
		ClickFacing(ui.statButtons[0]);
		Assert.Equal(13f, Player.maxHP);
		Assert.Equal("13", ui.statValues[0].text);
		Assert.Equal("1", ui.availPoints.text);
		// The second ring slot goes into the first gun slot with its ammo, then the first into the second.
		ClickFacing(ui.powerUpSlots[1]);
		ClickFacing(ui.powerUpSlots[0]);
		// Gun slot one got ring slot 1's id 5 and its ammo 100, and gun slot two got id 3.
		Assert.Equal(5, GunSystem.oneN);
		Assert.Equal(100, PowerUpCarryRing.curAm1);
		Assert.Equal("100", GameObject.Find("ammo one").GetComponent<GUIText>().text);
		Assert.Equal(3, GunSystem.twoN);
		// Unequipping the first moves the second to the left.
		ClickFacing(ui.powerUpSlots[1]);
		Assert.Equal(3, GunSystem.oneN);
		World.Hold("Inventory", 1);
		World.Frames(2);
		Assert.False(Player.levelUp);
		Assert.False(ui.statsPanel.activeSelf);
		// Closing saves the equipped ring index: gun slot one now holds ring slot 0 and the second
		// is empty again, while oneP and twoP are unchanged, so equipping does not take an item
		// out of the ring.
		Assert.Equal(0f, PlayerPrefs.GetFloat("active1"));
		Assert.Equal(-1f, PlayerPrefs.GetFloat("active2"));
		Assert.Equal(3, PowerUpCarryRing.oneP);
		Assert.Equal(5, PowerUpCarryRing.twoP);
		// Any log line starting with "error:" fails the test.
		Assert.DoesNotContain(World.Log, l => l.StartsWith("error:"));
	}

	private static GUITexture Tex(string name)
	{
		return Make(name, typeof(GUITexture)).GetComponent<GUITexture>();
	}

	[Fact]
	public void GunBookOpenedFromTheHudShowsItsPagesStopsTimeAndTurnsPages()
	{
		GunBook book = null;
		CameraScript.camOn = true;
		World.Build(() => {
			book = Make("Gun Book", typeof(GunBook)).GetComponent<GunBook>();
			book.gui = Tex("page");
			book.gui1 = Tex("next arrow");
			book.gui2 = Tex("back arrow");
			book.butt = Tex("prompt");
			book.buttsex = Tex("close");
			book.pages = Art("page", 17);
			book.nony = new Texture2D(1, 1) { name = "none" };
		});
		World.Frames(2);
		// Before the flag is set the page shows the blank texture nony.
		Assert.Equal(book.nony, book.gui.texture);
		// HUDScript's book button sets the flag.
		GunBook.gBook = true;
		World.Frames(2);
		Assert.Equal(book.pages[0], book.gui.texture);
		// Opening the book stops time, yet the page still has to turn on the click below.
		Assert.Equal(0f, Time.timeScale);
		// The next-page arrow right of the page.
		World.Click(640 + 232 + 64, 360 - 77 + 64);
		World.Frames(2);
		Assert.Equal(book.pages[1], book.gui.texture);
		// Turning a page leaves the book open.
		Assert.True(GunBook.gBook);
	}

	[Fact]
	public void AtTheMerchantShieldSpinSellsAFilledRingSlotForTenCoinAndSaves()
	{
		UIInventory inv = null;
		NewGameSlots();
		World.Build(() => {
			FacingCamera();
			inv = InventoryPanel(true);
		});
		// Ring slot 0 holds id 3 with 250 ammo and there are 5 coin; selling it should add 10,
		// giving 15, and clear the id and ammo in PlayerPrefs.
		PowerUpCarryRing.oneP = 3;
		UICharacter.ammo1 = 250;
		Player.coin = 5;
		World.Frames(2);
		// Shield Spin acts on the slot under the mouse, so Point alone, without Shoot, chooses it.
		Point(inv.powerUpSlots[0]);
		World.Hold("Shield Spin", 1);
		World.Frames(2);
		Assert.Equal(0, PowerUpCarryRing.oneP);
		Assert.Equal(15f, Player.coin);
		Assert.Equal(15f, PlayerPrefs.GetFloat("coin"));
		Assert.Equal(0f, PlayerPrefs.GetFloat("oneP"));
		Assert.Equal(0f, PlayerPrefs.GetFloat("ammo1"));
		// An empty slot sells nothing.
		Point(inv.powerUpSlots[1]);
		World.Hold("Shield Spin", 1);
		World.Frames(2);
		Assert.Equal(15f, Player.coin);
		Assert.DoesNotContain(World.Log, l => l.StartsWith("error:"));
	}

	[Fact]
	public void AStatAtItsCapKeepsThePointAndWithNoPointsNothingIsSpent()
	{
		UICharacter ui = null;
		NewGameSlots();
		CameraScript.camOn = true;
		// maxHP starts at 50, which this test treats as that stat's cap, with one point to spend.
		Player.maxHP = 50;
		Player.damage = 3;
		Player.points = 1;
		World.Build(() => { ui = CharacterScreen(); });
		// levelUp is set directly, which opens the screen without the Inventory key.
		Player.levelUp = true;
		World.Frames(2);
		ClickFacing(ui.statButtons[0]);
		// The capped click spends nothing: maxHP and points are unchanged.
		Assert.Equal(50f, Player.maxHP);
		Assert.Equal(1f, Player.points);
		ClickFacing(ui.statButtons[2]);
		Assert.Equal(4f, Player.damage);
		Assert.Equal("4", ui.statValues[2].text);
		// With points now 0 the second damage click changes nothing.
		ClickFacing(ui.statButtons[2]);
		Assert.Equal(4f, Player.damage);
		Assert.Equal(0f, Player.points);
		// The sixth button closes the screen.
		ClickFacing(ui.statButtons[5]);
		Assert.False(Player.levelUp);
	}

	[Fact]
	public void CameraRigFollowsThePlayerAndShakesAfterAHitUnlessAScreenIsOpen()
	{
		CScript2 rig = null;
		GameObject ply = null;
		CameraScript.camOn = true;
		World.Build(() => {
			ply = PlayerAt(new Vector3(3, 0, 4));
			rig = Make("Camera Rig", typeof(CScript2)).GetComponent<CScript2>();
			// The rig moves its own transform as the camera.
			rig.cam = rig.transform;
			rig.transform.position = new Vector3(0, 10, 0);
		});
		World.Frames(1);
		// After one frame the rig takes the player's x and z and keeps its own height 10.
		Assert.Equal(new Vector3(3, 10, 4), rig.transform.position);
		// Player's hit flash sets the shake.
		CScript2.shaker = true;
		World.Frames(1);
		Vector3 p = rig.transform.position;
		// A shake moves the rig off the follow position but keeps it within 0.1 of the player on x
		// and z.
		Assert.True(p != new Vector3(3, 10, 4) && Mathf.Abs(p.x - 3) <= 0.1f && Mathf.Abs(p.z - 4) <= 0.1f);
		Player.levelUp = true;
		// With levelUp set, six frames bring the rig back to the exact follow position and it
		// stays there.
		World.Frames(6);
		Assert.Equal(new Vector3(3, 10, 4), rig.transform.position);
	}
}
