/*
 * Plays the game's sound effects when other code sets one of the public static flags. Every frame,
 * Update tests each flag in a fixed order. For each flag that is set, it plays the matching clip
 * through the AudioSource on this GameObject and then clears the flag, so each request sounds
 * once. Enemy hit and death flags pick a random clip from that enemy's array. Two shield flags are
 * not cleared and instead restart their clip whenever the source is idle. Four narration flags set
 * a flag on NarratorFX and record the current volumes and timing values in instance fields.
 */
using System;
using UnityEngine;

[Serializable]
public class NewFxScript : MonoBehaviour
{
	/// <summary>
	/// Single clips filled in from the Unity Inspector, since public fields of a MonoBehaviour are
	/// serialized. Update passes each one to PlayOneShot when its flag is set.
	/// </summary>
	public AudioClip AnvilUse;

	public AudioClip armourBreak;

	public AudioClip ArmourOrbPickUp;

	public AudioClip CharStatAdd;

	public AudioClip chestOpen;

	public AudioClip CraftComplete;

	public AudioClip doorOpen;

	public AudioClip doorOpenA;

	public AudioClip DungeonElevExit;

	public AudioClip ElectricShock;

	/// <summary>
	/// Pool indexed with Random.Range(0, 3), whose integer form excludes the upper bound. Like
	/// enemyHits and pixelboyshootA, it needs at least three entries, and only its first three are
	/// ever chosen.
	/// </summary>
	public AudioClip[] enemyDieA;

	public AudioClip[] enemyHits;

	public AudioClip ErrorSound;

	public AudioClip graveDiveA;

	/// <summary>
	/// Indexed directly at 0, 1 and 2 by gunRing1, gunRing2 and gunRing3, so it must hold at least
	/// three clips.
	/// </summary>
	public AudioClip[] GRPUThree;

	public AudioClip healthPotionA;

	public AudioClip KnockedBack;

	public AudioClip levelUp;

	public AudioClip newSoundA;

	public AudioClip opengunringA;

	public AudioClip PixelBoyHurt;

	public AudioClip[] pixelboyshootA;

	public AudioClip pixelDiveA;

	public AudioClip pixelPickUpA;

	public AudioClip rgbcollect01;

	public AudioClip rgbcollect02;

	public AudioClip rgbcollect03;

	public AudioClip rgbcomplete;

	public AudioClip SelectPup;

	public AudioClip shieldCharging;

	public AudioClip shieldPlaying;

	public AudioClip shieldReady;

	public AudioClip shopEntryA;

	public AudioClip shopPurch;

	public AudioClip UIMenuSound;

	public AudioClip UIMouseOver;

	public AudioClip UINewGameSelect;

	public AudioClip UISelectButton;

	public AudioClip ZZZNOLONGERUSED01;

	public AudioClip ZZZNOLONGERUSED02;

	public AudioClip ZZZNOLONGERUSED03;

	public AudioClip ZZZNOLONGERUSED04;

	public AudioClip ZZZNOLONGERUSED05;

	public AudioClip mushroomA;

	public AudioClip antHeapHitA;

	public AudioClip mobyFallA;

	public AudioClip mobyHitA;

	public AudioClip mobyPoundA;

	public AudioClip mobyElecPoleA;

	public AudioClip mobyElecPoleAllA;

	public AudioClip mobyArmourA;

	public AudioClip mobyScreamA;

	public AudioClip mobyExploA;

	public AudioClip bossKeyA;

	public AudioClip scorpinchStabA;

	public AudioClip finalBossHitA;

	public AudioClip finalBossPinchA;

	public AudioClip finalBossEggCrackA;

	public AudioClip finalBossEggCrackOpenA;

	public AudioClip finalBossTailSlamA;

	public AudioClip finalBossWinA;

	public AudioClip ZeldaA;

	public AudioClip ZeldaOpenA;

	/// <summary>
	/// Request flags shared by every instance because they are static: any script sets one to true,
	/// and the first Update that sees it plays the clip and writes false. Setting a flag twice
	/// before that Update still yields one sound, since a bool cannot count requests.
	/// </summary>
	public static bool ZeldaEnd;

	public static bool Zelda;

	public static bool finalBossWin;

	public static bool finalBossTailSlam;

	public static bool finalBossEggCrackOpen;

