/*
 * Plays the narrator line for the current level 0.5 s after start, lowers music and sound effects
 * while it runs, then ramps them back to the levels captured in Start. Start saves the volumes to
 * restore, or NarratorFX's saved values when snapToCurrent is set, and lowers both by 0.3. Update
 * chooses the clip, runs the lowering and restore phases, and lets the shield button cut the line
 * short. ActFX.nope mirrors whether the last clip is still within its length.
 */
using System;
using UnityEngine;
[Serializable]
public class ActFX : MonoBehaviour
{
	public AudioClip[] narrator;
	public AudioClip[] @short;
	public bool check;
	public float timer;
	[NonSerialized]
	public static bool nope;
	public float current;
	public float currentSFXVol;

	public float timer2;

	public float[] clickLength;

	public bool check2;

	public bool snap;
	
	public float length = 0.0F;
	public float startTime = 0.0F;

	public int sol;

	static ActFX ()
	{
	ActFX.nope = false;
	}

	public virtual void Start ()
	{
		check = true;
		if(NarratorFX.snapToCurrent == false){
			current = GlobalSound.musicVolume;
			currentSFXVol = GlobalSound.SEVolume;
		}
		else{
			current = NarratorFX.current;
			currentSFXVol = NarratorFX.currentSEV;
		}
		// The first 0.3 cut happens only when narration will play, under the same condition Update
		// checks; both values are clamped at 0.
		if(!NewFxScript.muteNar && GlobalSound.NEVolume > 0){
			GlobalSound.musicVolume -= 0.30F;
			GlobalSound.SEVolume -= 0.30F;
			if(GlobalSound.musicVolume < 0)
				GlobalSound.musicVolume = 0;
			if(GlobalSound.SEVolume < 0)
				GlobalSound.SEVolume = 0;
		}
		timer = 0;
		timer2 = 0;
		check2 = true;
	}

