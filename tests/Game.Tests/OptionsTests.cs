/*
 * Exercises the sound and screen options: the options screen's volume steps and antialiasing
 * toggle, the narrator and slow-play lines that lower and restore the global volumes, and one-shot
 * sound flags. It also covers the per-source volume and fade scripts, act-based music choice, and
 * camera effects tied to open menus, hits and frame rate. GlobalSound's static musicVolume,
 * SEVolume and NEVolume are the shared levels that option clicks and the lowering scripts change
 * and that the AudioSource scripts read. Clip makes a named AudioClip of a set length for scripts
 * whose timing the tests check, and Source makes a named AudioSource carrying extra scripts on the
 * same object.
 */
using UnityEngine;
using Xunit;

/// <summary>Job 2: options, sound and screen effects.</summary>
public class OptionsTests : GameTest
{
	private static AudioClip Clip(string name, float length)
	{
		AudioClip clip = new AudioClip();
		clip.name = name;
		clip.length = length;
		return clip;
	}

	private static GUIText Label(string name) { return Make(name, typeof(GUIText)).GetComponent<GUIText>(); }

	/// <summary>The options screen with its three value labels and its particles.</summary>
	private static OptionsMenu OptionsScreen()
	{
		OptionsMenu options = Make("Options", typeof(OptionsMenu), typeof(ParticleSystem)).GetComponent<OptionsMenu>();
		options.MV = Label("music label");
		options.SEV = Label("sound label");
		options.AO = Label("antialiasing label");
		options.PE = options.GetComponent<ParticleSystem>();
		return options;
	}

	private static AudioSource Source(string name, params System.Type[] scripts)
	{
		GameObject go = Make(name, typeof(AudioSource));
		foreach (System.Type t in scripts)
			go.AddComponent(t);
		return go.GetComponent<AudioSource>();
	}

	[Fact]
	public void TheOptionsScreenStepsTheVolumesAndTogglesAntialiasingAndTheLevelFollows()
	{
		OptionsMenu options = null;
		AudioSource music = null;
		SSAOEffect ssao = null;
		World.Build(() => {
			options = OptionsScreen();
			options.plus = new GUIStyle();
			options.minus = new GUIStyle();
			options.@checked = new GUIStyle();
			options.@unchecked = new GUIStyle();
			options.back = new GUIStyle();
			GameObject cam = Make("Main Camera", typeof(Camera), typeof(SSAOEffect), typeof(AmbientOcclusion));
			ssao = cam.GetComponent<SSAOEffect>();
			// AmbientOcclusion is handed the camera's SSAOEffect, which the antialiasing toggle is
			// expected to enable.
			cam.GetComponent<AmbientOcclusion>().SAOEffect = ssao;
			music = Source("Music", typeof(MEVolume));
		});
		World.Frames(2);
		Assert.Equal("50%", options.MV.text);
		Assert.Equal("100%", options.SEV.text);
		Assert.Equal("OFF", options.AO.text);
		Assert.False(ssao.enabled);
		// Clicks land 5 pixels inside buttons laid out around the centre (640, 360): the +320
		// column lowers a value by 0.1 and the +270 column raises it or toggles, in rows at -166
		// for music, -116 for sound effects and -66 for antialiasing.
		World.Click(640 + 320 + 5, 360 - 166 + 5);
		World.Frames(2);
		World.Click(640 + 320 + 5, 360 - 116 + 5);
		World.Frames(2);
		World.Click(640 + 270 + 5, 360 - 66 + 5);
		World.Frames(2);
		// The music label shows the volume times 50, so 0.9 reads 45% and the starting 50% means
		// 1.0; sound effects read directly, 0.9 as 90%.
		Assert.Equal(0.9f, GlobalSound.musicVolume, 3);
		Assert.Equal("45%", options.MV.text);
		Assert.Equal("90%", options.SEV.text);
		Assert.True(OptionsMenu.AOB);
		Assert.Equal("ON", options.AO.text);
		Assert.True(ssao.enabled);
		World.Run(1.5f);
		// After 1.5 s the MEVolume source has followed musicVolume to 0.9.
		Assert.Equal(0.9f, music.volume, 3);
		// The back button sits at y 480, which is 720 / 1.5.
		World.Click(640, 720 / 1.5f + 10);
		World.Frames(2);
		Assert.Equal("MainMenuUI", World.LoadedLevel);
	}

