using System;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>Job 22: the achievements that the game's scripts set at their moments, as Steam records them.</summary>
public class AchievementTests : GameTest
{
	private static ChestAI Chest()
	{
		GameObject loot = Prefab("Coin", typeof(MeshRenderer));
		GameObject opened = Prefab("Open chest", typeof(MeshRenderer));
		ChestAI chest = Make("Chest", typeof(ChestAI), typeof(MeshRenderer)).GetComponent<ChestAI>();
		chest.you = chest.transform;
		chest.treasure = new GameObject[] { loot };
		chest.closs = opened;
		chest.trans = chest.gameObject;
		chest.chestNotFuck = Make("Chest lid");
		return chest;
	}

	private static void Use()
	{
		World.Hold("Player Use", 1);
		World.Frames(2);
	}

	[Fact]
	public void TheFifteenthKeyAndTheTenthChestUnlockTheirAchievements()
	{
		Player.key = 14;
		PlayerPrefs.SetInt("Ach_TotalOpenedChests", 9);
		World.Build(() => {
			PlayerAt(Vector3.zero);
			Chest();
			KeyKillScript key = Make("Key", typeof(KeyKillScript)).GetComponent<KeyKillScript>();
			key.thingy = Make("Key glow");
		});
		World.Frames(2);
		Assert.Equal(new[] { "ACH_KEYMASTER" }, Steamworks.Achieved);
		Assert.Equal(15f, Player.key);
		Use();
		Assert.Equal(new[] { "ACH_KEYMASTER", "ACH_TREASURETROVE" }, Steamworks.Achieved);
		Assert.Equal(10, PlayerPrefs.GetInt("Ach_TotalOpenedChests"));
		Assert.Equal(1, PlayerPrefs.GetInt("Ach_MaxKeys"));
		Assert.Empty(World.Log.FindAll(s => s.StartsWith("error:")));
	}

	[Fact]
	public void TheChestCountUnlocksTheHundredthAndThenStops()
	{
		Player.key = 2;
		PlayerPrefs.SetInt("Ach_TotalOpenedChests", 99);
		World.Build(() => {
			PlayerAt(Vector3.zero);
			Chest();
		});
		World.Frames(1);
		Use();
		Assert.Equal(new[] { "ACH_TREASURETRUMP" }, Steamworks.Achieved);
		World.Build(() => Chest());
		World.Frames(1);
		Use();
		Assert.Equal(100, PlayerPrefs.GetInt("Ach_TotalOpenedChests"));
		Assert.Equal(0f, Player.key);
	}

	[Fact]
	public void TheSamplerUnlocksOnThePickupThatCompletesTheSet()
	{
		foreach (int n in new[] { 0, 1, 2, 4, 5, 6, 7, 8, 9, 10, 14, 15, 17, 18 })
			PlayerPrefs.SetInt("PU" + n, 1);
		World.Build(() => {
			PlayerAt(Vector3.zero);
			SuperPowerUpScript pup = Make("Power-up", typeof(SuperPowerUpScript)).GetComponent<SuperPowerUpScript>();
			pup.numAr = new int[20];
			pup.GunBookNumber = 3;
		});
		World.Frames(1);
		Use();
		Assert.Equal(new[] { "ACH_THESAMPLER" }, Steamworks.Achieved);
		Assert.Equal(1, PlayerPrefs.GetInt("sample"));
	}

	[Fact]
	public void OneOfManyNeedsTheFourOneTimeUsesInTheGunBook()
	{
		PlayerPrefs.SetInt("PU11", 1);
		PlayerPrefs.SetInt("PU12", 1);
		PlayerPrefs.SetInt("PU13", 1);
		World.Build(() => {
			PlayerAt(Vector3.zero);
			Make("Lightning", typeof(l));
		});
		World.Frames(1);
		Use();
		Assert.Empty(Steamworks.Achieved);
		World.Build(() => {
			SuperPowerUpScript page = Make("Power-up", typeof(SuperPowerUpScript)).GetComponent<SuperPowerUpScript>();
			page.numAr = new int[20];
			page.GunBookNumber = 16;
		});
		World.Frames(1);
		Use();
		Assert.Equal(1, PlayerPrefs.GetInt("PU16"));
		World.Build(() => Make("Time stop", typeof(TimeStop)));
		World.Frames(1);
		Use();
		Assert.Equal(new[] { "ACH_ONEOFMANY" }, Steamworks.Achieved);
		Assert.Equal(1, PlayerPrefs.GetInt("oneTime"));
	}

