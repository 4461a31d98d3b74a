/*
 * Covers the guns. GunSystem turns the slot numbers oneN, twoN and threeN and the crafting store
 * into Player flags and slot textures. GunShooting spawns shot prefabs along the gun's forward.
 * Guns builds the HUD with every texture slot and the num arrays it reads. Gun builds a player, a
 * gun facing +X and one prefab per shot kind. Tests set the slot statics, fire rate and
 * CameraScript.camOn before the build or between runs, hold buttons, and count the spawned
 * "(Clone)" bodies.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Job 7: guns and shots: GunSystem sets the effects of the equipped weapons, GunShooting fires them.</summary>
public class GunTests : GameTest
{
	/// <summary>
	/// Placeholder art gives 39 gun, 5 one-time and 5 crafted textures, and num2 to num20 are each
	/// 19 zeros.
	/// </summary>
	private static GunSystem Guns()
	{
		GunSystem guns = Make("Gun HUD", typeof(GunSystem)).GetComponent<GunSystem>();
		guns.oneg = Make("Slot 1", typeof(GUITexture)).GetComponent<GUITexture>();
		guns.twog = Make("Slot 2", typeof(GUITexture)).GetComponent<GUITexture>();
		guns.threeg = Make("Slot 3", typeof(GUITexture)).GetComponent<GUITexture>();
		guns.finalGUI = Make("Slot panel", typeof(GUITexture)).GetComponent<GUITexture>();
		guns.optg1 = Make("One-time 3", typeof(GUITexture)).GetComponent<GUITexture>();
		guns.optg2 = Make("One-time 2", typeof(GUITexture)).GetComponent<GUITexture>();
		guns.optg3 = Make("One-time 1", typeof(GUITexture)).GetComponent<GUITexture>();
		// Named gun0 to gun38, so the first test can check slot 1 shows texter[2] when oneN is 2.
		guns.texter = Art("gun", 39);
		guns.texter2 = Art("one-time", 5);
		guns.texArr = Art("crafted", 5);
		guns.num2 = new int[19]; guns.num3 = new int[19]; guns.num4 = new int[19]; guns.num5 = new int[19];
		guns.num6 = new int[19]; guns.num7 = new int[19]; guns.num8 = new int[19]; guns.num9 = new int[19];
		guns.num10 = new int[19]; guns.num11 = new int[19]; guns.num12 = new int[19]; guns.num13 = new int[19];
		guns.num14 = new int[19]; guns.num15 = new int[19]; guns.num16 = new int[19]; guns.num17 = new int[19];
		guns.num18 = new int[19]; guns.num19 = new int[19]; guns.num20 = new int[19];
		return guns;
	}

	// The player with its input script and the gun at its side, aimed along +X, with a prefab for every shot kind.
	private static GunShooting Gun()
	{
		// InputPlayer is given four setUp flags, all false.
		GameObject player = PlayerAt(Vector3.zero, typeof(InputPlayer));
		player.GetComponent<InputPlayer>().setUp = new bool[4];
		GunShooting gun = Make("Gun", typeof(GunShooting)).GetComponent<GunShooting>();
		gun.transform.parent = player.transform;
		// Yaw 90 turns forward from +Z to +X, which is why shots are expected to travel along +X.
		gun.transform.rotation = Quaternion.Euler(0, 90, 0);
		// 23 empty entries for TT.
		gun.TT = new GameObject[23];
		gun.proj = Shot("Shot");
		gun.big = Shot("Big shot");
		gun.biga = Shot("Bigger shot");
		gun.bigara = Shot("Biggest shot");
		gun.split = Shot("Split shot");
		gun.split2 = Shot("Split shot 2");
		gun.split3 = Shot("Split shot 3");
		gun.splitB = Shot("Big split shot");
		gun.split2B = Shot("Big split shot 2");
		gun.splitBB = Shot("Bigger split shot");
		return gun;
	}

	private static Rigidbody Shot(string name)
	{
		return Prefab(name, typeof(Rigidbody)).GetComponent<Rigidbody>();
	}

	/// <summary>
	/// Matches the "(Clone)" suffix, so the prefabs themselves, which share the base name, are
	/// never counted.
	/// </summary>
	private static Rigidbody[] Shots(string name)
	{
		return ((Rigidbody[])Object.FindObjectsOfType(typeof(Rigidbody))).Where(r => r.name == name + "(Clone)").ToArray();
	}

	/// <summary>
	/// oneN 2 sets biger and puts texter[2] in slot 1. Holding Shoot for 60 frames at 0.25 s per
	/// shot gives 3 or 4 big shots. They move at (10, 0, 0) from a point ahead of the player, and
	/// no plain shots appear. Thirty frames after release the count has not grown.
	/// </summary>
	[Fact]
	public void HoldingShootWithTheBigGunFiresBigShotsAlongTheGunAtTheFireRate()
	{
		CameraScript.camOn = true;
		GunSystem.oneN = 2;
		Player.fireRate = 0.25f;
		GunSystem guns = null;
		World.Build(() => {
			guns = Guns();
			Gun();
		});
		World.Frames(1);
		Assert.True(Player.biger);
		Assert.Same(guns.texter[2], guns.oneg.texture);
		World.Hold("Shoot", 60);
		World.Frames(60);
		Rigidbody[] shots = Shots("Big shot");
		Assert.InRange(shots.Length, 3, 4);
		Assert.Empty(Shots("Shot"));
		Assert.Equal(10f, shots[0].velocity.x, 3);
		Assert.Equal(0f, shots[0].velocity.z, 3);
		Assert.True(shots[0].transform.position.x > 0);
		World.Frames(30);
		Assert.Equal(shots.Length, Shots("Big shot").Length);
		Assert.Empty(World.Log.FindAll(s => s.StartsWith("error:")));
	}

	[Fact]
	public void ACraftedWeaponTurnsOnItsComponentsInEverySlot()
	{
		// Crafted set 1 holds the spread gun (1) and the piercing shot (15); set 2 the same.
		PUPCraftingStore.theArr1 = PUPCraftingStore.theArr15 = 1;
		PUPCraftingStore.P2theArr1 = PUPCraftingStore.P2theArr15 = 1;
		// Slots 1 and 3 take crafted set 1 (18) and slot 2 takes set 2 (19). Each slot's spread
		// and np flag comes on, and no big or split flag.
		GunSystem.oneN = 18;
		GunSystem.twoN = 19;
		GunSystem.threeN = 18;
		World.Build(() => Guns());
		World.Frames(1);
		Assert.True(Player.spready && Player.np1);
		Assert.True(Player.spreadyl2 && Player.np2);
		Assert.True(Player.spreadyl3 && Player.np3);
		Assert.False(Player.biger || Player.split);
	}

	/// <summary>
	/// With one-time slot 2 active and OTU2 3, the explosion turns epl1 on. The press gives 16
	/// shots in 1.1 s, the fastest at z 10. By about 5.2 s there are 72–88 shots. Both counters are
	/// back to 0 and epl1 is off, so a further press fires nothing.
	/// </summary>
	[Fact]
	public void AOneTimeExplosionFiresVolleysFromEveryEmitterForFiveSecondsThenUsesUpItsSlot()
	{
		CameraScript.camOn = true;
		Player.fireRate = 0.5f;
		UICharacter.OTU2 = 3;
		UICharacter.activeOTU = 2;
		GunShooting gun = null;
		World.Build(() => {
			Guns();
			gun = Gun();
			for (int i = 0; i < 7; i++) {
				GameObject emitter = Make("Emitter " + i);
				// Seven emitters tagged T0 to T6, facing 0° to 270° in 45° steps.
				emitter.tag = "T" + i;
				emitter.transform.rotation = Quaternion.Euler(0, 45 * i, 0);
			}
		});
		World.Frames(1);
		Assert.True(Player.epl1);
		World.Hold("Use One Time Use", 1);
		World.Run(1.1f);
		Rigidbody[] shots = Shots("Shot");
		Assert.Equal(16, shots.Length);
		Assert.Equal(10f, shots.Max(r => r.velocity.z), 3);
		World.Run(4.1f);
		Assert.Equal(0f, UICharacter.OTU2);
		Assert.Equal(0f, UICharacter.activeOTU);
		Assert.False(Player.epl1);
		int fired = Shots("Shot").Length;
		Assert.InRange(fired, 72, 88);
		World.Hold("Use One Time Use", 1);
		World.Run(1);
		Assert.Equal(fired, Shots("Shot").Length);
	}

	/// <summary>
	/// With close set to 3, a fire 2 away sets firer. Destroying the last fire clears it.
	/// </summary>
	[Fact]
	public void AFireNearThePlayerBurnsItUntilTheLastFireIsGone()
	{
		GameObject fire = null;
		World.Build(() => {
			PlayerAt(Vector3.zero, typeof(FireDamageScript)).GetComponent<FireDamageScript>().close = 3;
			fire = Make("Fire");
			fire.tag = "firer";
			fire.transform.position = new Vector3(2, 0, 0);
		});
		World.Frames(1);
		Assert.True(Player.firer);
		// Object.Destroy takes effect at the end of the frame, so two frames pass before checking.
		Object.Destroy(fire);
		World.Frames(2);
		Assert.False(Player.firer);
	}

	/// <summary>
	/// The pickup turns oneN 2 back to 0, clears biger, drops a "Cube(Clone)" and removes itself.
	/// </summary>
	[Fact]
	public void TheSwapPickupPutsTheNormalGunBackAndDropsTheLastCube()
	{
		GunSystem.oneN = 2;
		World.Build(() => {
			Guns();
			GameObject player = PlayerAt(Vector3.zero);
			Make("Swap", typeof(Normaler)).GetComponent<Normaler>().powercubes = new[] { Prefab("Cube", typeof(MeshRenderer)) };
		});
		World.Frames(1);
		Assert.Equal("Press 'E' to swap weapons.", Player.str);
		World.Hold("Player Use", 1);
		World.Frames(2);
		Assert.Equal(0f, GunSystem.oneN);
		Assert.False(Player.biger);
		Assert.NotNull(GameObject.Find("Cube(Clone)"));
		Assert.Null(GameObject.Find("Swap"));
		Assert.Empty(World.Log.FindAll(s => s.StartsWith("error:")));
	}

	/// <summary>
	/// A split shot made outside any build, with rangey 2, has no halves at 0.15 s and two by 0.2
	/// s. Their x speeds cancel and their z speeds add to 10, and the original is gone.
	/// </summary>
	[Fact]
	public void ASplitShotSplitsIntoTwoAfterASixthOfASecond()
	{
		CameraScript.camOn = true;
		Player.rangey = 2;
		Rigidbody half = Shot("Half shot");
		GameObject prefab = Prefab("Split shot", typeof(Rigidbody), typeof(SplitShotAmmo));
		prefab.GetComponent<SplitShotAmmo>().reg = half;
		GameObject shot = (GameObject)Object.Instantiate(prefab, Vector3.zero, Quaternion.identity);
		World.Run(0.15f);
		Assert.Empty(Shots("Half shot"));
		World.Run(0.05f);
		Rigidbody[] halves = Shots("Half shot");
		Assert.Equal(2, halves.Length);
		Assert.Equal(0f, halves[0].velocity.x + halves[1].velocity.x, 3);
		Assert.Equal(10f, halves[0].velocity.z + halves[1].velocity.z, 3);
		Assert.True(shot == null);
	}

	/// <summary>
	/// The enemy is at (2,0,1) and the bear at (-6,0,-6). After 0.1 s the bolt has moved into +x,
	/// +z toward the enemy. Its hit spawns one "Second bolt" on the enemy and destroys the first
	/// bolt.
	/// </summary>
	[Fact]
	public void AChainBoltHomesOnTheNearestEnemyAndChainsOnTheHit()
	{
		GameObject near = null, far = null;
		World.Build(() => {
			near = Make("Bat", typeof(BoxCollider));
			near.tag = "enemy";
			near.transform.position = new Vector3(2, 0, 1);
			far = Make("Bear", typeof(BoxCollider));
			far.tag = "bear";
			far.transform.position = new Vector3(-6, 0, -6);
		});
		GameObject prefab = Prefab("Chain bolt", typeof(Rigidbody), typeof(SphereCollider), typeof(ChainLightAmmo));
		prefab.GetComponent<ChainLightAmmo>().CLevel = 1;
		prefab.GetComponent<ChainLightAmmo>().C1 = Shot("Second bolt");
		GameObject bolt = (GameObject)Object.Instantiate(prefab, Vector3.zero, Quaternion.identity);
		World.Run(0.1f);
		Assert.True(bolt.transform.position.x > 0 && bolt.transform.position.z > 0);
		World.Contact(bolt, near);
		World.Frames(1);
		Rigidbody[] chained = Shots("Second bolt");
		Assert.Single(chained);
		Assert.Equal(near.transform.position, chained[0].transform.position);
		Assert.True(bolt == null);
	}

	/// <summary>
	/// Slots 3 and 3 give "Split shot 2". Adding threeN 2 gives "Big split shot 2". Slots 2, 2, 2
	/// give "Biggest shot". No plain shot is fired at any point.
	/// </summary>
	[Fact]
	public void TheUpgradesHeldPickTheShotKind()
	{
		CameraScript.camOn = true;
		Player.fireRate = 0.2f;
		GunSystem.oneN = 3;
		GunSystem.twoN = 3;
		World.Build(() => {
			Guns();
			Gun();
		});
		World.Hold("Shoot", 20);
		World.Run(0.4f);
		Assert.Single(Shots("Split shot 2"));
		GunSystem.threeN = 2;
		World.Hold("Shoot", 10);
		World.Run(0.4f);
		Assert.Single(Shots("Big split shot 2"));
		GunSystem.oneN = GunSystem.twoN = 2;
		World.Hold("Shoot", 10);
		World.Run(0.4f);
		Assert.Single(Shots("Biggest shot"));
		Assert.Empty(Shots("Shot"));
	}

	/// <summary>
	/// oneN 1 opens only the left gun, so the main and left guns fire two plain shots. twoN 1 then
	/// opens the right gun within one frame.
	/// </summary>
	[Fact]
	public void TheSpreadLevelOpensTheSideGuns()
	{
		CameraScript.camOn = true;
		Player.fireRate = 0.2f;
		GunSystem.oneN = 1;
		GunShooting left = null, right = null;
		World.Build(() => {
			Guns();
			GunShooting main = Gun();
			left = SideGun("Left gun", main, 0);
			right = SideGun("Right gun", main, 1);
		});
		World.Hold("Shoot", 20);
		World.Run(0.3f);
		Assert.True(left.onnn);
		Assert.False(right.onnn);
		Assert.Equal(2, Shots("Shot").Length);
		GunSystem.twoN = 1;
		World.Frames(1);
		Assert.True(right.onnn);
	}

	/// <summary>
	/// A copy of the main gun under the same player, with DealingWithTheSpread told which side it
	/// is, 0 or 1.
	/// </summary>
	private static GunShooting SideGun(string name, GunShooting main, float yes)
	{
		GunShooting gun = (GunShooting)Object.Instantiate(main);
		gun.name = name;
		gun.transform.parent = main.transform.parent;
		gun.gameObject.AddComponent<DealingWithTheSpread>().yes = yes;
		return gun;
	}

	/// <summary>
	/// Slots 6 and 6 show spin levels 1 and 2, hide level 3 at y -10, and leave "No split" at y 0.
	/// Slots 3 and 3 in two and three hide level 2, raise "Split 2" and drop "No split". oneN 0
	/// then hides level 1 and drops "Split 2" to -10.
	/// </summary>
	[Fact]
	public void TheSpinMarkersShowTheShieldSpinsAndTheSplitsHeld()
	{
		GunSystem.oneN = 6;
		GunSystem.twoN = 6;
		SpinScript spin = null;
		SpinScriptThir splits = null;
		World.Build(() => {
			Guns();
			spin = Make("Spin markers", typeof(SpinScript)).GetComponent<SpinScript>();
			spin.level = new[] { Make("Level 1"), Make("Level 2"), Make("Level 3") };
			splits = Make("Split markers", typeof(SpinScriptThir)).GetComponent<SpinScriptThir>();
			splits.splits = new[] { Make("No split"), Make("Split 1"), Make("Split 2"), Make("Split 3") };
		});
		World.Frames(2);
		Assert.True(spin.level[0].activeSelf && spin.level[1].activeSelf);
		Assert.False(spin.level[2].activeSelf);
		Assert.Equal(-10f, spin.level[2].transform.localPosition.y);
		Assert.Equal(0f, splits.splits[0].transform.localPosition.y);
		GunSystem.twoN = 3;
		GunSystem.threeN = 3;
		World.Frames(2);
		Assert.False(spin.level[1].activeSelf);
		Assert.Equal(0f, splits.splits[2].transform.localPosition.y);
		Assert.Equal(-10f, splits.splits[0].transform.localPosition.y);
		GunSystem.oneN = 0;
		World.Frames(2);
		Assert.False(spin.level[0].activeSelf);
		Assert.Equal(-10f, splits.splits[2].transform.localPosition.y);
	}

	/// <summary>
	/// Holding Shield Spin with shield1 set spins at 750 with fastSpin on and takes the ammo from
	/// 250 to 248–249 in a second. About 0.1 s later the speed is back to 150 and the ammo stops
	/// falling.
	/// </summary>
	[Fact]
	public void HoldingShieldSpinSpinsTheShieldFastAndDrainsItsAmmo()
	{
		CameraScript.camOn = true;
		GunSystem.oneN = 6;
		UICharacter.shield1 = true;
		PowerUpCarryRing.curAm1 = 250;
		World.Build(() => {
			Guns();
			Gun();
		});
		World.Frames(1);
		World.Hold("Shield Spin", 60);
		World.Run(1);
		Assert.Equal(750f, SpinScript.speedspin);
		Assert.True(PowerUpCarryRing.fastSpin);
		Assert.InRange(PowerUpCarryRing.curAm1, 248, 249);
		World.Run(0.1f);
		int left = PowerUpCarryRing.curAm1;
		Assert.Equal(150f, SpinScript.speedspin);
		World.Run(1);
		Assert.Equal(left, PowerUpCarryRing.curAm1);
	}

	/// <summary>
	/// A copy of the gun facing -X with MirrorShot level 4 stays disabled until oneN 38. Then mir1
	/// is set and it fires with the main gun: two shots whose x speeds cancel.
	/// </summary>
	[Fact]
	public void TheMirrorShotOpensTheRearGun()
	{
		CameraScript.camOn = true;
		Player.fireRate = 0.2f;
		GunShooting rear = null;
		World.Build(() => {
			Guns();
			GunShooting main = Gun();
			rear = (GunShooting)Object.Instantiate(main);
			rear.name = "Rear gun";
			rear.transform.rotation = Quaternion.Euler(0, -90, 0);
			rear.gameObject.AddComponent<MirrorShot>().level = 4;
		});
		World.Frames(1);
		Assert.False(rear.enabled);
		GunSystem.oneN = 38;
		World.Hold("Shoot", 20);
		World.Run(0.3f);
		Assert.True(Player.mir1 && rear.enabled);
		Rigidbody[] shots = Shots("Shot");
		Assert.Equal(2, shots.Length);
		Assert.Equal(0f, shots[0].velocity.x + shots[1].velocity.x, 3);
	}

	/// <summary>
	/// A mouse near the right edge at mid-height turns the player's forward to +X. A mouse near the
	/// bottom middle turns it to +Z.
	/// </summary>
	[Fact]
	public void TheGunAimsAtTheMouse()
	{
		CameraScript.camOn = true;
		GameObject player = null;
		World.Build(() => {
			player = PlayerAt(Vector3.zero, typeof(GunTargetScript));
			Make("Target").tag = "target";
		});
		World.MoveMouse(Screen.width - 10, Screen.height / 2f);
		World.Frames(2);
		Assert.Equal(1f, player.transform.forward.x, 3);
		World.MoveMouse(Screen.width / 2f, 10);
		World.Frames(2);
		Assert.Equal(1f, player.transform.forward.z, 3);
	}
}
