/*
 * Builds each boss fight from hand-made parts and drives it with World.Contact, frame steps and
 * timed runs. It checks HP, phases, kill rewards, achievements and spawned clones. Tagged gives
 * the colliders used as bullets and grills; Bar gives the four GUITextures of an HP bar; Fountain
 * gives a treasure roll whose only treasure is a coin prefab. Ranged, MobyPrefab, Frank, Head and
 * FinalBoss wire each boss's script fields. Statics such as Player.damage, Player.dunglvl and
 * LoadingScript.killd are set before or during a fight and read afterwards.
 */
using UnityEngine;
using Xunit;

/// <summary>Job 11: the bosses, each in its room as the level holds it.</summary>
public class BossTests : GameTest
{
	/// <summary>
	/// Bullets are solid colliders tagged "bullet". The grill is a trigger tagged "Elec".
	/// </summary>
	private static GameObject Tagged(string name, string tag, bool trigger)
	{
		GameObject go = Make(name, typeof(BoxCollider));
		go.tag = tag;
		go.GetComponent<BoxCollider>().isTrigger = trigger;
		return go;
	}

	private static Animation Anim(GameObject go, params string[] clips)
	{
		// Replaces the Animation's clip list with empty clips that carry only the given names.
		Animation a = go.GetComponent<Animation>();
		a.clips = System.Array.ConvertAll(clips, n => new AnimationClip { name = n });
		return a;
	}

	// Where the boss falls: the fountain and the treasure roll beside it, one coin a roll.
	private static TreasureFountainScript Fountain()
	{
		GameObject coin = Prefab("Coin", typeof(Rigidbody));
		NewTreasureScript roll = Make("Fountain", typeof(TreasureFountainScript), typeof(NewTreasureScript)).GetComponent<NewTreasureScript>();
		roll.pctNumTreasureSpawn = new float[] { 0, 101 };
		roll.pctPerTreasure = new float[] { 1001 };
		// The coin is the only entry in the treasure list. The tests count "Coin(Clone)" to see a
		// roll happen.
		roll.treasures = new GameObject[] { coin };
		return roll.GetComponent<TreasureFountainScript>();
	}

	private static GUITexture[] Bar(string name)
	{
		// The four parts are used in the order name, holder, health, bar, and each test assigns
		// indices 0 to 3 to those fields.
		GUITexture[] bar = new GUITexture[4];
		for (int i = 0; i < 4; i++)
			bar[i] = Make(name + " " + i, typeof(GUITexture)).GetComponent<GUITexture>();
		return bar;
	}

	// An AIRanged enemy with every part its script reaches for.
	private static AIRanged Ranged(string name)
	{
		// Every component listed here is assigned to a field of the AIRanged below.
		GameObject go = Make(name, typeof(Rigidbody), typeof(BoxCollider), typeof(Animation), typeof(AIRanged),
			typeof(SteeringAgentComponent), typeof(Interaction_Chase), typeof(PathAgentComponent), typeof(NavigationAgentComponent));
		AIRanged ai = go.GetComponent<AIRanged>();
		ai.you = go.transform;
		ai.anim = go.GetComponent<Animation>();
		ai.steer = go.GetComponent<SteeringAgentComponent>();
		ai.chase = go.GetComponent<Interaction_Chase>();
		ai.pather = go.GetComponent<PathAgentComponent>();
		ai.naver = go.GetComponent<NavigationAgentComponent>();
		GameObject red = Child(go, "Red body", typeof(Animation));
		ai.redBod = red.transform;
		ai.redAnim = red.GetComponent<Animation>();
		ai.norm = Child(go, "Body").transform;
		ai.emite = Child(go, "Emitter").transform;
		ai.particleSlow = Child(go, "Slow", typeof(ParticleSystem)).GetComponent<ParticleSystem>();
		ai.PE = Child(go, "Burn", typeof(ParticleSystem)).GetComponent<ParticleSystem>();
		// proj and temp are prefabs rather than scene objects.
		ai.proj = Prefab("Shot", typeof(Rigidbody)).GetComponent<Rigidbody>();
		ai.temp = Prefab("Number");
		return ai;
	}