	[Fact]
	public void TheFirstUseOfTheRgbDoorCompletesTheTutorial()
	{
		Player.dungeonKey = Player.dungeonKey2 = Player.dungeonKey3 = true;
		CameraScript.camOn = true;
		PlayerPrefs.SetInt("Ach_CompletedTutorial", 0);
		World.Build(() => {
			PlayerAt(Vector3.zero);
			doorCode door = Make("RGB door", typeof(doorCode), typeof(Animation)).GetComponent<doorCode>();
			door.you = door.transform;
			door.gui = Make("Fade", typeof(GUITexture)).GetComponent<GUITexture>();
			door.opa = door.GetComponent<Animation>();
			door.boxes = new Transform[3];
			for (int i = 0; i < 3; i++)
				door.boxes[i] = Make("Key box " + i, typeof(MeshRenderer)).transform;
			door.on = new[] { new Material(), new Material(), new Material() };
			door.off = new[] { new Material(), new Material(), new Material() };
		});
		World.Frames(1);
		Assert.Equal("Press 'E' to use RGB Key.", Player.str);
		Use();
		Assert.Equal(new[] { "ACH_SINCE1903" }, Steamworks.Achieved);
		Assert.Equal(1, PlayerPrefs.GetInt("Ach_CompletedTutorial"));
		Assert.Empty(World.Log.FindAll(s => s.StartsWith("error:")));
	}

	[Fact]
	public void TheGraveDiveOfTheStoryGainsPixelPowers()
	{
		CameraScript.camOn = true;
		World.Build(() => {
			PlayerAt(Vector3.zero);
			SceneChangerPro grave = Make("Grave", typeof(SceneChangerPro)).GetComponent<SceneChangerPro>();
			grave.blackFade = Make("Fade", typeof(GUITexture)).GetComponent<GUITexture>();
			grave.lvl = "Tutorial";
			grave.saying = "Press 'E' to jump in.";
			grave.storySS = true;
		});
		World.Run(1.3f);
		Use();
		Assert.Equal(new[] { "ACH_GAINPIXELPOWERS" }, Steamworks.Achieved);
		Assert.True(NewFxScript.graveDive);
		World.Run(1.1f);
		Assert.Equal("Tutorial", World.LoadedLevel);
		Assert.Empty(World.Log.FindAll(s => s.StartsWith("error:")));
	}

	[Fact]
	public void ABossArrivalSetsItsAchievementOnStart()
	{
		World.Build(() => {
			Make("Arrival", typeof(Ach_BossArrival)).GetComponent<Ach_BossArrival>().achievementName = "ACH_ARRIVAL";
		});
		Assert.Empty(Steamworks.Achieved);
		World.Frames(1);
		Assert.Equal(new[] { "ACH_ARRIVAL" }, Steamworks.Achieved);
	}

	[Fact]
	public void TheHundredthDeathBecomesYou()
	{
		PlayerPrefs.SetInt("Ach_TotalDeaths", 99);
		World.Build(() => {
			GameObject player = PlayerAt(Vector3.zero);
			player.AddComponent<MeshRenderer>();
			player.AddComponent<CharacterController>();
			Inspector(player.AddComponent<Player>());
			Make("Main Camera", typeof(Camera), typeof(MotionBlur)).tag = "MainCamera";
		});
		World.Frames(1);
		Player.curHP = 0;
		World.Run(1.2f);
		Assert.Equal(100, PlayerPrefs.GetInt("Ach_TotalDeaths"));
		Assert.Equal(new[] { "ACH_DEATHBECOMESYOU" }, Steamworks.Achieved);
		Assert.Equal("DeathUI", World.LoadedLevel);
		Assert.Empty(World.Log.FindAll(s => s.StartsWith("error:")));
	}

