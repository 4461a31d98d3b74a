/*
 * Exercises the dungeon doors and puzzle rooms: the door switch, the beam switch and beam doors,
 * antenna beams, the time-stop door, the trap room, the conveyor and the light door. Each test
 * builds one room in World.Build and presses Use or Shoot with World.Hold. World.Contact stands in
 * for physics contacts. Positions, prompt text in Player.str and statics such as
 * SafeDoorScript.ready, BeamSwitchRoom.open and Player.score are then checked over time. Rooms
 * talk to the rest of the game only through these statics, which GameTest puts back before every
 * test.
 */
using UnityEngine;
using Xunit;

/// <summary>Job 18: doors and puzzle rooms, as a dungeon room holds them.</summary>
public class DoorTests : GameTest
{
	/// <summary>
	/// A named object with a ParticleSystem, to fill the spark and glow slots the door scripts are
	/// given.
	/// </summary>
	private static ParticleSystem Particles(string name)
	{
		return Make(name, typeof(ParticleSystem)).GetComponent<ParticleSystem>();
	}

	/// <summary>
	/// With the player 0.5 away, the prompt shows. One Use press raises the doors to about 3 and
	/// the lift to 16–18 within 1.5 s while the room is still not ready. By about 3.1 s the room is
	/// ready, and the bar and lift are destroyed. A later press does not move the doors further.
	/// </summary>
	[Fact]
	public void UseNearTheDoorRaisesDoorsAndLiftThenTheRoomIsReady()
	{
		NewDoorOpenScript door = null;
		GameObject doors = null, lift = null, bar = null;
		World.Build(() => {
			PlayerAt(new Vector3(0.5f, 0, 0), typeof(BoxCollider));
			doors = Make("Doors");
			lift = Make("Lift");
			bar = Make("Bar");
			door = Make("Door switch", typeof(NewDoorOpenScript)).GetComponent<NewDoorOpenScript>();
			door.doors = doors.transform;
			door.part1 = Particles("Sparks 1");
			door.part2 = Particles("Sparks 2");
			door.bar = bar;
			door.other = Make("Blocker");
			door.liftBoo = true;
			door.lift = lift;
		});
		// Set after Build so the test sees the door script put it back to false on its own.
		SafeDoorScript.ready = true;
		World.Frames(2);
		Assert.False(SafeDoorScript.ready);
		Assert.Equal("Press 'E' to open the doors to the dungeon.", global::Player.str);
		World.Hold("Player Use", 1);
		World.Run(1.5f);
		Assert.InRange(doors.transform.position.y, 2.8f, 3.2f);
		Assert.InRange(lift.transform.position.y, 16f, 18f);
		Assert.False(SafeDoorScript.ready);
		World.Run(1.6f);
		Assert.True(SafeDoorScript.ready);
		// Unity's == reports a destroyed object as null, which Assert.Null would not see; the same
		// holds for the other Assert.True(x == null) checks.
		Assert.True(bar == null);
		Assert.True(lift == null);
		float top = doors.transform.position.y;
		World.Hold("Player Use", 1);
		World.Run(0.5f);
		Assert.Equal(top, doors.transform.position.y);
	}

	/// <summary>
	/// At x 3 the player is out of reach: 4 s after a press the doors are still at y 0 and the room
	/// never becomes ready.
	/// </summary>
	[Fact]
	public void UseOutOfReachOfTheDoorDoesNothing()
	{
		NewDoorOpenScript door = null;
		World.Build(() => {
			PlayerAt(new Vector3(3, 0, 0), typeof(BoxCollider));
			door = Make("Door switch", typeof(NewDoorOpenScript)).GetComponent<NewDoorOpenScript>();
			door.doors = Make("Doors").transform;
			door.part1 = Particles("Sparks 1");
			door.part2 = Particles("Sparks 2");
		});
		World.Hold("Player Use", 1);
		World.Run(4);
		Assert.Equal(0f, door.doors.position.y);
		Assert.False(SafeDoorScript.ready);
	}

