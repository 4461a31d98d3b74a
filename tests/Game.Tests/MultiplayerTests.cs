/*
 * Tests multiplayer scripts by building scenes, clicking the network menu's buttons and advancing
 * frames, then checking Network.peerType, the GUI calls recorded in GUI.Drawn, the LoadingScript
 * and MStats counters, and which copies exist. MakeNetworkMenu and MakeDungeonGen give the menu
 * and the generator the fields they read. Several tests set static flags such as
 * SafeDoorScript.ready, MultiplayerNew.conn and the MStats values before building, because the
 * scripts under test read those statics rather than their own fields. Gun tests hold the "Shoot"
 * input for a fixed number of frames and count the projectile copies.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Job 21: multiplayer, in one process on the loopback network of the engine stand-in.</summary>
public class MultiplayerTests : GameTest
{
	/// <summary>An object of the level that counts the OnNetworkLoadedLevel messages it gets.</summary>
	private class LevelListener : MonoBehaviour
	{
		public int loaded;
		/// <summary>
		/// Receives the message by name, as objects of the level do when a networked level load
		/// completes.
		/// </summary>
		public virtual void OnNetworkLoadedLevel() { loaded++; }
	}

	/// <summary>
	/// Button centres in screen pixels, passed to World.Click.
	/// </summary>
	private static readonly Vector2 StartServerButton = new Vector2(640, 325);
	private static readonly Vector2 ConnectButton = new Vector2(640, 175);

	private static MultiplayerNew MakeNetworkMenu()
	{
		MultiplayerNew menu = Make("Network", typeof(MultiplayerNew)).GetComponent<MultiplayerNew>();
		// The menu shows this address, with the port, once it is hosting or connected.
		menu.remoteIP = "127.0.0.1";
		// The menu art is removed once the server starts.
		menu.gui = Make("Connect menu art", typeof(GUITexture));
		return menu;
	}

	private static MultiPlayerDungeonGen MakeDungeonGen()
	{
		MultiPlayerDungeonGen gen = Make("Dungeon", typeof(MultiPlayerDungeonGen)).GetComponent<MultiPlayerDungeonGen>();
		// Every family has one element, so any random pick from it yields the same prefab and
		// counts stay predictable.
		Func<string, GameObject[]> set = name => new[] { Prefab(name) };
		gen.cornerTL = set("Corner TL");
		gen.cornerTR = set("Corner TR");
		gen.cornerBL = set("Corner BL");
		gen.cornerBR = set("Corner BR");
		gen.sideTop = set("Side top");
		gen.sideBot = set("Side bottom");
		gen.sideBot2 = set("Side bottom 2");
		gen.sideLeft = set("Side left");
		gen.sideRight = set("Side right");
		gen.filler = set("Filler");
		GameObject filler2 = Prefab("Filler 2");
		gen.filler2 = Enumerable.Repeat(filler2, 17).ToArray();
		gen.Vender = Prefab("Vendor room");
		gen.TRoom = Prefab("Treasure room");
		gen.darkRoom = Prefab("Darkness");
		// Both monster tiers use the Slime prefab, so the count below does not depend on which
		// tier level 2 uses.
		gen.lvlOne = set("Slime");
		gen.lvlThree = set("Slime");
		return gen;
	}

	[Fact]
	public void StartServerTellsTheLevelShowsTheAddressAndBuildsTheDungeonWithItsMonsters()
	{
		Player.dunglvl = 2;
		LevelListener listener = null;
		MultiPlayerDungeonGen gen = null;
		World.Build(() => {
			MakeNetworkMenu();
			listener = Make("Spawner", typeof(LevelListener)).GetComponent<LevelListener>();
			gen = MakeDungeonGen();
		});
		World.Frames(2);
		Assert.Contains(GUI.Drawn, d => d.text == "Start Server");
		// No monsters exist before the server starts, so the dungeon is built only then.
		Assert.Equal(0, Count("Slime(Clone)"));

		World.Click(StartServerButton.x, StartServerButton.y);
		World.Frames(2);
		Assert.Equal(NetworkPeerType.Server, Network.peerType);
		Assert.Equal(1, listener.loaded);
		Assert.Null(GameObject.Find("Connect menu art"));
		Assert.Contains(GUI.Drawn, d => d.kind == "Label" && d.text == "IP Adress: 127.0.0.1:25000");
		Assert.DoesNotContain(GUI.Drawn, d => d.text == "Start Server");

		// The cell count is (length + 1) × (width + 1), while LoadingScript.rooms gets length ×
		// width. For example, length = width = 4 gives 25 cells and rooms = 16.
		int rooms = (int)((gen.length + 1) * (gen.width + 1));
		Assert.Equal((int)(gen.length * gen.width), LoadingScript.rooms);
		// Every cell but one is covered by darkness.
		Assert.Equal(rooms - 1, Count("Darkness(Clone)"));
		Assert.Equal(1, Count("Vendor room(Clone)"));
		Assert.Equal(1, Count("Treasure room(Clone)"));
		// Between one and three monsters are spawned for each of those rooms − 1 cells.
		Assert.InRange(LoadingScript.monsta, rooms - 1, 3 * (rooms - 1));
		Assert.Equal(LoadingScript.monsta, Count("Slime(Clone)"));
		World.Frames(1);
		// Another frame spawns no more monsters, so population happens once.
		Assert.Equal(LoadingScript.monsta, Count("Slime(Clone)"));
		Assert.DoesNotContain(World.Log, l => l.StartsWith("error"));
	}

	[Fact]
	public void ConnectJoinsAServerOfThisProcessAndFailsWithoutOne()
	{
		LevelListener listener = null;
		World.Build(() => {
			MakeNetworkMenu();
			listener = Make("Spawner", typeof(LevelListener)).GetComponent<LevelListener>();
		});
		World.Frames(1);
		World.Click(ConnectButton.x, ConnectButton.y);
		World.Frames(3);
		// No server is listening yet, so the first attempt leaves this process disconnected and
		// the Connect button still drawn.
		Assert.Equal(NetworkPeerType.Disconnected, Network.peerType);
		Assert.Equal(0, listener.loaded);
		Assert.Contains(GUI.Drawn, d => d.text == "Connect");

		// The host's game, in this same process, opens the port; this side is still unconnected.
		Network.InitializeServer(32, 25000, false);
		// InitializeServer made this process the server. Resetting peerType lets the menu act as
		// the joining client.
		Network.peerType = NetworkPeerType.Disconnected;
		World.Click(ConnectButton.x, ConnectButton.y);
		World.Frames(3);
		Assert.Equal(NetworkPeerType.Client, Network.peerType);
		Assert.Equal(1, listener.loaded);
		Assert.Contains(GUI.Drawn, d => d.kind == "Label" && d.text == "IP Adress: 127.0.0.1:25000");
	}

	[Fact]
	public void TheDungeonOfTheFirstLevelsIsBuiltAtOnceWhenItsSizeIsThree()
	{
		// Seeds 1, 2, 3, 5 and 7 draw a side of 3 at level 0: one inner column or row for both the
		// treasure room and the vendor, who must differ on each axis.
		Player.dunglvl = 0;
		// Each seed gets a fresh scene, so draws from one run cannot leak into the next.
		for (int seed = 0; seed < 8; seed++) {
			World.Reset();
			MultiPlayerDungeonGen gen = null;
			World.Build(() => gen = MakeDungeonGen());
			// One filler, two bottom edges: column 1's inner cells draw from filler, not sideBot.
			gen.sideBot = new[] { Prefab("Side bottom"), Prefab("Side bottom B") };
			// With conn set, the generator builds in its first frame without any click on the
			// menu.
			MultiplayerNew.conn = true;
			// Fixing the seed makes each pass draw the same sizes and positions every time.
			UnityEngine.Random.InitState(seed);
			World.Frames(1);
			Assert.False(gen.down);
			// Treasure room and vendor must differ in both column and row.
			Assert.NotEqual(gen.TRX, gen.VrX);
			Assert.NotEqual(gen.TRY, gen.VrY);
			Assert.DoesNotContain(World.Log, l => l.StartsWith("error"));
		}
	}

	[Fact]
	public void OnlyTheLocallyOwnedPlayerTurnsOnItsScripts()
	{
		Type[] scripts = { typeof(InputPlayer), typeof(GunSystem), typeof(CScript2), typeof(HUDScript), typeof(Player),
			typeof(GunTargetScript), typeof(CursorScript), typeof(LevelingGUI), typeof(FireDamageScript), typeof(GunBook),
			typeof(TextBoxScript), typeof(ColorPixelsScript), typeof(EscapeButton), typeof(FullSCreenFX),
			typeof(PlayerMovementScript), typeof(PowerUpCarryRing) };
		Func<string, bool, GameObject> player = (name, mine) => {
			// Every listed script starts disabled, so only the activation script can turn one on.
			GameObject p = Make(name, scripts);
			foreach (Type t in scripts)
				((MonoBehaviour)p.GetComponent(t)).enabled = false;
			// isMine marks which of the two players belongs to this process.
			p.AddComponent<NetworkView>().isMine = mine;
			MultiplayerActivatePlayer act = p.AddComponent<MultiplayerActivatePlayer>();
			// Every public field of the activation script whose type is a MonoBehaviour gets the
			// player's component of that type. The test therefore never names the fields.
			foreach (System.Reflection.FieldInfo f in typeof(MultiplayerActivatePlayer).GetFields())
				if (typeof(MonoBehaviour).IsAssignableFrom(f.FieldType))
					f.SetValue(act, p.GetComponent(f.FieldType));
			act.guiStuff = Make(name + " HUD").transform;
			// Each HUD starts 100 below the origin. Only the local player's HUD is moved back to
			// the origin.
			act.guiStuff.position = new Vector3(0, -100, 0);
			return p;
		};
		GameObject local = null, remote = null;
		World.Build(() => {
			local = player("Me", true);
			remote = player("Other", false);
		});
		World.Frames(1);
		Assert.All(scripts, t => Assert.True(((MonoBehaviour)local.GetComponent(t)).enabled, t.Name));
		Assert.All(scripts, t => Assert.False(((MonoBehaviour)remote.GetComponent(t)).enabled, t.Name));
		Assert.Equal(Vector3.zero, GameObject.Find("Me HUD").transform.position);
		Assert.Equal(-100f, GameObject.Find("Other HUD").transform.position.y);
	}

	[Fact]
	public void TheMultiplayerGunFiresAtMStatsFireRate()
	{
		MStats.fireRate = 0.25f;
		GameObject ply = null;
		World.Build(() => {
			ply = PlayerAt(Vector3.zero);
			// A 90° yaw turns forward to +x, the axis along which the shot's speed of 10 is
			// checked.
			ply.transform.rotation = Quaternion.Euler(0, 90, 0);
			GameObject emite = Make("Muzzle");
			emite.tag = "Emite";
			// The gun finds its muzzle by the "Emite" tag.
			emite.transform.position = new Vector3(0, 1, 0.5f);
			MultiPlayerGunShooting gun = Make("Gun", typeof(MultiPlayerGunShooting), typeof(AudioSource)).GetComponent<MultiPlayerGunShooting>();
			gun.proj = Prefab("Shot", typeof(Rigidbody)).GetComponent<Rigidbody>();
			gun.shoot = new AudioClip { name = "shoot" };
		});
		// Half a second passes before firing, so start-up runs with the trigger released.
		World.Run(0.5f);
		World.Hold("Shoot", 60);
		World.Frames(60);
		// At once, then every 16 frames (0.267 s, the first step past 0.25 s): frames 1, 17, 33, 49.
		Assert.Equal(4, Count("Shot(Clone)"));
		Rigidbody shot = GameObject.Find("Shot(Clone)").GetComponent<Rigidbody>();
		// Shots leave at speed 10 along the player's facing.
		Assert.Equal(10f, shot.velocity.x, 3);
		Assert.True(MultiPlayerGunShooting.shootOn);
		Assert.DoesNotContain(World.Log, l => l.StartsWith("error"));
	}

	[Fact]
	public void GunShootingMPMPMPFiresAtThePlayersFireRateAsItsFileSays()
	{
		// The file reads Player.fireRate each frame, not MStats.fireRate.
		Player.fireRate = 0.25f;
		// MStats.fireRate is set to 1 s here, which would allow at most two shots in 60 frames.
		// Four shots show that Player.fireRate is the one read.
		MStats.fireRate = 1;
		World.Build(() => {
			GameObject ply = PlayerAt(Vector3.zero, typeof(InputPlayer));
			ply.GetComponent<InputPlayer>().setUp = new bool[4];
			// The camera's CameraScript turns camOn on while the map is closed; InputPlayer shoots only then.
			GameObject cam = Make("Main Camera", typeof(Camera), typeof(GUITexture), typeof(GUIText), typeof(CameraScript));
			CameraScript view = cam.GetComponent<CameraScript>();
			view.cam = cam.transform;
			view.player = ply.transform;
			view.camerat = cam.GetComponent<Camera>();
			view.map = cam.GetComponent<GUITexture>();
			view.dungT = cam.GetComponent<GUIText>();
			GameObject emitter = Make("Muzzle");
			// This gun looks for "emitter", unlike MultiPlayerGunShooting's "Emite".
			emitter.tag = "emitter";
			// The muzzle's 90° yaw is what sends these shots along +x.
			emitter.transform.rotation = Quaternion.Euler(0, 90, 0);
			GunShootingMPMPMP gun = Make("Gun", typeof(GunShootingMPMPMP), typeof(AudioSource)).GetComponent<GunShootingMPMPMP>();
			gun.TT = new GameObject[23];
			gun.proj = Prefab("Shot", typeof(Rigidbody)).GetComponent<Rigidbody>();
			gun.shoot = new AudioClip { name = "shoot" };
		});
		World.Run(0.5f);
		World.Hold("Shoot", 60);
		World.Frames(60);
		Assert.Equal(4, Count("Shot(Clone)"));
		Assert.Equal(10f, GameObject.Find("Shot(Clone)").GetComponent<Rigidbody>().velocity.x, 3);
		Assert.True(Player.ShootOn);
		Assert.DoesNotContain(World.Log, l => l.StartsWith("error"));
	}

	[Fact]
	public void TheHudShowsTheLevelThatMStatsReachesFromAKill()
	{
		SafeDoorScript.ready = true;
		MultiplayerNew.conn = true;
		MStats.curHP = 5;
		MStats.totHP = 10;
		MStats.kkk = 5;
		MultiPlayerGUI hud = null;
		AIRangeMulit ai = null;
		GameObject bullet = null;
		World.Build(() => {
			GameObject g = Make("HUD", typeof(MultiPlayerGUI), typeof(MStats), typeof(GUIText));
			hud = g.GetComponent<MultiPlayerGUI>();
			hud.levelText = g.GetComponent<GUIText>();
			hud.hpttt = Make("HP text", typeof(GUIText)).GetComponent<GUIText>();
			hud.gui = Make("Exp frame", typeof(GUITexture)).GetComponent<GUITexture>();
			hud.bar = Make("Exp bar", typeof(GUITexture)).GetComponent<GUITexture>();
			hud.hpgui = Make("HP frame", typeof(GUITexture)).GetComponent<GUITexture>();
			hud.hp = Make("HP bar", typeof(GUITexture)).GetComponent<GUITexture>();
			PlayerAt(Vector3.zero, typeof(BoxCollider));
			ai = MakeRangedEnemy(new Vector3(0, 0, 20));
			// One HP lets a single bullet kill the enemy.
			ai.enemyHP = 1;
			bullet = Make("Bullet");
			bullet.tag = "mbullet";
		});
		World.Frames(1);
		// Contact delivers a collision between the enemy and the "mbullet"-tagged object, as a hit
		// would.
		World.Contact(ai.gameObject, bullet);
		World.Run(0.5f);
		Assert.True(ai.gameObject == null);
		// The gunner's 12 exp make two levels of 5, and 2 carry over.
		Assert.Equal("Lvl 3", hud.levelText.text);
		Assert.Equal(2f, MStats.exp);
		Assert.Equal(97.6f, hud.bar.pixelInset.width, 3);
		Assert.Equal("HP  5 / 10", hud.hpttt.text);
		Assert.Equal(122f, hud.hp.pixelInset.width, 3);
	}

	private static AIRangeMulit MakeRangedEnemy(Vector3 at)
	{
		// These are the components the ranged AI reads from its own object.
		GameObject e = Make("Ranged enemy", typeof(AIRangeMulit), typeof(Rigidbody), typeof(Animation), typeof(AudioSource), typeof(ParticleSystem), typeof(BoxCollider));
		e.tag = "enemy";
		e.transform.position = at;
		AIRangeMulit ai = e.GetComponent<AIRangeMulit>();
		ai.enemyHP = 3;
		ai.you = e.transform;
		ai.anim = e.GetComponent<Animation>();
		ai.PE = e.GetComponent<ParticleSystem>();
		ai.emite = e.transform;
		ai.proj = Prefab("Enemy shot", typeof(Rigidbody)).GetComponent<Rigidbody>();
		ai.shoot = new AudioClip { name = "enemy death" };
		// A single treasure prefab makes the coin count on death exact.
		ai.treasure = new[] { Prefab("Coin") };
		ai.temp = Prefab("Exp number");
		ai.antizor = new GameObject[0];
		ai.c = new Color[0];
		ai.be = new Color[0];
		return ai;
	}

	[Fact]
	public void TheRangedEnemyShootsAtCloseRangeAndDiesToMultiplayerBullets()
	{
		SafeDoorScript.ready = true;
		MultiplayerNew.conn = true;
		MStats.damage = 2;
		AIRangeMulit ai = null;
		GameObject bullet = null;
		World.Build(() => {
			GameObject ply = PlayerAt(Vector3.zero, typeof(BoxCollider));
			// The enemy starts only 2 units away, close enough to attack at once.
			ai = MakeRangedEnemy(new Vector3(0, 0, 2));
			bullet = Make("Bullet");
			bullet.tag = "mbullet";
		});
		World.Run(1);
		Assert.True(ai.attacking);
		// Over one second it fires between two and four shots.
		Assert.InRange(Count("Enemy shot(Clone)"), 2, 4);

		World.Contact(ai.gameObject, bullet);
		World.Frames(1);
		// MStats.damage of 2 takes the enemy from 3 HP to 1, and the next hit kills it.
		Assert.Equal(1f, ai.enemyHP);
		World.Contact(ai.gameObject, bullet);
		World.Run(0.5f);
		Assert.True(ai.gameObject == null);
		// The kill adds 12 exp and one LoadingScript.killd and drops one coin.
		Assert.Equal(12f, MStats.exp);
		Assert.Equal(1, LoadingScript.killd);
		Assert.Equal(1, Count("Coin(Clone)"));
		Assert.DoesNotContain(World.Log, l => l.StartsWith("error"));
	}

	[Fact]
	public void MultiPlayerEnemySleepsItsAIBeyondThirteenUnits()
	{
		GameObject ply = null;
		AILoungeLizard lizard = null;
		World.Build(() => {
			ply = PlayerAt(Vector3.zero);
			GameObject e = Make("Lounge lizard", typeof(AILoungeLizard), typeof(MultiPlayerEnemy));
			// At 20 units the enemy is beyond thirteen, so its AI is disabled after a frame. At 8
			// units it comes back on.
			e.transform.position = new Vector3(0, 0, 20);
			e.GetComponent<MultiPlayerEnemy>().type = 3;
			lizard = e.GetComponent<AILoungeLizard>();
		});
		World.Frames(1);
		Assert.False(lizard.enabled);
		ply.transform.position = new Vector3(0, 0, 8);
		World.Frames(1);
		Assert.True(lizard.enabled);
	}
}
