/*
 * Covers how loot reaches the player. Scenarios include a key taken by nearness that opens a chest
 * for score and treasure, the chest-count achievements, and NewTreasureScript's rolls for how many
 * items drop and which. Others cover ore and orb shard pickups, the global drop table spreading
 * picks over tagged spawners, the boss key's delayed drop, a bookcase broken by a bullet, and a
 * turning fountain. The local PlayerAt overload stores the player in a static field so tests can
 * move it after building. Chest builds a ChestAI at a given x with one Gold prefab as treasure,
 * and counts of "(Clone)" objects stand for what the scripts spawned.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Job 12: loot and treasure: keys, chests, ore, orb shards, drops.</summary>
public class LootTests : GameTest
{
	/// <summary>
	/// The player built by the latest PlayerAt(x, z) call, kept so tests can move it between
	/// frames.
	/// </summary>
	private static GameObject player;

	/// <summary>
	/// Taking two floats, this overload catches (x, z) calls, while the Vector3 call inside it
	/// resolves to the inherited PlayerAt.
	/// </summary>
	private static void PlayerAt(float x, float z)
	{
		player = PlayerAt(new Vector3(x, 0, z));
	}

	private static ChestAI Chest(float x)
	{
		GameObject go = Make("Chest", typeof(ChestAI));
		go.transform.position = new Vector3(x, 0, 0);
		ChestAI chest = go.GetComponent<ChestAI>();
		chest.you = go.transform;
		chest.trans = Make("Lid", typeof(MeshRenderer));
		chest.closs = Prefab("OpenChest");
		chest.chestNotFuck = Make("ChestModel");
		chest.treasure = new GameObject[] { Prefab("Gold") };
		return chest;
	}

	[Fact]
	public void APickedUpKeyOpensAChestForScoreAndTreasure()
	{
		World.Build(() => {
			PlayerAt(0, 0);
			// The key sits one unit from the player, near enough to be taken on the first frame,
			// which raises Player.key and LoadingScript.keyk to 1.
			Make("Key", typeof(KeyKillScript)).transform.position = new Vector3(1, 0.74f, 0);
			Chest(5);
		});
		World.Frames(1);
		Assert.Equal(1f, Player.key);
		Assert.Equal(1, LoadingScript.keyk);
		Assert.Null(GameObject.Find("Key"));
		// At x 4.5 the player stands half a unit from the chest at x 5.
		player.transform.position = new Vector3(4.5f, 0, 0);
		World.Frames(1);
		Assert.Equal("Press 'E' to open chest.", Player.str);
		World.Hold("Player Use", 1);
		World.Frames(2);
		Assert.Equal(0f, Player.key);
		// Opening spends the key and adds 1000 score, and the gold clone appears at (6, 1, 0), one
		// unit right of and above the chest.
		Assert.Equal(1000f, Player.score);
		Assert.Equal(1, PlayerPrefs.GetInt("Ach_TotalOpenedChests"));
		Assert.Equal(1, Count("Gold(Clone)"));
		Assert.Equal(new Vector3(6, 1, 0), GameObject.Find("Gold(Clone)").transform.position);
		Assert.Equal(1, Count("OpenChest(Clone)"));
		Assert.Null(GameObject.Find("Chest"));
		Assert.Null(GameObject.Find("ChestModel"));
		// The open path must log no error line.
		Assert.DoesNotContain(World.Log, l => l.StartsWith("error"));
	}

	[Fact]
	public void WithoutAKeyTheChestStaysShut()
	{
		World.Build(() => {
			PlayerAt(0, 0);
			Chest(1);
		});
		World.Hold("Player Use", 1);
		World.Frames(2);
		Assert.Equal("You need a key to open this.", Player.str);
		Assert.Equal(0f, Player.score);
		Assert.NotNull(GameObject.Find("Chest"));
		Assert.Equal(0, Count("Gold(Clone)"));
	}

	[Fact]
	public void TheTenthAndHundredthChestsAchieve()
	{
		PlayerPrefs.SetInt("Ach_TotalOpenedChests", 9);
		// Counts of 9 and then 99 make each open cross 10 and 100, and two keys cover the two
		// chests.
		Player.key = 2;
		World.Build(() => {
			PlayerAt(0, 0);
			Chest(1);
		});
		World.Hold("Player Use", 1);
		World.Frames(2);
		Assert.Equal(10, PlayerPrefs.GetInt("Ach_TotalOpenedChests"));
		Assert.Contains("ACH_TREASURETROVE", Steamworks.Achieved);
		PlayerPrefs.SetInt("Ach_TotalOpenedChests", 99);
		World.Build(() => Chest(-1));
		World.Hold("Player Use", 1);
		World.Frames(2);
		Assert.Equal(100, PlayerPrefs.GetInt("Ach_TotalOpenedChests"));
		Assert.Contains("ACH_TREASURETRUMP", Steamworks.Achieved);
	}

	[Fact]
	public void TreasureCountAndKindFollowTheCutOffsAndGetAnUpwardPush()
	{
		NewTreasureScript loot = null;
		World.Build(() => {
			loot = Make("Bat", typeof(NewTreasureScript)).GetComponent<NewTreasureScript>();
			loot.transform.position = new Vector3(3, 0, 4);
			// Rolls 0-100: below 0 never, below 101 always, so two items; all of the second kind.
			loot.pctNumTreasureSpawn = new float[] { 0, 0, 101 };
			loot.pctPerTreasure = new float[] { 0, 1001 };
			loot.treasures = new GameObject[] { Prefab("Coin", typeof(Rigidbody)), Prefab("Gem", typeof(Rigidbody)) };
		});
		// Called directly, with no kill involved, so the rolls run once per call.
		loot.InstantiateTreasure();
		GameObject[] gems = GameObject.FindObjectsOfType(typeof(Rigidbody)).Select(r => ((Rigidbody)r).gameObject).ToArray();
		Assert.Equal(2, gems.Length);
		Assert.All(gems, g => Assert.Equal("Gem(Clone)", g.name));
		// Each spawn sits at y 1, one above the Bat, with an upward velocity between 0.6 and 2.1.
		Assert.All(gems, g => Assert.InRange(g.rigidbody.velocity.y, 0.6f, 2.1f));
		Assert.All(gems, g => Assert.Equal(1f, g.transform.position.y));
		// A roll above every cut-off spawns nothing.
		loot.pctNumTreasureSpawn = new float[] { 0, 0 };
		loot.InstantiateTreasure();
		// Still only the two gems from the first call.
		Assert.Equal(2, GameObject.FindObjectsOfType(typeof(Rigidbody)).Length);
	}

	[Fact]
	public void OreNeedsTheUseButtonAndOrbShardsOnlyNearness()
	{
		OreScript ore = null;
		World.Build(() => {
			PlayerAt(0, 0);
			ore = Make("Ore", typeof(OreScript)).GetComponent<OreScript>();
			// The test pairs typer 2 with OreScript.ore2 and orbType 3 with
			// PowerUpCraftingTwo.tier4.
			ore.typer = 2;
			ore.transform.position = new Vector3(2, 0, 0);
			OrbShards orb = Make("Orb", typeof(OrbShards)).GetComponent<OrbShards>();
			orb.orbType = 3;
			orb.transform.position = new Vector3(0, 0, 3);
		});
		World.Frames(2);
		Assert.Equal(0, OreScript.ore2);
		Assert.Equal(0, PowerUpCraftingTwo.tier4);
		// From (0, 0, 2) the orb is one unit away and is taken with no button, while the ore,
		// about 2.83 away, still needs Use.
		player.transform.position = new Vector3(0, 0, 2);
		World.Frames(1);
		Assert.Equal(1, PowerUpCraftingTwo.tier4);
		Assert.True(Player.orbPick);
		World.Hold("Player Use", 1);
		World.Frames(2);
		Assert.Equal(1, OreScript.ore2);
		Assert.Null(GameObject.Find("Ore"));
	}

	[Fact]
	public void TheDropTableSpawnsItsPicksOnDistinctSpawners()
	{
		// Picks of 1 and 2 point at Bat and Snake in allLvls; Slime at index 0 must never spawn.
		LoadingScript.pick1 = 1;
		LoadingScript.pick2 = 1;
		LoadingScript.pick3 = 2;
		LoadingScript.pick4 = 2;
		World.Build(() => {
			GlobalDropTable table = Make("Drops", typeof(GlobalDropTable)).GetComponent<GlobalDropTable>();
			table.allLvls = new GameObject[] { Prefab("Slime"), Prefab("Bat"), Prefab("Snake") };
			table.arr = new int[4];
			table.pctSpawners = 50;
			// Six EnemyDrop spawners at x 0 to 50; the three spawns must land on three distinct x
			// positions.
			for (int i = 0; i < 6; i++) {
				GameObject s = Make("Spawner");
				s.tag = "EnemyDrop";
				s.transform.position = new Vector3(i * 10, 0, 0);
			}
		});
		World.Run(0.2f);
		// Nothing spawns in the first 0.2 s, three objects appear by 0.4 s, and another second
		// adds none.
		Assert.Equal(0, Count("Bat(Clone)") + Count("Snake(Clone)"));
		World.Run(0.2f);
		GameObject[] spawned = GameObject.FindObjectsOfType(typeof(Transform)).Select(t => ((Transform)t).gameObject)
			.Where(g => g.name.EndsWith("(Clone)")).ToArray();
		Assert.Equal(3, spawned.Length);
		Assert.DoesNotContain(spawned, g => g.name == "Slime(Clone)");
		Assert.Equal(3, spawned.Select(g => g.transform.position.x).Distinct().Count());
		World.Run(1);
		Assert.Equal(3, GameObject.FindObjectsOfType(typeof(Transform)).Count(t => ((Transform)t).name.EndsWith("(Clone)")));
	}

	[Fact]
	public void TheBossKeyDropsAfterItsDelayAndFreesThePlayer()
	{
		World.Build(() => {
			DelayDrop drop = Make("BossDeath", typeof(DelayDrop)).GetComponent<DelayDrop>();
			drop.transform.position = new Vector3(4, 3, 5);
			drop.bosskey = Prefab("BossKey");
		});
		World.Run(4.9f);
		// The player is held until the key drops between 4.9 s and 5.1 s, at the drop's x and z
		// but on the ground at y 0.
		Assert.True(Player.stillte);
		Assert.Null(GameObject.Find("BossKey(Clone)"));
		World.Run(0.2f);
		Assert.False(Player.stillte);
		Assert.Equal(new Vector3(4, 0, 5), GameObject.Find("BossKey(Clone)").transform.position);
	}

	[Fact]
	public void ABulletBreaksTheBookcaseAndTheFountainTurns()
	{
		GameObject books = null, rock = null, bullet = null, fountain = null;
		World.Build(() => {
			books = Make("Bookcase", typeof(BoxCollider), typeof(DestroyBookCase));
			rock = Make("Rock", typeof(BoxCollider));
			bullet = Make("Bullet", typeof(BoxCollider), typeof(Rigidbody));
			bullet.tag = "bullet";
			fountain = Make("Fountain", typeof(FountainSwirl));
		});
		// A plain rock touching the bookcase leaves it standing; only the bullet-tagged object
		// breaks it.
		World.Contact(rock, books);
		World.Frames(1);
		Assert.False(books == null);
		World.Contact(bullet, books);
		// One frame short of a full second is enough for the bookcase to be gone; 354 is the -6
		// degree turn read back as 360 - 6.
		World.Run(1 - 1 / 60f);
		Assert.True(books == null);
		// -3 times spinSpeed 2 degrees a second.
		Assert.Equal(354, fountain.transform.eulerAngles.y, 1);
	}
}