	public static bool finalBossPinch;

	public static bool finalBossEggCrack;

	public static bool finalBossHit;

	public static bool mobyHit;

	public static bool scorpinchStab;

	public static bool bossKey;

	public static bool mobyArmour;

	public static bool mobyExplo;

	public static bool mobyElecPoleAll;

	public static bool mobyScream;

	public static bool mobyElecPole;

	public static bool mobyPound;

	public static bool antHeapHit;

	public static bool mobyFall;

	/// <summary>
	/// Unlike most flags, shield and shieldChr are never cleared in Update. While true, each frame
	/// they restart their clip if the source is idle, so whoever sets them must write false to stop
	/// the request.
	/// </summary>
	public static bool shield;

	public static bool mushroom;

	public static bool shieldChr;

	public static bool shieldDone;

	public static bool healthPotion;

	public static bool gunRing1;

	public static bool graveDive;

	public static bool gunRing2;

	public static bool gunRing3;

	public static bool selectButV;

	public static bool pixelDive;

	public static bool SelectPups;

	public static bool levelUpB;

	public static bool doorPlay;

	public static bool dkfirst;

	public static bool dksec;

	public static bool dkthir;

	public static bool rgb;

	public static bool menu;

	public static bool addStat;

	public static bool hit;

	public static bool armBreak;

	public static bool exit;

	public static bool anvil;

	public static bool knockback;

	public static bool elec;

	public static bool getOut;

	public static bool firstKey;

	public static bool enemyHit;

	public static bool redKey;

	public static bool migChest;

	public static bool enemyDie;

	public static bool erra;

	public static bool mouseOva;

	public static bool aCrafted;

	public static bool newGame;

	/// <summary>
	/// When true, the four narration flags are consumed without reaching NarratorFX or touching the
	/// volume and timing fields.
	/// </summary>
	public static bool muteNar;

	public static bool pixelPickUp;

	public static bool shopEntry;

	public static bool openDoor;

	public static bool pixelboyshoot;

	public static bool opengunring;

	public static bool antrapDie;

	public static bool batbratDie;

	public static bool bearcoolDie;

	public static bool chomperDie;

	public static bool flyguyDie;

	public static bool frankDie;

	public static bool icewebDie;

	public static bool jethawkDie;

	public static bool loungelizardDie;

	public static bool mobyrichardDie;

	public static bool penguiDie;

	public static bool pinchtailDie;

	public static bool sanddragonDie;

	public static bool sandlionDie;

	public static bool scorpinchDie;

	public static bool sculliesDie;

	public static bool shadowdragonDie;

	public static bool shellshockDie;

	public static bool slimeswirlDie;

	public static bool snakespikeDie;

	public static bool wraithclawDie;

	public static bool antrapHit;

	public static bool batbratHit;

	public static bool bearcoolHit;

	public static bool chomperHit;

	public static bool flyguyHit;

	public static bool frankHit;

	public static bool icewebHit;

	public static bool jethawkHit;

	public static bool loungelizardHit;

	public static bool mobyrichardHit;

	public static bool penguiHit;

	public static bool pinchtailHit;

	public static bool sanddragonHit;

	public static bool sandlionHit;

	public static bool scorpinchHit;

	public static bool sculliesHit;

	public static bool shadowdragonHit;

	public static bool shellshockHit;

	public static bool slimeswirlHit;

	public static bool snakespikeHit;

	public static bool wraithclawHit;

	/// <summary>
	/// Per-enemy pools sampled with Random.Range(0, array.Length), giving an index from 0 to Length
	/// - 1; a three-clip array yields 0, 1 or 2. An empty array still yields index 0, which is out
	/// of range, so each pool needs at least one clip.
	/// </summary>
	public AudioClip[] antrapDieA;

	public AudioClip[] batbratDieA;

	public AudioClip[] bearcoolDieA;

	public AudioClip[] chomperDieA;

	public AudioClip[] flyguyDieA;

	public AudioClip[] frankDieA;

	public AudioClip[] icewebDieA;

	public AudioClip[] jethawkDieA;

	public AudioClip[] loungelizardDieA;

	public AudioClip[] mobyrichardDieA;

	public AudioClip[] penguiDieA;

	public AudioClip[] pinchtailDieA;

	public AudioClip[] sanddragonDieA;