	/// <summary>
	/// Beam doors stand at x 20 and x 30. Standing on door 0, the player gets the locked text (two
	/// trailing spaces included), and Use leaves the door in place. Near the switch at (0,0,1), two
	/// presses must give 5000 score only once, open the room, set lights1 to 1.6 and leave exactly
	/// one "Switch on(Clone)". After that, each door shows the enlightened prompt, and Use destroys
	/// its door object and sets open.
	/// </summary>
	[Fact]
	public void BeamSwitchScoresOnceAndUnlocksEveryBeamDoor()
	{
		GameObject ply = null, switchRoom = null;
		BeamDoorScript[] doors = new BeamDoorScript[2];
		GameObject spark = Prefab("Switch on");
		GameObject doorOn = Prefab("Door on");
		World.Build(() => {
			ply = PlayerAt(new Vector3(20, 0, 0), typeof(BoxCollider));
			BeamSwitchRoom room = Make("Switch room", typeof(BeamSwitchRoom)).GetComponent<BeamSwitchRoom>();
			room.swtch = Make("Switch").transform;
			room.lights1 = Make("Light 1", typeof(Light)).GetComponent<Light>();
			room.lights2 = Make("Light 2", typeof(Light)).GetComponent<Light>();
			room.onState = spark;
			room.offState = Make("Switch off");
			switchRoom = room.gameObject;
			for (int i = 0; i < 2; i++) {
				doors[i] = Make("Beam door " + i, typeof(BeamDoorScript)).GetComponent<BeamDoorScript>();
				doors[i].transform.position = new Vector3(20 + 10 * i, 0, 0);
				doors[i].door = Make("Door " + i);
				doors[i].off = Make("Off " + i);
				doors[i].on = doorOn;
			}
		});
		World.Frames(2);
		Assert.Equal("This door can be unlocked from another location  ", global::Player.str);
		World.Hold("Player Use", 1);
		World.Frames(2);
		Assert.True(doors[0].door != null);
		ply.transform.position = new Vector3(0, 0, 1);
		World.Hold("Player Use", 1);
		World.Frames(2);
		World.Hold("Player Use", 1);
		World.Frames(2);
		Assert.Equal(5000f, global::Player.score);
		Assert.True(BeamSwitchRoom.open);
		Assert.Equal(1.6f, switchRoom.GetComponent<BeamSwitchRoom>().lights1.intensity);
		// Assert.Single with a filter fails on zero or on two switch clones, so the second press
		// may not spawn again.
		Assert.Single(Object.FindObjectsOfType(typeof(Transform)), t => ((Transform)t).name == "Switch on(Clone)");
		for (int i = 0; i < 2; i++) {
			ply.transform.position = doors[i].transform.position;
			World.Frames(1);
			Assert.Equal("The enlightened few press 'E'.", global::Player.str);
			World.Hold("Player Use", 1);
			World.Frames(2);
			Assert.True(doors[i].door == null);
			Assert.True(doors[i].open);
		}
	}

