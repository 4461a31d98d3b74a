/*
 * Holds references for a leveling and equipment screen: texts, textures, colours and name strings.
 * Its only behaviour is Start clearing the first five armSts texts; Update and OnGUI are empty.
 */
using UnityEngine;

[System.Serializable]
public class LevelingGUI : MonoBehaviour
{
	public Transform background;
	public bool check;
	public GUIText text;
	public GUITexture nB;
	public GUIStyle cust;
	public GUIText fRate;
	public GUIText speeder;
	public GUIText dmg;
	public GUIText rng;
	public GUIText HP;
	public int spdi;
	public int fri;
	public int rann;
	public GUITexture board;
	public GUIText charlvl;
	public bool[] BAB;
	public GUITexture[] guiT;
	public Texture[] texta;
	public AudioClip click;
	public GUITexture sec;
	public string[] tierS;
	public string[] typeS;
	public string[] lolA;
	public string namer1;
	public string typer;
	public string armName;
	public string armEff;
	public string armEff2;
	public GUIText nameGUI;
	public GUIText effGUI;
	public GUIText statGUI;
	public Color[] armCol;
	public Texture[] bogpr;
	public GUITexture armTex;
	public GUIText[] orbs;
	public bool[] mouseOva;
	public int Anum;
	public GUIText[] armSts;
	public Color[] armCols;
	public int[] armInts;
	
	public virtual void  Start (){
		// armSts needs at least five entries, or indexing here throws IndexOutOfRangeException.
		armSts[0].text = string.Empty;
		armSts[1].text = string.Empty;
		armSts[2].text = string.Empty;
		armSts[3].text = string.Empty;
		armSts[4].text = string.Empty;
	}
	
	public virtual void  Update (){}
	
	public virtual void  OnGUI (){}
}