	public AudioClip[] sandlionDieA;

	public AudioClip[] scorpinchDieA;

	public AudioClip[] sculliesDieA;

	public AudioClip[] shadowdragonDieA;

	public AudioClip[] shellshockDieA;

	public AudioClip[] slimeswirlDieA;

	public AudioClip[] snakespikeDieA;

	public AudioClip[] wraithclawDieA;

	public AudioClip[] antrapHitA;

	public AudioClip[] batbratHitA;

	public AudioClip[] bearcoolHitA;

	public AudioClip[] chomperHitA;

	public AudioClip[] flyguyHitA;

	public AudioClip[] frankHitA;

	public AudioClip[] icewebHitA;

	public AudioClip[] jethawkHitA;

	public AudioClip[] loungelizardHitA;

	public AudioClip[] mobyrichardHitA;

	public AudioClip[] penguiHitA;

	public AudioClip[] pinchtailHitA;

	public AudioClip[] sanddragonHitA;

	public AudioClip[] sandlionHitA;

	public AudioClip[] scorpinchHitA;

	public AudioClip[] sculliesHitA;

	public AudioClip[] shadowdragonHitA;

	public AudioClip[] shellshockHitA;

	public AudioClip[] slimeswirlHitA;

	public AudioClip[] snakespikeHitA;

	public AudioClip[] wraithclawHitA;

	/// <summary>
	/// timer, length, little, current, quiet and speeder are written together when a narration line
	/// starts. timer goes to 0, length to that line's number (8 to 13), little to 0.1 and speeder
	/// to 2, and current takes GlobalSound.musicVolume as it was at that moment.
	/// </summary>
	public float timer;

	public float length;

	public float little;

	public float current;

	public bool quiet;

	/// <summary>
	/// Private, so only this class can change it; every unmuted narration request sets it to 2.
	/// </summary>
	private float speeder;

	/// <summary>
	/// Copy of the source's isPlaying, refreshed each frame after the boss one-shots start and
	/// before the shield checks read isPlaying themselves.
	/// </summary>
	public bool tit;

	public bool interrior;

	/// <summary>
	/// chop records that shield was seen and chip that shieldChr was seen; Update sets both to true
	/// and never back to false.
	/// </summary>
	public bool chop;

	public bool chip;

	/// <summary>
	/// Effect volume from GlobalSound.SEVolume, captured next to current when a narration line
	/// starts.
	/// </summary>
	public float currentSFX;

	/// <summary>
	/// Set to true by each unmuted narration request; Update never resets it.
	/// </summary>
	public bool soundSwitch;

	/// <summary>
	/// Only clears quiet and leaves the static flags as they are, so a request raised before this
	/// component starts plays on its first Update.
	/// </summary>
	public virtual void Start()
	{
		quiet = false;
	}

