/*
 * Drives the HUD side bar, the death screen and the high score board through the test World. A
 * test builds objects either in World.Build or in a level registered to load later. It then
 * advances frames or seconds, injects held inputs, mouse moves and clicks, and checks static game
 * flags, GUIText contents, PlayerPrefs and the loaded level name. Tex and Text each make a named
 * object with one GUI component, and BuildHud and BuildDeathScreen wire the scripts' public
 * fields. Static flags such as EscapeButton.esc carry over from press to press, so the order of
 * presses in a test matters.
 */
using UnityEngine;
using Xunit;

/// <summary>Job 17: the HUD's side bar, the death screen and the high score board.</summary>
public class HudTests : GameTest
{
	private static GUITexture Tex(string name)
	{
		return Make(name, typeof(GUITexture)).GetComponent<GUITexture>();
	}

	private static GUIText Text(string name)
	{
		return Make(name, typeof(GUIText)).GetComponent<GUIText>();
	}

	/// <summary>The side bar on the HUD of a playing level, with the main camera its clicks are cast from.</summary>
	private static HUDScript BuildHud()
	{
		HUDScript hud = null;
		World.Build(() => {
			PlayerAt(Vector3.zero);
			GameObject cam = Make("Main Camera", typeof(Camera));
			// Tagged MainCamera, since Unity's Camera.main looks cameras up by that tag.
			cam.tag = "MainCamera";
			hud = Make("HUD", typeof(HUDScript)).GetComponent<HUDScript>();
			hud.bar = Tex("side bar");
			hud.area = Make("bar handle").transform;
			hud.cust = new GUIStyle();
			hud.start = -67;
			hud.end = 0;
			// Slow enough that the last step stops within the 2 px band where the buttons show.
			hud.speed = 100;
			// One flag and one glow texture for each of the five buttons that Press can reach.
			hud.BAB = new bool[5];
			hud.Glow = new GUITexture[5];
			for (int i = 0; i < 5; i++)
				hud.Glow[i] = Tex("glow " + i);
		});
		// Two frames pass before BuildHud returns, so every test starts from a HUD that has
		// already updated.
		World.Frames(2);
		return hud;
	}

	// The buttons of the open bar, from the top: b1 ring, b2 gun book, b3 character, b4 camera, b5 pause.
	private static void Press(int button)
	{
		// Button centres in a column at x 1248; button is 1-based, so Press(2) clicks (1248, 294),
		// and any number outside 1 to 5 throws IndexOutOfRangeException.
		float[] y = { 228, 294, 360, 424, 490 };
		World.Click(1248, y[button - 1]);
		World.Frames(1);
	}

	private static DeathGUI BuildDeathScreen()
	{
		DeathGUI death = Make("Death", typeof(DeathGUI)).GetComponent<DeathGUI>();
		death.texy = new string[] { "You died." };
		death.texx = Text("tip");
		death.score = Text("score");
		death.gui = new GUIStyle();
		return death;
	}

	[Fact]
	public void DraggingOpensTheSideBarWhoseButtonsSwitchTheScreens()
	{
		HUDScript hud = BuildHud();
		// A drag of more than 80 pixels across the bar's strip, with the shoot button held, opens it.
		World.Hold("mouse 0", 3);
		// Both the mouse button and Shoot are held across the move from x 1200 to x 1100, a 100
		// pixel drag that clears the 80 pixel threshold.
		World.Hold("Shoot", 3);
		World.MoveMouse(1200, 360);
		World.Frames(1);
		World.MoveMouse(1100, 360);
		World.Frames(2);
		Assert.True(hud.open);
		World.Run(0.8f);
		// After 0.8 s the bar must have settled between 126 and 130 pixels left of the 1280 right
		// edge.
		Assert.InRange(hud.bar.pixelInset.x, 1280 - 130, 1280 - 126);
		World.MoveMouse(1248, 294);
		World.Frames(2);
		// Hovering the second button lights Glow[1] as a 65 by 65 rect at (1214, 392), while
		// Glow[0] stays an all-zero rect.
		Assert.Equal(new Rect(1280 - 66, 360 + 32, 65, 65), hud.Glow[1].pixelInset);
		Assert.Equal(new Rect(0, 0, 0, 0), hud.Glow[0].pixelInset);

		// The fifth button toggles esc on, off and on again, and the gun book press that follows
		// must clear it.
		Press(5);
		Assert.True(EscapeButton.esc);
		Press(5);
		Assert.False(EscapeButton.esc);
		Press(5);
		Press(2);
		Assert.False(EscapeButton.esc);
		Assert.True(GunBook.gBook);
		// Each later press closes the screen the one before it opened: the ring clears the gun
		// book and the character screen clears the ring.
		Press(1);
		Assert.False(GunBook.gBook);
		Assert.True(PowerUpCarryRing.ringopen);
		Press(3);
		Assert.False(PowerUpCarryRing.ringopen);
		Assert.True(Player.levelUp);
		// camOn is set before the fourth press, after which levelUp and camb are both expected
		// false.
		CameraScript.camOn = true;
		Press(4);
		Assert.False(Player.levelUp);
		Assert.False(CameraScript.camb);
	}

