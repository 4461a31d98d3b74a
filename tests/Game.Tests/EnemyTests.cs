/*
 * Tests enemies that move by their own scripts, and the mushroom pickups. Scenes come from the
 * GameTest helpers and SteeringEnemyTests.Rig, while time, presses and contacts come from World.
 * Results are read from Player statics (damage, exp, score, hii, maxHP, str, str2) and
 * LoadingScript counters. The mushroom helper lets Start run for one frame and then overwrites the
 * roll, so each test knows its outcome.
 */
using UnityEngine;
using Xunit;

/// <summary>Job 10: the enemies that move by their own code, and the mushrooms.</summary>
public class EnemyTests : GameTest
{
	/// <summary>
	/// Runs its own World.Build, so it can follow the player's build and be called more than once
	/// in a test; the mushroom lands 0.5 to the player's right.
	/// </summary>
	private static MushroomScript MakeMushroom(GameObject player, bool good, int multi)
	{
		MushroomScript mushroom = null;
		World.Build(() => mushroom = Make("Mushroom", typeof(MushroomScript)).GetComponent<MushroomScript>());
		mushroom.you = mushroom.gameObject;
		mushroom.transform.position = player.transform.position + new Vector3(0.5f, 0, 0);
		World.Frames(1);
		// Start rolled good or bad and the multiplier; the test names its roll.
		mushroom.wrong = good ? 0 : 1;
		mushroom.multi = multi;
		return mushroom;
	}

	/// <summary>
	/// Until SafeDoorScript.ready the AI holds at (6,0,3) for a full second. Once the room opens,
	/// it closes in on both x and z, pauses half a second, then walks until 2.2–2.4 from the
	/// player. With damage 5, two bullets take the 10 HP to 0. Half a second later it is destroyed
	/// and pays 12 exp, 12 × 101 = 1212 score and one kill.
	/// </summary>
	[Fact]
	public void AChargeAIChasesByAxisOnceTheRoomIsOpenAndDiesToBullets()
	{
		Player.damage = 5;
		Player.dunglvl = 1;
		ChargeAI ai = null;
		World.Build(() => {
			PlayerAt(Vector3.zero, typeof(BoxCollider));
			ai = SteeringEnemyTests.Rig<ChargeAI>("Charge AI", new Vector3(6, 0, 3));
			ai.ply = null;
			ai.you = ai.transform;
			ai.trans = Make("Body", typeof(MeshRenderer));
			ai.trans.transform.parent = ai.transform;
			ai.enemyHP = 10;
			ai.expReward = 12;
		});
		World.Run(1);
		Assert.Equal(new Vector3(6, 0, 3), ai.transform.position);

		SafeDoorScript.ready = true;
		World.Run(0.1f);
		// Both axes close at speed 1 before the wind-up.
		Assert.True(ai.transform.position.x < 6 && ai.transform.position.z < 3);
		Vector3 windUp = ai.transform.position;
		World.Run(0.5f);
		Assert.Equal(windUp, ai.transform.position);
		World.Run(4);
		// After the wind-up it walks on until within its slowdown range of 2.4.
		Assert.InRange(Vector3.Distance(ai.transform.position, Vector3.zero), 2.2f, 2.4f);

		World.Contact(ai.gameObject, Bullet(ai.transform.position));
		World.Contact(ai.gameObject, Bullet(ai.transform.position));
		Assert.Equal(0f, ai.enemyHP);
		float exp = Player.exp;
		World.Run(0.5f);
		Assert.True(ai == null);
		Assert.Equal(exp + 12, Player.exp, 3);
		Assert.Equal(12 * 101f, Player.score, 1);
		Assert.Equal(1, LoadingScript.killd);
		Assert.Empty(World.Log.FindAll(l => l.StartsWith("error:")));
	}

	/// <summary>
	/// The good roll with multi 2 turns damage 3 into 5 and shows "+2 Damage". The bad roll takes
	/// one away whatever its multi, 5 − 1 = 4. The counters then read negMush 1 and posMush 2.
	/// </summary>
	[Fact]
	public void EatingABlueMushroomRaisesDamageByItsRollOrLowersItByOne()
	{
		Player.damage = 3;
		GameObject player = null;
		World.Build(() => player = PlayerAt(Vector3.zero, typeof(BoxCollider)));
		MushroomScript good = MakeMushroom(player, true, 2);
		good.blue = true;
		Assert.Equal("Press 'E' to eat mushroom.", Player.str);
		World.Hold("Player Use", 1);
		World.Frames(2);
		Assert.Equal(5f, Player.damage);
		Assert.Equal("+2 Damage", Player.str2);
		Assert.True(good == null);

		MushroomScript bad = MakeMushroom(player, false, 3);
		bad.blue = true;
		World.Hold("Player Use", 1);
		World.Frames(2);
		Assert.Equal(4f, Player.damage);
		Assert.Equal(1, LoadingScript.negMush);
		Assert.Equal(2, LoadingScript.posMush);
	}

