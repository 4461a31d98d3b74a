/*
 * Plays narration clips once each when their trigger flags or conditions appear, and ducks the
 * global music and sound-effect volumes while a clip plays. Each frame, Update checks static flags
 * and Inspector booleans. When one fires, it plays the clip through PlayOneShotCust, which records
 * the clip's length and start time. SaveVolumes then stores the volumes to return to. Setting
 * check2 starts a fade down for the clip's length, followed by a slower fade back up. Holding the
 * shield button while a clip plays cuts it off and restores the volumes at once.
 */
using System;
using UnityEngine;

[Serializable]
public class NarratorFX : MonoBehaviour
{
    public AudioClip leaveDungeonA;

    public AudioClip redKeyA;

    public AudioClip monsterKeyA;

    public AudioClip craftingA;

    public AudioClip armourCraftingA;

    /// <summary>
    /// Each static trigger flag is cleared by Update on the frame its clip is played.
    /// </summary>
    [NonSerialized]
    public static bool redKey;

    [NonSerialized]
    public static bool migChest;

    [NonSerialized]
    public static bool firstKey;

    [NonSerialized]
    public static bool getOut;

    [NonSerialized]
    public static bool armourCrafting;

    public bool test;

    /// <summary>
    /// Music volume to restore after a duck; set in Awake and refreshed by SaveVolumes only when no
    /// duck is running.
    /// </summary>
    [NonSerialized]
    public static float current;

    /// <summary>
    /// True while the last clip started by PlayOneShotCust is still within its length; it enables
    /// the shield-button skip.
    /// </summary>
    [NonSerialized]
    public static bool snapToCurrent;

    [NonSerialized]
    public static float currentSEV;

    private float startTime;

    /// <summary>
    /// Length in seconds of the most recent clip; if several triggers fire in one frame, the last
    /// one wins. The skip sets it to -1 so isPlayingCust returns false.
    /// </summary>
    [NonSerialized]
    public static float length;

    public bool storyIntro;

    public AudioClip storyIntroA;

    public bool check2;

    /// <summary>
    /// Seconds spent in the current duck's fade-down phase, compared against length.
    /// </summary>
    private float timer2;

    public bool townIntro;

    public AudioClip townIntroA;

    public Transform pierTrans;

    public Transform caveTrans;

    public float dist1;

    public float dist2;

    public float close1 = 2.5f;

    public float close2 = 2.5f;

    public GameObject ply;

    public bool mobM;

    public AudioClip townPier;

    public AudioClip townCave;

    public AudioClip mobMA;

    public bool town;

    public AudioClip[] bossIntroAudioClips;

    public AudioClip[] bossDeathAudioClips;

    public bool boss1Intro;

    public bool boss2Intro;

    public bool boss3Intro;

    public bool boss4Intro;

    [NonSerialized]
    public static bool boss1Kill;

    [NonSerialized]
    public static bool boss2Kill;

    [NonSerialized]
    public static bool boss3Kill;

    [NonSerialized]
    public static bool boss4Kill;

    private float bossTimer;

    /// <summary>
    /// Time each boss-kill flag has been held true; it drops back to zero on any frame the flag is
    /// false.
    /// </summary>
    private float bTimer;

    private float bTimer2;

    private float bTimer3;

    private float bTimer4;

    [NonSerialized]
    public static bool skip;

    public float bossDelay = 5f;

    public virtual void Awake()
    {
        // Seeds the restore targets so a duck that starts before any SaveVolumes snapshot still
        // has values to return to.
        current = GlobalSound.musicVolume;
        currentSEV = GlobalSound.SEVolume;
    }

    public virtual void Start()
    {
        ply = GameObject.FindWithTag("Player");
    }

