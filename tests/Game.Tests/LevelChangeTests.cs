/*
 * Checks the ways the player changes level: doors that save the run and fade before loading, the
 * tutorial's RGB-key door and the boss door, elevators waiting on keys or on the boss, timed and
 * button-driven scenes, and the trophy that wipes the save. RegisterTown registers a Town level
 * whose eight spawn points lie at x = 10 times their index. That lets the player's position after
 * a load reveal which spawn number was used: spawn 3 gives (30, 0, 5). Progress passes between
 * levels through static fields on Player and PixelBoyVillageSpawn and through PlayerPrefs, which
 * the tests set before building and check afterwards.
 */
using UnityEngine;
using Xunit;

/// <summary>Job 4: moving between levels: doors, triggers and the town's spawn points.</summary>
public class LevelChangeTests : GameTest
{
	/// <summary>
	/// Because this helper is named Player, it hides the Player class inside this test class, which
	/// is why the tests reach that class's statics as global::Player.
	/// </summary>
	private static GameObject Player(Vector3 at)
	{
		GameObject ply = PlayerAt(at);
		// CameraScript sets camOn while the map is closed; the doors wait for it.
		CameraScript.camOn = true;
		return ply;
	}

	private static GUITexture Overlay()
	{
		return Make("Fade", typeof(GUITexture)).GetComponent<GUITexture>();
	}

	// The town as its level holds it: the player and PixelBoyVillageSpawn with its spawn points.
	private static void RegisterTown()
	{
		World.RegisterLevel("Town", () => {
			Player(Vector3.zero);
			PixelBoyVillageSpawn spawn = Make("Spawn", typeof(PixelBoyVillageSpawn)).GetComponent<PixelBoyVillageSpawn>();
			// Index i sits at (10 i, 0, 5), so spawnNum 3, 5 and 6 place the player at x 30, 50
			// and 60 in the tests below.
			spawn.spawnPoints = new Transform[8];
			for (int i = 0; i < 8; i++) {
				spawn.spawnPoints[i] = Make("Spawn " + i).transform;
				spawn.spawnPoints[i].position = new Vector3(10 * i, 0, 5);
			}
		});
	}

	/// <summary>
	/// Reads the player of whichever level is current, so callers run a frame after a load before
	/// reading it.
	/// </summary>
	private static Vector3 TownPlayer() { return GameObject.FindWithTag("Player").transform.position; }

	[Fact]
	public void TownDoorSavesFadesAndPutsThePlayerAtItsSpawnPointInTown()
	{
		RegisterTown();
		// Distinct values let each saved key be traced to its source; the saved curHP is expected
		// to equal maxHP's 14.
		global::Player.maxHP = 14;
		global::Player.dunglvl = 2;
		global::Player.score = 900;
		ArmourOnPlane.armSet = 3;
		SceneChangerPro door = null;
		World.Build(() => {
			Player(new Vector3(0, 0, 1));
			door = Make("Door", typeof(SceneChangerPro)).GetComponent<SceneChangerPro>();
			door.saying = "Press 'E' to enter the town";
			door.lvl = "Town";
			door.spawnspot = 3;
			door.blackFade = Overlay();
		});
		World.Run(1.3f);
		Assert.Equal("Press 'E' to enter the town", global::Player.str);
		World.Hold("Player Use", 1);
		World.Frames(2);
		Assert.Equal(14f, PlayerPrefs.GetFloat("MaxHP"));
		Assert.Equal(14f, PlayerPrefs.GetFloat("curHP"));
		Assert.Equal(2f, PlayerPrefs.GetFloat("dung"));
		Assert.Equal(900f, PlayerPrefs.GetFloat("score"));
		Assert.Equal(3, PlayerPrefs.GetInt("armSet"));
		// spawnspot is copied into spawnNum at the press, before any level loads.
		Assert.Equal(3, PixelBoyVillageSpawn.spawnNum);
		// Half a second after the press nothing has loaded and the overlay alpha is mid fade,
		// between 0.3 and 0.7; by 1.1 s Town has loaded.
		World.Run(0.5f);
		Assert.Equal("", World.LoadedLevel);
		Assert.InRange(door.blackFade.color.a, 0.3f, 0.7f);
		World.Run(0.6f);
		Assert.Equal("Town", World.LoadedLevel);
		World.Frames(1);
		// Spawn 3 of RegisterTown's points: (3 × 10, 0, 5).
		Assert.Equal(new Vector3(30, 0, 5), TownPlayer());
	}