	private static AIRanged MobyPrefab()
	{
		AIRanged ai = Ranged("Moby Richard");
		ai.boss = true;
		ai.moby = true;
		ai.enemyHP = 1500;
		ai.expReward = 300;
		ai.monNum = 42;
		ai.bossKey = Prefab("Boss key");
		ai.proj2 = Prefab("Pound");
		// The three textures are told apart by name. After the plates are stripped, plate 6 is
		// expected to show "lit" and plate 5 "stripped".
		ai.tex = new Texture[] { new Texture2D { name = "stripped" }, new Texture2D { name = "armoured" }, new Texture2D { name = "lit" } };
		ai.mobArm = new GameObject[7];
		for (int i = 0; i < 7; i++)
			ai.mobArm[i] = Child(ai.gameObject, "Plate " + i, typeof(Renderer));
		// Turning Moby into a prefab keeps it out of the scene at the start. The test expects no
		// AIRanged until the fight reaches stage 2.
		World.MakePrefab(ai.gameObject);
		return ai;
	}

	[Fact]
	public void MobyRichardRisesWhenTheAntennasFallLosesItsPlatesOnTheGrillThenDiesIntoKeyAndFountain()
	{
		GameObject bullet = null, elec = null;
		GameObject[] antennas = new GameObject[4];
		GUITexture[] bar = null;
		TreasureFountainScript fountain = null;
		// Registered under "BossExplode", which is the name the kill asserts count as
		// "BossExplode(Clone)".
		World.RegisterResource("BossExplode", Prefab("BossExplode", typeof(BossExplodeSoundScript)));
		World.Build(() => {
			PlayerAt(new Vector3(0, 0, -30), typeof(BoxCollider));
			Make("Camera", typeof(Camera)).tag = "MainCamera";
			GameObject control = Make("Fight", typeof(MobyRichardFightControl));
			control.transform.position = new Vector3(2, 0.74f, 3);
			control.GetComponent<MobyRichardFightControl>().moby = MobyPrefab().gameObject;
			elec = Tagged("Grill", "Elec", true);
			control.GetComponent<MobyRichardFightControl>().targe = elec.transform;
			for (int i = 0; i < 4; i++)
				antennas[i] = Make("Antenna " + i, typeof(BoxCollider), typeof(Antenna));
			BossHpBar hpBar = Make("Boss bar", typeof(BossHpBar)).GetComponent<BossHpBar>();
			bar = Bar("Moby bar");
			hpBar.namer = bar[0];
			hpBar.holder = bar[1];
			hpBar.health = bar[2];
			hpBar.bar = bar[3];
			hpBar.vender = Prefab("Vender");
			Make("Arrival", typeof(Ach_BossArrival)).GetComponent<Ach_BossArrival>().achievementName = "ACH_MOBY";
			fountain = Fountain();
			bullet = Tagged("Bullet", "bullet", false);
		});
		// dunglvl and newbb are set after Build but before any frame runs. The kill is later
		// expected to reset newbb to 0.
		global::Player.dunglvl = 3;
		PlayerPrefs.SetFloat("newbb", 1);
		World.Frames(2);
		// After two frames the safe door is ready, the arrival achievement is given, the vender
		// clone waits at (100, 100, 100), and the bar holder has zero width.
		Assert.True(SafeDoorScript.ready);
		Assert.Contains("ACH_MOBY", Steamworks.Achieved);
		Assert.Equal(new Vector3(100, 100, 100), GameObject.Find("Vender(Clone)").transform.position);
		Assert.Equal(0f, bar[1].pixelInset.width);
		Assert.Null(Object.FindObjectOfType(typeof(AIRanged)));

		// Each antenna takes two bullet contacts. Three frames later the fight is at stage 2, Moby
		// stands at the control's position (2, 0.74, 3), and the holder is 512 wide.
		foreach (GameObject a in antennas) {
			World.Contact(bullet, a);
			World.Contact(bullet, a);
		}
		World.Frames(3);
		Assert.Equal(2f, MobyRichardFightControl.stage);
		AIRanged moby = (AIRanged)Object.FindObjectOfType(typeof(AIRanged));
		Assert.Equal(new Vector3(2, 0.74f, 3), moby.transform.position);
		Assert.Equal(512f, bar[1].pixelInset.width);

		// With all three plates a bullet takes 1 HP.
		World.Contact(bullet, moby.gameObject);
		World.Frames(1);
		// Moby starts at 1500 enemyHP, so one armoured hit leaves 1499.
		Assert.Equal(1499f, AIRanged.bossHPY);
		// A bullet turns each antenna back on; with all four on the grill rises, and each shock on
		// it strips a plate.
		Assert.Equal(100f, elec.transform.position.y);
		foreach (GameObject a in antennas)
			World.Contact(bullet, a);
		World.Frames(1);
		Assert.Equal(4f, MobyRichardFightControl.anteON);
		// plate goes 2, 1, 0. Each pass expects the grill at y 0.04, lowers mobyArmour by one with
		// a single shock, then waits 3.6 s before the next.
		for (int plate = 2; plate >= 0; plate--) {
			Assert.Equal(0.04f, elec.transform.position.y);
			World.Contact(elec, moby.gameObject);
			World.Frames(1);
			Assert.Equal(plate, MobyRichardFightControl.mobyArmour);
			World.Run(3.6f);
		}
		Assert.Equal("lit", moby.mobArm[6].renderer.material.mainTexture.name);
		Assert.Equal("stripped", moby.mobArm[5].renderer.material.mainTexture.name);

		// At 1000 damage two bullets end the fight. The kill is checked within 0.3 s: monster 42
		// recorded, actLoad and AC saved, newbb cleared, one kill counted, one explosion with its
		// audio source set, and the bar hidden.
		global::Player.damage = 1000;
		World.Contact(bullet, moby.gameObject);
		World.Contact(bullet, moby.gameObject);
		World.Run(0.3f);
		Assert.Equal(1, PlayerPrefs.GetInt("MON42"));
		Assert.Equal(1, PlayerPrefs.GetInt("actLoad"));
		Assert.Equal(1, PlayerPrefs.GetInt("AC"));
		Assert.Equal(0f, PlayerPrefs.GetFloat("newbb"));
		Assert.Equal(1, LoadingScript.killd);
		Assert.Equal(300.1f, global::Player.exp, 3);
		Assert.Equal(300f * 103, global::Player.score);
		Assert.Equal(1, Count("BossExplode(Clone)"));
		Assert.NotNull(GameObject.Find("BossExplode(Clone)").GetComponent<BossExplodeSoundScript>().audioSrc);
		Assert.Equal(0f, bar[1].pixelInset.width);

		// ACH_BOSS1 and the first coin are not there after 6 s but are there by 6.4 s.
		World.Run(6f);
		Assert.DoesNotContain("ACH_BOSS1", Steamworks.Achieved);
		Assert.Equal(0, Count("Coin(Clone)"));
		World.Run(0.4f);
		Assert.Contains("ACH_BOSS1", Steamworks.Achieved);
		Assert.True(moby == null);
		// killd is still 1, so Moby's removal does not count a second kill.
		Assert.Equal(1, LoadingScript.killd);
		Assert.Equal(new Vector3(-3.8f, 0.74f, 26), GameObject.Find("Boss key(Clone)").transform.position);
		// The fountain is moved to Moby's x and z, 2 and 3. One more second is expected to roll
		// three or four coins.
		Assert.Equal(2f, fountain.transform.position.x);
		Assert.Equal(3f, fountain.transform.position.z);
		World.Run(1);
		Assert.InRange(Count("Coin(Clone)"), 3, 4);
	}

