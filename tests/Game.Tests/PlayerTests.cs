/*
 * Builds the player as a dungeon level wires it, then checks movement, the camera, hits, death,
 * levelling, armour scaling and the guide's walk. BuildPlayer is internal so PauseTests can reuse
 * it. It creates the player at y 0.65 with Player and InputPlayer and fills every Player and
 * CameraScript field the code reads with a freshly made object, component, texture or material.
 * Tests then drive the world with World.Hold, Frames and Run and read static Player fields,
 * PlayerPrefs and World.LoadedLevel. Hit reports a contact with a tagged object.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>Job 5: the player, as a dungeon level holds it: Player and InputPlayer on the player,
/// CameraScript and MotionBlur on the main camera, the HUD's GUI elements.</summary>
public class PlayerTests : GameTest
{
	/// <summary>
	/// Makes an object with that name and a single component of type T, and returns the component;
	/// used for every HUD and effect field.
	/// </summary>
	private static T Part<T>(string name) where T : Component
	{
		return Make(name, typeof(T)).GetComponent<T>();
	}

	/// <summary>The player, its HUD and the main camera with its minimap camera, as the editor's level holds them.</summary>
	internal static Player BuildPlayer()
	{
		// Declared outside the Build lambda so the lambda can assign it and the method can return
		// it.
		Player p = null;
		World.Build(() => {
			GameObject go = PlayerAt(new Vector3(0, 0.65f, 0), typeof(CharacterController), typeof(MeshRenderer), typeof(AudioSource), typeof(Player), typeof(InputPlayer));
			go.GetComponent<InputPlayer>().setUp = new bool[4];
			p = go.GetComponent<Player>();
			// The exp each level costs. With exp 3.5, level one takes 1 and leaves 2.5; on the
			// next frame level two takes 2 and leaves 0.5.
			p.leveling = new float[] { 1, 2, 3, 4, 5 };
			p.check = new bool[5];
			p.spreadshoot = Make("spread shot").transform;
			p.mirroSh = Make("mirror shot").transform;
			p.shielder = Make("shield").transform;
			p.levelUpEffPlane = Make("level up plane").transform;
			p.blood = Part<ParticleEmitter>("blood");
			p.walkPart = Part<ParticleSystem>("walk dust");
			p.pLit = Part<Light>("player light");
			p.shieldGUI = new GUITexture[4];
			for (int i = 0; i < 4; i++)
				p.shieldGUI[i] = Part<GUITexture>("shield bar " + i);
			p.shiTex = Art("shield", 2);
			// Four materials; PauseTests checks that playerMat[0] is left white.
			p.playerMat = new Material[] { new Material(), new Material(), new Material(), new Material() };
			p.MixC = new Color[] { Color.red, Color.yellow, Color.white, Color.green, Color.blue };
			p.RGBColour = new Color[] { Color.red, Color.green, Color.blue };
			p.healthBars = Art("health bar", 2);
			p.blackScreen = Art("black", 1)[0];
			p.guiLevelUp = new GUIStyle();
			p.CTText = Part<GUIText>("message");
			p.crit = Part<GUIText>("crit");
			p.levelText = Part<GUIText>("level");
			p.keysText = Part<GUIText>("keys");
			p.coins = Part<GUIText>("coins");
			p.scoret = Part<GUIText>("score");
			p.hpttt = Part<GUIText>("hp text");
			p.nptext = Part<GUIText>("np text");
			p.onRed = Part<GUITexture>("red key");
			p.onGreen = Part<GUITexture>("green key");
			p.onBlue = Part<GUITexture>("blue key");
			p.gui = Part<GUITexture>("exp frame");
			p.coinHud = Part<GUITexture>("coin hud");
			p.bar = Part<GUITexture>("exp bar");
			p.guiBG = Part<GUITexture>("exp cover");
			p.hpgui = Part<GUITexture>("hp frame");
			p.hp = Part<GUITexture>("hp bar");
			p.guiBR = Part<GUITexture>("hp cover");
			p.armBlackBar = Part<GUITexture>("armour frame");
			p.armSetBar = Part<GUITexture>("armour bar");
			p.healthStuff = Part<GUITexture>("health stuff");
			p.expStuff = Part<GUITexture>("exp stuff");
			p.guiLevelUpA = Part<GUITexture>("level up button");
			p.lvlupP = Prefab("level up effect");
			p.deathParticles = Prefab("death particles");

			// The tag lets Camera.main find this camera. It starts 10 units above the player, who
			// is at the origin in x and z.
			GameObject cam = Make("Main Camera", typeof(Camera), typeof(MotionBlur), typeof(CameraScript));
			cam.tag = "MainCamera";
			cam.transform.position = new Vector3(0, 10, 0);
			CameraScript cs = cam.GetComponent<CameraScript>();
			cs.player = go.transform;
			cs.cam = cam.transform;
			// Also found by name in the movement test, which checks its viewport rect.
			cs.camerat = Part<Camera>("minimap camera");
			cs.map = Part<GUITexture>("minimap");
			cs.dungT = Part<GUIText>("dungeon text");
		});
		return p;
	}

	/// <summary>
	/// Puts an object with the tag one unit along x from the player and reports it touching the
	/// player. In these tests a "bear" takes 3: health goes from 10 to 7, or armour from 10 to 7.
	/// </summary>
	private static void Hit(Player p, string tag)
	{
		GameObject enemy = new GameObject("enemy");
		enemy.tag = tag;
		enemy.transform.position = p.transform.position + new Vector3(1, 0, 0);
		World.Contact(p.gameObject, enemy);
	}

	[Fact]
	public void MovesOnTheMoveButtonsTakesHitsAndDiesIntoTheDeathScreen()
	{
		// Starts at 4 so the single death below shows as 5.
		PlayerPrefs.SetInt("Ach_TotalDeaths", 4);
		Player p = BuildPlayer();
		Transform cam = Camera.main.transform;
		World.Frames(30);
		// After InputPlayer's 0.35 s start, one second of "Move Up" moves the player 3.41 units.
		float z = p.transform.position.z;
		World.Hold("Move Up", 60);
		World.Run(1);
		Assert.InRange(p.transform.position.z - z, 3.2f, 3.5f);
		World.Hold("Map", 1);
		World.Frames(2);
		Assert.False(CameraScript.camOn);
		// The height is 0.375 scaled by the 1280 by 720 screen's width over height: 0.375 × 1.778
		// ≈ 0.667.
		Assert.Equal(new Rect(0.125f, 0.125f, 0.75f, 0.375f * 1280 / 720), GameObject.Find("minimap camera").GetComponent<Camera>().rect);
		// The camera keeps the player within its border: held up past it, it follows.
		World.Hold("Move Up", 120);
		World.Run(2);
		Assert.True(cam.position.z > 0);

		// Set directly so the HUD refresh after the hit shows "Score 250".
		Player.score = 250;
		Hit(p, "bear");
		World.Frames(1);
		Assert.Equal(7f, Player.curHP);
		Assert.Equal("7 / 10", GameObject.Find("hp text").GetComponent<GUIText>().text);
		Assert.Equal("Score 250", GameObject.Find("score").GetComponent<GUIText>().text);
		// For a third of a second after a hit, further hits do nothing.
		Hit(p, "bear");
		World.Run(0.4f);
		Assert.Equal(7f, Player.curHP);
		// At 1 health the next hit kills. The death screen is not loaded on that frame; the blur
		// grows meanwhile, and DeathUI is loaded somewhere between 0.5 and 1.1 s later.
		Player.curHP = 1;
		Hit(p, "bear");
		World.Frames(1);
		Assert.Equal("", World.LoadedLevel);
		float blur = Camera.main.GetComponent<MotionBlur>().blurAmount;
		World.Run(0.5f);
		Assert.True(Camera.main.GetComponent<MotionBlur>().blurAmount > blur);
		World.Run(0.6f);
		Assert.Equal("DeathUI", World.LoadedLevel);
		// The saved health is the full 10, not the 0 health at death, and the death counter goes
		// from 4 to 5.
		Assert.Equal(10f, PlayerPrefs.GetFloat("curHP"));
		Assert.Equal(5, PlayerPrefs.GetInt("Ach_TotalDeaths"));
		Assert.Equal(7, PixelBoyVillageSpawn.spawnNum);
	}

	[Fact]
	public void EnoughExperienceRaisesTheLevelOncePerFrameAndRefillsHealth()
	{
		BuildPlayer();
		World.Frames(2);
		Player.curHP = 4;
		Player.exp = 3.5f;
		// A single frame grants only one level even though 3.5 covers two: level 1, 4 points and
		// health back to 10.
		World.Frames(1);
		Assert.Equal(1f, Player.lvl);
		Assert.Equal(4f, Player.points);
		Assert.Equal(10f, Player.curHP);
		Assert.Equal("Press 'TAB' to level up.", Player.str);
		// The 2.5 left over reaches the second level's 2 on the next frame.
		World.Frames(1);
		Assert.Equal(2f, Player.lvl);
		Assert.Equal(0.5f, Player.exp, 3);
	}

	[Fact]
	public void UnderArmourTheMissingHealthPowerUpScalesWithTheArmoursLostHealth()
	{
		Player p = BuildPlayer();
		World.Run(0.5f);
		// These set up the armour. With armour full, damage is 1. After a 3-point hit, armour
		// drops from 10 to 7 while health stays at 10, and damage rises to 4: 1 plus the 3 armour
		// points lost.
		Player.ret1 = true;
		ArmourOnPlane.armSet = 2;
		Player.armHP = 10;
		Player.armMHP = 10;
		World.Frames(1);
		Assert.Equal(1f, Player.damage);
		Hit(p, "bear");
		World.Frames(1);
		Assert.Equal(7f, Player.armHP);
		Assert.Equal(10f, Player.curHP);
		Assert.Equal(4f, Player.damage);
		Assert.Equal(0.37f, Player.fireRate, 3);
	}

	[Fact]
	public void TheGuideWalksItsWaypointsThenSinksIntoTheGrave()
	{
		pixelMoveScript guide = null;
		World.Build(() => {
			Transform ply = PlayerAt(new Vector3(0, 0, -20)).transform;
			guide = Make("Guide", typeof(pixelMoveScript)).GetComponent<pixelMoveScript>();
			guide.player = ply;
			guide.target2 = Make("Grave", typeof(SceneChangerPro)).transform;
			guide.target2.GetComponent<SceneChangerPro>().blackFade = Make("Fade", typeof(GUITexture)).GetComponent<GUITexture>();
			guide.li = Make("Glow", typeof(Light)).GetComponent<Light>();
			// One particle system fills all three fields.
			guide.part = guide.part2 = guide.part3 = Make("Sparkles", typeof(ParticleSystem)).GetComponent<ParticleSystem>();
			guide.pixelGraveParticleObj = Make("Grave sparkles", typeof(ParticleSystem));
			// Six waypoints at x 1 to 6, with one close entry for each. The player starts 20 units
			// back in z.
			guide.pointer = new Transform[6];
			guide.close = new float[6];
			for (int i = 0; i < 6; i++) {
				guide.pointer[i] = Make("Waypoint " + i).transform;
				guide.pointer[i].position = new Vector3(i + 1, 0, 0);
			}
		});
		World.Run(2);
		Assert.Equal(6f, guide.state);
		Assert.True(guide.transform.position.y < 0);
		Assert.True(NewFxScript.pixelDive);
		Assert.DoesNotContain(World.Log, l => l.StartsWith("error:"));
	}
}