	[Fact]
	public void SpendingFiveHundredCoinInThePowerUpShopTreatsYourself()
	{
		PlayerPrefs.SetInt("PSSpent", 450);
		Player.coin = 200;
		World.Build(() => {
			PlayerAt(Vector3.zero);
			GameObject camera = Make("Main Camera", typeof(Camera));
			camera.tag = "MainCamera";
			camera.transform.position = new Vector3(0, 20, 0);
			camera.transform.rotation = Quaternion.Euler(90, 0, 0);
			PowerUpShop shop = Make("Power-up shop", typeof(PowerUpShop)).GetComponent<PowerUpShop>();
			shop.transform.position = new Vector3(0, 0, 1);
			shop.board = Make("Board").transform;
			shop.buy = Button("Buy", shop.board, Vector3.zero);
			shop.exit = Button("Exit", shop.board, new Vector3(3, 0, 0));
			shop.arrows = new[] { Button("Left", shop.board, new Vector3(-3, 0, 0)), Button("Right", shop.board, new Vector3(0, 0, 3)) };
			shop.powerUp = Make("Power-up", typeof(MeshRenderer)).transform;
			shop.costa = Make("Cost", typeof(TextMesh)).GetComponent<TextMesh>();
			shop.tex = new Texture[21];
			shop.pupPrice = new float[21];
			shop.conversion = new int[21];
			for (int i = 0; i < 21; i++) {
				shop.tex[i] = new Texture2D { name = "power-up " + i };
				shop.pupPrice[i] = 80;
				shop.conversion[i] = i + 1;
			}
			shop.lista = new int[21];
			shop.mouseOver = new bool[4];
		});
		World.MoveMouse(Screen.width / 2f, Screen.height / 2f);
		World.Frames(1);
		Use();
		Assert.True(PowerUpShop.open);
		World.Hold("Shoot", 1);
		World.Frames(2);
		Assert.Equal(1, PowerUpCarryRing.oneP);
		Assert.Equal(120f, Player.coin);
		Assert.Equal(530, PlayerPrefs.GetInt("PSSpent"));
		Assert.Equal(new[] { "ACH_TREATYOSELF" }, Steamworks.Achieved);
		Assert.Empty(World.Log.FindAll(s => s.StartsWith("error:")));
	}

	private static Transform Button(string name, Transform board, Vector3 at)
	{
		Transform button = Make(name, typeof(BoxCollider)).transform;
		button.parent = board;
		button.localPosition = at;
		Make(name + " glow", typeof(MeshRenderer)).transform.parent = button;
		return button;
	}

	[Fact]
	public void TheFirstBossUnlocksItsAchievementWhenItsExplosionEnds()
	{
		SafeDoorScript.ready = true;
		Player.damage = 1;
		AIRanged boss = null;
		GameObject shot = null;
		World.Build(() => {
			PlayerAt(Vector3.zero).transform.position = new Vector3(0, 0, -8);
			Inspector(Make("Fountain", typeof(TreasureFountainScript), typeof(NewTreasureScript)).GetComponent<NewTreasureScript>());
			boss = Make("Boss", typeof(BoxCollider), typeof(AIRanged)).GetComponent<AIRanged>();
			boss.boss = true;
			boss.enemyHP = 2;
			Inspector(boss);
			shot = Make("Shot", typeof(SphereCollider));
			shot.tag = "nitro";
		});
		World.Frames(2);
		World.Contact(shot, boss.gameObject);
		World.Run(1);
		Assert.True(boss.isExploding);
		Assert.Empty(Steamworks.Achieved);
		World.Run(6);
		Assert.Equal(new[] { "ACH_BOSS1" }, Steamworks.Achieved);
		Assert.True(boss == null);
		Assert.Empty(World.Log.FindAll(s => s.StartsWith("error:")));
	}

	[Fact]
	public void FrankUnlocksTheSecondBossWhenHisExplosionEnds()
	{
		Player.damage = 1;
		AIBossFrank frank = null;
		GameObject shot = null;
		World.Build(() => {
			PlayerAt(Vector3.zero).transform.position = new Vector3(0, 0, -8);
			Inspector(Make("Fountain", typeof(TreasureFountainScript), typeof(NewTreasureScript)).GetComponent<NewTreasureScript>());
			frank = Make("Frank", typeof(BoxCollider), typeof(AudioSource), typeof(Animation), typeof(AIBossFrank)).GetComponent<AIBossFrank>();
			Inspector(frank);
			shot = Make("Shot", typeof(SphereCollider));
			shot.tag = "nitro";
		});
		World.Frames(2);
		AIBossFrank.enemyHP = 2;
		World.Contact(shot, frank.gameObject);
		World.Run(1);
		Assert.Equal(FrankState.EXPLODING, frank.curState);
		Assert.Empty(Steamworks.Achieved);
		World.Run(frank.explodeTime);
		Assert.Equal(new[] { "ACH_BOSS2" }, Steamworks.Achieved);
		Assert.True(frank.bossKey.activeSelf);
		Assert.Empty(World.Log.FindAll(s => s.StartsWith("error:")));
	}

