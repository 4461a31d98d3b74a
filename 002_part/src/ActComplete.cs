/*
 * Keeps ActComplete.acts, the number of finished acts saved under PlayerPrefs ActComp, and each
 * frame enables the one entrance in ActD that matches it. While PlayerPrefs AC is 1, dungeon level
 * 3, 7, 11 or 15 sets acts to 1, 2, 3 or 4.
 */
using System;
using UnityEngine;
[Serializable]
public class ActComplete : MonoBehaviour
{
	public float test;
	[NonSerialized]
	public static float acts;
	[NonSerialized]
	public static bool act2Load;
	[NonSerialized]
	public static bool act3Load;
	[NonSerialized]
	public static bool act4Load;
	public int testb;
	public bool testc;
	public GameObject[] ActD;

	static ActComplete ()
	{
	ActComplete.acts = 0;
	ActComplete.act2Load = false;
	ActComplete.act3Load = false;
	ActComplete.act4Load = false;
	}

	public virtual void Awake ()
	{
	// Awake also writes the count taken from the level back to ActComp; Update changes only the
	// static field, so its changes are not saved.
	ActComplete.acts = (float)PlayerPrefs.GetInt("ActComp");
	if (PlayerPrefs.GetInt("AC")==1) {
		float level;
		level = Player.dunglvl;
		if ((level == 3f)) {
			ActComplete.acts = 1;
		} else if ((level == 7f)) {
			ActComplete.acts = 2;
		} else if ((level == 11f)) {
			ActComplete.acts = 3;
		} else if ((level == 15f)) {
			ActComplete.acts = 4;
		}
		PlayerPrefs.SetInt("ActComp", (int)ActComplete.acts);
	}
	}

	public virtual void Start ()
	{
	}

	public virtual void Update ()
	{
	this.testb = (int)ActComplete.acts;
	this.testc = ActComplete.act2Load;
	this.test = Player.dunglvl;
	float level;
	float actState;
	if (PlayerPrefs.GetInt("AC")==1) {
		level = Player.dunglvl;
		if ((level == 3)) {
			ActComplete.acts = 1;
		} else if ((level == 7)) {
			ActComplete.acts = 2;
		} else if ((level == 11)) {
			ActComplete.acts = 3;
		} else if ((level == 15)) {
			ActComplete.acts = 4;
		}
	}
		// ActD needs four entries: index 0 holds a LoadLevelScript and indexes 1 to 3 hold ActOpen
		// components.
		LoadLevelScript act1 = (LoadLevelScript) ActD[0].GetComponent("LoadLevelScript");
		ActOpen act2 = (ActOpen) ActD[1].GetComponent("ActOpen");
		ActOpen act3 = (ActOpen) ActD[2].GetComponent("ActOpen");
		ActOpen act4 = (ActOpen) ActD[3].GetComponent("ActOpen");

	// acts 0 to 3 enable entrances 1 to 4; acts 4 matches no branch and leaves the enabled states
	// as they were.
	actState = ActComplete.acts;
	if ((actState==0)) {
		act1.enabled = true;
		act2.enabled = false;
		act3.enabled = false;
		act4.enabled = false;
	} else if ((actState==1)) {
		act1.enabled = false;
		act2.enabled = true;
		act3.enabled = false;
		act4.enabled = false;
	} else if ((actState==2)) {
		act1.enabled = false;
		act2.enabled = false;
		act3.enabled = true;
		act4.enabled = false;
	} else if ((actState==3)) {
		act1.enabled = false;
		act2.enabled = false;
		act3.enabled = false;
		act4.enabled = true;
	}
	}
}
