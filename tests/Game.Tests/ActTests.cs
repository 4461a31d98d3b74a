/*
 * Tests the town's act doors and the act scripts around them. ActComplete picks the open door from
 * saved progress, ActOpen fades into its act level, ActSwaps replaces a placeholder by act, ActFX
 * narrates, and LightFlicker lights the act lamps. MakeTownCamera and MakeActDoors build the
 * shared town that ActComplete receives as ActD. Tests set PlayerPrefs and statics such as
 * Player.dunglvl before World.Build, because the scripts read them while the scene is built.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Job 20: the acts of the story, in the town that holds the act doors.</summary>
public class ActTests : GameTest
{
	// The town's camera: its CameraScript turns camOn on while the map is closed.
	private static void MakeTownCamera()
	{
		// The camera object also carries the GUITexture and GUIText that the script uses as its
		// map and dungT.
		GameObject cam = Make("Main Camera", typeof(Camera), typeof(GUITexture), typeof(GUIText), typeof(CameraScript));
		cam.tag = "MainCamera";
		CameraScript script = cam.GetComponent<CameraScript>();
		script.cam = cam.transform;
		script.camerat = cam.GetComponent<Camera>();
		script.map = cam.GetComponent<GUITexture>();
		script.dungT = cam.GetComponent<GUIText>();
		script.town = true;
		script.inTown = true;
	}

	private static ActOpen MakeActDoor(int act, Vector3 at)
	{
		ActOpen door = Make("Act " + act + " door", typeof(ActOpen), typeof(GUITexture)).GetComponent<ActOpen>();
		door.transform.position = at;
		door.gui = door.GetComponent<GUITexture>();
		door.saying = "Press 'E' to enter Act " + act;
		door.lvl = "Act" + act;
		// spawnspot is the act plus 4. The Act 3 door gets 7, the spawnNum the first test expects
		// after Act3 loads.
		door.spawnspot = act + 4;
		door.acta = act;
		return door;
	}

	private static GameObject[] MakeActDoors()
	{
		LoadLevelScript dungeon = Make("Dungeon door", typeof(LoadLevelScript), typeof(GUITexture)).GetComponent<LoadLevelScript>();
		dungeon.transform.position = new Vector3(-30, 0, 0);
		dungeon.gui = dungeon.GetComponent<GUITexture>();
		// The order matters to the asserts: index 0 is the dungeon door at x -30, and indices 1 to
		// 3 are acts 2 to 4 at x 10, 20 and 30.
		return new GameObject[] {
			dungeon.gameObject,
			MakeActDoor(2, new Vector3(10, 0, 0)).gameObject,
			MakeActDoor(3, new Vector3(20, 0, 0)).gameObject,
			MakeActDoor(4, new Vector3(30, 0, 0)).gameObject,
		};
	}

	[Fact]
	public void FinishingAct2OpensTheAct3DoorWhichFadesAndLoadsItsLevel()
	{
		// With AC set and dunglvl 7, the assert right after Build, before any frame runs, expects
		// ActComp to be saved as 2 already.
		PlayerPrefs.SetInt("AC", 1);
		Player.dunglvl = 7;
		GameObject ply = null;
		GameObject[] doors = null;
		World.Build(() => {
			ply = PlayerAt(new Vector3(0, 0.65f, 0));
			MakeTownCamera();
			doors = MakeActDoors();
			Make("Acts", typeof(ActComplete)).GetComponent<ActComplete>().ActD = doors;
		});
		Assert.Equal(2, PlayerPrefs.GetInt("ActComp"));
		World.Frames(2);
		Assert.False(doors[0].GetComponent<LoadLevelScript>().enabled);
		// Only the Act 3 door is expected to be enabled, and the dungeon door disabled.
		Assert.Equal(new[] { false, true, false }, doors.Skip(1).Select(d => d.GetComponent<ActOpen>().enabled).ToArray());

		// Moving to x 20.5 puts the player half a unit from the Act 3 door at x 20, close enough
		// for its prompt.
		ply.transform.position = new Vector3(20.5f, 0.65f, 0);
		World.Frames(2);
		Assert.Equal("Press 'E' to enter Act 3", Player.str);
		World.Hold("Player Use", 1);
		// Half a second after the press the door's alpha is expected near 0.5 with no level
		// loaded. Act3 is expected by 1.1 s.
		World.Run(0.5f);
		Assert.InRange(doors[2].GetComponent<GUITexture>().color.a, 0.4f, 0.6f);
		Assert.Equal("", World.LoadedLevel);
		World.Run(0.6f);
		Assert.Equal("Act3", World.LoadedLevel);
		Assert.Equal(7, PixelBoyVillageSpawn.spawnNum);
		// Without "actLoad" the dungeon level steps back one before the act loads.
		Assert.Equal(6f, Player.dunglvl);
		Assert.DoesNotContain(World.Log, l => l.StartsWith("error"));
	}

	[Fact]
	public void WithoutTheACFlagTheSavedActStandsWhateverTheLevel()
	{
		// ActComp 1 without AC keeps acts at 1 even at dunglvl 11. The Act 2 door, index 1, opens
		// and Act 3 stays shut.
		PlayerPrefs.SetInt("ActComp", 1);
		Player.dunglvl = 11;
		GameObject[] doors = null;
		World.Build(() => {
			PlayerAt(new Vector3(0, 0.65f, 0));
			MakeTownCamera();
			doors = MakeActDoors();
			Make("Acts", typeof(ActComplete)).GetComponent<ActComplete>().ActD = doors;
		});
		World.Frames(2);
		Assert.Equal(1f, ActComplete.acts);
		Assert.True(doors[1].GetComponent<ActOpen>().enabled);
		Assert.False(doors[2].GetComponent<ActOpen>().enabled);
	}

	[Fact]
	public void ActSwapsPutsTheActsPrefabInPlaceOfItsPlaceholder()
	{
		// With dunglvl 9 the act3 prefab is chosen: the placeholder is destroyed and an "(Clone)"
		// copy stands at its position, (3, 0, 4).
		Player.dunglvl = 9;
		World.Build(() => {
			ActSwaps swap = Make("Shrine placeholder", typeof(ActSwaps)).GetComponent<ActSwaps>();
			swap.transform.position = new Vector3(3, 0, 4);
			swap.act2 = Prefab("Act 2 shrine");
			swap.act3 = Prefab("Act 3 shrine");
		});
		World.Frames(1);
		Assert.Null(GameObject.Find("Shrine placeholder"));
		GameObject shrine = GameObject.Find("Act 3 shrine(Clone)");
		Assert.NotNull(shrine);
		Assert.Equal(new Vector3(3, 0, 4), shrine.transform.position);
		Assert.Null(GameObject.Find("Act 2 shrine(Clone)"));
	}

	[Fact]
	public void ActFXPlaysTheLevelsFirstLineOnceThenItsRevisitLine()
	{
		Player.dunglvl = 5;
		// Builds a fresh narrator with 33 two-second clips and matching click lengths. It is
		// called twice, the second time after World.Reset, to compare a first visit with a
		// revisit.
		System.Func<AudioSource> level = () => {
			AudioSource voice = null;
			World.Build(() => {
				ActFX fx = Make("Act narrator", typeof(ActFX), typeof(AudioSource)).GetComponent<ActFX>();
				fx.narrator = Enumerable.Range(0, 33).Select(i => new AudioClip { name = "line " + i, length = 2 }).ToArray();
				fx.clickLength = Enumerable.Repeat(2f, 33).ToArray();
				voice = fx.GetComponent<AudioSource>();
			});
			return voice;
		};
		AudioSource first = level();
		World.Run(0.4f);
		Assert.False(first.isPlaying);
		World.Run(0.5f);
		Assert.True(first.isPlaying);
		Assert.Equal(1, PlayerPrefs.GetInt("a2l1"));
		Assert.Equal(0, first.GetComponent<ActFX>().sol);
		World.Run(0.5f);
		Assert.Equal(0.1f, GlobalSound.musicVolume, 3);
		World.Run(4);
		Assert.Equal(1f, GlobalSound.musicVolume, 3);

		World.Reset();
		AudioSource again = level();
		World.Run(1);
		Assert.True(again.isPlaying);
		Assert.Equal(16, again.GetComponent<ActFX>().sol);
	}

	[Fact]
	public void LightFlickerLightsTheFinishedActsAndFlickersOnTheNewOne()
	{
		// With actLoad set and acts 2, lamps 0 and 1 are expected lit, lamp 2 off, and lamp 3
		// untouched with no texture. Bars 0 to 2 are destroyed, since a destroyed Unity object
		// compares equal to null.
		PlayerPrefs.SetInt("actLoad", 1);
		ActComplete.acts = 2;
		Texture on = new Texture2D { name = "lamp on" }, off = new Texture2D { name = "lamp off" };
		GameObject[] lights = null, bars = null;
		World.Build(() => {
			LightFlicker flicker = Make("Act lights", typeof(LightFlicker)).GetComponent<LightFlicker>();
			lights = Enumerable.Range(0, 4).Select(i => Make("Light " + i, typeof(Renderer))).ToArray();
			bars = Enumerable.Range(0, 4).Select(i => Make("Bar " + i)).ToArray();
			flicker.lights = lights;
			flicker.bars = bars;
			flicker.on = on;
			flicker.off = off;
			flicker.c = new Color(0.3f, 0.3f, 0.3f, 1);
		});
		World.Run(0.5f);
		Assert.Equal(new[] { on, on, off, null }, lights.Select(l => l.renderer.material.mainTexture).ToArray());
		Assert.Equal(new[] { true, true, true, false }, bars.Select(b => b == null).ToArray());
		// Lamp 2 flickers: on at 1.4 s, off at 1.7 s, then on at 3.2 s with a white colour.
		World.Run(0.9f);
		Assert.Same(on, lights[2].renderer.material.mainTexture);
		World.Run(0.3f);
		Assert.Same(off, lights[2].renderer.material.mainTexture);
		World.Run(1.5f);
		Assert.Same(on, lights[2].renderer.material.mainTexture);
		Assert.Equal(Color.white, lights[2].renderer.material.color);
	}
}