	[Fact]
	public void DyingInTheTutorialShowsTheDeathScreenWhoseButtonStartsTheTutorialAgain()
	{
		// The death screen is built only when the DeathUI level loads, not up front.
		World.RegisterLevel("DeathUI", () => BuildDeathScreen());
		Player p = PlayerTests.BuildPlayer();
		p.tutorial = true;
		World.Run(0.5f);
		Player.score = 1234;
		Player.lvl = 3;
		// Zero HP must lead to DeathUI within 1.2 s, with the tip showing the single texy entry.
		Player.curHP = 0;
		World.Run(1.2f);
		Assert.Equal("DeathUI", World.LoadedLevel);
		Assert.Equal("You died.", GameObject.Find("tip").GetComponent<GUIText>().text);
		// The button appears between 1.5 s and 2.1 s after that check, and the score text shows
		// the 1234 set before death.
		World.Run(1.5f);
		Assert.DoesNotContain(GUI.Drawn, d => d.script == "DeathGUI");
		World.Run(0.6f);
		Assert.Contains(GUI.Drawn, d => d.script == "DeathGUI" && d.kind == "Button");
		Assert.Equal("1234", GameObject.Find("score").GetComponent<GUIText>().text);
		World.Click(640, 500);
		World.Frames(1);
		// The -1 default shows the score key was written, as 0; with tutorial set on the player,
		// the reset ends by loading Tutorial.
		Assert.Equal(0f, PlayerPrefs.GetFloat("score", -1));
		Assert.Equal(10f, Player.curHP);
		Assert.Equal(0f, Player.lvl);
		Assert.Equal(3.41f, Player.speed);
		Assert.Equal(7, PixelBoyVillageSpawn.spawnNum);
		Assert.Equal("Tutorial", World.LoadedLevel);
	}

	[Fact]
	public void TheDeathScreenOutsideTheTutorialLoadsTheTown()
	{
		// With no tutorial player built, the same button, once 2.1 s have passed, loads Town
		// instead.
		World.Build(() => BuildDeathScreen());
		World.Run(2.1f);
		World.Click(640, 500);
		World.Frames(1);
		Assert.Equal("Town", World.LoadedLevel);
	}

	[Fact]
	public void HighScoresShowTheSavedScoresAndTheButtonLeaves()
	{
		// hs3 and hs4 are never set, so row 3 is expected to read 0, and large scores get comma
		// separators.
		PlayerPrefs.SetInt("hs1", 1234567);
		PlayerPrefs.SetInt("hs2", 45000);
		PlayerPrefs.SetInt("hs5", 7);
		World.Build(() => {
			DisplayHighScores board = Make("High Scores", typeof(DisplayHighScores)).GetComponent<DisplayHighScores>();
			board.gui1 = Text("hs row 1");
			board.gui2 = Text("hs row 2");
			board.gui3 = Text("hs row 3");
			board.gui4 = Text("hs row 4");
			board.gui5 = Text("hs row 5");
			board.intt = new int[5];
			board.guii = new GUITexture[5];
			board.guit = new GUIText[5];
			for (int i = 0; i < 5; i++) {
				board.guii[i] = Tex("hs bar " + i);
				board.guit[i] = Text("hs rank " + i);
			}
			board.backbut = Tex("back");
			board.cust = new GUIStyle();
			board.PE = Make("sparks", typeof(ParticleSystem)).GetComponent<ParticleSystem>();
		});
		World.Frames(1);
		Assert.Equal("1,234,567", GameObject.Find("hs row 1").GetComponent<GUIText>().text);
		Assert.Equal("45,000", GameObject.Find("hs row 2").GetComponent<GUIText>().text);
		Assert.Equal("0", GameObject.Find("hs row 3").GetComponent<GUIText>().text);
		Assert.Equal("7", GameObject.Find("hs row 5").GetComponent<GUIText>().text);
		// The back button at (640, 600) loads MainScene.
		World.Click(640, 600);
		World.Frames(1);
		Assert.Equal("MainScene", World.LoadedLevel);
	}
}
