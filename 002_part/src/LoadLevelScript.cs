/*
 * Dungeon entrance in town. Within `close` of the player it sets the prompt. On the use button it
 * saves the three PowerUpCarryRing amounts to PlayerPrefs, and unless moby is set it starts a
 * fade. A full-screen GUITexture darkens as timer grows, and once timer passes 1 the dungeon level
 * is adjusted and "LoadingUI" is loaded.
 */
using UnityEngine;

[System.Serializable]
public class LoadLevelScript : MonoBehaviour
{
	public GameObject ply;
	public float dist;
	public float close = 1.3f;
	public static float oner;
	public float tut;
	public bool stt;
	public float timer;
	public GUITexture gui;
	public Color c;
	public float thing;
	public static bool moby = false;
	public bool playProb;
	public AudioSource audia;
	public bool act2Entrace;
	public bool pressed;
	public bool elly;

	public virtual void  Start (){
		pressed = false;
		gui.color = Color.clear;
		gui.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
	}
	
	public virtual void  Update (){
		// The inset is set again every frame so the overlay still covers the screen after a
		// resolution change.
		gui.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
		gui.color = c;
		ply = GameObject.FindWithTag("Player");
		dist = Vector3.Distance (ply.transform.position, transform.position);
		if (!(dist >= close))
		{
			Player.eTimer = 1.9f;
			tut = PlayerPrefs.GetFloat("dung");
			if (NarratorFX.snapToCurrent)
			{
				Player.str = "You cannot leave the town during narration.";
			} else
			{
				if (ActComplete.act2Load && elly) {
					Player.str = "Please use the act entrance by the cave.";
				} else {
					if (pressed)
						Player.str = string.Empty;
					else {
						if (moby && !act2Entrace)
							Player.str = "Please use the Act 2 entrance.";
						else
							Player.str = "Press 'E' to enter the Dungeon";
					}
					if (Input.GetButtonDown("Player Use")) {
						pressed = true;
						NarratorFX.skip = true;
						PlayerPrefs.SetFloat("curAm1", (float) PowerUpCarryRing.curAm1);
						PlayerPrefs.SetFloat("curAm2", (float) PowerUpCarryRing.curAm2);
						PlayerPrefs.SetFloat("curAm3", (float) PowerUpCarryRing.curAm3);
						if (playProb && audia != null) {
							if (audia.isPlaying)
								SlowPlay.snapToCurrent = true;
						}
						if (!moby) {
							if (PlayerPrefs.GetFloat("newbb") == 1)
								LoadingScript.newBB = true;
							else
								LoadingScript.newBB = false;
							stt = true;
						}
					}
				}
			}
		}
		if (stt)
		{
			timer += Time.deltaTime;
			// Alpha equals timer, so the overlay is opaque at one second, the same moment the load
			// below fires.
			c = new Color(0, 0, 0, timer);
		} else
		{
			c = new Color(0, 0, 0, 0);
		}
		if (!(timer <= 1))
		{
			if (AIBossFrank.interupt) Application.LoadLevel("LoadingUI");
			else {
				LoadingScript.quickLoad = true;
				LoadingScript.Loada = true;
				if (LoadingScript.newBB) {
				} else {
					// Player.dunglvl drops by one when lvl2 is set, which also clears it, or when
					// both newBB and lvl2 are false. Only newBB true with lvl2 false leaves it
					// unchanged.
					if (!doorCode.lvl2)
						Player.dunglvl -= 1;
				}
				if (doorCode.lvl2) {
					Player.dunglvl -= 1;
					doorCode.lvl2 = false;
				}
				Application.LoadLevel("LoadingUI");
			}
		}
	}
}