	/// <summary>
	/// Four antennas each hold up one beam. In stage 1 every beam sits at 43. After three bullet
	/// contacts on antenna 0, stage 2 gives antHeaps 6 and lowers beams 2 and 3 to 0.5 while beams
	/// 0 and 1 stay up. One more contact gives anteON 1 and brings every beam down.
	/// </summary>
	[Fact]
	public void InStageTwoABeamComesDownOnlyWhileBothItsAntennasAreBackOn()
	{
		Beams beams = null;
		GameObject bullet = null;
		World.Build(() => {
			beams = Make("Beams", typeof(Beams)).GetComponent<Beams>();
			beams.obj = new GameObject[4];
			beams.beam = new GameObject[4];
			beams.check = new bool[4];
			for (int i = 0; i < 4; i++) {
				beams.obj[i] = Make("Antenna " + i, typeof(BoxCollider), typeof(Antenna));
				beams.beam[i] = Make("Beam " + i);
			}
			bullet = Make("Bullet", typeof(BoxCollider));
			bullet.tag = "bullet";
		});
		MobyRichardFightControl.stage = 1;
		World.Frames(1);
		Assert.All(beams.beam, b => Assert.Equal(43f, b.transform.position.y));
		// Two bullets put antenna 0 off: in stage 2 beams 0 (antennas 0, 1) and 1 (0, 2) stay up.
		World.Contact(bullet, beams.obj[0]);
		World.Contact(bullet, beams.obj[0]);
		World.Contact(bullet, beams.obj[0]);
		MobyRichardFightControl.stage = 2;
		World.Frames(1);
		Assert.Equal(6f, MobyRichardFightControl.antHeaps);
		// ConvertAll lists the four heights in beam order, so the expected array reads beam 0 to
		// beam 3.
		Assert.Equal(new[] { 43f, 43f, 0.5f, 0.5f }, System.Array.ConvertAll(beams.beam, b => b.transform.position.y));
		// A bullet turns it back on, and every beam comes down.
		World.Contact(bullet, beams.obj[0]);
		World.Frames(1);
		Assert.Equal(1f, MobyRichardFightControl.anteON);
		Assert.All(beams.beam, b => Assert.Equal(0.5f, b.transform.position.y));
	}

	/// <summary>
	/// The door is set to need a chest opened, a crafted power up and the red key, with require 2.
	/// Each press shows the first unmet need. After the key, the doors shake up to about 0.75 in
	/// one second and then stop at about 1.5. By then check is set, the shaker is off and the
	/// blocker has moved to y 100.
	/// </summary>
	[Fact]
	public void TimeStopDoorWaitsForItsChestCraftAndRedKey()
	{
		TimeStopDoorSystem door = null;
		GameObject other = null;
		World.Build(() => {
			PlayerAt(Vector3.zero, typeof(BoxCollider));
			door = Make("Chest door", typeof(TimeStopDoorSystem)).GetComponent<TimeStopDoorSystem>();
			door.doors = Make("Doors").transform;
			door.part1 = Particles("Sparks");
			other = Make("Blocker");
			door.other = other;
			door.doorDD = true;
			door.redKey = true;
			door.require = 2;
		});
		World.Frames(1);
		World.Hold("Player Use", 1);
		World.Frames(2);
		Assert.Equal("You must open a chest before this door will open.", global::Player.str);
		// oneChest equal to require meets the chest need; the prompt moves on next frame without a
		// press.
		TimeStopDoorSystem.oneChest = 2;
		World.Frames(1);
		Assert.Equal("You must first craft a power up before this door will open.", global::Player.str);
		TimeStopDoorSystem.superSpecial = false;
		World.Hold("Player Use", 1);
		World.Frames(2);
		Assert.Equal("Collect the red key piece before this door will open.", global::Player.str);
		Assert.False(door.on);
		global::Player.dungeonKey = true;
		World.Hold("Player Use", 1);
		World.Run(1);
		Assert.True(CScript2.doorShaker);
		Assert.InRange(door.doors.position.y, 0.7f, 0.8f);
		World.Run(1.2f);
		Assert.True(door.check);
		Assert.False(CScript2.doorShaker);
		Assert.Equal(100f, other.transform.position.y);
		Assert.InRange(door.doors.position.y, 1.45f, 1.55f);
	}