	[Fact]
	public void AntsOfTheMobyFightDieOnceWhenMobyDies()
	{
		AIRanged ant = null;
		World.Build(() => {
			PlayerAt(new Vector3(0, 0, -30), typeof(BoxCollider));
			ant = Ranged("Ant");
			ant.specialAnt = true;
			ant.expReward = 5;
			ant.treasureScript = Fountain().GetComponent<NewTreasureScript>();
		});
		World.Frames(2);
		// mobyDead is raised after two frames. Within a second the ant is expected to count one
		// kill, drop one coin and move to y 20.
		AIRanged.mobyDead = true;
		World.Run(1);
		Assert.Equal(1, LoadingScript.killd);
		Assert.Equal(1, Count("Coin(Clone)"));
		Assert.Equal(20f, ant.transform.position.y);
	}

	private static AIBossFrank Frank()
	{
		// The same clip names go to both the normal and the red Animation.
		string[] clips = { "Prone", "ProneIn", "ProneOut", "Spin1", "Spin2", "Spin3", "Spin4" };
		GameObject go = Make("Frank", typeof(BoxCollider), typeof(Animation), typeof(AudioSource), typeof(AIBossFrank));
		AIBossFrank frank = go.GetComponent<AIBossFrank>();
		frank.anim = Anim(go, clips);
		GameObject red = Child(go, "Red body", typeof(Animation));
		frank.redAnim = Anim(red, clips);
		frank.redBod = red.transform;
		frank.norm = Child(go, "Body").transform;
		frank.emita = new GameObject[] { Child(go, "Emitter 0"), Child(go, "Emitter 1") };
		frank.shoot = new AudioClip();
		Rigidbody shot = Prefab("Frank shot", typeof(Rigidbody)).GetComponent<Rigidbody>();
		// Each per-level array has three entries, and the same shot prefab is used at every index.
		frank.bulletsPerLevel = new Rigidbody[] { shot, shot, shot };
		frank.timeBouncingPerLevel = new int[] { 1, 1, 1 };
		frank.moveSpeedPerLevel = new float[] { 0.1f, 0.1f, 0.1f };
		frank.bulletRatePerLevel = new float[] { 0.5f, 0.4f, 0.3f };
		frank.bulletTimePerLevel = new float[] { 2, 2, 2 };
		frank.proneTimePerLevel = new float[] { 2, 2, 2 };
		frank.spinSpeedPerLevel = new float[] { 1, 1.5f, 2 };
		frank.modelScalePerLevel = new float[] { 1, 1.2f, 1.4f };
		frank.modelYPerLevel = new float[] { 0.74f, 0.8f, 0.9f };
		return frank;
	}