    public virtual void Update()
    {
        if (boss1Kill)
        {
            // The death line waits bossDelay seconds after the flag is set; with the default of 5
            // and 60 frames per second, it plays on about the 301st frame.
            bTimer += Time.deltaTime;
            if (!(bTimer <= bossDelay))
            {
                PlayOneShotCust(bossDeathAudioClips[0]);
                // Every trigger follows this pattern: play, snapshot the current volumes as the
                // values to restore unless a duck is already under way, then restart the duck timer.
                SaveVolumes();
                check2 = true;
                timer2 = 0;
                boss1Kill = false;
            }
        }
        else
        {
            bTimer = 0;
        }
        if (boss2Kill)
        {
            bTimer2 += Time.deltaTime;
            if (!(bTimer2 <= bossDelay))
            {
                PlayOneShotCust(bossDeathAudioClips[1]);
                SaveVolumes();
                check2 = true;
                timer2 = 0;
                boss2Kill = false;
            }
        }
        else
        {
            bTimer2 = 0;
        }
        if (boss3Kill)
        {
            bTimer3 += Time.deltaTime;
            if (!(bTimer3 <= bossDelay))
            {
                PlayOneShotCust(bossDeathAudioClips[2]);
                SaveVolumes();
                check2 = true;
                timer2 = 0;
                boss3Kill = false;
            }
        }
        else
        {
            bTimer3 = 0;
        }
        if (boss4Kill)
        {
            bTimer4 += Time.deltaTime;
            if (!(bTimer4 <= bossDelay))
            {
                PlayOneShotCust(bossDeathAudioClips[3]);
                SaveVolumes();
                check2 = true;
                timer2 = 0;
                boss4Kill = false;
            }
        }
        else
        {
            bTimer4 = 0;
        }
        if (boss1Intro)
        {
            PlayOneShotCust(bossIntroAudioClips[0]);
            SaveVolumes();
            check2 = true;
            timer2 = 0;
            boss1Intro = false;
        }
        if (boss2Intro)
        {
            PlayOneShotCust(bossIntroAudioClips[1]);
            SaveVolumes();
            check2 = true;
            timer2 = 0;
            boss2Intro = false;
        }
        if (boss3Intro)
        {
            PlayOneShotCust(bossIntroAudioClips[2]);
            SaveVolumes();
            check2 = true;
            timer2 = 0;
            boss3Intro = false;
        }
        if (boss4Intro)
        {
            PlayOneShotCust(bossIntroAudioClips[3]);
            SaveVolumes();
            check2 = true;
            timer2 = 0;
            boss4Intro = false;
        }
        if (town == true)
        {
            // Distances are only measured in town, and this needs the player found by tag in
            // Start.
            dist1 = Vector3.Distance(ply.transform.position, pierTrans.position);
            dist2 = Vector3.Distance(ply.transform.position, caveTrans.position);
        }
        else
        {
            // A distance of 1000 keeps the pier and cave triggers from firing outside town, as
            // long as close1 and close2 stay below it.
            dist1 = 1000;
            dist2 = 1000;
        }
        test = snapToCurrent;
        // PlayerPrefs keys hold 0 until the line has played and 1 afterwards, so these town lines
        // play only once across sessions.
        if (mobM && PlayerPrefs.GetInt("narM") == 0)
        {
            PlayOneShotCust(mobMA);
            SaveVolumes();
            check2 = true;
            timer2 = 0;
            mobM = false;
            PlayerPrefs.SetInt("narM", 1);
        }
        // Fires when the player is closer than close1 to the pier.
        if (!(dist1 >= close1) && PlayerPrefs.GetInt("narP") == 0)
        {
            PlayOneShotCust(townPier);
            SaveVolumes();
            check2 = true;
            timer2 = 0;
            PlayerPrefs.SetInt("narP", 1);
        }
        if (!(dist2 >= close2) && PlayerPrefs.GetInt("narC") == 0)
        {
            PlayOneShotCust(townCave);
            SaveVolumes();
            check2 = true;
            timer2 = 0;
            PlayerPrefs.SetInt("narC", 1);
        }
        if (townIntro && PlayerPrefs.GetInt("nar") == 0)
        {
            ActComplete.act2Load = true;
            PlayOneShotCust(townIntroA);
            SaveVolumes();
            check2 = true;
            timer2 = 0;
            townIntro = false;
            PlayerPrefs.SetInt("nar", 1);
        }
        if (storyIntro)
        {
            PlayOneShotCust(storyIntroA);
            SaveVolumes();
            check2 = true;
            timer2 = 0;
            storyIntro = false;
        }
        if (armourCrafting)
        {
            PlayOneShotCust(armourCraftingA);
            SaveVolumes();
            check2 = true;
            timer2 = 0;
            armourCrafting = false;
        }
        if (redKey)
        {
            PlayOneShotCust(redKeyA);
            SaveVolumes();
            check2 = true;
            timer2 = 0;
            redKey = false;
        }
        if (migChest)
        {
            PlayOneShotCust(craftingA);
            SaveVolumes();
            check2 = true;
            timer2 = 0;
            migChest = false;
        }
        if (firstKey)
        {
            PlayOneShotCust(monsterKeyA);
            SaveVolumes();
            check2 = true;
            timer2 = 0;
            firstKey = false;
        }
        if (getOut)
        {
            getOut = false;
        }
        // Time-based rather than reading the AudioSource, because PlayOneShot clips can overlap.
        if (isPlayingCust())
        {
            snapToCurrent = true;
        }
        else
        {
            snapToCurrent = false;
        }
        if (check2)
        {
            // Fade-down phase: 0.5 * deltaTime * 2 lowers each volume by 1 per second. Music
            // starting at 1.0 reaches the 0.1 floor after about 0.9 s.
            if (!(timer2 >= length))
            {
                timer2 += Time.deltaTime;
                if (!(GlobalSound.musicVolume <= 0.1f))
                {
                    GlobalSound.musicVolume -= 0.5f * Time.deltaTime * 2;
                }
                else
                {
                    // A music volume already below 0.1 is raised to 0.1 during a duck; the
                    // sound-effect floor is 0.5 in the same way.
                    GlobalSound.musicVolume = 0.1f;
                }
                if (!(GlobalSound.SEVolume <= 0.5f))
                {
                    GlobalSound.SEVolume -= 0.5f * Time.deltaTime * 2;
                }
                else
                {
                    GlobalSound.SEVolume = 0.5f;
                }
            }
            else
            {
                // Fade-up phase runs at 0.5 per second, so music climbs from 0.1 back to 1.0 in
                // about 1.8 s. Once both volumes reach their targets, they are set exactly and the
                // duck ends.
                if (!(GlobalSound.musicVolume >= current))
                {
                    GlobalSound.musicVolume += 0.5f * Time.deltaTime;
                }
                if (!(GlobalSound.SEVolume >= currentSEV))
                {
                    GlobalSound.SEVolume += 0.5f * Time.deltaTime;
                }
                if (!(GlobalSound.musicVolume < current) && !(GlobalSound.SEVolume < currentSEV))
                {
                    GlobalSound.musicVolume = current;
                    GlobalSound.SEVolume = currentSEV;
                    check2 = false;
                }
            }
        }
        // Skip: restores the volumes immediately, ends the duck and stops every sound playing on
        // this AudioSource.
        if (snapToCurrent && Input.GetButton("Player Shield"))
        {
            check2 = false;
            GlobalSound.musicVolume = current;
            GlobalSound.SEVolume = currentSEV;
            snapToCurrent = false;
            length = -1;
            audio.Stop();
        }
    }

    /// <summary>
    /// Takes the current volumes as the values to restore, unless a duck is already under way.
    /// </summary>
    public virtual void SaveVolumes()
    {
        if (!check2)
        {
            current = GlobalSound.musicVolume;
            currentSEV = GlobalSound.SEVolume;
        }
    }

    public virtual void PlayOneShotCust(AudioClip clip)
    {
        audio.PlayOneShot(clip);
        // Recording length and start time here is what isPlayingCust and the duck timing depend
        // on.
        length = clip.length;
        startTime = Time.time;
    }

    public virtual bool isPlayingCust()
    {
        // Example: a clip of 4 s started at time 10 counts as playing until time 14.
        return Time.time - startTime < length;
    }

    public virtual void Main()
    {

    }
}