	/// <summary>
	/// With hg3 held, red mushrooms change hii and leave maxHP alone. Good multi 2 gives hii + 2,
	/// then the bad one takes one off, hii + 2 − 1 = hii + 1.
	/// </summary>
	[Fact]
	public void ARedMushroomGoesToTheHealthUpgradeWhenTheThirdIsHeld()
	{
		Player.hg3 = true;
		float maxHP = Player.maxHP, hii = Player.hii;
		GameObject player = null;
		World.Build(() => player = PlayerAt(Vector3.zero, typeof(BoxCollider)));
		MakeMushroom(player, true, 2).red = true;
		World.Hold("Player Use", 1);
		World.Frames(2);
		Assert.Equal(hii + 2, Player.hii);
		Assert.Equal(maxHP, Player.maxHP);
		MakeMushroom(player, false, 1).red = true;
		World.Hold("Player Use", 1);
		World.Frames(2);
		Assert.Equal(hii + 1, Player.hii);
		Assert.Equal(maxHP, Player.maxHP);
	}

	/// <summary>
	/// The egg touches the spikes every frame. A crack is counted on each frame after the first
	/// where middleTimer reads 0. Three cracks must destroy the egg, set phaseChange and leave a
	/// "Final Boss(Clone)".
	/// </summary>
	[Fact]
	public void TheFinalBossEggCracksOnThreeLaunchesIntoTheSpikesAndHatchesTheBoss()
	{
		FBEggScript egg = null;
		GameObject spikes = null;
		World.Build(() => {
			PlayerAt(Vector3.zero, typeof(BoxCollider)).transform.position = new Vector3(0, 0, -6);
			spikes = Make("Spikes", typeof(BoxCollider));
			spikes.tag = "IceEggKill";
			egg = Make("Egg", typeof(Rigidbody), typeof(BoxCollider), typeof(FBEggScript)).GetComponent<FBEggScript>();
			egg.rigidbody.drag = 1;
			egg.egg = Make("Egg Mesh", typeof(MeshRenderer)).transform;
			egg.egg.parent = egg.transform;
			egg.eggTextures = new Texture[] { new Texture2D(), new Texture2D(), new Texture2D() };
			egg.eggNrmTextures = new Texture[] { new Texture2D(), new Texture2D(), new Texture2D() };
			egg.rollAroundTimeRange = new Vector2(1, 2);
			egg.trail = Make("Trail", typeof(TrailRenderer)).GetComponent<TrailRenderer>();
			egg.PE = Make("Shards", typeof(ParticleSystem)).GetComponent<ParticleSystem>();
			egg.finalBoss = Prefab("Final Boss");
		});
		int cracks = 0;
		// 60 × 60 frames caps the loop. The egg != null test uses Unity's null, so the loop ends
		// the frame the egg is destroyed.
		for (int frame = 0; frame < 60 * 60 && egg != null; frame++) {
			// The spikes count only while the egg flies from its launch.
			World.Contact(egg.gameObject, spikes);
			if (frame > 0 && egg.middleTimer == 0)
				cracks++;
			World.Frames(1);
		}
		Assert.Equal(3, cracks);
		Assert.True(egg == null);
		Assert.True(FBEggScript.phaseChange);
		Assert.NotNull(GameObject.Find("Final Boss(Clone)"));
		Assert.Empty(World.Log.FindAll(l => l.StartsWith("error:")));
	}

	/// <summary>
	/// The sentry is silent for the first 1.9 s. By 4.1 s it has 4–5 darts out, and it adds none in
	/// the next 1.8 s. The skull, at 0.5 s per shot, shoots 3–4 times in the 2 s after the room
	/// opens.
	/// </summary>
	[Fact]
	public void TheSentryFiresInBurstsAndTheSkullShooterOnlyOnceTheRoomIsOpen()
	{
		SentryScript sentry = null;
		SkullShooterScript skull = null;
		World.Build(() => {
			PlayerAt(Vector3.zero, typeof(BoxCollider));
			sentry = Make("Sentry", typeof(SentryScript)).GetComponent<SentryScript>();
			sentry.proj = Prefab("Dart", typeof(Rigidbody)).rigidbody;
			sentry.atkSpeed = 0.5f;
			sentry.speed = 8;
			skull = Make("Skull", typeof(SkullShooterScript)).GetComponent<SkullShooterScript>();
			skull.transform.position = new Vector3(4, 0, 0);
			skull.bulletIP = new Rigidbody[] { Prefab("Skull Shot", typeof(Rigidbody)).rigidbody };
			skull.fireRateIP = new float[] { 0.5f };
		});
		World.Run(1.9f);
		Assert.Empty(UnityEngine.Object.FindObjectsOfType(typeof(Rigidbody)));
		World.Run(2.2f);
		// 2 s of quiet, then a shot every half second for 2 s.
		int burst = Shots("Dart(Clone)");
		Assert.InRange(burst, 4, 5);
		Assert.Equal(0, Shots("Skull Shot(Clone)"));
		World.Run(1.8f);
		Assert.Equal(burst, Shots("Dart(Clone)"));
		SafeDoorScript.ready = true;
		World.Run(2);
		Assert.InRange(Shots("Skull Shot(Clone)"), 3, 4);
	}

	/// <summary>
	/// Counts only bodies of that name moving at exactly speed 8, the sentry's speed; a shot at any
	/// other speed is not counted.
	/// </summary>
	private static int Shots(string name)
	{
		int n = 0;
		foreach (Rigidbody r in UnityEngine.Object.FindObjectsOfType(typeof(Rigidbody)))
			if (r.name == name && r.velocity.magnitude == 8)
				n++;
		return n;
	}
}