	[Fact]
	public void MusicVolumeStopsAtTwoAndSoundEffectsAtZero()
	{
		OptionsMenu options = null;
		World.Build(() => {
			options = OptionsScreen();
		});
		// Fourteen steps of 0.1 would take music from 1 to 2.4 and effects from 1 to -0.4; the
		// asserts expect caps at 2 (label 100%) and 0.
		for (int i = 0; i < 14; i++) {
			World.Click(640 + 270 + 5, 360 - 166 + 5);
			World.Frames(1);
			World.Click(640 + 320 + 5, 360 - 116 + 5);
			World.Frames(1);
		}
		Assert.Equal("100%", options.MV.text);
		Assert.Equal(0f, GlobalSound.SEVolume, 3);
	}

	[Fact]
	public void ANarratorLineDucksMusicAndEffectsThenRaisesThemBack()
	{
		AudioSource music = null;
		World.Build(() => {
			Source("Sounds", typeof(NewFxScript));
			NarratorFX narrator = Source("Narrator", typeof(NarratorFX)).GetComponent<NarratorFX>();
			// redKeyA is a 3 s line, played once NewFxScript.redKey is set.
			narrator.redKeyA = Clip("red key line", 3);
			music = Source("Music", typeof(MEVolume));
		});
		World.Run(2);
		NewFxScript.redKey = true;
		// With redKey set at 2 s, by 3.5 s music is lowered to 0.1 and effects to 0.5 during the
		// line. At 5.1 s, past its end, music is climbing back, and by 7.1 s both levels and the
		// source are at 1 again.
		World.Run(1.5f);
		Assert.Equal(0.1f, GlobalSound.musicVolume, 3);
		Assert.Equal(0.5f, GlobalSound.SEVolume, 3);
		Assert.Equal(0.1f, music.volume, 3);
		Assert.True(NarratorFX.snapToCurrent);
		World.Run(1.6f);
		Assert.InRange(GlobalSound.musicVolume, 0.1f, 0.4f);
		World.Run(2);
		Assert.Equal(1f, GlobalSound.musicVolume);
		Assert.Equal(1f, GlobalSound.SEVolume);
		Assert.Equal(1f, music.volume);
	}

	[Fact]
	public void SlowPlayLowersTheVolumesForItsLineAndRestoresTheSavedLevels()
	{
		GlobalSound.musicVolume = 0.8f;
		World.Build(() => Make("Line", typeof(SlowPlay)).GetComponent<SlowPlay>().clipLength = 2);
		// From music 0.8, SlowPlay lowers music to 0.5 and effects to 0.7 at once, still holds
		// them at 2.4 s for its 2 s clip, and by 3.2 s restores music to the saved 0.8 and effects
		// to 1.
		World.Frames(1);
		Assert.Equal(0.5f, GlobalSound.musicVolume, 3);
		Assert.Equal(0.7f, GlobalSound.SEVolume, 3);
		World.Run(2.4f);
		Assert.Equal(0.5f, GlobalSound.musicVolume, 3);
		World.Run(0.8f);
		Assert.Equal(0.8f, GlobalSound.musicVolume);
		Assert.Equal(1f, GlobalSound.SEVolume);
	}

	[Fact]
	public void AnEventFlagPlaysItsClipOnTheNextUpdateAndIsCleared()
	{
		AudioSource sounds = null;
		World.Build(() => {
			sounds = Source("Sounds", typeof(NewFxScript));
			sounds.GetComponent<NewFxScript>().UISelectButton = Clip("select", 0.5f);
		});
		World.Frames(1);
		Assert.False(sounds.isPlaying);
		NewFxScript.selectButV = true;
		// The flag is cleared in the same frame its clip starts, and the 0.5 s clip has ended
		// after 0.6 s.
		World.Frames(1);
		Assert.False(NewFxScript.selectButV);
		Assert.True(sounds.isPlaying);
		World.Run(0.6f);
		Assert.False(sounds.isPlaying);
	}