	public virtual void Update ()
	{
		if (isPlayingCust()) {
			ActFX.nope = true;
		} else {
			ActFX.nope = false;
		}
		if (!NewFxScript.muteNar) {
			if(GlobalSound.NEVolume > 0){
		if (this.check) {
			this.timer += Time.deltaTime;
			if (this.timer > 0.50F) {
				var level = Player.dunglvl;
				// Levels 1 to 16 play narrator[level] on the first visit, remembered in a
				// PlayerPrefs key, and narrator[level + 16] on later visits with sol 16. Level 0
				// always plays narrator[0] and leaves sol as it is. narrator therefore needs 33
				// entries to reach level 16's repeat clip.
				if ((level == 0)) {
					PlayOneShotCust(narrator[0]);
				} else if ((level == 1)) {
					if (PlayerPrefs.GetInt("a1l1") == 0) {
						PlayOneShotCust(narrator[1]);
						sol = 0;
						PlayerPrefs.SetInt("a1l1", 1);
					} else {
						sol = 16;
						PlayOneShotCust(narrator[17]);
					}
				} else if ((level == 2)) {
					if (PlayerPrefs.GetInt("a1l2") == 0) {
						PlayOneShotCust(narrator[2]);
						sol = 0;
						PlayerPrefs.SetInt("a1l2", 1);
					} else {
						sol = 16;
						PlayOneShotCust(narrator[18]);
					}
				} else if ((level == 3)) {
					if (PlayerPrefs.GetInt("a1l3") == 0) {
						PlayOneShotCust(narrator[3]);
						PlayerPrefs.SetInt("a1l3", 1);
						sol = 0;
					} else {
						sol = 16;
						PlayOneShotCust(narrator[19]);
					}
				} else if ((level == 4)) {
					if (PlayerPrefs.GetInt("a1l4") == 0) {
						PlayOneShotCust(narrator[4]);
						PlayerPrefs.SetInt("a1l4", 1);
						sol = 0;
					} else {
						sol = 16;
						PlayOneShotCust(narrator[20]);
					}
				} else if ((level == 5)) {
					if (PlayerPrefs.GetInt("a2l1") == 0) {
						PlayOneShotCust(narrator[5]);
						PlayerPrefs.SetInt("a2l1", 1);
						sol = 0;
					} else {
						sol = 16;
						PlayOneShotCust(narrator[21]);
					}
				} else if ((level == 6)) {
					if (PlayerPrefs.GetInt("a2l2") == 0) {
						PlayOneShotCust(narrator[6]);
						PlayerPrefs.SetInt("a2l2", 1);
						sol = 0;
					} else {
						sol = 16;
						PlayOneShotCust(narrator[22]);
					}
				} else if ((level == 7)) {
					if (PlayerPrefs.GetInt("a2l3") == 0) {
						PlayOneShotCust(narrator[7]);
						PlayerPrefs.SetInt("a2l3", 1);
						sol = 0;
					} else {
						sol = 16;
						PlayOneShotCust(narrator[23]);
					}
				} else if ((level == 8)) {
					if (PlayerPrefs.GetInt("a2l4") == 0) {
						PlayOneShotCust(narrator[8]);
						PlayerPrefs.SetInt("a2l4", 1);
						sol = 0;
					} else {
						sol = 16;
						PlayOneShotCust(narrator[24]);
					}
				} else if ((level == 9)) {
					if (PlayerPrefs.GetInt("a3l1") == 0) {
						PlayOneShotCust(narrator[9]);
						PlayerPrefs.SetInt("a3l1", 1);
						sol = 0;
					} else {
						sol = 16;
						PlayOneShotCust(narrator[25]);
					}
				} else if ((level == 10)) {
					if (PlayerPrefs.GetInt("a3l2") == 0) {
						PlayOneShotCust(narrator[10]);
						PlayerPrefs.SetInt("a3l2", 1);
						sol = 0;
					} else {
						sol = 16;
						PlayOneShotCust(narrator[26]);
					}
				} else if ((level == 11)) {
					if (PlayerPrefs.GetInt("a3l3") == 0) {
						PlayOneShotCust(narrator[11]);
						PlayerPrefs.SetInt("a3l3", 1);
						sol = 0;
					} else {
						sol = 16;
						PlayOneShotCust(narrator[27]);
					}
				} else if ((level == 12)) {
					if (PlayerPrefs.GetInt("a3l4") == 0) {
						PlayOneShotCust(narrator[12]);
						PlayerPrefs.SetInt("a3l4", 1);
						sol = 0;
					} else {
						sol = 16;
						PlayOneShotCust(narrator[28]);
					}
				} else if ((level == 13)) {
					if (PlayerPrefs.GetInt("a4l1") == 0) {
						PlayOneShotCust(narrator[13]);
						PlayerPrefs.SetInt("a4l1", 1);
						sol = 0;
					} else {
						sol = 16;
						PlayOneShotCust(narrator[29]);
					}
				} else if ((level == 14)) {
					if (PlayerPrefs.GetInt("a4l2") == 0) {
						PlayOneShotCust(narrator[14]);
						PlayerPrefs.SetInt("a4l2", 1);
						sol = 0;
					} else {
						sol = 16;
						PlayOneShotCust(narrator[30]);
					}
				} else if ((level == 15)) {
					if (PlayerPrefs.GetInt("a4l3") == 0) {
						PlayOneShotCust(narrator[15]);
						PlayerPrefs.SetInt("a4l3", 1);
						sol = 0;
					} else {
						sol = 16;
						PlayOneShotCust(narrator[31]);
					}
				} else if ((level == 16)) {
					if (PlayerPrefs.GetInt("a4l4") == 0) {
						PlayOneShotCust(narrator[16]);
						PlayerPrefs.SetInt("a4l4", 1);
						sol = 0;
					} else {
						sol = 16;
						PlayOneShotCust(narrator[32]);
					}
				}
				this.check = false;
			}
		} else if (this.check2) {
			// The lowering lasts clickLength[dunglvl + sol] seconds; for example, a repeat visit
			// to level 2 reads clickLength[18]. Music falls at 1 per second to a floor of 0.1 and
			// effects to a floor of 0.5, and a value already at or below its floor is set to it.
			if (this.timer2 < this.clickLength[(int)(Player.dunglvl+sol)]) {
				this.timer2 += Time.deltaTime;
				this.snap = true;
				if (GlobalSound.musicVolume > 0.1f) {
					GlobalSound.musicVolume -= 0.5f*Time.deltaTime*2;
				} else {
					GlobalSound.musicVolume = 0.1f;
				}
				if (GlobalSound.SEVolume > 0.5F) {
					GlobalSound.SEVolume -= 0.5F*Time.deltaTime*2;
				} else {
					GlobalSound.SEVolume = 0.5F;
				}
			} else {
				this.snap = false;
				// Volumes climb back at 0.5 per second, so music going from 0.1 to 0.8 takes 1.4
				// s. Once both reach their targets they are set exactly and this phase ends.
				if (GlobalSound.musicVolume < current) {
					GlobalSound.musicVolume += 0.5f*Time.deltaTime;
				}
				if (GlobalSound.SEVolume < currentSFXVol) {
					GlobalSound.SEVolume += 0.5F*Time.deltaTime;
				}
				if ((GlobalSound.musicVolume >= current) && (GlobalSound.SEVolume >= currentSFXVol)) {
					GlobalSound.musicVolume = current;
					GlobalSound.SEVolume = currentSFXVol;
					this.check2 = false;
				}
			}
		} } }
		// Holding shield while the volume is lowered skips the line: the volumes jump back, length
		// 0 makes isPlayingCust false, and the audio source stops.
		if (this.snap && Input.GetButton("Player Shield")) {
			this.check2 = false;
			this.length = 0.0F;
			GlobalSound.musicVolume = current;
			GlobalSound.SEVolume = currentSFXVol;
			this.snap = false;
			this.audio.Stop();
		}
	}

	/// <summary>
	/// Records the clip length and start time so isPlayingCust can tell when this one-shot has
	/// finished.
	/// </summary>
	public virtual void PlayOneShotCust (AudioClip clip)
	{
		this.audio.PlayOneShot(clip);
		this.length = clip.length;
		this.startTime = Time.time;
	}

	public virtual bool isPlayingCust ()
	{
		// Example: a 4 s clip started at time 10 counts as playing until time 14.
		return Time.time-this.startTime < this.length;
	}
}
