/*
 * Exercises pickups and shrines through the World harness. Each test places a player with PlayerAt
 * and one pickup near it, then steps a frame or two so the pickup can set the Player.str prompt.
 * It then presses "Player Use" and checks static game fields, PlayerPrefs and whether the pickup
 * object is gone. Ring builds a power-up with its numbers and prompt, and Use wraps the key press.
 * Static slots such as PowerUpCarryRing or UICharacter.OTU values are seeded before World.Build,
 * so the pickup already sees them on its first frame.
 */
using UnityEngine;
using Xunit;

/// <summary>Job 16: pickups and shrines, with the player standing by them and pressing "Player Use".</summary>
public class PickupTests : GameTest
{
	/// <summary>
	/// Assigned by PlacePlayer from inside World.Build lambdas, which is why it is a static field
	/// rather than a local.
	/// </summary>
	private static GameObject player;

	private static void PlacePlayer(Vector3 at)
	{
		player = PlayerAt(at);
	}

	/// <summary>
	/// weapon is the number that ends up in the ring and gun slots (7 becomes PowerUpCarryRing.oneP
	/// and GunSystem.oneN). book picks the saved key "PU" + book (3 gives "PU3"). numAr gets 20
	/// entries, as many as the ring slots oneP to twentyP. The prompt text is asserted verbatim
	/// against Player.str.
	/// </summary>
	private static SuperPowerUpScript Ring(float weapon, float book, Vector3 at)
	{
		SuperPowerUpScript pup = Make("PowerUp " + weapon, typeof(SuperPowerUpScript)).GetComponent<SuperPowerUpScript>();
		pup.weaponNumber = weapon;
		pup.GunBookNumber = book;
		pup.numAr = new int[20];
		pup.SpecialString = "Press 'E' to pick up the power-up.";
		pup.transform.position = at;
		return pup;
	}

	/// <summary>
	/// Holds the key for one frame, then advances two frames so the press is read and its result is
	/// in place before any assert.
	/// </summary>
	private static void Use()
	{
		World.Hold("Player Use", 1);
		World.Frames(2);
	}

	[Fact]
	public void PickingUpAPowerUpFillsTheRingAndTheGunSlotAndSavesIt()
	{
		SuperPowerUpScript pup = null;
		World.Build(() => {
			PlacePlayer(Vector3.zero);
			pup = Ring(7, 3, new Vector3(0.5f, 0, 0));
		});
		World.Frames(2);
		Assert.Equal("Press 'E' to pick up the power-up.", Player.str);
		Use();
		// Weapon 7 fills ring slot one and gun slot one and gives 250 ammo to both the UI and ring
		// counters. active1 is read with a default of -1, so a result of 0 proves the key was
		// written.
		Assert.Equal(7, PowerUpCarryRing.oneP);
		Assert.Equal(250f, UICharacter.ammo1);
		Assert.Equal(7f, GunSystem.oneN);
		Assert.Equal(250, PowerUpCarryRing.curAm1);
		Assert.Equal(1, PlayerPrefs.GetInt("PU3"));
		Assert.Equal(0f, PlayerPrefs.GetFloat("active1", -1));
		// Unity's overloaded == is true for a destroyed object, so this checks that the pickup
		// removed itself.
		Assert.True(pup == null);
		Assert.Empty(World.Log.FindAll(s => s.StartsWith("error:")));
	}

	[Fact]
	public void APowerUpTakesTheFirstEmptyRingSlotAndTheNextFreeGunSlot()
	{
		// Ring slots one and two are taken and gun slot one holds 2. Weapon 6 should therefore
		// land in threeP and in gun slot twoN, and slot index 2 is saved as active2.
		PowerUpCarryRing.oneP = 2;
		PowerUpCarryRing.twoP = 5;
		GunSystem.oneN = 2;
		World.Build(() => {
			PlacePlayer(Vector3.zero);
			Ring(6, 6, Vector3.zero);
		});
		World.Frames(1);
		Use();
		Assert.Equal(6, PowerUpCarryRing.threeP);
		Assert.Equal(250f, UICharacter.ammo3);
		Assert.Equal(6f, GunSystem.twoN);
		Assert.True(UICharacter.shield2);
		Assert.Equal(2f, PlayerPrefs.GetFloat("active2"));
	}

	[Fact]
	public void WithAFullRingThePowerUpSaysSoAndStays()
	{
		// All twenty ring slots are set to 1, so no slot counts as empty.
		PowerUpCarryRing.oneP = PowerUpCarryRing.twoP = PowerUpCarryRing.threeP = PowerUpCarryRing.fourP =
			PowerUpCarryRing.fiveP = PowerUpCarryRing.sixP = PowerUpCarryRing.sevenP = PowerUpCarryRing.eightP =
			PowerUpCarryRing.nineP = PowerUpCarryRing.tenP = PowerUpCarryRing.elevenP = PowerUpCarryRing.twelveP =
			PowerUpCarryRing.thirteenP = PowerUpCarryRing.fourteenP = PowerUpCarryRing.fifteenP =
			PowerUpCarryRing.sixteenP = PowerUpCarryRing.seventeenP = PowerUpCarryRing.eighteenP =
			PowerUpCarryRing.nineteenP = PowerUpCarryRing.twentyP = 1;
		SuperPowerUpScript pup = null;
		World.Build(() => {
			PlacePlayer(Vector3.zero);
			pup = Ring(7, 3, Vector3.zero);
		});
		World.Frames(1);
		Use();
		Assert.Equal("Inventory Full. Press Tab to open it.", Player.str);
		// The pickup survives, and neither gun slot one nor PU3 is written.
		Assert.False(pup == null);
		Assert.Equal(0f, GunSystem.oneN);
		Assert.Equal(0, PlayerPrefs.GetInt("PU3"));
	}