	[Fact]
	public void FrankIsHurtByBulletsOnlyWhileProneAndLeavesTheKeyAfterExploding()
	{
		AIBossFrank frank = null;
		GameObject bullet = null, key = null, ply = null;
		GUITexture[] bar = null;
		TreasureFountainScript fountain = null;
		World.Build(() => {
			ply = PlayerAt(new Vector3(0, 0, -30), typeof(BoxCollider));
			frank = Frank();
			frank.transform.position = new Vector3(4, 0.74f, 5);
			key = Make("Boss key", typeof(BossKeyKill));
			// The key starts inactive and is expected to switch on only 3.4 to 3.6 s after Frank
			// starts exploding.
			key.GetComponent<BossKeyKill>().boss = true;
			frank.bossKey = key;
			BossFrankControl control = Make("Frank bar", typeof(BossFrankControl)).GetComponent<BossFrankControl>();
			control.hpMax = 4500;
			bar = Bar("Frank bar");
			control.nameq = bar[0];
			control.holder = bar[1];
			control.health = bar[2];
			control.bar = bar[3];
			fountain = Fountain();
			bullet = Tagged("Bullet", "bullet", false);
		});
		global::Player.damage = 100;
		World.Frames(2);
		Assert.False(key.activeSelf);
		World.Contact(bullet, frank.gameObject);
		World.Frames(1);
		// hpMax 4500 less one 100-damage hit while prone gives 4400.
		Assert.Equal(4400f, AIBossFrank.enemyHP);
		// Bar width is HP over max times 314 minus 314: 4400/4500*314 - 314 ≈ -6.98.
		Assert.Equal(4400f / 4500 * 314 - 314, bar[3].pixelInset.width, 3);
		// Prone 2 s, up 1 s, then bouncing: bullets glance off.
		World.Run(3);
		Assert.Equal(FrankState.BOUNCING, frank.curState);
		World.Contact(bullet, frank.gameObject);
		World.Run(1.5f);
		Assert.Equal(FrankState.SHOOTING, frank.curState);
		World.Contact(bullet, frank.gameObject);
		World.Run(0.5f);
		// Hits taken while bouncing and shooting leave HP at 4400, and at least two shots have
		// been fired.
		Assert.Equal(4400f, AIBossFrank.enemyHP);
		Assert.True(Count("Frank shot(Clone)") >= 2);
		// Shooting 2 s, down 1 s, then prone again.
		World.Run(2.5f);
		Assert.Equal(FrankState.PRONE, frank.curState);
		// 5000 damage is more than the 4400 left, so one prone hit starts the explosion within
		// 0.35 s.
		global::Player.damage = 5000;
		World.Contact(bullet, frank.gameObject);
		World.Run(0.35f);
		Assert.Equal(FrankState.EXPLODING, frank.curState);
		Vector3 fell = frank.transform.position;
		Assert.Equal(1, PlayerPrefs.GetInt("actLoad"));
		Assert.Equal(1, LoadingScript.killd);
		Assert.Equal(1, Count("BossExplode(Clone)"));
		Assert.Equal(0f, bar[3].pixelInset.width);
		World.Run(3.4f);
		Assert.False(key.activeSelf);
		World.Run(0.2f);
		Assert.True(key.activeSelf);
		Assert.Contains("ACH_BOSS2", Steamworks.Achieved);
		Assert.True(frank == null);
		// The fountain lands where Frank was when the explosion began.
		Assert.Equal(fell, fountain.transform.position);
		Assert.Equal(1, LoadingScript.killd);
		// Standing on the key sets both key flags and rgb, and the key is destroyed one frame
		// later.
		ply.transform.position = key.transform.position;
		World.Frames(1);
		Assert.True(global::Player.dungeonKey && global::Player.dungeonKey3);
		Assert.True(NewFxScript.rgb);
		World.Frames(1);
		Assert.True(key == null);
	}