	[Fact]
	public void EachSourceFollowsOrFadesToTheVolumeItsScriptComputes()
	{
		// A distinct level for each volume shows which one a source reads: music 0.6, effects 0.5,
		// narrator 0.3.
		GlobalSound.musicVolume = 0.6f;
		GlobalSound.SEVolume = 0.5f;
		GlobalSound.NEVolume = 0.3f;
		AudioSource me = null, ne = null, fadeIn = null, effect = null, globalIn = null, globalOut = null, sync = null;
		World.Build(() => {
			me = Source("Music", typeof(MEVolume));
			ne = Source("Narrator", typeof(NEVolume));
			fadeIn = Source("Fading music", typeof(MusicFadeIn));
			fadeIn.volume = 0;
			fadeIn.GetComponent<MusicFadeIn>().fadeUpSpeed = 0.5f;
			fadeIn.GetComponent<MusicFadeIn>().silentIntroTime = 0.5f;
			effect = Source("Fading effect", typeof(SimpleSoundFadeIn));
			effect.volume = 0;
			effect.GetComponent<SimpleSoundFadeIn>().speed = 1;
			globalIn = Source("Global in", typeof(GlobalSound));
			globalIn.volume = 0;
			globalIn.GetComponent<GlobalSound>().fadeIn = true;
			globalIn.GetComponent<GlobalSound>().fadeUpSpeed = 1;
			globalOut = Source("Global out", typeof(GlobalSound));
			globalOut.GetComponent<GlobalSound>().fadeOut = true;
			globalOut.GetComponent<GlobalSound>().fadeDownSpeed = 0.5f;
			sync = Source("Sync", typeof(SoundSyncScript), typeof(Animation));
			SoundSyncScript s = sync.GetComponent<SoundSyncScript>();
			s.clip = Clip("sync", 2);
			s.anim = s.anim2 = sync.GetComponent<Animation>();
			s.party = new ParticleSystem[0];
		});
		// At 0.4 s the narrator source is at 0.3, MusicFadeIn is still silent inside its 0.5 s
		// intro, and the sync source is not yet playing; by 0.6 s it plays.
		World.Run(0.4f);
		Assert.Equal(0.3f, ne.volume, 3);
		Assert.Equal(0f, fadeIn.volume);
		Assert.False(sync.isPlaying);
		World.Run(0.2f);
		Assert.True(sync.isPlaying);
		// By 2.2 s the fade-ins have stopped near their targets: music's 0.6 for MusicFadeIn and
		// the fading-in GlobalSound, and effects' 0.5 for SimpleSoundFadeIn. By then the fadeIn
		// flag has cleared and the fading-out source is at 0.
		World.Run(1.6f);
		Assert.Equal(0.6f, me.volume, 3);
		Assert.InRange(fadeIn.volume, 0.6f, 0.62f);
		Assert.InRange(effect.volume, 0.5f, 0.52f);
		Assert.InRange(globalIn.volume, 0.6f, 0.62f);
		Assert.False(globalIn.GetComponent<GlobalSound>().fadeIn);
		Assert.Equal(0f, globalOut.volume, 2);
	}

