/*
 * Runs a scene exit. While idle, it checks each frame whether the object tagged Player is within
 * close units. If so, it shows a prompt through Player.str, and on the Player Use button it starts
 * a transition. A transition can start from that button or from ChangeLevelTo called by other
 * code, and both go through ActuallyLoadLevel. That method writes the player's progress to
 * PlayerPrefs, sets a spawn index and effect flags, captures every AudioSource and moves curState
 * from WAITING to PREFADEDELAY. Update then waits delayBeforeFadeStart seconds, switches to
 * FADING, darkens a full-screen GUITexture and lowers the captured volumes over fadeTime seconds,
 * and calls Application.LoadLevel(lvl) once fadeTimer passes fadeTime. Most shared state lives in
 * static fields of other classes, which this script reads as gates and writes for the next scene.
 */
using System;
using UnityEngine;

/// <summary>
/// A three-state machine is held in curState, and WAITING is the only state in which the player's
/// button can start a transition. In the code shown, only Start returns curState to WAITING.
/// </summary>
[Serializable]
public class SceneChangerPro : MonoBehaviour {
	/// <summary>
	/// Reassigned from FindWithTag on every WAITING frame that passes the gate flags, so any value
	/// set on the component is replaced; an object tagged Player has to exist while this script
	/// waits.
	/// </summary>
	public GameObject ply;
	/// <summary>
	/// Last computed world distance from the player to this object; the exit reacts only when it is
	/// strictly below close.
	/// </summary>
	public float dist;
	/// <summary>
	/// Trigger radius in world units: with close 1.3, a player at 1.29 gets the prompt and one at
	/// exactly 1.3 does not, because the test is dist &lt; close.
	/// </summary>
	public float close=1.3f;
	/// <summary>
	/// Prompt text copied into Player.str on each frame the player is in range and no narration
	/// block applies.
	/// </summary>
	public string saying;
	/// <summary>
	/// Scene name handed to Application.LoadLevel at the end of the fade; ChangeLevelTo overwrites
	/// it before starting the transition.
	/// </summary>
	public String lvl;
	/// <summary>
	/// Full-screen overlay; Start and every FADING frame stretch its pixelInset to the current
	/// Screen size, so the fade covers the screen even if the resolution changes mid-fade.
	/// </summary>
	public GUITexture blackFade;
	/// <summary>
	/// Stored as a float but truncated by the int cast in ActuallyLoadLevel, so 2.9 becomes spawn
	/// number 2.
	/// </summary>
	public float spawnspot;
	/// <summary>
	/// When set, Shake on the main camera's CScript2 component is called on every frame of both
	/// PREFADEDELAY and FADING, not only during the darkening.
	/// </summary>
	public bool cameraShake;
	/// <summary>
	/// When set, ActuallyLoadLevel also makes the achievement call and raises
	/// NewFxScript.graveDive.
	/// </summary>
	public bool storySS;
	public bool playDoorSFX;
	/// <summary>
	/// Seconds for the black and volume ramps; both use fadeTimer / fadeTime as the factor, which
	/// Lerp clamps to 1. With 0 here the factor is infinite after the first increment, so it clamps
	/// to 1 and the level loads on the first FADING frame.
	/// </summary>
	public float fadeTime=1f;
	/// <summary>
	/// Seconds spent in FADING; reset to 0 at the moment PREFADEDELAY hands over, so the ramp
	/// always starts from clear.
	/// </summary>
	private float fadeTimer;
	/// <summary>
	/// Snapshot of scene AudioSources taken in ActuallyLoadLevel. The FADING loop reads it, so it
	/// must be filled before curState reaches FADING. Sources created after the snapshot keep their
	/// volume.
	/// </summary>
	private AudioSource[] audioSources;
	private bool fadeStarted;
	public bool isDoneFade;
	/// <summary>
	/// Length of PREFADEDELAY in seconds; the switch happens on the first frame delayTimer exceeds
	/// it, so a value of 0 still costs one frame.
	/// </summary>
	public float delayBeforeFadeStart;
	/// <summary>
	/// Zeroed only in Start, so it counts time from the first entry into PREFADEDELAY and is not
	/// cleared by later transitions.
	/// </summary>
	private float delayTimer;
	private bool isFading;
	private AudioFadeOut fadeScript;
	/// <summary>
	/// Starts in WAITING; ActuallyLoadLevel sets PREFADEDELAY and Update advances it to FADING,
	/// after which it stays there until the new scene loads.
	/// </summary>
	public FadeState curState=FadeState.WAITING;
	public bool wait;
	public float waitTimer;
	public bool storyIntro;
	/// <summary>
	/// One-shot latch on the button path: cleared after the press that triggers the transition and
	/// restored only in Start, so a repeated press cannot start the sequence twice.
	/// </summary>
	public bool mash=true;
	/// <summary>
	/// Seconds since Start. The exit ignores the player for the first 1.2 seconds, so a player
	/// spawned inside its radius gets neither prompt nor trigger until then.
	/// </summary>
	public float eTimer;
	