	/// <summary>
	/// Runs once per frame and tests every flag in source order, using the AudioSource component on
	/// this GameObject. Several flags raised in the same frame all play together, because
	/// PlayOneShot layers a new sound over those already playing on the source.
	/// </summary>
	public virtual void Update()
	{
		// ZeldaEnd plays ZeldaOpenA and Zelda plays ZeldaA; the pairing of flag to clip is set by
		// these branches, not by matching names.
		if (ZeldaEnd)
		{
			this.audio.PlayOneShot(ZeldaOpenA);
			ZeldaEnd = false;
		}
		if (Zelda)
		{
			this.audio.PlayOneShot(ZeldaA);
			Zelda = false;
		}
		if (finalBossWin)
		{
			this.audio.PlayOneShot(finalBossWinA);
			finalBossWin = false;
		}
		if (finalBossPinch)
		{
			this.audio.PlayOneShot(finalBossPinchA);
			finalBossPinch = false;
		}
		if (finalBossTailSlam)
		{
			this.audio.PlayOneShot(finalBossTailSlamA);
			finalBossTailSlam = false;
		}
		if (finalBossEggCrackOpen)
		{
			this.audio.PlayOneShot(finalBossEggCrackOpenA);
			finalBossEggCrackOpen = false;
		}
		if (finalBossEggCrack)
		{
			this.audio.PlayOneShot(finalBossEggCrackA);
			finalBossEggCrack = false;
		}
		if (finalBossHit)
		{
			this.audio.PlayOneShot(finalBossHitA);
			finalBossHit = false;
		}
		if (mobyHit)
		{
			this.audio.PlayOneShot(mobyHitA);
			mobyHit = false;
		}
		if (bossKey)
		{
			this.audio.PlayOneShot(bossKeyA);
			bossKey = false;
		}
		if (mobyExplo)
		{
			this.audio.PlayOneShot(mobyExploA);
			mobyExplo = false;
		}
		if (mobyScream)
		{
			this.audio.PlayOneShot(mobyScreamA);
			mobyScream = false;
		}
		if (mobyArmour)
		{
			this.audio.PlayOneShot(mobyArmourA);
			mobyArmour = false;
		}
		if (mobyElecPole)
		{
			this.audio.PlayOneShot(mobyElecPoleA);
			mobyElecPole = false;
		}
		if (mobyElecPoleAll)
		{
			this.audio.PlayOneShot(mobyElecPoleAllA);
			mobyElecPoleAll = false;
		}
		if (mobyPound)
		{
			this.audio.PlayOneShot(mobyPoundA);
			mobyPound = false;
		}
		if (mobyFall)
		{
			this.audio.PlayOneShot(mobyFallA);
			mobyFall = false;
		}
		if (antHeapHit)
		{
			this.audio.PlayOneShot(antHeapHitA);
			antHeapHit = false;
		}
		tit = this.audio.isPlaying;
		// The charging clip becomes the source's main clip and starts with Play only when nothing
		// is playing, so it restarts each time it ends for as long as shieldChr stays true.
		if (shieldChr)
		{
			if (!this.audio.isPlaying)
			{
				this.audio.clip = shieldCharging;
				this.audio.Play();
			}
			chip = true;
		}
		// shieldReady is a one-shot placed between the two main-clip checks. The charging check
		// runs before the shield check, and both compete for the source's single main-clip slot.
		if (shieldDone)
		{
			this.audio.PlayOneShot(shieldReady);
			shieldDone = false;
		}
		// chop is set before the isPlaying test, so it becomes true whether or not shieldPlaying
		// is restarted this frame.
		if (shield)
		{
			chop = true;
			if (!this.audio.isPlaying)
			{
				this.audio.clip = shieldPlaying;
				this.audio.Play();
			}
		}
		// From here most flags are plain one-shots: play the clip, then write false.
		if (addStat)
		{
			this.audio.PlayOneShot(CharStatAdd);
			addStat = false;
		}
		if (healthPotion)
		{
			this.audio.PlayOneShot(healthPotionA);
			healthPotion = false;
		}
		if (openDoor)
		{
			this.audio.PlayOneShot(doorOpenA);
			openDoor = false;
		}
		if (shopEntry)
		{
			this.audio.PlayOneShot(shopEntryA);
			shopEntry = false;
		}
		if (graveDive)
		{
			this.audio.PlayOneShot(graveDiveA);
			graveDive = false;
		}
		if (pixelPickUp)
		{
			this.audio.PlayOneShot(pixelPickUpA);
			pixelPickUp = false;
		}
		// The three gun-ring flags use fixed slots 0, 1 and 2 of GRPUThree rather than a random
		// pick.
		if (gunRing1)
		{
			this.audio.PlayOneShot(GRPUThree[0]);
			gunRing1 = false;
		}
		if (gunRing2)
		{
			this.audio.PlayOneShot(GRPUThree[1]);
			gunRing2 = false;
		}
		if (gunRing3)
		{
			this.audio.PlayOneShot(GRPUThree[2]);
			gunRing3 = false;
		}
		if (newGame)
		{
			this.audio.PlayOneShot(UINewGameSelect);
			newGame = false;
		}
		if (selectButV)
		{
			this.audio.PlayOneShot(UISelectButton);
			selectButV = false;
		}
		if (pixelDive)
		{
			this.audio.PlayOneShot(pixelDiveA);
			pixelDive = false;
		}
		if (aCrafted)
		{
			this.audio.PlayOneShot(CraftComplete);
			aCrafted = false;
		}
		if (mouseOva)
		{
			this.audio.PlayOneShot(UIMouseOver);
			mouseOva = false;
		}
		if (erra)
		{
			this.audio.PlayOneShot(ErrorSound);
			erra = false;
		}
		if (SelectPups)
		{
			this.audio.PlayOneShot(SelectPup);
			SelectPups = false;
		}
		// Unlike the per-enemy branches below, the range here is fixed at three rather than taken
		// from the array length.
		if (enemyDie)
		{
			int index = UnityEngine.Random.Range(0, 3);
			AudioClip clip = enemyDieA[index];
			this.audio.PlayOneShot(clip);
			enemyDie = false;
		}
		// Same fixed range of three as enemyDie, so pixelboyshootA must hold at least three clips.
		if (pixelboyshoot)
		{
			int index2 = UnityEngine.Random.Range(0, 3);
			AudioClip clip2 = pixelboyshootA[index2];
			this.audio.PlayOneShot(clip2);
			pixelboyshoot = false;
		}
		if (opengunring)
		{
			this.audio.PlayOneShot(opengunringA);
			opengunring = false;
		}
		if (scorpinchStab)
		{
			this.audio.PlayOneShot(scorpinchStabA);
			scorpinchStab = false;
		}
		// Per-enemy death branch, repeated with the same shape for each enemy below. The index
		// runs over 0 to Length - 1, so a four-clip array gives 0, 1, 2 or 3 with equal chance.
		if (antrapDie)
		{
			int index3 = UnityEngine.Random.Range(0, antrapDieA.Length);
			AudioClip clip3 = antrapDieA[index3];
			this.audio.PlayOneShot(clip3);
			antrapDie = false;
		}
		if (batbratDie)
		{
			int index4 = UnityEngine.Random.Range(0, batbratDieA.Length);
			AudioClip clip4 = batbratDieA[index4];
			this.audio.PlayOneShot(clip4);
			batbratDie = false;
		}
		if (bearcoolDie)
		{
			int index5 = UnityEngine.Random.Range(0, bearcoolDieA.Length);
			AudioClip clip5 = bearcoolDieA[index5];
			this.audio.PlayOneShot(clip5);
			bearcoolDie = false;
		}
		if (chomperDie)
		{
			int index6 = UnityEngine.Random.Range(0, chomperDieA.Length);
			AudioClip clip6 = chomperDieA[index6];
			this.audio.PlayOneShot(clip6);
			chomperDie = false;
		}
		if (flyguyDie)
		{
			int index7 = UnityEngine.Random.Range(0, flyguyDieA.Length);
			AudioClip clip7 = flyguyDieA[index7];
			this.audio.PlayOneShot(clip7);
			flyguyDie = false;
		}
		if (frankDie)
		{
			int index8 = UnityEngine.Random.Range(0, frankDieA.Length);
			AudioClip clip8 = frankDieA[index8];
			this.audio.PlayOneShot(clip8);
			frankDie = false;
		}
		if (icewebDie)
		{
			int index9 = UnityEngine.Random.Range(0, icewebDieA.Length);
			AudioClip clip9 = icewebDieA[index9];
			this.audio.PlayOneShot(clip9);
			icewebDie = false;
		}
		if (jethawkDie)
		{
			int index10 = UnityEngine.Random.Range(0, jethawkDieA.Length);
			AudioClip clip10 = jethawkDieA[index10];
			this.audio.PlayOneShot(clip10);
			jethawkDie = false;
		}
		if (loungelizardDie)
		{
			int index11 = UnityEngine.Random.Range(0, loungelizardDieA.Length);
			AudioClip clip11 = loungelizardDieA[index11];
			this.audio.PlayOneShot(clip11);
			loungelizardDie = false;
		}
		if (mobyrichardDie)
		{
			int index12 = UnityEngine.Random.Range(0, mobyrichardDieA.Length);
			AudioClip clip12 = mobyrichardDieA[index12];
			this.audio.PlayOneShot(clip12);
			mobyrichardDie = false;
		}
		if (penguiDie)
		{
			int index13 = UnityEngine.Random.Range(0, penguiDieA.Length);
			AudioClip clip13 = penguiDieA[index13];
			this.audio.PlayOneShot(clip13);
			penguiDie = false;
		}
		if (pinchtailDie)
		{
			int index14 = UnityEngine.Random.Range(0, pinchtailDieA.Length);
			AudioClip clip14 = pinchtailDieA[index14];
			this.audio.PlayOneShot(clip14);
			pinchtailDie = false;
		}
		if (sanddragonDie)
		{
			int index15 = UnityEngine.Random.Range(0, sanddragonDieA.Length);
			AudioClip clip15 = sanddragonDieA[index15];
			this.audio.PlayOneShot(clip15);
			sanddragonDie = false;
		}
		if (sandlionDie)
		{
			int index16 = UnityEngine.Random.Range(0, sandlionDieA.Length);
			AudioClip clip16 = sandlionDieA[index16];
			this.audio.PlayOneShot(clip16);
			sandlionDie = false;
		}
		if (scorpinchDie)
		{
			int index17 = UnityEngine.Random.Range(0, scorpinchDieA.Length);
			AudioClip clip17 = scorpinchDieA[index17];
			this.audio.PlayOneShot(clip17);
			scorpinchDie = false;
		}
		if (sculliesDie)
		{
			int index18 = UnityEngine.Random.Range(0, sculliesDieA.Length);
			AudioClip clip18 = sculliesDieA[index18];
			this.audio.PlayOneShot(clip18);
			sculliesDie = false;
		}
		if (shadowdragonDie)
		{
			int index19 = UnityEngine.Random.Range(0, shadowdragonDieA.Length);
			AudioClip clip19 = shadowdragonDieA[index19];
			this.audio.PlayOneShot(clip19);
			shadowdragonDie = false;
		}
		if (shellshockDie)
		{
			int index20 = UnityEngine.Random.Range(0, shellshockDieA.Length);
			AudioClip clip20 = shellshockDieA[index20];
			this.audio.PlayOneShot(clip20);
			shellshockDie = false;
		}
		if (slimeswirlDie)
		{
			int index21 = UnityEngine.Random.Range(0, slimeswirlDieA.Length);
			AudioClip clip21 = slimeswirlDieA[index21];
			this.audio.PlayOneShot(clip21);
			slimeswirlDie = false;
		}
		if (snakespikeDie)
		{
			int index22 = UnityEngine.Random.Range(0, snakespikeDieA.Length);
			AudioClip clip22 = snakespikeDieA[index22];
			this.audio.PlayOneShot(clip22);
			snakespikeDie = false;
		}
		if (wraithclawDie)
		{
			int index23 = UnityEngine.Random.Range(0, wraithclawDieA.Length);
			AudioClip clip23 = wraithclawDieA[index23];
			this.audio.PlayOneShot(clip23);
			wraithclawDie = false;
		}
		// Hit branches mirror the death branches, each drawing from its own enemy's HitA array.
		if (antrapHit)
		{
			int index24 = UnityEngine.Random.Range(0, antrapHitA.Length);
			AudioClip clip24 = antrapHitA[index24];
			this.audio.PlayOneShot(clip24);
			antrapHit = false;
		}
		if (batbratHit)
		{
			int index25 = UnityEngine.Random.Range(0, batbratHitA.Length);
			AudioClip clip25 = batbratHitA[index25];
			this.audio.PlayOneShot(clip25);
			batbratHit = false;
		}
		if (bearcoolHit)
		{
			int index26 = UnityEngine.Random.Range(0, bearcoolHitA.Length);
			AudioClip clip26 = bearcoolHitA[index26];
			this.audio.PlayOneShot(clip26);
			bearcoolHit = false;
		}
		if (chomperHit)
		{
			int index27 = UnityEngine.Random.Range(0, chomperHitA.Length);
			AudioClip clip27 = chomperHitA[index27];
			this.audio.PlayOneShot(clip27);
			chomperHit = false;
		}
		if (flyguyHit)
		{
			int index28 = UnityEngine.Random.Range(0, flyguyHitA.Length);
			AudioClip clip28 = flyguyHitA[index28];
			this.audio.PlayOneShot(clip28);
			flyguyHit = false;
		}
		if (frankHit)
		{
			int index29 = UnityEngine.Random.Range(0, frankHitA.Length);
			AudioClip clip29 = frankHitA[index29];
			this.audio.PlayOneShot(clip29);
			frankHit = false;
		}
		if (icewebHit)
		{
			int index30 = UnityEngine.Random.Range(0, icewebHitA.Length);
			AudioClip clip30 = icewebHitA[index30];
			this.audio.PlayOneShot(clip30);
			icewebHit = false;
		}
		if (jethawkHit)
		{
			int index31 = UnityEngine.Random.Range(0, jethawkHitA.Length);
			AudioClip clip31 = jethawkHitA[index31];
			this.audio.PlayOneShot(clip31);
			jethawkHit = false;
		}
		if (loungelizardHit)
		{
			int index32 = UnityEngine.Random.Range(0, loungelizardHitA.Length);
			AudioClip clip32 = loungelizardHitA[index32];
			this.audio.PlayOneShot(clip32);
			loungelizardHit = false;
		}
		if (mobyrichardHit)
		{
			int index33 = UnityEngine.Random.Range(0, mobyrichardHitA.Length);
			AudioClip clip33 = mobyrichardHitA[index33];
			this.audio.PlayOneShot(clip33);
			mobyrichardHit = false;
		}
		if (penguiHit)
		{
			int index34 = UnityEngine.Random.Range(0, penguiHitA.Length);
			AudioClip clip34 = penguiHitA[index34];
			this.audio.PlayOneShot(clip34);
			penguiHit = false;
		}
		if (pinchtailHit)
		{
			int index35 = UnityEngine.Random.Range(0, pinchtailHitA.Length);
			AudioClip clip35 = pinchtailHitA[index35];
			this.audio.PlayOneShot(clip35);
			pinchtailHit = false;
		}
		if (sanddragonHit)
		{
			int index36 = UnityEngine.Random.Range(0, sanddragonHitA.Length);
			AudioClip clip36 = sanddragonHitA[index36];
			this.audio.PlayOneShot(clip36);
			sanddragonHit = false;
		}
		if (sandlionHit)
		{
			int index37 = UnityEngine.Random.Range(0, sandlionHitA.Length);
			AudioClip clip37 = sandlionHitA[index37];
			this.audio.PlayOneShot(clip37);
			sandlionHit = false;
		}
		if (scorpinchHit)
		{
			int index38 = UnityEngine.Random.Range(0, scorpinchHitA.Length);
			AudioClip clip38 = scorpinchHitA[index38];
			this.audio.PlayOneShot(clip38);
			scorpinchHit = false;
		}
		if (sculliesHit)
		{
			int index39 = UnityEngine.Random.Range(0, sculliesHitA.Length);
			AudioClip clip39 = sculliesHitA[index39];
			this.audio.PlayOneShot(clip39);
			sculliesHit = false;
		}
		if (shadowdragonHit)
		{
			int index40 = UnityEngine.Random.Range(0, shadowdragonHitA.Length);
			AudioClip clip40 = shadowdragonHitA[index40];
			this.audio.PlayOneShot(clip40);
			shadowdragonHit = false;
		}
		if (shellshockHit)
		{
			int index41 = UnityEngine.Random.Range(0, shellshockHitA.Length);
			AudioClip clip41 = shellshockHitA[index41];
			this.audio.PlayOneShot(clip41);
			shellshockHit = false;
		}
		if (slimeswirlHit)
		{
			int index42 = UnityEngine.Random.Range(0, slimeswirlHitA.Length);
			AudioClip clip42 = slimeswirlHitA[index42];
			this.audio.PlayOneShot(clip42);
			slimeswirlHit = false;
		}
		if (snakespikeHit)
		{
			int index43 = UnityEngine.Random.Range(0, snakespikeHitA.Length);
			AudioClip clip43 = snakespikeHitA[index43];
			this.audio.PlayOneShot(clip43);
			snakespikeHit = false;
		}
		if (wraithclawHit)
		{
			int index44 = UnityEngine.Random.Range(0, wraithclawHitA.Length);
			AudioClip clip44 = wraithclawHitA[index44];
			this.audio.PlayOneShot(clip44);
			wraithclawHit = false;
		}
		// The generic enemyHit is tested after all per-enemy hit flags. If a generic and a
		// specific flag are both set in one frame, both clips play.
		if (enemyHit)
		{
			int index45 = UnityEngine.Random.Range(0, 3);
			AudioClip clip45 = enemyHits[index45];
			this.audio.PlayOneShot(clip45);
			enemyHit = false;
		}
		// Narration requests play no clip here. Instead they set NarratorFX.redKey and copy the
		// current music and effect volumes into current and currentSFX. They also load length 11,
		// timer 0, little 0.1, speeder 2, soundSwitch true and quiet true.
		if (redKey)
		{
			if (!muteNar)
			{
				NarratorFX.redKey = true;
				current = GlobalSound.musicVolume;
				currentSFX = GlobalSound.SEVolume;
				soundSwitch = true;
				length = 11f;
				timer = 0f;
				little = 0.1f;
				quiet = true;
				redKey = false;
				speeder = 2f;
			}
			else
			{
				// With narration muted, the request is discarded, so it does not fire later once
				// muteNar turns false.
				redKey = false;
			}
		}
		// Same steps as redKey, with length 13.
		if (migChest)
		{
			if (!muteNar)
			{
				NarratorFX.migChest = true;
				current = GlobalSound.musicVolume;
				currentSFX = GlobalSound.SEVolume;
				soundSwitch = true;
				length = 13f;
				timer = 0f;
				little = 0.1f;
				quiet = true;
				migChest = false;
				speeder = 2f;
			}
			else
			{
				migChest = false;
			}
		}
		// Same steps, with length 9.
		if (firstKey)
		{
			if (!muteNar)
			{
				NarratorFX.firstKey = true;
				firstKey = false;
				current = GlobalSound.musicVolume;
				currentSFX = GlobalSound.SEVolume;
				soundSwitch = true;
				length = 9f;
				timer = 0f;
				little = 0.1f;
				quiet = true;
				speeder = 2f;
			}
			else
			{
				firstKey = false;
			}
		}
		// Same steps, with length 8. If several narration flags arrive in one frame, each sets its
		// own NarratorFX flag. The branches run in the order redKey, migChest, firstKey, getOut,
		// so the last one taken leaves its length in the fields.
		if (getOut)
		{
			if (!muteNar)
			{
				NarratorFX.getOut = true;
				getOut = false;
				current = GlobalSound.musicVolume;
				currentSFX = GlobalSound.SEVolume;
				soundSwitch = true;
				length = 8f;
				timer = 0f;
				little = 0.1f;
				quiet = true;
				speeder = 2f;
			}
			else
			{
				getOut = false;
			}
		}
		// These one-shots are tested after the narration branches, so in a frame with both, the
		// narration fields are set before these sounds start.
		if (elec)
		{
			this.audio.PlayOneShot(ElectricShock);
			elec = false;
		}
		if (knockback)
		{
			this.audio.PlayOneShot(KnockedBack);
			knockback = false;
		}
		if (anvil)
		{
			this.audio.PlayOneShot(AnvilUse);
			anvil = false;
		}
		if (exit)
		{
			this.audio.PlayOneShot(DungeonElevExit);
			exit = false;
		}
		if (armBreak)
		{
			this.audio.PlayOneShot(armourBreak);
			armBreak = false;
		}
		if (hit)
		{
			this.audio.PlayOneShot(PixelBoyHurt);
			hit = false;
		}
		if (menu)
		{
			this.audio.PlayOneShot(UIMenuSound);
			menu = false;
		}
		// Player.chesO, Player.orbPick and Player.shopPurch are static flags on Player. This
		// script consumes and clears them the same way as its own flags.
		if (Player.chesO)
		{
			this.audio.PlayOneShot(chestOpen);
			Player.chesO = false;
		}
		if (levelUpB)
		{
			this.audio.PlayOneShot(levelUp);
			levelUpB = false;
		}
		if (Player.orbPick)
		{
			this.audio.PlayOneShot(ArmourOrbPickUp);
			Player.orbPick = false;
		}
		if (Player.shopPurch)
		{
			this.audio.PlayOneShot(shopPurch);
			Player.shopPurch = false;
		}
		if (doorPlay)
		{
			this.audio.PlayOneShot(doorOpen);
			doorPlay = false;
		}
		// dkfirst, dksec and dkthir map to rgbcollect01, rgbcollect02 and rgbcollect03 in turn.
		if (dkfirst)
		{
			this.audio.PlayOneShot(rgbcollect01);
			dkfirst = false;
		}
		if (dksec)
		{
			this.audio.PlayOneShot(rgbcollect02);
			dksec = false;
		}
		if (dkthir)
		{
			this.audio.PlayOneShot(rgbcollect03);
			dkthir = false;
		}
		// rgb plays rgbcomplete; it is tested last, after the three collect flags.
		if (rgb)
		{
			this.audio.PlayOneShot(rgbcomplete);
			rgb = false;
		}
	}
}