	[Fact]
	public void TheFirstFloorOfAnActPlaysTheActTrackAndOthersPickFromTheList()
	{
		AudioClip[] tracks = { Clip("dungeon a", 60), Clip("dungeon b", 60), Clip("dungeon c", 60) };
		AudioClip[] acts = { Clip("act 1", 60), Clip("act 2", 60), Clip("act 3", 60), Clip("act 4", 60) };
		// dunglvl 8 must select acts[2], looping; dunglvl 5 may give acts[0], tracks[1] or
		// tracks[2], never tracks[0] or another act.
		Player.dunglvl = 8;
		AudioSource music = null;
		World.Build(() => {
			music = Make("Music", typeof(AudioSource)).GetComponent<AudioSource>();
			AudioSwapScript swap = music.gameObject.AddComponent<AudioSwapScript>();
			// Clone gives each swap its own array, so any change it makes to sond leaves tracks
			// untouched for the second build.
			swap.sond = (AudioClip[])tracks.Clone();
			swap.customTracks = acts;
		});
		// Checked straight after Build with no frame run, so the clip is already chosen and
		// playing.
		Assert.Same(acts[2], music.clip);
		Assert.True(music.isPlaying);
		Assert.True(music.loop);
		Player.dunglvl = 5;
		World.Build(() => {
			music = Make("Music", typeof(AudioSource)).GetComponent<AudioSource>();
			AudioSwapScript swap = music.gameObject.AddComponent<AudioSwapScript>();
			swap.sond = (AudioClip[])tracks.Clone();
			swap.customTracks = acts;
		});
		Assert.Contains(music.clip, new[] { acts[0], tracks[1], tracks[2] });
	}

	[Fact]
	public void BloomIsOffWhileAShopIsOpenAndTheOverlayAndFrameRateShow()
	{
		BloomAndLensFlares bloom = null;
		Bloom bloom2 = null;
		FullSCreenFX fx = null;
		GUIText fps = null, fps2 = null;
		World.Build(() => {
			GameObject cam = Make("Main Camera", typeof(Camera), typeof(BloomAndLensFlares), typeof(BloomControl));
			bloom = cam.GetComponent<BloomAndLensFlares>();
			cam.GetComponent<BloomControl>().bloom = bloom;
			GameObject cam2 = Make("Map Camera", typeof(Camera), typeof(Bloom), typeof(BloomControl));
			bloom2 = cam2.GetComponent<Bloom>();
			cam2.GetComponent<BloomControl>().bloom2 = bloom2;
			cam2.GetComponent<BloomControl>().intr = true;
			fx = Make("Hurt", typeof(FullSCreenFX), typeof(GUITexture)).GetComponent<FullSCreenFX>();
			fx.gui = fx.GetComponent<GUITexture>();
			fx.texturer = new Texture[5];
			for (int i = 0; i < 5; i++)
				fx.texturer[i] = new Texture2D(64, 64) { name = "hurt " + i };
			ShowFPS show = Make("FPS", typeof(ShowFPS), typeof(GUIText)).GetComponent<ShowFPS>();
			show.gui = fps = show.GetComponent<GUIText>();
			fps2 = Make("FPS 2", typeof(FramesPerSecond), typeof(GUIText)).GetComponent<GUIText>();
		});
		World.Run(1);
		Assert.True(bloom.enabled);
		// A second at the harness frame rate shows as 60.00 on both counters.
		Assert.Equal("60.00", fps.text);
		Assert.Equal("60.00", fps2.text);
		// Opening UICharacter switches both blooms off within a frame, and closing it switches
		// them back on.
		UICharacter.open = true;
		World.Frames(1);
		Assert.False(bloom.enabled);
		Assert.False(bloom2.enabled);
		UICharacter.open = false;
		World.Frames(1);
		Assert.True(bloom.enabled && bloom2.enabled);

		// A hit, as Player signals it: the overlay shows at half alpha, then fades out.
		Assert.Equal(0f, fx.gui.color.a, 3);
		FullSCreenFX.tiim = 0;
		FullSCreenFX.oner = true;
		World.Frames(1);
		World.Frames(1);
		// Two frames after the signal, the overlay shows texturer[4] at alpha 0.45 to 0.5.
		Assert.Same(fx.texturer[4], fx.gui.texture);
		Assert.InRange(fx.gui.color.a, 0.45f, 0.5f);
		// 0.6 s on, oner has cleared while the alpha still reads 0.4 to 0.5; by 1.3 s it has faded
		// to 0.
		World.Run(0.6f);
		Assert.False(FullSCreenFX.oner);
		Assert.InRange(fx.gui.color.a, 0.4f, 0.5f);
		World.Run(0.7f);
		Assert.Equal(0f, fx.gui.color.a, 3);
	}
}
