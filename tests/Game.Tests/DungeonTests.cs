/*
 * Tests dungeon generation and the level scripts around it by building a scene inside World.Build,
 * advancing frames or time, and inspecting the copies the game code instantiated. Generator gives
 * a RandomGenerationCode named placeholder prefabs for every tile family. Spawned collects the
 * instantiated objects, Kind reduces each one to its prefab family, and Tile maps it to an x/z
 * grid cell, so the assertions can talk about rooms by family and cell. Player.dunglvl is set
 * before each build because the floor size and the shop and treasure variants depend on it, as the
 * level 0, 9, 16 and 17 tests show. The remaining tests cover PrefabSwap, the switch pistons,
 * BigRoomPiston, corridor chaining and per-act art.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Job 8: dungeon generation, RandomGenerationCode on the dungeon level's generator object.</summary>
public class DungeonTests : GameTest
{
	// Placeholder tiles: n prefabs named name0, name1, ... tagged "room".
	private static GameObject[] Tiles(string name, int n)
	{
		// The trailing index in each name lets Kind recover the family, and lets a test tell two
		// variants of one family apart by their full names.
		GameObject[] tiles = new GameObject[n];
		for (int i = 0; i < n; i++) {
			tiles[i] = Prefab(name + i);
			// BigRoomPiston's test gives the same "room" tag to the tile it expects to see
			// removed.
			tiles[i].tag = "room";
		}
		return tiles;
	}

	private static RandomGenerationCode Generator(int sideBots = 3, int fillers = 20)
	{
		RandomGenerationCode gen = null;
		// Every array is assigned inside the build callback, before the generator starts. The
		// floor already exists when Generator returns, since tests read Spawned straight after it.
		World.Build(() => {
			gen = Make("Generator", typeof(RandomGenerationCode)).GetComponent<RandomGenerationCode>();
			gen.cornerTL = Tiles("cornerTL", 2);
			gen.cornerTR = Tiles("cornerTR", 2);
			gen.cornerBL = Tiles("cornerBL", 2);
			gen.cornerBR = Tiles("cornerBR", 2);
			// The filler array holds twenty variants by default. The filler test relies on that
			// spread to see different names in one column.
			gen.filler = Tiles("filler", fillers);
			gen.filler2 = Tiles("fillerB", 29);
			gen.sideTop = Tiles("sideTop", 3);
			gen.sideBot = Tiles("sideBot", sideBots);
			gen.sideBot2 = Tiles("sideBotB", 3);
			gen.sideLeft = Tiles("sideLeft", 3);
			gen.sideRight = Tiles("sideRight", 3);
			gen.bigRoomL = Tiles("bigRoomL", 1);
			gen.bigRoomR = Tiles("bigRoomR", 1);
			gen.bigRoomRS = Tiles("bigRoomRS", 1);
			gen.bigRoomT = Tiles("bigRoomT", 1);
			gen.bigRoomTS = Tiles("bigRoomTS", 1);
			gen.bigRoomB = Tiles("bigRoomB", 1);
			gen.bigRoomF = Tiles("bigRoomF", 1);
			// The shop and treasure families come in one prefab per tier. The later-level tests
			// find the tier by full name, such as VenderA3 or TRoom5.
			gen.Vender = Prefab("Vender");
			gen.VenderA2 = Prefab("VenderA2");
			gen.VenderA3 = Prefab("VenderA3");
			gen.VenderA4 = Prefab("VenderA4");
			gen.TRoom = Prefab("TRoom");
			gen.TRoom2 = Prefab("TRoom2");
			gen.TRoom3 = Prefab("TRoom3");
			gen.TRoom4 = Prefab("TRoom4");
			gen.TRoom5 = Prefab("TRoom5");
			gen.beamSwitchR = Prefab("beamSwitchR");
			gen.beamSwitchT = Prefab("beamSwitchT");
			gen.darkRoom = Prefab("darkRoom");
			gen.keyK = Prefab("keyK");
			gen.keyG = Prefab("keyG");
			gen.keyB = Prefab("keyB");
		});
		return gen;
	}

	private static List<GameObject> Spawned()
	{
		// Only instantiated copies carry the "(Clone)" suffix. The generator object, the
		// Make-built objects and the prefab templates are therefore left out.
		return GameObject.FindObjectsOfType(typeof(Transform)).Select(t => ((Transform)t).gameObject)
			.Where(g => g.name.EndsWith("(Clone)")).ToList();
	}

	/// <summary>
	/// For example, "filler12(Clone)" becomes "filler12" and then "filler", and "VenderA3(Clone)"
	/// becomes "VenderA". Only trailing digits are trimmed, so "beamSwitchR" keeps its R.
	/// </summary>
	private static string Kind(GameObject g) { return g.name.Replace("(Clone)", "").TrimEnd("0123456789".ToCharArray()); }

	/// <summary>
	/// The Vector2's y holds world z, so (40, 40) is the far corner of the x/z grid. The height is
	/// dropped.
	/// </summary>
	private static Vector2 Tile(GameObject g) { return new Vector2(g.transform.position.x, g.transform.position.z); }

	[Fact]
	public void FirstLevelLaysAFiveByFiveFloorAndHidesThreeKeys()
	{
		Player.dunglvl = 0;
		RandomGenerationCode gen = Generator();
		// Filtering on y == 0 keeps only floor tiles. The darkRoom copies counted below must sit
		// off that plane, or this count would be above 25.
		List<GameObject> rooms = Spawned().Where(g => g.transform.position.y == 0).ToList();
		// At level 0 the floor is a 5 × 5 grid, and LoadingScript.rooms reports all 25 cells.
		Assert.Equal(25, LoadingScript.rooms);
		Assert.Equal(25, rooms.Count);
		// Distinct cells prove that no two tiles share a grid position.
		Assert.Equal(25, rooms.Select(Tile).Distinct().Count());
		// Tiles are spaced 10 apart from 0 to 40, giving five columns and five rows.
		Assert.All(rooms, r => Assert.True(r.transform.position.x % 10 == 0 && r.transform.position.x <= 40 && r.transform.position.z % 10 == 0 && r.transform.position.z <= 40));
		// Cell (0, 0) takes a bottom-left corner and (40, 40) a top-right one, so x grows
		// rightward and z grows upward.
		Assert.Equal("cornerBL", Kind(rooms.Single(r => Tile(r) == new Vector2(0, 0))));
		Assert.Equal("cornerTR", Kind(rooms.Single(r => Tile(r) == new Vector2(40, 40))));
		GameObject shop = rooms.Single(r => Kind(r) == "Vender");
		GameObject treasure = rooms.Single(r => Kind(r) == "TRoom");
		GameObject beam = rooms.Single(r => Kind(r).StartsWith("beamSwitch"));
		// The shop stays in the inner columns (x from 10 to 30), and the treasure room stays in
		// the inner rows by z.
		Assert.InRange(Tile(shop).x, 10, 30);
		Assert.InRange(Tile(treasure).y, 10, 30);
		// The beam switch sits on the top row or the right column. Its Kind is "beamSwitchR" or
		// "beamSwitchT", which is why StartsWith is used.
		Assert.True(Tile(beam).x == 40 || Tile(beam).y == 40);
		List<GameObject> dark = Spawned().Where(g => Kind(g) == "darkRoom").ToList();
		// 23 = 25 cells minus the shop and the beam switch. The next two lines check that those
		// two are the uncovered ones.
		Assert.Equal(23, dark.Count);
		Assert.DoesNotContain(Tile(shop), dark.Select(Tile));
		Assert.DoesNotContain(Tile(beam), dark.Select(Tile));

		// The keys appear only after two more frames, so they are placed after the floor is laid,
		// not during the build.
		World.Frames(2);
		List<GameObject> keys = Spawned().Where(g => Kind(g).StartsWith("key")).ToList();
		Assert.Equal(3, keys.Count);
		// Keys are compared by grid cell only, so a key above the start corner or the shop still
		// fails.
		Assert.All(keys, k => Assert.NotEqual(new Vector2(0, 0), Tile(k)));
		Assert.All(keys, k => Assert.NotEqual(Tile(shop), Tile(k)));
		// World.Log entries beginning with "error" record logged errors, so this catches failures
		// that did not throw.
		Assert.DoesNotContain(World.Log, l => l.StartsWith("error"));
	}

	[Fact]
	public void InteriorTilesBesideTheEdgeColumnsDrawTheirOwnFiller()
	{
		Player.dunglvl = 0;
		Generator();
		// Columns 1 and 3 once reused the bottom edge's index down the whole column.
		List<string> fillers = Spawned().Where(g => Kind(g) == "filler" && (g.transform.position.x == 10 || g.transform.position.x == 30))
			.Select(g => g.name).ToList();
		// The failure message lists the names that were drawn.
		Assert.True(fillers.Distinct().Count() > 2, string.Join(", ", fillers));
	}

	[Fact]
	public void LaterLevelsPickTheirTiersShopAndTreasureRoomOnALargerFloor()
	{
		// At level 9 the floor grows to 7 × 7, giving 49 cells.
		Player.dunglvl = 9;
		Generator();
		List<string> kinds = Spawned().Select(Kind).ToList();
		Assert.Equal(49, LoadingScript.rooms);
		Assert.Equal(49, Spawned().Count(g => g.transform.position.y == 0));
		// Kind trims the tier digit, so "VenderA" matches VenderA2 to VenderA4. The Single on the
		// full name pins tier 3.
		Assert.Contains("VenderA", kinds);
		Assert.Contains("TRoom", kinds);
		Assert.Single(Spawned(), g => g.name == "VenderA3(Clone)");
		Assert.Single(Spawned(), g => g.name == "TRoom3(Clone)");
	}

	[Fact]
	public void TheFifthActsFloorsHaveTheirTreasureRoomAndAShop()
	{
		foreach (int level in new[] { 16, 17 }) {
			// Reset clears the previous level's copies, so each Single sees only the current
			// floor.
			World.Reset();
			Player.dunglvl = level;
			Generator();
			Assert.Single(Spawned(), g => g.name == "TRoom5(Clone)");
			Assert.Single(Spawned(), g => g.name == "VenderA4(Clone)");
		}
	}

	[Fact]
	public void PrefabSwapPutsTheActsPrefabInThePlaceholdersPose()
	{
		Player.dunglvl = 9;
		GameObject place = null;
		World.Build(() => {
			place = Make("Torch", typeof(PrefabSwap));
			place.transform.position = new Vector3(3, 0, 7);
			place.transform.rotation = Quaternion.Euler(0, 90, 0);
			PrefabSwap swap = place.GetComponent<PrefabSwap>();
			swap.actTwoPrefab = Prefab("TorchTwo");
			swap.actThreePrefab = Prefab("TorchThree");
			swap.actFourPrefab = Prefab("TorchFour");
			swap.actFivePrefab = Prefab("TorchFive");
		});
		World.Frames(1);
		// Unity's == reports a destroyed object as null, so the placeholder is gone after one
		// frame.
		Assert.True(place == null);
		GameObject three = GameObject.Find("TorchThree(Clone)");
		Assert.Equal(new Vector3(3, 0, 7), three.transform.position);
		// The swapped-in copy keeps the placeholder's yaw of 90°, checked to three decimals.
		Assert.Equal(90, three.transform.eulerAngles.y, 3);
		// At level 9 only the act-three prefab is used. The act-two prefab is never instantiated.
		Assert.Null(GameObject.Find("TorchTwo(Clone)"));
	}

	private static GameObject Arno(float x, float z)
	{
		GameObject a = Make("Arno");
		// The switch pistons look for arnos by this tag when deciding which markers are taken.
		a.tag = "arno";
		a.transform.position = new Vector3(x, 0, z);
		return a;
	}

	private static GameObject[] Markers(params float[] xs)
	{
		// Markers lie along x at z 0, each one a separate object whose position the switch reads.
		return xs.Select(x => { GameObject m = Make("Marker"); m.transform.position = new Vector3(x, 0, 0); return m; }).ToArray();
	}

	// The four-marker switch: markers at x 0, 10, 20 and 30, ten rewards and its drop.
	private static SwitchPiston FourSwitch()
	{
		// The parallel arrays are all sized to match the four markers.
		SwitchPiston four = Make("Switch", typeof(SwitchPiston)).GetComponent<SwitchPiston>();
		four.trans = Markers(0, 10, 20, 30);
		four.checks = new bool[4];
		four.closestEnemy = new GameObject[4];
		four.dist = new float[4];
		four.dister = new float[4];
		four.spawns = Enumerable.Range(0, 10).Select(i => Prefab("FourReward" + i)).ToArray();
		four.fourDrop = Prefab("FourDrop");
		return four;
	}

	[Fact]
	public void SwitchPistonsSpawnTheRewardOfTheOccupiedMarkers()
	{
		SwitchPiston four = null;
		PSwitchPiston two = null;
		SideSwitchPuston side = null;
		GameObject arno1 = null, arno3 = null, arnoP = null, arnoS = null, filler = null;
		World.Build(() => {
			four = FourSwitch();
			four.filler = filler = Make("Filler");
			// arno1 stands 0.3 off marker 10, and arno3 stands 0.5 off marker 30 along z, so
			// occupancy tolerates small offsets.
			arno1 = Arno(10.3f, 0);
			arno3 = Arno(30, 0.5f);
			two = Make("PSwitch", typeof(PSwitchPiston)).GetComponent<PSwitchPiston>();
			// The two-marker switch sits at x 100 and 110, well apart from the four switch, so
			// their arnos cannot be confused.
			two.trans = Markers(100, 110);
			two.checks = new bool[2];
			two.closestEnemy = new GameObject[2];
			two.dist = new float[2];
			two.dister = new float[2];
			two.spawns = Enumerable.Range(0, 3).Select(i => Prefab("TwoReward" + i)).ToArray();
			two.fourDrop = Prefab("TwoDrop");
			// Only marker 100 is taken, giving the two switch's spawns[0].
			arnoP = Arno(100, 0);
			side = Make("SideSwitch", typeof(SideSwitchPuston)).GetComponent<SideSwitchPuston>();
			side.trans = Markers(200)[0];
			side.spawns = Prefab("SideReward");
			arnoS = Arno(200, 0.2f);
		});
		// 1.2 s lets every switch finish its delay before the rewards are checked.
		World.Run(1.2f);
		// Markers 1 and 3 taken: the true, false, true, false pattern gives spawns[0].
		Assert.NotNull(GameObject.Find("FourReward0(Clone)"));
		// Exactly one reward is spawned, not one per occupied marker.
		Assert.Equal(1, GameObject.FindObjectsOfType(typeof(Transform)).Count(t => ((Transform)t).name.StartsWith("FourReward")));
		// The arnos on the markers and the four switch's filler are destroyed once the reward
		// appears.
		Assert.True(arno1 == null && arno3 == null && filler == null);
		Assert.NotNull(GameObject.Find("TwoReward0(Clone)"));
		Assert.True(arnoP == null);
		Assert.NotNull(GameObject.Find("SideReward(Clone)"));
		Assert.True(arnoS == null);
		Assert.DoesNotContain(World.Log, l => l.StartsWith("error"));
	}

	[Fact]
	public void SwitchPistonsWithNoMarkerTakenDropTheirFourDrop()
	{
		World.Build(() => {
			FourSwitch();
			// An arno exists but stands far from every marker, so no marker counts as taken.
			Arno(50, 50);
		});
		World.Run(1.2f);
		Assert.NotNull(GameObject.Find("FourDrop(Clone)"));
		Assert.Null(GameObject.Find("FourReward0(Clone)"));
	}

	[Fact]
	public void BigRoomPistonRemovesOnlyTheRoomItStandsOn()
	{
		GameObject under = null, beside = null;
		World.Build(() => {
			// The piston stands half a unit off the room at z 10. The room at z 20 is ten units
			// away and stays.
			Make("Piston", typeof(BigRoomPiston)).transform.position = new Vector3(20, 0, 10.5f);
			under = Make("Filler");
			under.tag = "room";
			under.transform.position = new Vector3(20, 0, 10);
			beside = Make("Filler");
			beside.tag = "room";
			beside.transform.position = new Vector3(20, 0, 20);
		});
		World.Frames(2);
		Assert.True(under == null);
		Assert.False(beside == null);
	}

	// A corridor piece leading north (+x) to the next piece.
	private static SingleRoomGen Piece(GameObject go, GameObject next)
	{
		SingleRoomGen p = go.GetComponent<SingleRoomGen>();
		// All six np slots point at the same prefab, so whichever slot a piece picks, the chain
		// continues with the given next piece.
		p.direct = 1;
		p.northP = new GameObject[6];
		p.southP = new GameObject[6];
		p.westP = new GameObject[6];
		p.eastP = new GameObject[6];
		p.np1 = p.np2 = p.np3 = p.np4 = p.np5 = p.np6 = next;
		return p;
	}

	[Fact]
	public void CorridorPiecesChainUntilTheirIterationRunsOut()
	{
		GameObject a = Prefab("NorthA", typeof(SingleRoomGen)), b = Prefab("NorthB", typeof(SingleRoomGen));
		// a and b point at each other, so the chain can go on alternating until the iteration
		// count stops it.
		Piece(a, b);
		Piece(b, a);
		// The start piece is built in the scene, not instantiated, so Spawned counts only the
		// pieces it chains.
		World.Build(() => Piece(Make("Start", typeof(SingleRoomGen)), a).SetIteration(4));
		World.Frames(12);
		List<GameObject> chain = Spawned();
		// From 4, steps of 1 to 3 give two to four pieces, each 10 further along x.
		Assert.InRange(chain.Count, 2, 4);
		// Sorted positions must be exactly 10, 20, … up to 10 × the count. This means each piece
		// lies 10 along x from the last, with no gaps or overlaps.
		Assert.Equal(Enumerable.Range(1, chain.Count).Select(i => i * 10f), chain.Select(g => g.transform.position.x).OrderBy(x => x));
		Assert.DoesNotContain(World.Log, l => l.StartsWith("error"));
	}

	[Fact]
	public void TheLevelsArtFollowsTheAct()
	{
		Player.dunglvl = 9;
		Material three = new Material(), bossDoor = null;
		Texture stone = new Texture2D(), stoneNrm = new Texture2D();
		Material walls = new Material();
		GameObject lit = null, door = null;
		World.Build(() => {
			lit = Make("Wall", typeof(MeshRenderer), typeof(LevelMaterialScript));
			LevelMaterialScript m = lit.GetComponent<LevelMaterialScript>();
			m.actOneMat = new Material();
			m.actTwoMat = new Material();
			m.actThreeMat = three;
			LevelTextureScript t = Make("Textures", typeof(LevelTextureScript)).GetComponent<LevelTextureScript>();
			t.one = true;
			t.mat = walls;
			// Only index 9 holds textures the test can recognise. At level 9 the wall material
			// must take that pair.
			t.textr = Enumerable.Range(0, 20).Select(i => i == 9 ? stone : new Texture2D()).ToArray();
			t.nrmtextr = Enumerable.Range(0, 20).Select(i => i == 9 ? stoneNrm : new Texture2D()).ToArray();
			door = Make("Door", typeof(MeshRenderer), typeof(HardCodeDoor));
			HardCodeDoor d = door.GetComponent<HardCodeDoor>();
			d.door = new Texture2D();
			d.doorNorm = new Texture2D();
			d.boss = new Texture2D();
			d.bossNorm = new Texture2D();
			NewRandomGeneration g = Make("Rooms", typeof(NewRandomGeneration)).GetComponent<NewRandomGeneration>();
			g.actualRoom = new GameObject[] { Prefab("RoomA"), Prefab("RoomB") };
		});
		World.Frames(1);
		Assert.Same(three, lit.GetComponent<Renderer>().sharedMaterial);
		Assert.Same(stone, walls.mainTexture);
		// "_BumpMap" is the standard shader's normal-map slot.
		Assert.Same(stoneNrm, walls.GetTexture("_BumpMap"));
		HardCodeDoor hd = door.GetComponent<HardCodeDoor>();
		// At level 9 the door shows its ordinary texture.
		Assert.Same(hd.door, door.GetComponent<Renderer>().sharedMaterial.mainTexture);
		Player.dunglvl = 3;
		// The door changes to the boss textures after one more frame, so it reads the level each
		// frame and not only at start.
		World.Frames(1);
		Assert.Same(hd.boss, door.GetComponent<Renderer>().sharedMaterial.mainTexture);
		Assert.Same(hd.bossNorm, door.GetComponent<Renderer>().sharedMaterial.GetTexture("_BumpMap"));
		GameObject room = Spawned().Single(g => g.name.StartsWith("Room"));
		// The NewRandomGeneration room is placed at the origin.
		Assert.Equal(Vector3.zero, room.transform.position);
	}
}
