/*
 * Stores inspector-set base HP, base XP and percentage arrays; Start and Update are empty.
 */
using UnityEngine;

[System.Serializable]
public class AIBalancing : MonoBehaviour {
	
	public int baseLevelHP = 10;
	public int baseLevelXP = 10;
	public float[] hpPercents;
	public float[] xpPercents;
	public float[] speedPercents;
	
	void Start () {
	
	}
	
	void Update () {
	
	}
}