	[Fact]
	public void FadeOutDoorSetsTheSpawnAfterItsLoadCallAndTheTownStillReadsIt()
	{
		RegisterTown();
		// With musicVolume at 1, the music source must sit between 0.3 and 0.7 half a second after
		// the press, partway through the fade.
		GlobalSound.musicVolume = 1;
		AudioSource music = null;
		World.Build(() => {
			Player(Vector3.zero);
			music = Make("Music", typeof(AudioSource)).GetComponent<AudioSource>();
			Make("GlobalSounds", typeof(AudioSource));
			SceneChangerFadeOut door = Make("Door", typeof(SceneChangerFadeOut)).GetComponent<SceneChangerFadeOut>();
			door.saying = "Press 'E' to go outside";
			door.lvl = "Town";
			door.spawnspot = 6;
			door.guiTex = Overlay();
		});
		World.Frames(1);
		Assert.Equal("Press 'E' to go outside", global::Player.str);
		World.Hold("Player Use", 1);
		World.Run(0.5f);
		Assert.InRange(music.volume, 0.3f, 0.7f);
		World.Run(0.6f);
		Assert.Equal("Town", World.LoadedLevel);
		// The run is already saved when Town loads, and spawn 6 puts the player at (60, 0, 5).
		Assert.True(PlayerPrefs.HasKey("MaxHP"));
		World.Frames(1);
		Assert.Equal(new Vector3(60, 0, 5), TownPlayer());
	}

	/// <summary>
	/// A doorCode with an Animation, an overlay and three boxes, each box with its own on and off
	/// material, so tests can check which material a box shows.
	/// </summary>
	private static doorCode RgbDoor()
	{
		doorCode door = Make("RGB Door", typeof(doorCode), typeof(Animation)).GetComponent<doorCode>();
		door.you = door.transform;
		door.gui = Overlay();
		door.opa = door.GetComponent<Animation>();
		door.boxes = new Transform[3];
		door.on = new Material[3];
		door.off = new Material[3];
		for (int i = 0; i < 3; i++) {
			door.boxes[i] = Make("Box " + i, typeof(MeshRenderer)).transform;
			door.on[i] = new Material();
			door.off[i] = new Material();
		}
		return door;
	}

	[Fact]
	public void TutorialRgbDoorRefusesWithoutTheThreeKeysAndSavesARunToContinueWithThem()
	{
		doorCode door = null;
		World.Build(() => {
			Player(Vector3.zero);
			door = RgbDoor();
			// special marks the tutorial door of this test; the boss test sets bossB instead.
			door.special = true;
		});
		World.Hold("Player Use", 1);
		World.Frames(3);
		Assert.Equal("You need to collect and build the RGB key first!", global::Player.str);
		Assert.False(door.stt);
		// With all three key flags set, one frame later the third box must show its on material
		// and the prompt must change.
		global::Player.dungeonKey = global::Player.dungeonKey2 = global::Player.dungeonKey3 = true;
		World.Frames(1);
		Assert.Same(door.on[2], door.boxes[2].renderer.sharedMaterial);
		Assert.Equal("Press 'E' to use RGB Key.", global::Player.str);
		World.Hold("Player Use", 1);
		// 3.5 s after use no level has loaded, but the tutorial achievement is already saved and
		// recorded; Town follows within one more second, with Start saved as 1.
		World.Run(3.5f);
		Assert.Equal("", World.LoadedLevel);
		Assert.Equal(1, PlayerPrefs.GetInt("Ach_CompletedTutorial"));
		Assert.Contains("ACH_SINCE1903", Steamworks.Achieved);
		World.Run(1);
		Assert.Equal("Town", World.LoadedLevel);
		Assert.Equal(1, PlayerPrefs.GetInt("Start"));
	}

	[Fact]
	public void BossDoorGoesBackToTownAtSpawnFiveOneFloorUp()
	{
		RegisterTown();
		global::Player.dungeonKey = global::Player.dungeonKey2 = global::Player.dungeonKey3 = true;
		// The boss door must raise dunglvl from 3 to 4 and land the player on spawn 5, at (50, 0,
		// 5).
		global::Player.dunglvl = 3;
		World.Build(() => {
			Player(Vector3.zero);
			RgbDoor().bossB = true;
		});
		World.Hold("Player Use", 1);
		World.Run(4.5f);
		Assert.Equal("Town", World.LoadedLevel);
		Assert.Equal(4f, global::Player.dunglvl);
		Assert.Equal(1, PlayerPrefs.GetInt("Start"));
		World.Frames(1);
		Assert.Equal(new Vector3(50, 0, 5), TownPlayer());
	}

	[Fact]
	public void BossExitElevatorWaitsForTheKeysAndFrankElevatorForTheBoss()
	{
		Transform lift = null, frank = null;
		World.Build(() => {
			lift = Make("Lift", typeof(BossExitElevator)).transform;
			// Without the keys the lift, placed at y 6, is expected at -20 after a second, and
			// Frank's lift waits at 100.
			lift.position = new Vector3(0, 6, 0);
			frank = Make("Frank lift", typeof(FrankElevator)).transform;
		});
		World.Run(1);
		Assert.Equal(-20f, lift.position.y);
		Assert.Equal(100f, frank.position.y);
		// With the keys set and enemyHP at 0, one frame brings the lift back near 6 (5.9 to 6),
		// and three seconds lower it to 0 while Frank's lift reaches -0.16.
		global::Player.dungeonKey = global::Player.dungeonKey2 = global::Player.dungeonKey3 = true;
		AIBossFrank.enemyHP = 0;
		World.Frames(1);
		Assert.InRange(lift.position.y, 5.9f, 6f);
		World.Run(3);
		Assert.Equal(0f, lift.position.y);
		Assert.Equal(-0.16f, frank.position.y);
	}