	[Fact]
	public void BossSpawnerPutsTheFloorsBossOnItsSpot()
	{
		// Five boss prefabs. At dunglvl 7, Frank at index 1 is the one expected to spawn.
		GameObject[] bosses = { Prefab("Moby"), Prefab("Frank"), Prefab("Hydra"), Prefab("Final"), Prefab("Extra") };
		global::Player.dunglvl = 7;
		World.Build(() => {
			BossSpawner spawner = Make("Spawner", typeof(BossSpawner)).GetComponent<BossSpawner>();
			spawner.transform.position = new Vector3(3, 5, 4);
			spawner.boss = bosses;
		});
		World.Frames(1);
		// The boss keeps the spawner's x and z, but y is 0.74 instead of the spawner's 5, and
		// exactly one boss is spawned.
		Assert.Equal(new Vector3(3, 0.74f, 4), GameObject.Find("Frank(Clone)").transform.position);
		Assert.Equal(1, Count("Frank(Clone)") + Count("Moby(Clone)") + Count("Hydra(Clone)") + Count("Final(Clone)") + Count("Extra(Clone)"));
	}

	private static HydraHead Head(int i)
	{
		GameObject go = Make("Head " + i, typeof(BoxCollider), typeof(Animation), typeof(HydraHead));
		HydraHead head = go.GetComponent<HydraHead>();
		head.anim = Anim(go, "comeOut", "atk", "sink");
		GameObject red = Child(go, "Red head", typeof(Animation));
		head.redAnim = Anim(red, "comeOut", "atk", "sink");
		head.redBod = red.transform;
		head.norm = Child(go, "Head body").transform;
		head.col = go.GetComponent<BoxCollider>();
		head.emita = new GameObject[] { Child(go, "Spit 0"), Child(go, "Spit 1") };
		// switchTime 2 is the head's own swap timing, separate from the fight's delayTime of 1.
		head.switchTime = 2;
		return head;
	}