	[Fact]
	public void TheHydraUnlocksTheThirdBossWhenItsExplosionEnds()
	{
		BossFight3Control hydra = null;
		World.Build(() => {
			PlayerAt(Vector3.zero);
			hydra = Make("Hydra", typeof(BossFight3Control)).GetComponent<BossFight3Control>();
			Inspector(hydra);
			Inspector((NewTreasureScript)hydra.treasureFountain.gameObject.AddComponent(typeof(NewTreasureScript)));
			foreach (HydraHead head in hydra.hydras)
				head.anim.clips = head.redAnim.clips = new[] { new AnimationClip { name = "sink" } };
		});
		World.Frames(2);
		hydra.curHP = 0;
		World.Frames(1);
		Assert.Equal("", string.Join("\n", World.Log));
		Assert.True(hydra.isExploding);
		World.Run(hydra.explodeTime);
		Assert.Equal(new[] { "ACH_BOSS3" }, Steamworks.Achieved);
		Assert.True(hydra.bossKey.activeSelf);
		Assert.Empty(World.Log.FindAll(s => s.StartsWith("error:")));
	}

	[Fact]
	public void TheFinalBossUnlocksTheLastBossAndWhosTheBoss()
	{
		AIFinalBoss boss = null;
		World.Build(() => {
			PlayerAt(Vector3.zero).transform.position = new Vector3(0, 0, -8);
			Inspector(Make("Fountain", typeof(TreasureFountainScript), typeof(NewTreasureScript)).GetComponent<NewTreasureScript>());
			boss = Make("Final boss", typeof(BoxCollider), typeof(Rigidbody), typeof(AudioSource), typeof(AIFinalBoss)).GetComponent<AIFinalBoss>();
			Inspector(boss);
		});
		World.Frames(2);
		AIFinalBoss.enemyHP = 0;
		World.Frames(1);
		Assert.True(boss.isExploding);
		Assert.True(FinalBossDoorControl.bossDead);
		Assert.Equal(new[] { "ACH_BOSS4", "ACH_WHOSTHEBOSS" }, Steamworks.Achieved);
		World.Run(boss.explodeTime);
		Assert.True(boss.veryDead);
		Assert.Empty(World.Log.FindAll(s => s.StartsWith("error:")));
	}

	// Fills the script's empty object fields as the inspector would: placeholder objects and art,
	// ten of each for arrays.
	private static void Inspector(MonoBehaviour script)
	{
		foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)) {
			Type t = f.FieldType;
			if (f.GetValue(script) != null)
				continue;
			if (!t.IsArray) {
				f.SetValue(script, Placeholder(t, f.Name));
				continue;
			}
			Array a = Array.CreateInstance(t.GetElementType(), 10);
			for (int i = 0; i < 10; i++)
				a.SetValue(Placeholder(t.GetElementType(), f.Name + i), i);
			f.SetValue(script, a);
		}
	}

	private static object Placeholder(Type t, string name)
	{
		if (t == typeof(GameObject))
			return Make(name, typeof(MeshRenderer));
		if (t == typeof(Transform))
			return Make(name, typeof(MeshRenderer)).transform;
		if (typeof(Component).IsAssignableFrom(t)) {
			Component c = Make(name, t).GetComponent(t);
			if (t.Assembly == typeof(Player).Assembly)
				Inspector((MonoBehaviour)c);
			return c;
		}
		if (t == typeof(Texture))
			return new Texture2D { name = name };
		if (t == typeof(Material))
			return new Material();
		if (t == typeof(AudioClip))
			return new AudioClip();
		return t.IsValueType ? Activator.CreateInstance(t) : null;
	}
}
