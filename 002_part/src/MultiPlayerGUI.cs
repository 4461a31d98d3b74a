/*
 * Each frame refreshes the level and HP labels from static MStats values and lays out frame and
 * fill textures relative to Screen.height, so they follow window resizes.
 */
using UnityEngine;

[System.Serializable]
public class MultiPlayerGUI : MonoBehaviour {

	public GUIText levelText;	
	public GUIText hpttt;
	
	public GUITexture gui;
	public GUITexture bar;
	
	public GUITexture hpgui;
	public GUITexture hp;

	void Start () {
	}
	
	void Update () {
		levelText.text = "Lvl " + (MStats.lvl + 1);

		hpttt.text = "HP  " + MStats.curHP.ToString ("f0") + " / " + MStats.totHP;

		gui.pixelInset = new Rect (10,Screen.height-42, 256, 32);
		// Fill width is 244 pixels times the ratio; e.g. a ratio of 0.25 draws 61 pixels.
		bar.pixelInset = new Rect (16,Screen.height-37, (MStats.exp/MStats.kkk)*244,22);
		
		hpgui.pixelInset = new Rect (10,Screen.height-79, 256, 32);
		hp.pixelInset = new Rect (16,Screen.height-74, (MStats.curHP/MStats.totHP)*244,22);
		
		levelText.pixelOffset =  new Vector2 (50,Screen.height-28);

		hpttt.pixelOffset =  new Vector2 (135,Screen.height-65);
	}
}
