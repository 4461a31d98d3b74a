// C# example
using System;
using UnityEngine;

/// <summary>
/// Shows level labels by how many of spin1..spin3 are set, and parks hidden ones at y = -10.
/// </summary>
[Serializable]
public class SpinScript : MonoBehaviour
{
	/// <summary>
	/// Static so other scripts can read and set the spin flags; they are shared by every instance.
	/// </summary>
	[NonSerialized]
	public static bool spin1;// deklaracia premennej aby sa dala pouzivat v ostatnych skriptoch
	[NonSerialized]
	public static bool spin2;// -- //
	[NonSerialized]
	public static bool spin3;// -.- //
	public GameObject[] level;// deklaracia pola objektov do ktorych sa priradia texty
	/// <summary>
	/// Each check flag lets SetActive run only on the first frame of entering its state; it is
	/// reset whenever another state runs, so re-entering toggles again.
	/// </summary>
	public bool check1;// deklaracie pomocne bool
	public bool check2;// -- //
	public bool check3;// -.- //
	public bool check4;// -..- //
	[NonSerialized]
	public static float speedspin = 300.0f; // není zahrnuté v IF pretoze ostatne objekty sa nedokazali zosynchronizovat na konstantnu rychlost
	
	public SpinScript () {}
	
	public virtual void  Start ()
	{ // nastavenie bool na true pre pohodlnejsie spravanie nasleduje info na Update fce
		check4 = true;
		check3 = true;
		check2 = true;
		check1 = true;
	}
	
	private static void SetLocalY (GameObject obj, float y)
	{
		Vector3 pos = obj.transform.localPosition;
		pos.y = y;
		obj.transform.localPosition = pos;
	}
	
	public virtual void  Update ()
	{
		//v tomto IF update zaciatok 1
		if (spin1 || spin2 || spin3) { //IF zaciatok 2_____________________
			// pri priradeni textu objektom sa text nastavi na rovnaku rychlost aku majú objekty
			if (spin1 && spin3 || spin2 && spin3 || spin2 && spin1) { // IF zaciatok 3 ********
			
				if (spin1 && spin2 && spin3) { // IF zaciatok 4 +++++++++++
					check3 = true;
					check2 = true;
					if (check1) {
						level [0].SetActive (true);    // pri splneni sadzbycasu poda object z pola sa nastavi ako aktivny
						level [1].SetActive (true);    // ostatne objekty sa neaktivuju, vyzuiva sa IF kvoli animacii a falsnej aktivite textu
						level [2].SetActive (true);    
					}
					check1 = false;
					// Position is written every frame even when activation is skipped.
					SetLocalY(level[0], -0.2f);
					SetLocalY(level[1], -0.2f);
					SetLocalY(level[2], -0.2f);
				} else {
					check1 = true;
					check3 = true;
					if (check2) {
						level [0].SetActive (true); 
						level [1].SetActive (true); 
						level [2].SetActive (false); 
					}
					check2 = false;
					SetLocalY(level[0], -0.2f);
					SetLocalY(level[1], -0.2f);
					SetLocalY(level[2], -10.0f);
				}

			} else {
				check1 = true;
				check2 = true;
				if (check3) {
					level [0].SetActive (true); 
					level [1].SetActive (false); 
					level [2].SetActive (false); 
				}
				check3 = false;
				SetLocalY(level[0], -0.2f);
				SetLocalY(level[1], -10.0f);
				SetLocalY(level[2], -10.0f);
			}// IF koniec 4 ---------------
			check4 = true;
		} else {
			check1 = true;
			check2 = true;
			check3 = true;
			if(check4)
			{
				level[0].SetActive(false);
				level[1].SetActive(false);
				level[2].SetActive(false);
			}
			check4 = false;
			SetLocalY(level[0], -10.0f);
			SetLocalY(level[1], -10.0f);
			SetLocalY(level[2], -10.0f);
		}
//IF zaciatok 1    _______________
	}
	public virtual void  Main (){}
}