	[Fact]
	public void OneTimeUsesFillTheFirstEmptySlotWithTheirNumber()
	{
		// OTU1 is taken, so the first pickup's number (4) goes to OTU2 and activeOTU becomes 2.
		// The next pickup fills OTU3 with 2 while activeOTU stays at 2. The third fills OTU4 with
		// 1.
		UICharacter.OTU1 = 3;
		l strike = null;
		World.Build(() => {
			PlacePlayer(Vector3.zero);
			strike = Make("Lightning", typeof(l)).GetComponent<l>();
		});
		World.Frames(1);
		Assert.Equal("Press 'E' for Lightning Strike one time use.", Player.str);
		Use();
		Assert.Equal(4f, UICharacter.OTU2);
		Assert.Equal(2f, UICharacter.activeOTU);
		Assert.True(strike == null);

		// No player is placed in this Build; the one from the first Build does the using.
		World.Build(() => Make("Time stop", typeof(TimeStop)));
		World.Frames(1);
		Use();
		Assert.Equal(2f, UICharacter.OTU3);
		Assert.Equal(2f, UICharacter.activeOTU);

		World.Build(() => Make("Invulnerability", typeof(InviceGun)));
		World.Frames(1);
		Assert.Equal("Press 'E' for invulnerability one time use.", Player.str);
		Use();
		Assert.Equal(1f, UICharacter.OTU4);
	}

	[Fact]
	public void WithEveryOneTimeSlotFullThePickupStaysAndSaysSo()
	{
		// All five one-time slots hold a value, so none is empty.
		UICharacter.OTU1 = UICharacter.OTU2 = UICharacter.OTU3 = UICharacter.OTU4 = UICharacter.OTU5 = 4;
		InviceGun pickup = null;
		World.Build(() => {
			PlacePlayer(Vector3.zero);
			pickup = Make("Invulnerability", typeof(InviceGun)).GetComponent<InviceGun>();
		});
		World.Frames(1);
		Use();
		Assert.False(pickup == null);
		Assert.Equal("Inventory Full, Press 'TAB' to open it.", Player.str);
	}

	[Fact]
	public void OutOfReachAPickupIgnoresThePress()
	{
		World.Build(() => {
			// The player is one unit from the pickup at the origin, while the ring in the first
			// test was reached from 0.5.
			PlacePlayer(new Vector3(1, 0, 0));
			Make("Lightning", typeof(l));
		});
		World.Frames(1);
		Use();
		Assert.Equal(0f, UICharacter.OTU1);
	}

	[Fact]
	public void TheHealthShrineRefillsOnceThenShowsEmpty()
	{
		// Health starts at 3 of 12, so ending at exactly 12 shows a refill to the maximum.
		Player.maxHP = 12;
		Player.curHP = 3;
		HealthShrine shrine = null;
		World.Build(() => {
			PlacePlayer(Vector3.zero);
			shrine = Make("Shrine", typeof(HealthShrine), typeof(Light), typeof(ParticleSystem)).GetComponent<HealthShrine>();
			shrine.transform.position = new Vector3(1, 0, 0);
			shrine.lighta = shrine.GetComponent<Light>();
			shrine.part = shrine.GetComponent<ParticleSystem>();
			shrine.spin = Make("Spinner").transform;
		});
		World.Frames(2);
		Assert.Equal("Press 'E' to drink from the shrine.", Player.str);
		Assert.True(shrine.part.isPlaying);
		Use();
		Assert.Equal(12f, Player.curHP);
		Assert.Equal("This health shrine is empty.", Player.str);
		Assert.Equal(0f, shrine.lighta.intensity);
		Assert.False(shrine.part.isPlaying);
		// After the shrine is spent, a second use with health lowered to 5 must leave it at 5.
		Player.curHP = 5;
		Use();
		Assert.Equal(5f, Player.curHP);
	}

	[Fact]
	public void TheArmourShrineGrantsItsBoonToThePlayerInRange()
	{
		ArmourShrine shrine = null;
		World.Build(() => {
			// The player stands 2.5 units off and is still inside this shrine's reach.
			PlacePlayer(new Vector3(2.5f, 0, 0));
			shrine = Make("Armour shrine", typeof(ArmourShrine), typeof(GUITexture)).GetComponent<ArmourShrine>();
			shrine.armGUI = shrine.GetComponent<GUITexture>();
		});
		World.Frames(1);
		Assert.Equal(0f, shrine.armGUI.pixelInset.width);
		Use();
		Assert.True(shrine.armBoon);
		Assert.Equal(new Rect(0, 0, 512, 512), shrine.armGUI.pixelInset);
	}

	[Fact]
	public void TheRingHintAsksToEquipUntilSlotOneHoldsAGun()
	{
		GunRingTut tut = null;
		World.Build(() => {
			tut = Make("Ring hint", typeof(GunRingTut)).GetComponent<GunRingTut>();
			tut.tex1 = Make("Hint 1", typeof(TextMesh)).GetComponent<TextMesh>();
			tut.tex2 = Make("Hint 2", typeof(TextMesh)).GetComponent<TextMesh>();
		});
		World.Frames(1);
		Assert.Equal("Click to equip", tut.tex1.text);
		// A nonzero gun slot one clears the first hint and changes the second.
		GunSystem.oneN = 4;
		World.Frames(1);
		Assert.Equal("", tut.tex1.text);
		Assert.Equal("Tab to close", tut.tex2.text);
	}
}
