/*
 * Runs game scripts inside a test World and checks that each one hands the expected Steam
 * achievement to Steamworks.Achieved at its moment. Each test first seeds statics or PlayerPrefs,
 * then builds the scene in World.Build and advances it by frames or seconds. Use presses the use
 * key where a script waits for it. Inspector and Placeholder fill a Player component's unset
 * public fields by reflection, so it can run without references set in a scene.
 */
using System;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>Job 22: the achievements that the game's scripts set at their moments, as Steam records them.</summary>
public class AchievementTests : GameTest
{
	/// <summary>
	/// Holds "Player Use" for one frame, then runs two frames, so both the press and the script's
	/// answer happen before the caller asserts.
	/// </summary>
	private static void Use()
	{
		World.Hold("Player Use", 1);
		World.Frames(2);
	}

	[Fact]
	public void TheFifteenthKeyUnlocksTheKeymaster()
	{
		// Starting at 14 makes this key the fifteenth: the test expects key to reach 15, MaxKeys
		// to be saved, and ACH_KEYMASTER to be the only achievement.
		Player.key = 14;
		World.Build(() => {
			PlayerAt(Vector3.zero);
			KeyKillScript key = Make("Key", typeof(KeyKillScript)).GetComponent<KeyKillScript>();
			key.thingy = Make("Key glow");
		});
		World.Frames(2);
		Assert.Equal(new[] { "ACH_KEYMASTER" }, Steamworks.Achieved);
		Assert.Equal(15f, Player.key);
		Assert.Equal(1, PlayerPrefs.GetInt("Ach_MaxKeys"));
		Assert.Empty(World.Log.FindAll(s => s.StartsWith("error:")));
	}

	[Fact]
	public void TheSamplerUnlocksOnThePickupThatCompletesTheSet()
	{
		// Marks fourteen pickup numbers as held. Number 3, which the power-up below carries, is
		// one of those left unset.
		foreach (int n in new[] { 0, 1, 2, 4, 5, 6, 7, 8, 9, 10, 14, 15, 17, 18 })
			PlayerPrefs.SetInt("PU" + n, 1);
		World.Build(() => {
			PlayerAt(Vector3.zero);
			SuperPowerUpScript pup = Make("Power-up", typeof(SuperPowerUpScript)).GetComponent<SuperPowerUpScript>();
			// Twenty slots cover every pickup number this file uses, 0 to 19.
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
		// Three of the four one-time uses are marked held. Using the lightning alone unlocks
		// nothing. Picking up page 16 and then using the time stop does.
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
	public void TheGraveDiveOfTheStoryGainsPixelPowers()
	{
		// No camera with a CameraScript is built here, so camOn, which that script turns on while
		// the map is closed, is set by hand.
		CameraScript.camOn = true;
		World.Build(() => {
			PlayerAt(Vector3.zero);
			SceneChangerPro grave = Make("Grave", typeof(SceneChangerPro)).GetComponent<SceneChangerPro>();
			grave.blackFade = Make("Fade", typeof(GUITexture)).GetComponent<GUITexture>();
			grave.lvl = "Tutorial";
			grave.saying = "Press 'E' to jump in.";
			grave.storySS = true;
		});
		// The grave is used after 1.3 s, and Tutorial is expected to be loaded 1.1 s after that.
		World.Run(1.3f);
		Use();
		Assert.Equal(new[] { "ACH_GAINPIXELPOWERS" }, Steamworks.Achieved);
		Assert.True(NewFxScript.graveDive);
		World.Run(1.1f);
		Assert.Equal("Tutorial", World.LoadedLevel);
		Assert.Empty(World.Log.FindAll(s => s.StartsWith("error:")));
	}

	[Fact]
	public void TheHundredthDeathBecomesYou()
	{
		// With 99 deaths saved, this death is the hundredth. The count is expected at 100 along
		// with the achievement.
		PlayerPrefs.SetInt("Ach_TotalDeaths", 99);
		World.Build(() => {
			GameObject player = PlayerAt(Vector3.zero);
			player.AddComponent<MeshRenderer>();
			player.AddComponent<CharacterController>();
			// Player's unset public fields get placeholder objects, so its references are not null
			// when it runs.
			Inspector(player.AddComponent<Player>());
			Make("Main Camera", typeof(Camera), typeof(MotionBlur)).tag = "MainCamera";
		});
		World.Frames(1);
		// Zeroing curHP after the first frame kills the player, and DeathUI is expected to load
		// within 1.2 s.
		Player.curHP = 0;
		World.Run(1.2f);
		Assert.Equal(100, PlayerPrefs.GetInt("Ach_TotalDeaths"));
		Assert.Equal(new[] { "ACH_DEATHBECOMESYOU" }, Steamworks.Achieved);
		Assert.Equal("DeathUI", World.LoadedLevel);
		Assert.Empty(World.Log.FindAll(s => s.StartsWith("error:")));
	}

	// Fills the script's empty object fields as the inspector would: placeholder objects and art,
	// ten of each for arrays.
	private static void Inspector(MonoBehaviour script)
	{
		// Reads only public instance fields. Private and static fields keep their values.
		foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)) {
			Type t = f.FieldType;
			// Fields that already hold a value are skipped, so anything the caller assigned stays.
			if (f.GetValue(script) != null)
				continue;
			if (!t.IsArray) {
				f.SetValue(script, Placeholder(t, f.Name));
				continue;
			}
			// An array field gets ten elements named after the field plus an index, for example
			// "bars0" to "bars9".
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
			// Only scripts from the game's assembly, the one holding Player, are filled
			// recursively; engine components keep their defaults.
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
		// Any other value type gets its default, and any other reference type stays null.
		return t.IsValueType ? Activator.CreateInstance(t) : null;
	}
}
