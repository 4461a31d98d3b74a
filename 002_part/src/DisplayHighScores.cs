/*
 * Runs the high score screen. Start reads the five saved scores hs1 to hs5 into intt. Every frame,
 * Update writes them as digit-grouped text and lays out the labels, row textures and rank labels
 * relative to the screen centre, so the layout follows resolution changes. OnGUI draws the back
 * button, loads a scene chosen by two, and uses the button's tooltip to tell Update to play the
 * particle effect while the pointer is over it.
 */
using System;
using UnityEngine;

[Serializable]
public class DisplayHighScores : MonoBehaviour
{
	public GUIText gui1;
	public GUIText gui2;
	public GUIText gui3;
	public GUIText gui4;
	public GUIText gui5;
	/// <summary>
	/// Needs at least five entries, since Start fills indexes 0 to 4; keys that were never saved
	/// read as 0.
	/// </summary>
	public int[] intt;
	public GUITexture[] guii;
	public GUITexture backbut;
	public GUIStyle cust;
	public bool two;
	public GUIText[] guit;
	public bool backPart = false;
	public ParticleSystem PE;
	
	// Use this for initialization
	public virtual void  Start()
	{
		intt[0] = PlayerPrefs.GetInt("hs1");
		intt[1] = PlayerPrefs.GetInt("hs2");
		intt[2] = PlayerPrefs.GetInt("hs3");
		intt[3] = PlayerPrefs.GetInt("hs4");
		intt[4] = PlayerPrefs.GetInt("hs5");
	}
	
	// Update is called once per frame
	public virtual void  Update()
	{
		gui1.material.color = Color.yellow;
		// The n0 format groups thousands and shows no decimals, so 12345 becomes 12,345 in an
		// English culture.
		gui1.text = "" + intt[0].ToString("n0");
		gui2.text = "" + intt[1].ToString("n0");
		gui3.text = "" + intt[2].ToString("n0");
		gui4.text = "" + intt[3].ToString("n0");
		gui5.text = "" + intt[4].ToString("n0");
		// The rows sit 70 pixels apart, from 130 above centre down to 150 below; score text is 58
		// pixels right of centre and rank text 120 pixels left.
		gui1.pixelOffset = new Vector2((Screen.width / 2 + 58), (Screen.height / 2 + 130));
		gui2.pixelOffset = new Vector2((Screen.width / 2 + 58), (Screen.height / 2 + 60));
		gui3.pixelOffset = new Vector2((Screen.width / 2 + 58), (Screen.height / 2 - 10));
		gui4.pixelOffset = new Vector2((Screen.width / 2 + 58), (Screen.height / 2 - 80));
		gui5.pixelOffset = new Vector2((Screen.width / 2 + 58), (Screen.height / 2 - 150));
		// Each 512 by 64 texture is centred horizontally and placed 30 pixels below the text
		// offset of its row.
		guii[0].pixelInset = new Rect((Screen.width / 2 - 256), (Screen.height / 2 + 100), 512, 64);
		guii[1].pixelInset = new Rect((Screen.width / 2 - 256), (Screen.height / 2 + 30), 512, 64);
		guii[2].pixelInset = new Rect((Screen.width / 2 - 256), (Screen.height / 2 - 40), 512, 64);
		guii[3].pixelInset = new Rect((Screen.width / 2 - 256), (Screen.height / 2 - 110), 512, 64);
		guii[4].pixelInset = new Rect((Screen.width / 2 - 256), (Screen.height / 2 - 180), 512, 64);
		guit[0].pixelOffset = new Vector2((Screen.width / 2 - 120), (Screen.height / 2 + 130));
		guit[1].pixelOffset = new Vector2((Screen.width / 2 - 120), (Screen.height / 2 + 60));
		guit[2].pixelOffset = new Vector2((Screen.width / 2 - 120), (Screen.height / 2 - 10));
		guit[3].pixelOffset = new Vector2((Screen.width / 2 - 120), (Screen.height / 2 - 80));
		guit[4].pixelOffset = new Vector2((Screen.width / 2 - 120), (Screen.height / 2 - 150));
		guit[0].material.color = Color.yellow;
		// Passing true to Play and Stop also affects child particle systems.
		if (backPart == true)
			PE.Play(true);
		else
			PE.Stop(true);
	}
	
	public virtual void  OnGUI()
	{
		// Screen.height / 1.235 puts the button's top at about 81% of the screen height; the
		// tooltip b1 is how hover over this button is detected.
		if (GUI.Button(new Rect((Screen.width / 2 - 128), (Screen.height / 1.235f), 256, 64), new GUIContent("", "b1"), cust)) {
			if (two) {
				// The spawn count is set before the tutorial scene loads, so it is already in
				// place when that scene starts.
				PixelBoyVillageSpawn.spawnNum = 1;
				Application.LoadLevel("Tutorial Scene");
			} else
				Application.LoadLevel("MainScene");
		}
		if (GUI.tooltip == "b1")
			backPart = true;
		else
			backPart = false;
	}
}
