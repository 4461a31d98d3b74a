/*
 * Drives the main menu as a player would: load its level, click screen positions, advance time,
 * then check the saved values, the static game state and which level World reports as loaded.
 * StartGame registers the menu's builder, loads it and runs two frames so the buttons exist before
 * the first click.
 */
using UnityEngine;
using Xunit;

/// <summary>Job 1: the main menu, through TitleScreenGUI as the start (example/) builds it.</summary>
public class MainMenuTests : GameTest
{
	private static void StartGame()
	{
		World.RegisterLevel("MainMenuUI", MainMenuLevel.Build);
		World.LoadLevel("MainMenuUI");
		World.Frames(2);
	}

	[Fact]
	public void NewGameOverAnOldSaveConfirmsWritesAFreshSaveAndLoadsStoryIntro()
	{
		// firstTime and ActComp together describe an existing save, so New Game first asks for
		// confirmation.
		PlayerPrefs.SetInt("firstTime", 1);
		PlayerPrefs.SetInt("ActComp", 3);
		UICharacter.OTU3 = 2;
		// The old run crafted sets and reached an armour tier.
		PlayerPrefs.SetFloat("theArr5", 1);
		PlayerPrefs.SetFloat("P19theArr19", 1);
		PlayerPrefs.SetFloat("ArmTier", 2);
		StartGame();
		World.Click(100, 220);
		World.Frames(2);
		// The first click only opens the confirmation, so the old progress is untouched.
		Assert.Equal(3, PlayerPrefs.GetInt("ActComp"));
		World.Click(680, 215);
		World.Frames(2);
		Assert.Equal(0, PlayerPrefs.GetInt("ActComp"));
		Assert.Equal(0f, UICharacter.OTU3);
		Assert.Equal(0, PUPCraftingStore.theArr5);
		Assert.Equal(0, PUPCraftingStore.P19theArr19);
		Assert.Equal(0f, FlipArmour.tier);
		World.Run(0.9f);
		// The fade holds the menu for at least 0.9 s, and the story level loads by 1.2 s.
		Assert.Equal("MainMenuUI", World.LoadedLevel);
		World.Run(0.3f);
		Assert.Equal("StoryIntro", World.LoadedLevel);
		// Reload reads the save back from storage, showing that firstTime was written and not just
		// kept in memory.
		PlayerPrefs.Reload();
		Assert.Equal(1, PlayerPrefs.GetInt("firstTime"));
	}

	[Fact]
	public void ContinueNeedsASavedRun()
	{
		StartGame();
		World.Click(100, 300);
		World.Run(1.5f);
		Assert.Equal("MainMenuUI", World.LoadedLevel);
		// SaveEverything writes the run that Continue needs. Before it, Continue leaves the menu
		// loaded.
		new GameObject("Door").AddComponent<SceneChangerPro>().SaveEverything();
		World.Click(100, 300);
		World.Run(1.5f);
		Assert.Equal("Town", World.LoadedLevel);
	}

	[Fact]
	public void OptionsStepTheVolumesAndQuitEndsAfterTheFade()
	{
		StartGame();
		World.Click(100, 460);
		World.Frames(2);
		World.Click(1130, 360 - 144 + 5);
		World.Frames(2);
		Assert.Equal(0.5f, GlobalSound.musicVolume, 3);
		Assert.Equal("50%", GameObject.Find("music label").GetComponent<GUIText>().text);
		World.Click(600, 360 + 300 + 5);
		World.Frames(2);
		World.Click(100, 540);
		World.Run(0.9f);
		Assert.False(World.QuitRequested);
		World.Run(0.3f);
		// Quit, too, waits for the fade before it requests the exit.
		Assert.True(World.QuitRequested);
	}
}