	/// <summary>
	/// With dunglvl 1, spawnRate[1] of 5 s and enemy[1], the snake, are used; no bat ever spawns.
	/// Standing at x 1 for 2.1 s closes the room, dropping the doors to about -4.2. The room stays
	/// closed after the player leaves. At 1 + 2.1 + 7.9 = 11 s, two snakes have come. The doors
	/// rise by 13 s and 10000 is awarded once.
	/// </summary>
	[Fact]
	public void TrapRoomClosesSpawnsAnEnemyPerLevelRateThenOpensAndAwards10000()
	{
		ZeldaRoomScript room = null;
		GameObject ply = null;
		GameObject[] enemies = { Prefab("Bat"), Prefab("Snake") };
		World.Build(() => {
			ply = PlayerAt(new Vector3(10, 0, 0), typeof(BoxCollider));
			room = Make("Trap room", typeof(ZeldaRoomScript)).GetComponent<ZeldaRoomScript>();
			room.doors = Make("Doors").transform;
			room.part0 = Particles("p0");
			room.part1 = Particles("p1");
			room.part2 = Particles("p2");
			room.part3 = Particles("p3");
			room.purp = Particles("purple");
			room.spawnRate = new float[] { 1, 5 };
			room.enemy = enemies;
			room.closeD = 10;
			room.finals = 12;
		});
		global::Player.dunglvl = 1;
		World.Run(1);
		Assert.False(room.on);
		ply.transform.position = new Vector3(1, 0, 0);
		World.Run(2.1f);
		Assert.True(room.on);
		Assert.InRange(room.doors.position.y, -4.3f, -4.1f);
		ply.transform.position = new Vector3(10, 0, 0);
		World.Run(7.9f);
		// timer2 counts from the level start: spawns at 5 s and 10 s, while the doors are down.
		Assert.Equal(2, LoadingScript.monsta);
		Assert.NotNull(GameObject.Find("Snake(Clone)"));
		Assert.Null(GameObject.Find("Bat(Clone)"));
		World.Run(2);
		Assert.InRange(room.doors.position.y, -0.3f, 0.3f);
		Assert.Equal(0f, global::Player.score);
		World.Run(0.2f);
		Assert.Equal(10000f, global::Player.score);
		Assert.False(room.on);
		World.Run(1);
		Assert.Equal(10000f, global::Player.score);
	}

	/// <summary>
	/// Belt speeds 4 and -2 reach the player as moveXsand 2 and moveZsand -1. Once the crate is the
	/// last to touch the belt, nothing is written.
	/// </summary>
	[Fact]
	public void ConveyorPushesOnlyWhileThePlayerIsTheLastToTouchIt()
	{
		MovableTrigger belt = null;
		GameObject ply = null, crate = null;
		World.Build(() => {
			ply = PlayerAt(Vector3.zero, typeof(BoxCollider));
			crate = Make("Crate", typeof(BoxCollider));
			belt = Make("Belt", typeof(BoxCollider), typeof(MovableTrigger)).GetComponent<MovableTrigger>();
			belt.GetComponent<BoxCollider>().isTrigger = true;
			belt.xspeed = 4;
			belt.zspeed = -2;
		});
		World.Contact(ply, belt.gameObject);
		World.Frames(1);
		Assert.Equal(2f, global::Player.moveXsand);
		Assert.Equal(-1f, global::Player.moveZsand);
		// Zeroed so the next check shows the crate's contact did not set it again.
		global::Player.moveXsand = 0;
		World.Contact(crate, belt.gameObject);
		World.Frames(1);
		Assert.Equal(0f, global::Player.moveXsand);
	}

	/// <summary>
	/// A LightGlobal with no lights in the scene; the door still prompts, and one Use press
	/// destroys it.
	/// </summary>
	[Fact]
	public void LightDoorOpensOnUseAsNothingCountsTheLights()
	{
		GameObject door = null;
		World.Build(() => {
			PlayerAt(new Vector3(1, 0, 0), typeof(BoxCollider));
			Make("Lights", typeof(LightGlobal));
			door = Make("Light door", typeof(LightDoorScript));
		});
		World.Run(1);
		Assert.Equal("Press e to open door.", global::Player.str);
		World.Hold("Player Use", 1);
		World.Frames(2);
		Assert.True(door == null);
	}
}