	private static int Active(BossFight3Control boss)
	{
		// Counts the heads whose headsActive entry is true.
		return System.Array.FindAll(boss.headsActive, a => a).Length;
	}

	[Fact]
	public void HydraLosesPlayerDamageAHeadHitRaisesHeadsByPhaseAndDiesIntoKeyAndFountain()
	{
		BossFight3Control boss = null;
		GameObject bullet = null, key = null;
		GUITexture[] bar = null;
		TreasureFountainScript fountain = null;
		World.Build(() => {
			PlayerAt(new Vector3(0, 0, -30), typeof(BoxCollider));
			boss = Make("Hydra", typeof(BossFight3Control)).GetComponent<BossFight3Control>();
			boss.transform.position = new Vector3(1, 0, 8);
			boss.hydras = new HydraHead[5];
			boss.heads = new GameObject[5];
			for (int i = 0; i < 5; i++) {
				boss.hydras[i] = Head(i);
				boss.heads[i] = boss.hydras[i].gameObject;
			}
			boss.headsActive = new bool[5];
			boss.selecter = new int[3];
			boss.delayTime = 1;
			key = Make("Boss key");
			boss.bossKey = key;
			boss.deathParticle = Prefab("Hydra death");
			boss.sandPush = Make("Sand", typeof(BossSand)).transform;
			bar = Bar("Hydra bar");
			boss.nameq = bar[0];
			boss.holder = bar[1];
			boss.health = bar[2];
			boss.bar = bar[3];
			fountain = Fountain();
			boss.treasureFountain = fountain;
			bullet = Tagged("Bullet", "bullet", false);
		});
		global::Player.damage = 100;
		World.Frames(1);
		// Every head starts as hit, so the first frame costs one hit.
		Assert.Equal(3400f, boss.curHP);
		Assert.Equal(1, boss.phase);
		Assert.Equal(1, Active(boss));
		World.Contact(bullet, boss.hydras[0].gameObject);
		World.Frames(1);
		Assert.Equal(3300f, boss.curHP);
		// The bar is expected to show 3400, the HP from before this hit: 3400/3500*314 - 314 ≈
		// -8.97.
		Assert.Equal(3400f / 3500 * 314 - 314, bar[3].pixelInset.width, 3);

		// At 1200 a hit, 3300 drops to 2100 and then 900, so the third hit, on head 3, ends the
		// fight.
		global::Player.damage = 1200;
		World.Contact(bullet, boss.hydras[1].gameObject);
		World.Run(6);
		// After each swap the heads stay down for delayTime.
		while (boss.dTimer < boss.delayTime)
			World.Frames(1);
		Assert.Equal(2, boss.phase);
		Assert.Equal(2, Active(boss));
		World.Contact(bullet, boss.hydras[2].gameObject);
		World.Run(6);
		while (boss.dTimer < boss.delayTime)
			World.Frames(1);
		Assert.Equal(3, boss.phase);
		Assert.Equal(3, Active(boss));
		// In phase 3 head 4 is active as the main head. The sand sits at y 198, the height at
		// which BossSand stops pulling.
		Assert.True(boss.headsActive[4] && boss.hydras[4].mainHead);
		Assert.Equal(198f, boss.sandPush.position.y);
		Assert.False(BossSand.bestSand);

		World.Contact(bullet, boss.hydras[3].gameObject);
		World.Frames(2);
		// Two frames after the last hit the boss is exploding: one explosion and one death effect
		// are spawned, actLoad is saved, head 0 is dead, and the bar is zero.
		Assert.True(boss.isExploding);
		Assert.Equal(1, Count("BossExplode(Clone)"));
		Assert.Equal(1, Count("Hydra death(Clone)"));
		Assert.Equal(1, PlayerPrefs.GetInt("actLoad"));
		Assert.True(boss.hydras[0].isDead);
		Assert.Equal(0f, bar[3].pixelInset.width);
		Assert.False(key.activeSelf);
		// By 6.4 s the key is active, ACH_BOSS3 is given, the fountain is at the boss's position
		// (1, 0, 8), and the boss and head 4 are gone.
		World.Run(6.4f);
		Assert.True(key.activeSelf);
		Assert.Contains("ACH_BOSS3", Steamworks.Achieved);
		Assert.Equal(new Vector3(1, 0, 8), fountain.transform.position);
		Assert.True(boss == null);
		Assert.Equal(0, Count("Head 4"));
		World.Run(0.5f);
		Assert.True(Count("Coin(Clone)") >= 1);
	}

