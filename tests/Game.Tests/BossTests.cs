using UnityEngine;
using Xunit;

/// <summary>Job 11: the bosses, each in its room as the level holds it.</summary>
public class BossTests : GameTest
{
	private static GameObject Player(Vector3 at)
	{
		GameObject ply = Make("Player", typeof(BoxCollider));
		ply.tag = "Player";
		ply.transform.position = at;
		return ply;
	}

	private static GameObject Child(GameObject parent, string name, params System.Type[] components)
	{
		GameObject go = Make(name, components);
		go.transform.parent = parent.transform;
		go.transform.localPosition = Vector3.zero;
		return go;
	}

	private static GameObject Tagged(string name, string tag, bool trigger)
	{
		GameObject go = Make(name, typeof(BoxCollider));
		go.tag = tag;
		go.GetComponent<BoxCollider>().isTrigger = trigger;
		return go;
	}

	private static Animation Anim(GameObject go, params string[] clips)
	{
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
		roll.treasures = new GameObject[] { coin };
		return roll.GetComponent<TreasureFountainScript>();
	}

	private static GUITexture[] Bar(string name)
	{
		GUITexture[] bar = new GUITexture[4];
		for (int i = 0; i < 4; i++)
			bar[i] = Make(name + " " + i, typeof(GUITexture)).GetComponent<GUITexture>();
		return bar;
	}

	private static int Count(string name)
	{
		int n = 0;
		foreach (Object t in Object.FindObjectsOfType(typeof(Transform)))
			if (t.name == name)
				n++;
		return n;
	}

	// An AIRanged enemy with every part its script reaches for.
	private static AIRanged Ranged(string name)
	{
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
		ai.tex = new Texture[] { new Texture2D { name = "stripped" }, new Texture2D { name = "armoured" }, new Texture2D { name = "lit" } };
		ai.mobArm = new GameObject[7];
		for (int i = 0; i < 7; i++)
			ai.mobArm[i] = Child(ai.gameObject, "Plate " + i, typeof(Renderer));
		World.MakePrefab(ai.gameObject);
		return ai;
	}

	[Fact]
	public void MobyRichardRisesWhenTheAntennasFallLosesItsPlatesThenDiesIntoKeyAndFountain()
	{
		GameObject bullet = null, elec = null;
		GameObject[] antennas = new GameObject[4];
		GUITexture[] bar = null;
		TreasureFountainScript fountain = null;
		World.Build(() => {
			Player(new Vector3(0, 0, -30));
			GameObject control = Make("Fight", typeof(MobyRichardFightControl));
			control.transform.position = new Vector3(2, 0.74f, 3);
			control.GetComponent<MobyRichardFightControl>().moby = MobyPrefab().gameObject;
			control.GetComponent<MobyRichardFightControl>().targe = Make("Grill").transform;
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
			elec = Tagged("Elec field", "Elec", true);
		});
		global::Player.dunglvl = 3;
		PlayerPrefs.SetFloat("newbb", 1);
		World.Frames(2);
		Assert.True(SafeDoorScript.ready);
		Assert.Contains("ACH_MOBY", Steamworks.Achieved);
		Assert.Equal(0f, bar[1].pixelInset.width);
		Assert.Null(Object.FindObjectOfType(typeof(AIRanged)));

		foreach (GameObject a in antennas) {
			World.Contact(bullet, a);
			World.Contact(bullet, a);
		}
		World.Frames(3);
		Assert.Equal(2f, MobyRichardFightControl.stage);
		AIRanged moby = (AIRanged)Object.FindObjectOfType(typeof(AIRanged));
		Assert.Equal(new Vector3(2, 0.74f, 3), moby.transform.position);
		Assert.Equal(512f, bar[1].pixelInset.width);

		// With all three plates a bullet takes 1 HP; each shock of the Elec field strips a plate.
		World.Contact(bullet, moby.gameObject);
		World.Frames(1);
		Assert.Equal(1499f, AIRanged.bossHPY);
		for (int plate = 2; plate >= 0; plate--) {
			World.Contact(elec, moby.gameObject);
			World.Frames(1);
			Assert.Equal(plate, MobyRichardFightControl.mobyArmour);
			World.Run(3.6f);
		}
		Assert.Equal("lit", moby.mobArm[6].renderer.material.mainTexture.name);
		Assert.Equal("stripped", moby.mobArm[5].renderer.material.mainTexture.name);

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
		Assert.Equal(0f, bar[1].pixelInset.width);

		World.Run(6f);
		Assert.DoesNotContain("ACH_BOSS1", Steamworks.Achieved);
		Assert.Equal(0, Count("Coin(Clone)"));
		World.Run(0.4f);
		Assert.Contains("ACH_BOSS1", Steamworks.Achieved);
		Assert.True(moby == null);
		Assert.Equal(1, LoadingScript.killd);
		Assert.Equal(new Vector3(-3.8f, 0.74f, 26), GameObject.Find("Boss key(Clone)").transform.position);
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
			Player(new Vector3(0, 0, -30));
			ant = Ranged("Ant");
			ant.specialAnt = true;
			ant.expReward = 5;
			ant.treasureScript = Fountain().GetComponent<NewTreasureScript>();
		});
		World.Frames(2);
		AIRanged.mobyDead = true;
		World.Run(1);
		Assert.Equal(1, LoadingScript.killd);
		Assert.Equal(1, Count("Coin(Clone)"));
		Assert.Equal(20f, ant.transform.position.y);
	}
}