	/// <summary>
	/// Puts the machine in WAITING with zeroed timers, a released latch and an invisible overlay;
	/// Unity calls Start once per component before its first Update.
	/// </summary>
	public virtual void  Start (){
    wait = false;
    curState = FadeState.WAITING;
    fadeTimer = 0;
    delayTimer = 0;
    // The overlay begins fully transparent but already screen-sized, so the fade only has to
    // change its color.
    blackFade.color= Color.clear;
    blackFade.pixelInset= new Rect(0, 0, Screen.width, Screen.height);
    mash=true;
    eTimer=0;
}

/// <summary>
/// Takes one branch per frame according to curState; eTimer advances in every state, though only
/// the WAITING branch reads it.
/// </summary>
public virtual void  Update (){
    eTimer += Time.deltaTime;
    if (curState == FadeState.FADING) {
        blackFade.pixelInset= new Rect(0, 0, Screen.width, Screen.height);
        fadeTimer += Time.deltaTime;
        if (cameraShake) ((CScript2)Camera.main.GetComponent("CScript2")).Shake();
        // Worked example with fadeTime 1: at fadeTimer 0.25 the overlay is black at alpha 0.25, at
        // 0.5 it is alpha 0.5, and from 1 onward it is opaque.
        blackFade.color= Color.Lerp(Color.clear, Color.black, fadeTimer / fadeTime);
        int i = 0;
        AudioSource[] tempArray0 = audioSources;
        int tempInt0 = tempArray0.Length;
        // Each frame moves every captured volume a fraction fadeTimer / fadeTime of the way from
        // its current value to zero, so the drop compounds. With fadeTime 1 and frames at 0.5 and
        // 1.0 seconds, a volume of 1 becomes 0.5 and then 0, and it reaches silence when the
        // factor reaches 1.
        for (i = 0, tempInt0 = tempArray0.Length; (i < tempInt0); i++) tempArray0[i].volume = Mathf.Lerp((Single)tempArray0[i].volume, (Single)0, fadeTimer / fadeTime);
        // Loads on the first frame fadeTimer is strictly greater than fadeTime, after the overlay
        // is opaque and volumes are zero; curState is left as FADING.
        if (!((fadeTimer <= fadeTime))) {
            isFading = false;
            Application.LoadLevel(lvl);
        }
    }
    else if (curState == FadeState.WAITING) {
        // If any of these static flags is set, or the camera flag is off, this frame shows no
        // prompt and accepts no press, and Player.str is left as other code set it.
        if (Player.levelUp || EscapeButton.esc || GunBook.gBook || !CameraScript.camOn) {
        }
        else {
            // The tag lookup runs only when the gates above pass; the distance is then taken
            // between the two transforms' world positions.
            ply = GameObject.FindWithTag("Player");
            dist = Vector3.Distance(ply.transform.position, transform.position);
            // Both tests are strict: eTimer must exceed 1.2 seconds and dist must be below close.
            if (!((eTimer <= 1.2f)) && !((dist >= close))) {
                // Written on each in-range frame before the narration check, so it is renewed
                // whichever message ends up in Player.str.
                Player.eTimer = 1.9f;
                // Narration blocks the exit. NarratorFX.snapToCurrent selects the town message and
                // takes precedence, and ActFX.nope alone gives the dungeon message; no press is
                // read in this case.
                if (ActFX.nope || NarratorFX.snapToCurrent) {
                    if (NarratorFX.snapToCurrent) Player.str = "You cannot leave the town during narration."; else Player.str = "You cannot leave the dungeon during narration.";
                }
                else {
                    // The prompt is written even on the frame of the press and then cleared at
                    // once below, so only one of the two is left in Player.str.
                    Player.str = saying;
                    // GetButtonDown is true only on the frame the button goes down, so holding it
                    // does not retrigger, and mash blocks a second press in this scene.
                    if (mash && Input.GetButtonDown("Player Use")) {
                        // Clearing the prompt here keeps it from staying on screen through the
                        // delay and fade, since the WAITING branch stops running from the next
                        // frame.
                        Player.str = String.Empty;
                        if (storyIntro) InputPlayer.armS = true;
                        // Called before mash is cleared; it changes curState, so this whole branch
                        // is skipped from the next Update on.
                        ActuallyLoadLevel();
                        mash = false;
                    }
                }
            }
        }
    }
    else if (curState == FadeState.PREFADEDELAY) {
        // Accumulates the wait before darkening; delayTimer is not reset when this state is
        // entered, so the wait is measured from the first time the state ran.
        delayTimer += Time.deltaTime;
        if (!((delayTimer <= delayBeforeFadeStart))) {
            fadeTimer = 0;
            curState = FadeState.FADING;
        }
        // The shake also runs during the delay, so a shaking exit starts shaking as soon as it is
        // triggered rather than when the screen starts to darken.
        if (cameraShake) ((CScript2)Camera.main.GetComponent("CScript2")).Shake();
    }
}

/// <summary>
/// Entry point for other code. It skips the range, timer, narration and mash checks and works in
/// any state. A second call during FADING sets PREFADEDELAY again; since delayTimer already exceeds
/// the delay, the next frame switches back to FADING with fadeTimer at 0 and the fade restarts.
/// </summary>
public virtual void ChangeLevelTo(String levelName) {
    lvl = levelName;
    ActuallyLoadLevel();
}

/// <summary>
/// Returns true in PREFADEDELAY as well as FADING, so callers see a transition as pending from the
/// moment it is requested.
/// </summary>
public virtual Boolean IsFading() {
    return (curState != FadeState.WAITING);
}

/// <summary>
/// The order matters. Progress is saved first, so stored values are those at the moment of the
/// request. The spawn index and effect flags are set before the audio snapshot and state change, so
/// everything is in place before the next Update starts the delay.
/// </summary>
public virtual void ActuallyLoadLevel() {
    SaveEverything();
    // The cast truncates toward zero; the target is a static field, so its value outlives the
    // scene load for code in the next scene to read.
    PixelBoyVillageSpawn.spawnNum = (int)spawnspot;
    // Only raises a flag on NewFxScript; the door sound itself is handled by that class.
    if (playDoorSFX) NewFxScript.openDoor = true;
    // storySS adds the achievement call with the id shown plus the graveDive flag, both issued
    // before the delay begins.
    if (storySS) {
        Steamworks.SetAchieve("ACH_GAINPIXELPOWERS");
        NewFxScript.graveDive = true;
    }
    // FindObjectsOfType returns the AudioSources on active objects at this instant; this array is
    // what the FADING loop later lowers.
    audioSources = (AudioSource[])FindObjectsOfType(typeof(AudioSource));
    // Both the delay and the fade begin on the following Update, not within this call.
    curState = FadeState.PREFADEDELAY;
}

/// <summary>
/// Copies static state from many classes into PlayerPrefs under fixed key strings. It only sets
/// values and does not call PlayerPrefs.Save, so writing to disk is left to Unity's own flush, for
/// example on application quit. Each key string is the stored name: renaming one moves the value to
/// a new key, and the Set method used fixes which Get method reads it back.
/// </summary>
public virtual void SaveEverything() {
    // A saved run can be continued from the title screen.
    PlayerPrefs.SetInt("Start", 1);
    PlayerPrefs.SetFloat("hpp", Player.hpp);
    PlayerPrefs.SetFloat("MaxHP", Player.maxHP);
    // The key curHP receives Player.maxHP, so the stored current health equals the stored maximum.
    PlayerPrefs.SetFloat("curHP", Player.maxHP);
    PlayerPrefs.SetFloat("exp", Player.exp);
    // This lvl is a PlayerPrefs key holding Player.lvl; it has nothing to do with this class's lvl
    // field, which holds the scene name.
    PlayerPrefs.SetFloat("lvl", Player.lvl);
    PlayerPrefs.SetFloat("speed", Player.speed);
    // If any of the three ret flags is set, the damage and fireRate keys get retdm and retfr
    // instead of the live values. For example, ret2 true with retdm 5 stores 5 under both damage
    // and retdm.
    if (Player.ret1 || Player.ret2 || Player.ret3) {
        PlayerPrefs.SetFloat("damage", Player.retdm);
        PlayerPrefs.SetFloat("fireRate", Player.retfr);
    }
    else {
        PlayerPrefs.SetFloat("damage", Player.damage);
        PlayerPrefs.SetFloat("fireRate", Player.fireRate);
    }
    PlayerPrefs.SetFloat("rangey", Player.rangey);
    PlayerPrefs.SetFloat("dung", Player.dunglvl);
    PlayerPrefs.SetFloat("key", Player.key);
    PlayerPrefs.SetFloat("coin", Player.coin);
    PlayerPrefs.SetFloat("score", Player.score);
    // One float per gun slot, read from GunSystem's three static fields oneN, twoN and threeN.
    PlayerPrefs.SetFloat("gun1", GunSystem.oneN);
    PlayerPrefs.SetFloat("gun2", GunSystem.twoN);
    PlayerPrefs.SetFloat("gun3", GunSystem.threeN);
    PlayerPrefs.SetFloat("rethp", Player.rethp);
    PlayerPrefs.SetFloat("retdm", Player.retdm);
    PlayerPrefs.SetFloat("retfr", Player.retfr);
    PlayerPrefs.SetFloat("hii", Player.hii);
    // Player.points is stored under the key stats; here key and field names differ, so searching
    // by one will not find the other.
    PlayerPrefs.SetFloat("stats", Player.points);
    PlayerPrefs.SetFloat("lifesteal", Player.lifesteal);
    PlayerPrefs.SetFloat("spi", Player.spi);
    PlayerPrefs.SetFloat("hgs", Player.hgs);
    PlayerPrefs.SetFloat("OTP1", GunSystem.OTP1);
    PlayerPrefs.SetFloat("OTP2", GunSystem.OTP2);
    PlayerPrefs.SetFloat("OTP3", GunSystem.OTP3);
    // Twenty values, oneP through twentyP, each stored under a key spelled the same as its field.
    PlayerPrefs.SetFloat("oneP", PowerUpCarryRing.oneP);
    PlayerPrefs.SetFloat("twoP", PowerUpCarryRing.twoP);
    PlayerPrefs.SetFloat("threeP", PowerUpCarryRing.threeP);
    PlayerPrefs.SetFloat("fourP", PowerUpCarryRing.fourP);
    PlayerPrefs.SetFloat("fiveP", PowerUpCarryRing.fiveP);
    PlayerPrefs.SetFloat("sixP", PowerUpCarryRing.sixP);
    PlayerPrefs.SetFloat("sevenP", PowerUpCarryRing.sevenP);
    PlayerPrefs.SetFloat("eightP", PowerUpCarryRing.eightP);
    PlayerPrefs.SetFloat("nineP", PowerUpCarryRing.nineP);
    PlayerPrefs.SetFloat("tenP", PowerUpCarryRing.tenP);
    PlayerPrefs.SetFloat("elevenP", PowerUpCarryRing.elevenP);
    PlayerPrefs.SetFloat("twelveP", PowerUpCarryRing.twelveP);
    PlayerPrefs.SetFloat("thirteenP", PowerUpCarryRing.thirteenP);
    PlayerPrefs.SetFloat("fourteenP", PowerUpCarryRing.fourteenP);
    PlayerPrefs.SetFloat("fifteenP", PowerUpCarryRing.fifteenP);
    PlayerPrefs.SetFloat("sixteenP", PowerUpCarryRing.sixteenP);
    PlayerPrefs.SetFloat("seventeenP", PowerUpCarryRing.seventeenP);
    PlayerPrefs.SetFloat("eighteenP", PowerUpCarryRing.eighteenP);
    PlayerPrefs.SetFloat("nineteenP", PowerUpCarryRing.nineteenP);
    PlayerPrefs.SetFloat("twentyP", PowerUpCarryRing.twentyP);
    // Keys match field names but are written in the order 1, 3, 2; the order of calls has no
    // effect on what is stored.
    PlayerPrefs.SetFloat("curAm1", PowerUpCarryRing.curAm1);
    PlayerPrefs.SetFloat("curAm3", PowerUpCarryRing.curAm3);
    PlayerPrefs.SetFloat("curAm2", PowerUpCarryRing.curAm2);
    // Stored with SetInt, unlike most entries, so it has to be read back as an int; tier1 to tier5
    // below are stored the same way.
    PlayerPrefs.SetInt("armSet", ArmourOnPlane.armSet);
    // The armour health pair is saved next to the tempA and AD groups, all as floats from static
    // Player fields.
    PlayerPrefs.SetFloat("armHP", Player.armHP);
    PlayerPrefs.SetFloat("armMHP", Player.armMHP);
    PlayerPrefs.SetFloat("tempAD", Player.tempAD);
    PlayerPrefs.SetFloat("tempAHP", Player.tempAHP);
    PlayerPrefs.SetFloat("tempAR", Player.tempAR);
    PlayerPrefs.SetFloat("tempAFR", Player.tempAFR);
    PlayerPrefs.SetFloat("ADDam", Player.ADDam);
    PlayerPrefs.SetFloat("ADHpa", Player.ADHpa);
    PlayerPrefs.SetFloat("ADSp", Player.ADSp);
    PlayerPrefs.SetFloat("ADRan", Player.ADRan);
    PlayerPrefs.SetFloat("ADFr", Player.ADFr);
    // FlipArmour.tier is saved under ArmTier, another place where the key differs from the field
    // name.
    PlayerPrefs.SetFloat("ArmTier", FlipArmour.tier);
    PlayerPrefs.SetInt("tier1", PowerUpCraftingTwo.tier1);
    PlayerPrefs.SetInt("tier2", PowerUpCraftingTwo.tier2);
    PlayerPrefs.SetInt("tier3", PowerUpCraftingTwo.tier3);
    PlayerPrefs.SetInt("tier4", PowerUpCraftingTwo.tier4);
    PlayerPrefs.SetInt("tier5", PowerUpCraftingTwo.tier5);
    // Keys are written lowercase, pup1 to pup19, while the source fields are Pup1 to Pup19.
    PlayerPrefs.SetFloat("pup1", PUPCraftingStore.Pup1);
    PlayerPrefs.SetFloat("pup2", PUPCraftingStore.Pup2);
    PlayerPrefs.SetFloat("pup3", PUPCraftingStore.Pup3);
    PlayerPrefs.SetFloat("pup4", PUPCraftingStore.Pup4);
    PlayerPrefs.SetFloat("pup5", PUPCraftingStore.Pup5);
    PlayerPrefs.SetFloat("pup6", PUPCraftingStore.Pup6);
    PlayerPrefs.SetFloat("pup7", PUPCraftingStore.Pup7);
    PlayerPrefs.SetFloat("pup8", PUPCraftingStore.Pup8);
    PlayerPrefs.SetFloat("pup9", PUPCraftingStore.Pup9);
    PlayerPrefs.SetFloat("pup10", PUPCraftingStore.Pup10);
    PlayerPrefs.SetFloat("pup11", PUPCraftingStore.Pup11);
    PlayerPrefs.SetFloat("pup12", PUPCraftingStore.Pup12);
    PlayerPrefs.SetFloat("pup13", PUPCraftingStore.Pup13);
    PlayerPrefs.SetFloat("pup14", PUPCraftingStore.Pup14);
    PlayerPrefs.SetFloat("pup15", PUPCraftingStore.Pup15);
    PlayerPrefs.SetFloat("pup16", PUPCraftingStore.Pup16);
    PlayerPrefs.SetFloat("pup17", PUPCraftingStore.Pup17);
    PlayerPrefs.SetFloat("pup18", PUPCraftingStore.Pup18);
    PlayerPrefs.SetFloat("pup19", PUPCraftingStore.Pup19);
    // Start of a 19 by 19 grid. Group 1 uses keys theArr1 to theArr19, and groups 2 to 19 put P2
    // to P19 in front, giving 361 keys, each spelled like its field.
    PlayerPrefs.SetFloat("theArr1", PUPCraftingStore.theArr1);
    PlayerPrefs.SetFloat("theArr2", PUPCraftingStore.theArr2);
    PlayerPrefs.SetFloat("theArr3", PUPCraftingStore.theArr3);
    PlayerPrefs.SetFloat("theArr4", PUPCraftingStore.theArr4);
    PlayerPrefs.SetFloat("theArr5", PUPCraftingStore.theArr5);
    PlayerPrefs.SetFloat("theArr6", PUPCraftingStore.theArr6);
    PlayerPrefs.SetFloat("theArr7", PUPCraftingStore.theArr7);
    PlayerPrefs.SetFloat("theArr8", PUPCraftingStore.theArr8);
    PlayerPrefs.SetFloat("theArr9", PUPCraftingStore.theArr9);
    PlayerPrefs.SetFloat("theArr10", PUPCraftingStore.theArr10);
    PlayerPrefs.SetFloat("theArr11", PUPCraftingStore.theArr11);
    PlayerPrefs.SetFloat("theArr12", PUPCraftingStore.theArr12);
    PlayerPrefs.SetFloat("theArr13", PUPCraftingStore.theArr13);
    PlayerPrefs.SetFloat("theArr14", PUPCraftingStore.theArr14);
    PlayerPrefs.SetFloat("theArr15", PUPCraftingStore.theArr15);
    PlayerPrefs.SetFloat("theArr16", PUPCraftingStore.theArr16);
    PlayerPrefs.SetFloat("theArr17", PUPCraftingStore.theArr17);
    PlayerPrefs.SetFloat("theArr18", PUPCraftingStore.theArr18);
    PlayerPrefs.SetFloat("theArr19", PUPCraftingStore.theArr19);
    // Group 2; because the prefix sits in front, P2theArr1 and theArr1 are distinct keys, which is
    // why group 1 keeps its unprefixed form.
    PlayerPrefs.SetFloat("P2theArr1", PUPCraftingStore.P2theArr1);
    PlayerPrefs.SetFloat("P2theArr2", PUPCraftingStore.P2theArr2);
    PlayerPrefs.SetFloat("P2theArr3", PUPCraftingStore.P2theArr3);
    PlayerPrefs.SetFloat("P2theArr4", PUPCraftingStore.P2theArr4);
    PlayerPrefs.SetFloat("P2theArr5", PUPCraftingStore.P2theArr5);
    PlayerPrefs.SetFloat("P2theArr6", PUPCraftingStore.P2theArr6);
    PlayerPrefs.SetFloat("P2theArr7", PUPCraftingStore.P2theArr7);
    PlayerPrefs.SetFloat("P2theArr8", PUPCraftingStore.P2theArr8);
    PlayerPrefs.SetFloat("P2theArr9", PUPCraftingStore.P2theArr9);
    PlayerPrefs.SetFloat("P2theArr10", PUPCraftingStore.P2theArr10);
    PlayerPrefs.SetFloat("P2theArr11", PUPCraftingStore.P2theArr11);
    PlayerPrefs.SetFloat("P2theArr12", PUPCraftingStore.P2theArr12);
    PlayerPrefs.SetFloat("P2theArr13", PUPCraftingStore.P2theArr13);
    PlayerPrefs.SetFloat("P2theArr14", PUPCraftingStore.P2theArr14);
    PlayerPrefs.SetFloat("P2theArr15", PUPCraftingStore.P2theArr15);
    PlayerPrefs.SetFloat("P2theArr16", PUPCraftingStore.P2theArr16);
    PlayerPrefs.SetFloat("P2theArr17", PUPCraftingStore.P2theArr17);
    PlayerPrefs.SetFloat("P2theArr18", PUPCraftingStore.P2theArr18);
    PlayerPrefs.SetFloat("P2theArr19", PUPCraftingStore.P2theArr19);
    PlayerPrefs.SetFloat("P3theArr1", PUPCraftingStore.P3theArr1);
    PlayerPrefs.SetFloat("P3theArr2", PUPCraftingStore.P3theArr2);
    PlayerPrefs.SetFloat("P3theArr3", PUPCraftingStore.P3theArr3);
    PlayerPrefs.SetFloat("P3theArr4", PUPCraftingStore.P3theArr4);
    PlayerPrefs.SetFloat("P3theArr5", PUPCraftingStore.P3theArr5);
    PlayerPrefs.SetFloat("P3theArr6", PUPCraftingStore.P3theArr6);
    PlayerPrefs.SetFloat("P3theArr7", PUPCraftingStore.P3theArr7);
    PlayerPrefs.SetFloat("P3theArr8", PUPCraftingStore.P3theArr8);
    PlayerPrefs.SetFloat("P3theArr9", PUPCraftingStore.P3theArr9);
    PlayerPrefs.SetFloat("P3theArr10", PUPCraftingStore.P3theArr10);
    PlayerPrefs.SetFloat("P3theArr11", PUPCraftingStore.P3theArr11);
    PlayerPrefs.SetFloat("P3theArr12", PUPCraftingStore.P3theArr12);
    PlayerPrefs.SetFloat("P3theArr13", PUPCraftingStore.P3theArr13);
    PlayerPrefs.SetFloat("P3theArr14", PUPCraftingStore.P3theArr14);
    PlayerPrefs.SetFloat("P3theArr15", PUPCraftingStore.P3theArr15);
    PlayerPrefs.SetFloat("P3theArr16", PUPCraftingStore.P3theArr16);
    PlayerPrefs.SetFloat("P3theArr17", PUPCraftingStore.P3theArr17);
    PlayerPrefs.SetFloat("P3theArr18", PUPCraftingStore.P3theArr18);
    PlayerPrefs.SetFloat("P3theArr19", PUPCraftingStore.P3theArr19);
    PlayerPrefs.SetFloat("P4theArr1", PUPCraftingStore.P4theArr1);
    PlayerPrefs.SetFloat("P4theArr2", PUPCraftingStore.P4theArr2);
    PlayerPrefs.SetFloat("P4theArr3", PUPCraftingStore.P4theArr3);
    PlayerPrefs.SetFloat("P4theArr4", PUPCraftingStore.P4theArr4);
    PlayerPrefs.SetFloat("P4theArr5", PUPCraftingStore.P4theArr5);
    PlayerPrefs.SetFloat("P4theArr6", PUPCraftingStore.P4theArr6);
    PlayerPrefs.SetFloat("P4theArr7", PUPCraftingStore.P4theArr7);
    PlayerPrefs.SetFloat("P4theArr8", PUPCraftingStore.P4theArr8);
    PlayerPrefs.SetFloat("P4theArr9", PUPCraftingStore.P4theArr9);
    PlayerPrefs.SetFloat("P4theArr10", PUPCraftingStore.P4theArr10);
    PlayerPrefs.SetFloat("P4theArr11", PUPCraftingStore.P4theArr11);
    PlayerPrefs.SetFloat("P4theArr12", PUPCraftingStore.P4theArr12);
    PlayerPrefs.SetFloat("P4theArr13", PUPCraftingStore.P4theArr13);
    PlayerPrefs.SetFloat("P4theArr14", PUPCraftingStore.P4theArr14);
    PlayerPrefs.SetFloat("P4theArr15", PUPCraftingStore.P4theArr15);
    PlayerPrefs.SetFloat("P4theArr16", PUPCraftingStore.P4theArr16);
    PlayerPrefs.SetFloat("P4theArr17", PUPCraftingStore.P4theArr17);
    PlayerPrefs.SetFloat("P4theArr18", PUPCraftingStore.P4theArr18);
    PlayerPrefs.SetFloat("P4theArr19", PUPCraftingStore.P4theArr19);
    // Group 5, keys P5theArr1 to P5theArr19; every group has the same 19 indexes, so the number at
    // the end is always the index.
    PlayerPrefs.SetFloat("P5theArr1", PUPCraftingStore.P5theArr1);
    PlayerPrefs.SetFloat("P5theArr2", PUPCraftingStore.P5theArr2);
    PlayerPrefs.SetFloat("P5theArr3", PUPCraftingStore.P5theArr3);
    PlayerPrefs.SetFloat("P5theArr4", PUPCraftingStore.P5theArr4);
    PlayerPrefs.SetFloat("P5theArr5", PUPCraftingStore.P5theArr5);
    PlayerPrefs.SetFloat("P5theArr6", PUPCraftingStore.P5theArr6);
    PlayerPrefs.SetFloat("P5theArr7", PUPCraftingStore.P5theArr7);
    PlayerPrefs.SetFloat("P5theArr8", PUPCraftingStore.P5theArr8);
    PlayerPrefs.SetFloat("P5theArr9", PUPCraftingStore.P5theArr9);
    PlayerPrefs.SetFloat("P5theArr10", PUPCraftingStore.P5theArr10);
    PlayerPrefs.SetFloat("P5theArr11", PUPCraftingStore.P5theArr11);
    PlayerPrefs.SetFloat("P5theArr12", PUPCraftingStore.P5theArr12);
    PlayerPrefs.SetFloat("P5theArr13", PUPCraftingStore.P5theArr13);
    PlayerPrefs.SetFloat("P5theArr14", PUPCraftingStore.P5theArr14);
    PlayerPrefs.SetFloat("P5theArr15", PUPCraftingStore.P5theArr15);
    PlayerPrefs.SetFloat("P5theArr16", PUPCraftingStore.P5theArr16);
    PlayerPrefs.SetFloat("P5theArr17", PUPCraftingStore.P5theArr17);
    PlayerPrefs.SetFloat("P5theArr18", PUPCraftingStore.P5theArr18);
    PlayerPrefs.SetFloat("P5theArr19", PUPCraftingStore.P5theArr19);
    PlayerPrefs.SetFloat("P6theArr1", PUPCraftingStore.P6theArr1);
    PlayerPrefs.SetFloat("P6theArr2", PUPCraftingStore.P6theArr2);
    PlayerPrefs.SetFloat("P6theArr3", PUPCraftingStore.P6theArr3);
    PlayerPrefs.SetFloat("P6theArr4", PUPCraftingStore.P6theArr4);
    PlayerPrefs.SetFloat("P6theArr5", PUPCraftingStore.P6theArr5);
    PlayerPrefs.SetFloat("P6theArr6", PUPCraftingStore.P6theArr6);
    PlayerPrefs.SetFloat("P6theArr7", PUPCraftingStore.P6theArr7);
    PlayerPrefs.SetFloat("P6theArr8", PUPCraftingStore.P6theArr8);
    PlayerPrefs.SetFloat("P6theArr9", PUPCraftingStore.P6theArr9);
    PlayerPrefs.SetFloat("P6theArr10", PUPCraftingStore.P6theArr10);
    PlayerPrefs.SetFloat("P6theArr11", PUPCraftingStore.P6theArr11);
    PlayerPrefs.SetFloat("P6theArr12", PUPCraftingStore.P6theArr12);
    PlayerPrefs.SetFloat("P6theArr13", PUPCraftingStore.P6theArr13);
    PlayerPrefs.SetFloat("P6theArr14", PUPCraftingStore.P6theArr14);
    PlayerPrefs.SetFloat("P6theArr15", PUPCraftingStore.P6theArr15);
    PlayerPrefs.SetFloat("P6theArr16", PUPCraftingStore.P6theArr16);
    PlayerPrefs.SetFloat("P6theArr17", PUPCraftingStore.P6theArr17);
    PlayerPrefs.SetFloat("P6theArr18", PUPCraftingStore.P6theArr18);
    PlayerPrefs.SetFloat("P6theArr19", PUPCraftingStore.P6theArr19);
    PlayerPrefs.SetFloat("P7theArr1", PUPCraftingStore.P7theArr1);
    PlayerPrefs.SetFloat("P7theArr2", PUPCraftingStore.P7theArr2);
    PlayerPrefs.SetFloat("P7theArr3", PUPCraftingStore.P7theArr3);
    PlayerPrefs.SetFloat("P7theArr4", PUPCraftingStore.P7theArr4);
    PlayerPrefs.SetFloat("P7theArr5", PUPCraftingStore.P7theArr5);
    PlayerPrefs.SetFloat("P7theArr6", PUPCraftingStore.P7theArr6);
    PlayerPrefs.SetFloat("P7theArr7", PUPCraftingStore.P7theArr7);
    PlayerPrefs.SetFloat("P7theArr8", PUPCraftingStore.P7theArr8);
    PlayerPrefs.SetFloat("P7theArr9", PUPCraftingStore.P7theArr9);
    PlayerPrefs.SetFloat("P7theArr10", PUPCraftingStore.P7theArr10);
    PlayerPrefs.SetFloat("P7theArr11", PUPCraftingStore.P7theArr11);
    PlayerPrefs.SetFloat("P7theArr12", PUPCraftingStore.P7theArr12);
    PlayerPrefs.SetFloat("P7theArr13", PUPCraftingStore.P7theArr13);
    PlayerPrefs.SetFloat("P7theArr14", PUPCraftingStore.P7theArr14);
    PlayerPrefs.SetFloat("P7theArr15", PUPCraftingStore.P7theArr15);
    PlayerPrefs.SetFloat("P7theArr16", PUPCraftingStore.P7theArr16);
    PlayerPrefs.SetFloat("P7theArr17", PUPCraftingStore.P7theArr17);
    PlayerPrefs.SetFloat("P7theArr18", PUPCraftingStore.P7theArr18);
    PlayerPrefs.SetFloat("P7theArr19", PUPCraftingStore.P7theArr19);
    PlayerPrefs.SetFloat("P8theArr1", PUPCraftingStore.P8theArr1);
    PlayerPrefs.SetFloat("P8theArr2", PUPCraftingStore.P8theArr2);
    PlayerPrefs.SetFloat("P8theArr3", PUPCraftingStore.P8theArr3);
    PlayerPrefs.SetFloat("P8theArr4", PUPCraftingStore.P8theArr4);
    PlayerPrefs.SetFloat("P8theArr5", PUPCraftingStore.P8theArr5);
    PlayerPrefs.SetFloat("P8theArr6", PUPCraftingStore.P8theArr6);
    PlayerPrefs.SetFloat("P8theArr7", PUPCraftingStore.P8theArr7);
    PlayerPrefs.SetFloat("P8theArr8", PUPCraftingStore.P8theArr8);
    PlayerPrefs.SetFloat("P8theArr9", PUPCraftingStore.P8theArr9);
    PlayerPrefs.SetFloat("P8theArr10", PUPCraftingStore.P8theArr10);
    PlayerPrefs.SetFloat("P8theArr11", PUPCraftingStore.P8theArr11);
    PlayerPrefs.SetFloat("P8theArr12", PUPCraftingStore.P8theArr12);
    PlayerPrefs.SetFloat("P8theArr13", PUPCraftingStore.P8theArr13);
    PlayerPrefs.SetFloat("P8theArr14", PUPCraftingStore.P8theArr14);
    PlayerPrefs.SetFloat("P8theArr15", PUPCraftingStore.P8theArr15);
    PlayerPrefs.SetFloat("P8theArr16", PUPCraftingStore.P8theArr16);
    PlayerPrefs.SetFloat("P8theArr17", PUPCraftingStore.P8theArr17);
    PlayerPrefs.SetFloat("P8theArr18", PUPCraftingStore.P8theArr18);
    PlayerPrefs.SetFloat("P8theArr19", PUPCraftingStore.P8theArr19);
    PlayerPrefs.SetFloat("P9theArr1", PUPCraftingStore.P9theArr1);
    PlayerPrefs.SetFloat("P9theArr2", PUPCraftingStore.P9theArr2);
    PlayerPrefs.SetFloat("P9theArr3", PUPCraftingStore.P9theArr3);
    PlayerPrefs.SetFloat("P9theArr4", PUPCraftingStore.P9theArr4);
    PlayerPrefs.SetFloat("P9theArr5", PUPCraftingStore.P9theArr5);
    PlayerPrefs.SetFloat("P9theArr6", PUPCraftingStore.P9theArr6);
    PlayerPrefs.SetFloat("P9theArr7", PUPCraftingStore.P9theArr7);
    PlayerPrefs.SetFloat("P9theArr8", PUPCraftingStore.P9theArr8);
    PlayerPrefs.SetFloat("P9theArr9", PUPCraftingStore.P9theArr9);
    PlayerPrefs.SetFloat("P9theArr10", PUPCraftingStore.P9theArr10);
    PlayerPrefs.SetFloat("P9theArr11", PUPCraftingStore.P9theArr11);
    PlayerPrefs.SetFloat("P9theArr12", PUPCraftingStore.P9theArr12);
    PlayerPrefs.SetFloat("P9theArr13", PUPCraftingStore.P9theArr13);
    PlayerPrefs.SetFloat("P9theArr14", PUPCraftingStore.P9theArr14);
    PlayerPrefs.SetFloat("P9theArr15", PUPCraftingStore.P9theArr15);
    PlayerPrefs.SetFloat("P9theArr16", PUPCraftingStore.P9theArr16);
    PlayerPrefs.SetFloat("P9theArr17", PUPCraftingStore.P9theArr17);
    PlayerPrefs.SetFloat("P9theArr18", PUPCraftingStore.P9theArr18);
    PlayerPrefs.SetFloat("P9theArr19", PUPCraftingStore.P9theArr19);
    // From group 10 the prefix has two digits, as in P10theArr1; the pattern of P, group number,
    // theArr, index still holds.
    PlayerPrefs.SetFloat("P10theArr1", PUPCraftingStore.P10theArr1);
    PlayerPrefs.SetFloat("P10theArr2", PUPCraftingStore.P10theArr2);
    PlayerPrefs.SetFloat("P10theArr3", PUPCraftingStore.P10theArr3);
    PlayerPrefs.SetFloat("P10theArr4", PUPCraftingStore.P10theArr4);
    PlayerPrefs.SetFloat("P10theArr5", PUPCraftingStore.P10theArr5);
    PlayerPrefs.SetFloat("P10theArr6", PUPCraftingStore.P10theArr6);
    PlayerPrefs.SetFloat("P10theArr7", PUPCraftingStore.P10theArr7);
    PlayerPrefs.SetFloat("P10theArr8", PUPCraftingStore.P10theArr8);
    PlayerPrefs.SetFloat("P10theArr9", PUPCraftingStore.P10theArr9);
    PlayerPrefs.SetFloat("P10theArr10", PUPCraftingStore.P10theArr10);
    PlayerPrefs.SetFloat("P10theArr11", PUPCraftingStore.P10theArr11);
    PlayerPrefs.SetFloat("P10theArr12", PUPCraftingStore.P10theArr12);
    PlayerPrefs.SetFloat("P10theArr13", PUPCraftingStore.P10theArr13);
    PlayerPrefs.SetFloat("P10theArr14", PUPCraftingStore.P10theArr14);
    PlayerPrefs.SetFloat("P10theArr15", PUPCraftingStore.P10theArr15);
    PlayerPrefs.SetFloat("P10theArr16", PUPCraftingStore.P10theArr16);
    PlayerPrefs.SetFloat("P10theArr17", PUPCraftingStore.P10theArr17);
    PlayerPrefs.SetFloat("P10theArr18", PUPCraftingStore.P10theArr18);
    PlayerPrefs.SetFloat("P10theArr19", PUPCraftingStore.P10theArr19);
    PlayerPrefs.SetFloat("P11theArr1", PUPCraftingStore.P11theArr1);
    PlayerPrefs.SetFloat("P11theArr2", PUPCraftingStore.P11theArr2);
    PlayerPrefs.SetFloat("P11theArr3", PUPCraftingStore.P11theArr3);
    PlayerPrefs.SetFloat("P11theArr4", PUPCraftingStore.P11theArr4);
    PlayerPrefs.SetFloat("P11theArr5", PUPCraftingStore.P11theArr5);
    PlayerPrefs.SetFloat("P11theArr6", PUPCraftingStore.P11theArr6);
    PlayerPrefs.SetFloat("P11theArr7", PUPCraftingStore.P11theArr7);
    PlayerPrefs.SetFloat("P11theArr8", PUPCraftingStore.P11theArr8);
    PlayerPrefs.SetFloat("P11theArr9", PUPCraftingStore.P11theArr9);
    PlayerPrefs.SetFloat("P11theArr10", PUPCraftingStore.P11theArr10);
    PlayerPrefs.SetFloat("P11theArr11", PUPCraftingStore.P11theArr11);
    PlayerPrefs.SetFloat("P11theArr12", PUPCraftingStore.P11theArr12);
    PlayerPrefs.SetFloat("P11theArr13", PUPCraftingStore.P11theArr13);
    PlayerPrefs.SetFloat("P11theArr14", PUPCraftingStore.P11theArr14);
    PlayerPrefs.SetFloat("P11theArr15", PUPCraftingStore.P11theArr15);
    PlayerPrefs.SetFloat("P11theArr16", PUPCraftingStore.P11theArr16);
    PlayerPrefs.SetFloat("P11theArr17", PUPCraftingStore.P11theArr17);
    PlayerPrefs.SetFloat("P11theArr18", PUPCraftingStore.P11theArr18);
    PlayerPrefs.SetFloat("P11theArr19", PUPCraftingStore.P11theArr19);
    PlayerPrefs.SetFloat("P12theArr1", PUPCraftingStore.P12theArr1);
    PlayerPrefs.SetFloat("P12theArr2", PUPCraftingStore.P12theArr2);
    PlayerPrefs.SetFloat("P12theArr3", PUPCraftingStore.P12theArr3);
    PlayerPrefs.SetFloat("P12theArr4", PUPCraftingStore.P12theArr4);
    PlayerPrefs.SetFloat("P12theArr5", PUPCraftingStore.P12theArr5);
    PlayerPrefs.SetFloat("P12theArr6", PUPCraftingStore.P12theArr6);
    PlayerPrefs.SetFloat("P12theArr7", PUPCraftingStore.P12theArr7);
    PlayerPrefs.SetFloat("P12theArr8", PUPCraftingStore.P12theArr8);
    PlayerPrefs.SetFloat("P12theArr9", PUPCraftingStore.P12theArr9);
    PlayerPrefs.SetFloat("P12theArr10", PUPCraftingStore.P12theArr10);
    PlayerPrefs.SetFloat("P12theArr11", PUPCraftingStore.P12theArr11);
    PlayerPrefs.SetFloat("P12theArr12", PUPCraftingStore.P12theArr12);
    PlayerPrefs.SetFloat("P12theArr13", PUPCraftingStore.P12theArr13);
    PlayerPrefs.SetFloat("P12theArr14", PUPCraftingStore.P12theArr14);
    PlayerPrefs.SetFloat("P12theArr15", PUPCraftingStore.P12theArr15);
    PlayerPrefs.SetFloat("P12theArr16", PUPCraftingStore.P12theArr16);
    PlayerPrefs.SetFloat("P12theArr17", PUPCraftingStore.P12theArr17);
    PlayerPrefs.SetFloat("P12theArr18", PUPCraftingStore.P12theArr18);
    PlayerPrefs.SetFloat("P12theArr19", PUPCraftingStore.P12theArr19);
    PlayerPrefs.SetFloat("P13theArr1", PUPCraftingStore.P13theArr1);
    PlayerPrefs.SetFloat("P13theArr2", PUPCraftingStore.P13theArr2);
    PlayerPrefs.SetFloat("P13theArr3", PUPCraftingStore.P13theArr3);
    PlayerPrefs.SetFloat("P13theArr4", PUPCraftingStore.P13theArr4);
    PlayerPrefs.SetFloat("P13theArr5", PUPCraftingStore.P13theArr5);
    PlayerPrefs.SetFloat("P13theArr6", PUPCraftingStore.P13theArr6);
    PlayerPrefs.SetFloat("P13theArr7", PUPCraftingStore.P13theArr7);
    PlayerPrefs.SetFloat("P13theArr8", PUPCraftingStore.P13theArr8);
    PlayerPrefs.SetFloat("P13theArr9", PUPCraftingStore.P13theArr9);
    PlayerPrefs.SetFloat("P13theArr10", PUPCraftingStore.P13theArr10);
    PlayerPrefs.SetFloat("P13theArr11", PUPCraftingStore.P13theArr11);
    PlayerPrefs.SetFloat("P13theArr12", PUPCraftingStore.P13theArr12);
    PlayerPrefs.SetFloat("P13theArr13", PUPCraftingStore.P13theArr13);
    PlayerPrefs.SetFloat("P13theArr14", PUPCraftingStore.P13theArr14);
    PlayerPrefs.SetFloat("P13theArr15", PUPCraftingStore.P13theArr15);
    PlayerPrefs.SetFloat("P13theArr16", PUPCraftingStore.P13theArr16);
    PlayerPrefs.SetFloat("P13theArr17", PUPCraftingStore.P13theArr17);
    PlayerPrefs.SetFloat("P13theArr18", PUPCraftingStore.P13theArr18);
    PlayerPrefs.SetFloat("P13theArr19", PUPCraftingStore.P13theArr19);
    PlayerPrefs.SetFloat("P14theArr1", PUPCraftingStore.P14theArr1);
    PlayerPrefs.SetFloat("P14theArr2", PUPCraftingStore.P14theArr2);
    PlayerPrefs.SetFloat("P14theArr3", PUPCraftingStore.P14theArr3);
    PlayerPrefs.SetFloat("P14theArr4", PUPCraftingStore.P14theArr4);
    PlayerPrefs.SetFloat("P14theArr5", PUPCraftingStore.P14theArr5);
    PlayerPrefs.SetFloat("P14theArr6", PUPCraftingStore.P14theArr6);
    PlayerPrefs.SetFloat("P14theArr7", PUPCraftingStore.P14theArr7);
    PlayerPrefs.SetFloat("P14theArr8", PUPCraftingStore.P14theArr8);
    PlayerPrefs.SetFloat("P14theArr9", PUPCraftingStore.P14theArr9);
    PlayerPrefs.SetFloat("P14theArr10", PUPCraftingStore.P14theArr10);
    PlayerPrefs.SetFloat("P14theArr11", PUPCraftingStore.P14theArr11);
    PlayerPrefs.SetFloat("P14theArr12", PUPCraftingStore.P14theArr12);
    PlayerPrefs.SetFloat("P14theArr13", PUPCraftingStore.P14theArr13);
    PlayerPrefs.SetFloat("P14theArr14", PUPCraftingStore.P14theArr14);
    PlayerPrefs.SetFloat("P14theArr15", PUPCraftingStore.P14theArr15);
    PlayerPrefs.SetFloat("P14theArr16", PUPCraftingStore.P14theArr16);
    PlayerPrefs.SetFloat("P14theArr17", PUPCraftingStore.P14theArr17);
    PlayerPrefs.SetFloat("P14theArr18", PUPCraftingStore.P14theArr18);
    PlayerPrefs.SetFloat("P14theArr19", PUPCraftingStore.P14theArr19);
    // Group 15 of 19; like every grid entry it is stored with SetFloat.
    PlayerPrefs.SetFloat("P15theArr1", PUPCraftingStore.P15theArr1);
    PlayerPrefs.SetFloat("P15theArr2", PUPCraftingStore.P15theArr2);
    PlayerPrefs.SetFloat("P15theArr3", PUPCraftingStore.P15theArr3);
    PlayerPrefs.SetFloat("P15theArr4", PUPCraftingStore.P15theArr4);
    PlayerPrefs.SetFloat("P15theArr5", PUPCraftingStore.P15theArr5);
    PlayerPrefs.SetFloat("P15theArr6", PUPCraftingStore.P15theArr6);
    PlayerPrefs.SetFloat("P15theArr7", PUPCraftingStore.P15theArr7);
    PlayerPrefs.SetFloat("P15theArr8", PUPCraftingStore.P15theArr8);
    PlayerPrefs.SetFloat("P15theArr9", PUPCraftingStore.P15theArr9);
    PlayerPrefs.SetFloat("P15theArr10", PUPCraftingStore.P15theArr10);
    PlayerPrefs.SetFloat("P15theArr11", PUPCraftingStore.P15theArr11);
    PlayerPrefs.SetFloat("P15theArr12", PUPCraftingStore.P15theArr12);
    PlayerPrefs.SetFloat("P15theArr13", PUPCraftingStore.P15theArr13);
    PlayerPrefs.SetFloat("P15theArr14", PUPCraftingStore.P15theArr14);
    PlayerPrefs.SetFloat("P15theArr15", PUPCraftingStore.P15theArr15);
    PlayerPrefs.SetFloat("P15theArr16", PUPCraftingStore.P15theArr16);
    PlayerPrefs.SetFloat("P15theArr17", PUPCraftingStore.P15theArr17);
    PlayerPrefs.SetFloat("P15theArr18", PUPCraftingStore.P15theArr18);
    PlayerPrefs.SetFloat("P15theArr19", PUPCraftingStore.P15theArr19);
    PlayerPrefs.SetFloat("P16theArr1", PUPCraftingStore.P16theArr1);
    PlayerPrefs.SetFloat("P16theArr2", PUPCraftingStore.P16theArr2);
    PlayerPrefs.SetFloat("P16theArr3", PUPCraftingStore.P16theArr3);
    PlayerPrefs.SetFloat("P16theArr4", PUPCraftingStore.P16theArr4);
    PlayerPrefs.SetFloat("P16theArr5", PUPCraftingStore.P16theArr5);
    PlayerPrefs.SetFloat("P16theArr6", PUPCraftingStore.P16theArr6);
    PlayerPrefs.SetFloat("P16theArr7", PUPCraftingStore.P16theArr7);
    PlayerPrefs.SetFloat("P16theArr8", PUPCraftingStore.P16theArr8);
    PlayerPrefs.SetFloat("P16theArr9", PUPCraftingStore.P16theArr9);
    PlayerPrefs.SetFloat("P16theArr10", PUPCraftingStore.P16theArr10);
    PlayerPrefs.SetFloat("P16theArr11", PUPCraftingStore.P16theArr11);
    PlayerPrefs.SetFloat("P16theArr12", PUPCraftingStore.P16theArr12);
    PlayerPrefs.SetFloat("P16theArr13", PUPCraftingStore.P16theArr13);
    PlayerPrefs.SetFloat("P16theArr14", PUPCraftingStore.P16theArr14);
    PlayerPrefs.SetFloat("P16theArr15", PUPCraftingStore.P16theArr15);
    PlayerPrefs.SetFloat("P16theArr16", PUPCraftingStore.P16theArr16);
    PlayerPrefs.SetFloat("P16theArr17", PUPCraftingStore.P16theArr17);
    PlayerPrefs.SetFloat("P16theArr18", PUPCraftingStore.P16theArr18);
    PlayerPrefs.SetFloat("P16theArr19", PUPCraftingStore.P16theArr19);
    PlayerPrefs.SetFloat("P17theArr1", PUPCraftingStore.P17theArr1);
    PlayerPrefs.SetFloat("P17theArr2", PUPCraftingStore.P17theArr2);
    PlayerPrefs.SetFloat("P17theArr3", PUPCraftingStore.P17theArr3);
    PlayerPrefs.SetFloat("P17theArr4", PUPCraftingStore.P17theArr4);
    PlayerPrefs.SetFloat("P17theArr5", PUPCraftingStore.P17theArr5);
    PlayerPrefs.SetFloat("P17theArr6", PUPCraftingStore.P17theArr6);
    PlayerPrefs.SetFloat("P17theArr7", PUPCraftingStore.P17theArr7);
    PlayerPrefs.SetFloat("P17theArr8", PUPCraftingStore.P17theArr8);
    PlayerPrefs.SetFloat("P17theArr9", PUPCraftingStore.P17theArr9);
    PlayerPrefs.SetFloat("P17theArr10", PUPCraftingStore.P17theArr10);
    PlayerPrefs.SetFloat("P17theArr11", PUPCraftingStore.P17theArr11);
    PlayerPrefs.SetFloat("P17theArr12", PUPCraftingStore.P17theArr12);
    PlayerPrefs.SetFloat("P17theArr13", PUPCraftingStore.P17theArr13);
    PlayerPrefs.SetFloat("P17theArr14", PUPCraftingStore.P17theArr14);
    PlayerPrefs.SetFloat("P17theArr15", PUPCraftingStore.P17theArr15);
    PlayerPrefs.SetFloat("P17theArr16", PUPCraftingStore.P17theArr16);
    PlayerPrefs.SetFloat("P17theArr17", PUPCraftingStore.P17theArr17);
    PlayerPrefs.SetFloat("P17theArr18", PUPCraftingStore.P17theArr18);
    PlayerPrefs.SetFloat("P17theArr19", PUPCraftingStore.P17theArr19);
    PlayerPrefs.SetFloat("P18theArr1", PUPCraftingStore.P18theArr1);
    PlayerPrefs.SetFloat("P18theArr2", PUPCraftingStore.P18theArr2);
    PlayerPrefs.SetFloat("P18theArr3", PUPCraftingStore.P18theArr3);
    PlayerPrefs.SetFloat("P18theArr4", PUPCraftingStore.P18theArr4);
    PlayerPrefs.SetFloat("P18theArr5", PUPCraftingStore.P18theArr5);
    PlayerPrefs.SetFloat("P18theArr6", PUPCraftingStore.P18theArr6);
    PlayerPrefs.SetFloat("P18theArr7", PUPCraftingStore.P18theArr7);
    PlayerPrefs.SetFloat("P18theArr8", PUPCraftingStore.P18theArr8);
    PlayerPrefs.SetFloat("P18theArr9", PUPCraftingStore.P18theArr9);
    PlayerPrefs.SetFloat("P18theArr10", PUPCraftingStore.P18theArr10);
    PlayerPrefs.SetFloat("P18theArr11", PUPCraftingStore.P18theArr11);
    PlayerPrefs.SetFloat("P18theArr12", PUPCraftingStore.P18theArr12);
    PlayerPrefs.SetFloat("P18theArr13", PUPCraftingStore.P18theArr13);
    PlayerPrefs.SetFloat("P18theArr14", PUPCraftingStore.P18theArr14);
    PlayerPrefs.SetFloat("P18theArr15", PUPCraftingStore.P18theArr15);
    PlayerPrefs.SetFloat("P18theArr16", PUPCraftingStore.P18theArr16);
    PlayerPrefs.SetFloat("P18theArr17", PUPCraftingStore.P18theArr17);
    PlayerPrefs.SetFloat("P18theArr18", PUPCraftingStore.P18theArr18);
    PlayerPrefs.SetFloat("P18theArr19", PUPCraftingStore.P18theArr19);
    PlayerPrefs.SetFloat("P19theArr1", PUPCraftingStore.P19theArr1);
    PlayerPrefs.SetFloat("P19theArr2", PUPCraftingStore.P19theArr2);
    PlayerPrefs.SetFloat("P19theArr3", PUPCraftingStore.P19theArr3);
    PlayerPrefs.SetFloat("P19theArr4", PUPCraftingStore.P19theArr4);
    PlayerPrefs.SetFloat("P19theArr5", PUPCraftingStore.P19theArr5);
    PlayerPrefs.SetFloat("P19theArr6", PUPCraftingStore.P19theArr6);
    PlayerPrefs.SetFloat("P19theArr7", PUPCraftingStore.P19theArr7);
    PlayerPrefs.SetFloat("P19theArr8", PUPCraftingStore.P19theArr8);
    PlayerPrefs.SetFloat("P19theArr9", PUPCraftingStore.P19theArr9);
    PlayerPrefs.SetFloat("P19theArr10", PUPCraftingStore.P19theArr10);
    PlayerPrefs.SetFloat("P19theArr11", PUPCraftingStore.P19theArr11);
    PlayerPrefs.SetFloat("P19theArr12", PUPCraftingStore.P19theArr12);
    PlayerPrefs.SetFloat("P19theArr13", PUPCraftingStore.P19theArr13);
    PlayerPrefs.SetFloat("P19theArr14", PUPCraftingStore.P19theArr14);
    PlayerPrefs.SetFloat("P19theArr15", PUPCraftingStore.P19theArr15);
    PlayerPrefs.SetFloat("P19theArr16", PUPCraftingStore.P19theArr16);
    PlayerPrefs.SetFloat("P19theArr17", PUPCraftingStore.P19theArr17);
    PlayerPrefs.SetFloat("P19theArr18", PUPCraftingStore.P19theArr18);
    // Last grid entry, group 19 index 19, which brings the grid to 361 stored values.
    PlayerPrefs.SetFloat("P19theArr19", PUPCraftingStore.P19theArr19);
    // Twenty ammo values, ammo1 to ammo20, read from UICharacter and stored as floats under keys
    // matching the field names.
    PlayerPrefs.SetFloat("ammo1", UICharacter.ammo1);
    PlayerPrefs.SetFloat("ammo2", UICharacter.ammo2);
    PlayerPrefs.SetFloat("ammo3", UICharacter.ammo3);
    PlayerPrefs.SetFloat("ammo4", UICharacter.ammo4);
    PlayerPrefs.SetFloat("ammo5", UICharacter.ammo5);
    PlayerPrefs.SetFloat("ammo6", UICharacter.ammo6);
    PlayerPrefs.SetFloat("ammo7", UICharacter.ammo7);
    PlayerPrefs.SetFloat("ammo8", UICharacter.ammo8);
    PlayerPrefs.SetFloat("ammo9", UICharacter.ammo9);
    PlayerPrefs.SetFloat("ammo10", UICharacter.ammo10);
    PlayerPrefs.SetFloat("ammo11", UICharacter.ammo11);
    PlayerPrefs.SetFloat("ammo12", UICharacter.ammo12);
    PlayerPrefs.SetFloat("ammo13", UICharacter.ammo13);
    PlayerPrefs.SetFloat("ammo14", UICharacter.ammo14);
    PlayerPrefs.SetFloat("ammo15", UICharacter.ammo15);
    PlayerPrefs.SetFloat("ammo16", UICharacter.ammo16);
    PlayerPrefs.SetFloat("ammo17", UICharacter.ammo17);
    PlayerPrefs.SetFloat("ammo18", UICharacter.ammo18);
    PlayerPrefs.SetFloat("ammo19", UICharacter.ammo19);
    PlayerPrefs.SetFloat("ammo20", UICharacter.ammo20);
    // activeOTU is saved together with the five slots OTU1 to OTU5 below, and these are the last
    // keys written.
    PlayerPrefs.SetFloat("activeOTU", UICharacter.activeOTU);
    PlayerPrefs.SetFloat("OTU1", UICharacter.OTU1);
    PlayerPrefs.SetFloat("OTU2", UICharacter.OTU2);
    PlayerPrefs.SetFloat("OTU3", UICharacter.OTU3);
    PlayerPrefs.SetFloat("OTU4", UICharacter.OTU4);
    PlayerPrefs.SetFloat("OTU5", UICharacter.OTU5);
}
}