	private static AIFinalBoss FinalBoss()
	{
		GameObject go = Make("Final boss", typeof(Rigidbody), typeof(BoxCollider), typeof(AIFinalBoss),
			typeof(SteeringAgentComponent), typeof(Interaction_Chase));
		AIFinalBoss boss = go.GetComponent<AIFinalBoss>();
		boss.steer = go.GetComponent<SteeringAgentComponent>();
		boss.chase = go.GetComponent<Interaction_Chase>();
		boss.p1Bod = Child(go, "Body 1").transform;
		boss.p1RedBod = Child(go, "Red body 1").transform;
		boss.p2Bod = Child(go, "Body 2").transform;
		boss.p2RedBod = Child(go, "Red body 2").transform;
		boss.p1Anim = Child(go, "Anim 1", typeof(Animation)).GetComponent<Animation>();
		boss.p1RAnim = Child(go, "Red anim 1", typeof(Animation)).GetComponent<Animation>();
		boss.p2Anim = Child(go, "Anim 2", typeof(Animation)).GetComponent<Animation>();
		boss.p2RAnim = Child(go, "Red anim 2", typeof(Animation)).GetComponent<Animation>();
		boss.PE = Child(go, "Burn", typeof(ParticleSystem)).GetComponent<ParticleSystem>();
		boss.phaseChange = Child(go, "Phase change", typeof(ParticleSystem)).GetComponent<ParticleSystem>();
		boss.pinchers = new Transform[] { Child(go, "Pincher 0").transform, Child(go, "Pincher 1").transform, Child(go, "Tail").transform };
		boss.pinchExplosion = Prefab("Pinch");
		boss.slamExplosion = Prefab("Slam");
		// Only the parts and the speed are set, and the fight is driven purely by contacts.
		boss.enemySpeed = 1;
		return boss;
	}