	[Fact]
	public void EachTriggerLoadsItsLevel()
	{
		// Near the dungeon entrance and the rope, "Player Use" loads.
		World.Build(() => {
			Player(Vector3.zero);
			GetIntoDungeon entry = Make("Entrance", typeof(GetIntoDungeon)).GetComponent<GetIntoDungeon>();
			// you is the entrance's own transform, and the player stands at the same origin.
			entry.you = entry.transform;
		});
		World.Frames(1);
		Assert.Equal("Press 'E' to Enter the Dungeon.", global::Player.str);
		World.Hold("Player Use", 1);
		World.Frames(2);
		Assert.Equal("SceneOne", World.LoadedLevel);
		World.Build(() => {
			Player(Vector3.zero);
			Make("Rope", typeof(BackToTownRope));
		});
		World.Hold("Player Use", 1);
		World.Frames(2);
		Assert.Equal("Tutorial Scene", World.LoadedLevel);

		// Timed scenes load when their time is up.
		World.Build(() => {
			// With lengthy 2, Tutorial Scene is still loaded at 1.9 s, and Village Interior has
			// replaced it by 2.1 s.
			Make("Intro", typeof(TimedStart_P)).GetComponent<TimedStart_P>().lengthy = 2;
		});
		World.Run(1.9f);
		Assert.Equal("Tutorial Scene", World.LoadedLevel);
		World.Run(0.2f);
		Assert.Equal("Village Interior", World.LoadedLevel);
		// Left with no fields set, the movie loads MainMenuUI within 4.1 s.
		World.Build(() => Make("Movie", typeof(MEMOVIEWATCh)));
		World.Run(4.1f);
		Assert.Equal("MainMenuUI", World.LoadedLevel);

		// The end screens load on their button: Moby's back to town at spawn 5.
		World.Build(() => Make("Beaten", typeof(MobyBeatt)));
		World.Frames(1);
		// End-screen buttons are clicked below the screen centre (640, 360): 310 pixels down for
		// MobyBeatt and 210 for the score steal screen.
		World.Click(640, 360 + 310);
		World.Frames(2);
		Assert.Equal("Town", World.LoadedLevel);
		Assert.Equal(5, PixelBoyVillageSpawn.spawnNum);
		// A score of 1000 is expected to drop to 0 within a second while the text shows 600; the
		// button then loads SceneOne.
		global::Player.score = 1000;
		SpecialScoreStealScene steal = null;
		World.Build(() => {
			steal = Make("Steal", typeof(SpecialScoreStealScene), typeof(GUIText)).GetComponent<SpecialScoreStealScene>();
			steal.score = steal.GetComponent<GUIText>();
		});
		World.Run(1);
		Assert.Equal(0f, global::Player.score);
		Assert.Equal("600", steal.score.text);
		World.Click(640, 360 + 210);
		World.Frames(2);
		Assert.Equal("SceneOne", World.LoadedLevel);
	}

	[Fact]
	public void TouchingTheTrophyResetsTheSaveAndReturnsToTheMainMenu()
	{
		// Non-default saved values make the reset visible: MaxHP 40 goes back to 10, and AC and
		// pup4 go back to 0.
		PlayerPrefs.SetFloat("MaxHP", 40);
		PlayerPrefs.SetInt("AC", 3);
		PlayerPrefs.SetFloat("pup4", 2);
		World.Build(() => {
			Player(Vector3.zero);
			GameEndScript trophy = Make("Trophy", typeof(GameEndScript)).GetComponent<GameEndScript>();
			trophy.gui = Overlay();
			trophy.goal = Make("Goal");
			trophy.goal.transform.position = new Vector3(0, 0, 10);
			trophy.congrats = Make("Congrats");
			trophy.outerHandle = Make("Handle").transform;
			trophy.threshold = 2;
		});
		World.Frames(1);
		Assert.Equal("Press 'E' to touch the trophy", global::Player.str);
		World.Hold("Player Use", 1);
		World.Frames(2);
		Assert.Equal(10f, PlayerPrefs.GetFloat("MaxHP"));
		Assert.Equal(0, PlayerPrefs.GetInt("AC"));
		Assert.Equal(0f, PlayerPrefs.GetFloat("pup4"));
		// The main menu must load between 14.5 s and 15.1 s after the touch.
		World.Run(14.5f);
		Assert.Equal("", World.LoadedLevel);
		World.Run(0.6f);
		Assert.Equal("MainMenuUI", World.LoadedLevel);
	}
}
