using UnityEngine;
using Xunit;

/// <summary>Job 3: saving and loading progress: the loading screen, the save and its reading back.</summary>
public class SavingTests : GameTest
{
	// The loading screen ("LoadingUI") as its level holds it: LoadingScript with its boards and
	// the fade it calls on its continue button.
	private static void RegisterLoadingScreen()
	{
		World.RegisterLevel("LoadingUI", () => {
			LoadingScript board = Make("Loading", typeof(LoadingScript), typeof(FadeInScriptNew)).GetComponent<LoadingScript>();
			board.othaPick = new int[12];
			board.boardTex = new Texture[15];
			for (int i = 0; i < board.boardTex.Length; i++)
				board.boardTex[i] = new Texture2D(64, 64) { name = "board " + i };
			board.mainBoards = new Material[12];
			for (int i = 0; i < board.mainBoards.Length; i++)
				board.mainBoards[i] = new Material();
		});
	}

	[Fact]
	public void TheLoadingScreenSavesTheRunAndTheNextRunReadsItBack()
	{
		RegisterLoadingScreen();
		Player.maxHP = 12;
		Player.curHP = 4;
		Player.dunglvl = 2;
		Player.score = 3400;
		World.LoadLevel("LoadingUI");
		World.Run(2);
		// The dungeon is loading behind the board, held back until the button.
		Assert.Equal("LoadingUI", World.LoadedLevel);
		Assert.Equal(12f, PlayerPrefs.GetFloat("curHP"));
		Assert.Equal(2f, PlayerPrefs.GetFloat("dung"));
		Assert.Equal(0f, PlayerPrefs.GetFloat("newbb"));
		Assert.Equal(1, PlayerPrefs.GetInt("Start"));
		World.Click(640, 720 - 150 + 10);
		World.Run(0.9f);
		Assert.Equal("LoadingUI", World.LoadedLevel);
		World.Run(0.3f);
		Assert.Equal("DungeonGenerator", World.LoadedLevel);
		Assert.Equal(3f, Player.dunglvl);

		// The program ends; the next run starts with the game's first values and the save file.
		World.Reset();
		PlayerPrefs.Reload();
		Player.maxHP = Player.curHP = 10;
		Player.dunglvl = 0;
		Player.score = 0;
		World.Build(() => Make("Stats", typeof(KeepShtatsScript)));
		Assert.Equal(12f, Player.maxHP);
		Assert.Equal(12f, Player.curHP);
		Assert.Equal(3f, Player.dunglvl);
		Assert.Equal(3400f, Player.score);
	}

	[Fact]
	public void OnABossFloorTheLoadingScreenGoesStraightToTheBossAct()
	{
		RegisterLoadingScreen();
		LoadingScript.newBB = true;
		Player.dunglvl = 7;
		World.LoadLevel("LoadingUI");
		World.Frames(2);
		Assert.Equal("BossAct2", World.LoadedLevel);
		Assert.True(SafeDoorScript.ready);

		// Past floor 7, off the act floors, the button goes on to the next dungeon floor.
		Player.dunglvl = 9;
		World.LoadLevel("LoadingUI");
		World.Run(2);
		World.Click(640, 720 - 150 + 10);
		World.Run(1.2f);
		Assert.Equal("DungeonGenerator", World.LoadedLevel);
		Assert.Equal(10f, Player.dunglvl);
	}

	[Fact]
	public void TheDungeonEntranceSavesTheAmmoFadesAndLoadsTheLoadingScreen()
	{
		PowerUpCarryRing.curAm2 = 120;
		LoadLevelScript entrance = null;
		World.Build(() => {
			GameObject ply = PlayerAt(Vector3.zero);
			entrance = Make("Entrance", typeof(LoadLevelScript)).GetComponent<LoadLevelScript>();
			entrance.gui = Make("Fade", typeof(GUITexture)).GetComponent<GUITexture>();
		});
		World.Frames(1);
		Assert.Equal("Press 'E' to enter the Dungeon", Player.str);
		World.Hold("Player Use", 1);
		World.Run(0.5f);
		Assert.Equal(120f, PlayerPrefs.GetFloat("curAm2"));
		Assert.InRange(entrance.gui.color.a, 0.4f, 0.6f);
		World.Run(0.6f);
		Assert.Equal("LoadingUI", World.LoadedLevel);
		Assert.True(LoadingScript.Loada);
	}

	private static LevelRewards RewardBoard()
	{
		LevelRewards board = Make("Rewards", typeof(LevelRewards), typeof(GUIText)).GetComponent<LevelRewards>();
		board.score = board.GetComponent<GUIText>();
		board.bestText = Make("Best", typeof(GUIText)).GetComponent<GUIText>();
		board.blocker = Make("Medal", typeof(MeshRenderer));
		board.check = new bool[4];
		board.pix = new Texture[4];
		for (int i = 0; i < 4; i++)
			board.pix[i] = new Texture2D(64, 64) { name = "medal " + i };
		return board;
	}

	[Fact]
	public void EveryMedalIsAwardedInTurnAndThenTheNextFloorLoads()
	{
		LoadingScript.monsta = LoadingScript.killd = 6;
		LoadingScript.dmgT = 0;
		Player.curHP = Player.maxHP = 10;
		Player.score = 1000;
		LevelRewards board = null;
		World.Build(() => board = RewardBoard());
		World.Run(1);
		Assert.Equal("Unstoppable", board.bestText.text);
		World.Run(2);
		Assert.Equal("Balls of steel!", board.bestText.text);
		World.Run(2);
		Assert.Equal("Health Concious!", board.bestText.text);
		Assert.Same(board.pix[3], board.blocker.renderer.material.mainTexture);
		World.Run(2.5f);
		Assert.Equal("loading", World.LoadedLevel);
		Assert.InRange(board.startscore, 1000 + 23000 - 200, 1000 + 23000 + 200);
	}

	[Fact]
	public void AMissedMedalBeforeTheLastIsPassedOverOnce()
	{
		// All monsters killed and full HP, but damage taken on the way.
		LoadingScript.monsta = LoadingScript.killd = 6;
		LoadingScript.dmgT = 2;
		Player.curHP = Player.maxHP = 10;
		Player.score = 1000;
		LevelRewards board = null;
		World.Build(() => board = RewardBoard());
		World.Run(3);
		Assert.Equal("Health Concious!", board.bestText.text);
		World.Run(2.5f);
		Assert.Equal("loading", World.LoadedLevel);
		// 5000 and 3000 are each tallied once, over 2 s and at most one frame (1/60 s) more.
		Assert.InRange(board.startscore, 9000, 9000 + 8000 / 2 / 60f + 1);
	}

	[Fact]
	public void AMissedMedalIsPassedOverAndTheNextFloorStillLoads()
	{
		// Not all monsters killed, no damage taken, HP not full.
		LoadingScript.monsta = 6;
		LoadingScript.killd = 4;
		LoadingScript.dmgT = 0;
		Player.maxHP = 10;
		Player.curHP = 5;
		LevelRewards board = null;
		World.Build(() => board = RewardBoard());
		World.Run(3);
		Assert.Equal("Balls of steel!", board.bestText.text);
		World.Run(5);
		Assert.Equal("loading", World.LoadedLevel);
	}
}