	[Fact]
	public void FinalBossTurnsAtSixThousandAndItsDeathOpensTheRewardDoor()
	{
		AIFinalBoss boss = null;
		FinalBossDoorControl doors = null;
		GameObject ply = null, bullet = null;
		World.Build(() => {
			// The player starts at (0, 0, 1) near the first door. Two seconds after use, one egg
			// is cloned and the first door is destroyed.
			ply = PlayerAt(new Vector3(0, 0, 1), typeof(BoxCollider));
			doors = Make("Boss doors", typeof(FinalBossDoorControl)).GetComponent<FinalBossDoorControl>();
			doors.firstDoor = Make("First door");
			doors.secondDoor = Make("Second door");
			doors.secondDoor.transform.position = new Vector3(20, 0, 0);
			doors.thirdDoor = Make("Third door").transform;
			doors.trigger = Make("Exit trigger").transform;
			doors.trigger.position = new Vector3(0, 0, 100);
			doors.bossSpawn = Make("Boss spawn").transform;
			doors.bossEgg = Prefab("Egg");
			doors.particle1 = Make("Sparks 1", typeof(ParticleSystem)).GetComponent<ParticleSystem>();
			doors.particle2 = Make("Sparks 2", typeof(ParticleSystem)).GetComponent<ParticleSystem>();
			doors.particle3 = Make("Sparks 3", typeof(ParticleSystem)).GetComponent<ParticleSystem>();
			doors.speed = 2;
			doors.thresholds = 3;
			boss = FinalBoss();
			boss.transform.position = new Vector3(0, 0, 60);
			Make("Manager").tag = "manager";
			Fountain();
			bullet = Tagged("Bullet", "bullet", false);
		});
		World.Frames(2);
		Assert.Equal("Press 'E' to open.", global::Player.str);
		World.Hold("Player Use", 1);
		World.Run(2);
		Assert.Equal(1, Count("Egg(Clone)"));
		Assert.True(doors.firstDoor == null);

		// At the second door, x 20, using it before the boss dies leaves open2 false.
		ply.transform.position = new Vector3(20, 0, 1);
		World.Hold("Player Use", 1);
		World.Frames(2);
		Assert.False(doors.open2);

		global::Player.damage = 1000;
		// Seeded so that the first bullet does not roll the 1 in 5 crit.
		Random.InitState(0);
		// Three hits of 1000 leave 7000, from 10000. The fourth brings it to 6000 and turns the
		// phase, dropping body 1 to local y -5. Six more end it.
		for (int i = 0; i < 3; i++)
			World.Contact(bullet, boss.gameObject);
		World.Frames(1);
		Assert.Equal(7000f, AIFinalBoss.enemyHP);
		Assert.False(boss.phase);
		World.Contact(bullet, boss.gameObject);
		World.Frames(1);
		Assert.True(boss.phase);
		Assert.Equal(-5f, boss.p1Bod.localPosition.y);
		for (int i = 0; i < 6; i++)
			World.Contact(bullet, boss.gameObject);
		World.Frames(1);
		// The kill raises bossDead, gives both achievements and spawns one explosion. One more
		// frame is run before the reward prompt is read.
		Assert.True(FinalBossDoorControl.bossDead);
		Assert.Contains("ACH_BOSS4", Steamworks.Achieved);
		Assert.Contains("ACH_WHOSTHEBOSS", Steamworks.Achieved);
		Assert.Equal(1, Count("BossExplode(Clone)"));
		World.Frames(1);

		// The second door is destroyed 2 s after use. 4.5 s later the boss and the manager-tagged
		// object are gone and coins have rolled.
		Assert.Equal("Press 'E' to open and collect your reward!", global::Player.str);
		World.Hold("Player Use", 1);
		World.Run(2);
		Assert.True(doors.secondDoor == null);
		World.Run(4.5f);
		Assert.True(boss == null);
		Assert.Null(GameObject.FindWithTag("manager"));
		Assert.True(Count("Coin(Clone)") >= 1);
	}

	[Fact]
	public void BossSandPullsThePlayerTowardItOnlyWhileRaisedToTheFloor()
	{
		GameObject sand = null;
		World.Build(() => {
			// The player is at (3, 0, -2) and the sand at the origin. The expected pull of -2 on x
			// and 2 on z points from the player toward the sand.
			PlayerAt(new Vector3(3, 0, -2), typeof(BoxCollider));
			sand = Make("Sand", typeof(BossSand));
		});
		World.Frames(1);
		Assert.True(BossSand.bestSand);
		Assert.Equal(-2f, global::Player.moveXsand);
		Assert.Equal(2f, global::Player.moveZsand);
		// Raising the sand to y 198, the height the Hydra fight pushes it to, turns bestSand off.
		sand.transform.position = new Vector3(0, 198, 0);
		World.Frames(1);
		Assert.False(BossSand.bestSand);
	}
}
