/*
 * Drives the dialogue, narrator and tutorial scripts in the test world and checks what they show,
 * play and hold back. Each test builds its scene inside World.Build, moves time on with World.Run
 * or World.Frames, and presses buttons with World.Hold. It then reads shared statics such as
 * Player.str, ScaleScript.textON, InputPlayer.in1 and the GlobalSound volumes, or the GUI.Drawn
 * list. GameTest puts those statics and the save file back before each test, so a test may set
 * them freely.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Job 19: dialogue, narrator and tutorial.</summary>
public class DialogueTests : GameTest
{
	/// <summary>
	/// Six lines shared by every talker here; with linTot at 2 the first test expects only the
	/// first two, joined by a newline, in the box.
	/// </summary>
	private static readonly string[] Six = { "Hello there.", "Nice day.", "c", "d", "e", "f" };

	/// <summary>
	/// Builds the full player through PlayerTests.BuildPlayer, moves it, and hands back its
	/// InputPlayer so a test can read the movement lock.
	/// </summary>
	private static InputPlayer MakePlayer(Vector3 at)
	{
		Player p = PlayerTests.BuildPlayer();
		p.transform.position = at;
		return p.GetComponent<InputPlayer>();
	}

	private static void MakeDialogueBox()
	{
		// ScaleScript is the half whose static textON the tests read to tell whether the box is
		// open.
		Make("Dialogue", typeof(ScaleScript), typeof(TextBoxScript));
	}

	/// <summary>
	/// One waypoint object per point, each with a 0.2 s wait, and max set to the last index, so two
	/// points give max 1; the running and idle objects are the markers the second test reads while
	/// the walker talks.
	/// </summary>
	private static NPCMoveScript MakeWalker(string name, params Vector3[] points)
	{
		GameObject npc = Make(name, typeof(NPCMoveScript), typeof(Animation));
		NPCMoveScript walker = npc.GetComponent<NPCMoveScript>();
		// Select with its index names the waypoints "Waypoint 0", "Waypoint 1" and so on, in the
		// order the points are given.
		walker.waypoint = points.Select((p, i) => { GameObject w = Make("Waypoint " + i); w.transform.position = p; return w.transform; }).ToArray();
		walker.waitTime = points.Select(p => 0.2f).ToArray();
		walker.max = points.Length - 1;
		walker.walking = Make(name + " running").transform;
		walker.still = Make(name + " idle").transform;
		walker.you = npc.transform;
		walker.anim = npc.GetComponent<Animation>();
		walker.namey = name;
		walker.test = new string[] { "hi" };
		walker.lines = Six;
		walker.linTot = 2;
		return walker;
	}

	/// <summary>
	/// Text of the first GUI.Drawn entry of that kind, or null when there is none, so a missing
	/// prompt fails the equality check instead of throwing.
	/// </summary>
	private static string Drawn(string kind)
	{
		GUIDrawn d = GUI.Drawn.FirstOrDefault(x => x.kind == kind);
		return d == null ? null : d.text;
	}

	/// <summary>
	/// Player and Bob stand one unit apart. After half a second the prompt is up. One Use press
	/// opens the box with the two lines, and holding Move Up while it is open leaves in1 false. A
	/// second press closes the box, and the same Move Up hold then gives in1 true.
	/// </summary>
	[Fact]
	public void TalkingToAVillagerShowsHisLinesWhileEveryoneWaitsAndAnotherPressClosesThem()
	{
		InputPlayer input = null;
		World.Build(() => {
			// The box updates before Bob, so the press that closes it reaches Bob first.
			MakeDialogueBox();
			input = MakePlayer(new Vector3(0, 0.65f, 0));
			TalkingCode bob = Make("Bob", typeof(TalkingCode)).GetComponent<TalkingCode>();
			bob.transform.position = new Vector3(1, 0.65f, 0);
			bob.you = bob.transform;
			bob.namey = "Bob";
			bob.lines = Six;
			bob.linTot = 2;
		});
		World.Run(0.5f);
		Assert.Equal("Press 'E' to talk to Bob", Player.str);
		Assert.Equal("Press 'E' to talk to Bob", Drawn("Box"));

		World.Hold("Player Use", 1);
		World.Frames(2);
		Assert.True(ScaleScript.textON);
		Assert.Contains(GUI.Drawn, d => d.kind == "Box" && d.text == "Hello there.\nNice day.");
		World.Hold("Move Up", 30);
		World.Run(0.5f);
		Assert.False(InputPlayer.in1);

		World.Hold("Player Use", 1);
		World.Frames(2);
		Assert.False(ScaleScript.textON);
		Assert.DoesNotContain(GUI.Drawn, d => d.text == "Hello there.\nNice day.");
		World.Hold("Move Up", 30);
		World.Run(0.5f);
		Assert.True(InputPlayer.in1);
		Assert.DoesNotContain(World.Log, l => l.StartsWith("error"));
	}

	/// <summary>
	/// Ann walks between (0,0,0) and (1,0,0). After 3.5 s she has gone past both waypoints and
	/// current has wrapped to 0. Once talking, her position stays fixed for 3 s and the running
	/// marker sits at y 100.
	/// </summary>
	[Fact]
	public void AWalkingVillagerStopsToTalkAndLoopsBackToHisFirstWaypoint()
	{
		NPCMoveScript walker = null;
		World.Build(() => {
			MakePlayer(new Vector3(0, 0.65f, 0));
			MakeDialogueBox();
			walker = MakeWalker("Ann", new Vector3(0, 0, 0), new Vector3(1, 0, 0));
		});
		// Past both waypoints (0.2 s wait, about 1 s walk each) and back towards the first.
		World.Run(3.5f);
		Assert.DoesNotContain(World.Log, l => l.StartsWith("error"));
		Assert.Equal(0f, walker.current);

		World.Run(0.5f);
		Assert.Equal("Press 'E' to talk to Ann", Player.str);
		World.Hold("Player Use", 1);
		World.Frames(1);
		Assert.True(ScaleScript.textON);
		Vector3 at = walker.transform.position;
		World.Run(3);
		Assert.Equal(at, walker.transform.position);
		Assert.Equal(100f, walker.walking.position.y);
	}

	/// <summary>
	/// "Hi" types out about one character per 0.1 s: "H" at 0.15 s, "Hi" at 0.25 s. A Shoot press
	/// changes nothing in its own frame; half a second later the additionalLines entry follows a
	/// newline and done is true.
	/// </summary>
	[Fact]
	public void TextReadOutTypesACharacterAtATimeAndPagesOnShootUntilTheVillageLoads()
	{
		TextReadOut read = null;
		World.Build(() => {
			read = Make("Story text", typeof(TextReadOut), typeof(TextMesh)).GetComponent<TextReadOut>();
			read.mes = read.GetComponent<TextMesh>();
			read.Text = "Hi";
			read.additionalLines = new string[] { "you" };
			read.adLines2 = new string[] { "p2" };
			read.adLines3 = new string[] { "p3" };
			read.adLines4 = new string[] { "p4" };
		});
		World.Run(0.15f);
		Assert.Equal("H", read.mes.text);
		World.Run(0.1f);
		Assert.Equal("Hi", read.mes.text);
		World.Hold("Shoot", 1);
		World.Frames(1);
		Assert.Equal("Hi", read.mes.text);
		World.Run(0.5f);
		Assert.Equal("Hi\nyou", read.mes.text);
		Assert.True(read.done);

		// Each later press swaps the whole text for the next page's line, each led by a newline;
		// the press after "\np4" loads the village level.
		string[] pages = { "\np2", "\np3", "\np4" };
		foreach (string page in pages) {
			World.Hold("Shoot", 1);
			World.Run(0.5f);
			Assert.Equal(page, read.mes.text);
		}
		World.Hold("Shoot", 1);
		World.Frames(2);
		Assert.Equal("VillageInterior_01", World.LoadedLevel);
	}

	/// <summary>
	/// At x 10 the player is out of range and nothing plays; at x 2 the clip starts, music drops to
	/// 0.1 and effects to 0.5, and both return to 1 once the 3 s clip ends. Leaving and coming back
	/// does not start it again.
	/// </summary>
	[Fact]
	public void TheTutorialCallPlaysTheArmourLineOnceAndDucksTheVolumesUntilItEnds()
	{
		AudioSource voice = null;
		GameObject ply = null;
		World.Build(() => {
			ply = MakePlayer(new Vector3(10, 0.65f, 0)).gameObject;
			NarratorFX fx = Make("Narrator", typeof(NarratorFX), typeof(AudioSource)).GetComponent<NarratorFX>();
			fx.armourCraftingA = new AudioClip { name = "armour crafting", length = 3 };
			voice = fx.GetComponent<AudioSource>();
			Make("Anvil tutorial", typeof(NarratorCallTUT));
		});
		World.Run(0.5f);
		Assert.False(voice.isPlaying);

		ply.transform.position = new Vector3(2, 0.65f, 0);
		World.Run(1.5f);
		Assert.True(voice.isPlaying);
		Assert.Equal(0.1f, GlobalSound.musicVolume, 3);
		Assert.Equal(0.5f, GlobalSound.SEVolume, 3);
		World.Run(4);
		Assert.False(voice.isPlaying);
		Assert.Equal(1f, GlobalSound.musicVolume, 3);
		Assert.Equal(1f, GlobalSound.SEVolume, 3);

		ply.transform.position = new Vector3(10, 0.65f, 0);
		World.Run(0.5f);
		ply.transform.position = new Vector3(2, 0.65f, 0);
		World.Run(0.5f);
		Assert.False(voice.isPlaying);
	}

	[Fact]
	public void TheTownPierLinePlaysOnlyInTheFirstSession()
	{
		// Builds the same town scene each time it is called and returns the narrator's AudioSource
		// two frames later.
		System.Func<AudioSource> town = () => {
			AudioSource voice = null;
			World.Build(() => {
				MakePlayer(new Vector3(0, 0.65f, 0));
				NarratorFX fx = Make("Narrator", typeof(NarratorFX), typeof(AudioSource)).GetComponent<NarratorFX>();
				fx.town = true;
				fx.townPier = new AudioClip { name = "pier" };
				fx.pierTrans = Make("Pier").transform;
				fx.caveTrans = Make("Cave").transform;
				// The cave goes 50 units away; the pier stays at the origin with the player.
				fx.caveTrans.position = new Vector3(50, 0, 0);
				voice = fx.GetComponent<AudioSource>();
			});
			World.Frames(2);
			return voice;
		};
		Assert.True(town().isPlaying);
		World.Reset();
		// GameTest's constructor does not run again, so Reload re-reads the same prefs file.
		// Whatever the first session saved there makes the second one silent.
		PlayerPrefs.Reload();
		Assert.False(town().isPlaying);
	}
}
