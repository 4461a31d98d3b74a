/*
 * Shows three ammo-style counts on screen each frame and keeps a large set of static counters and
 * flags that other scripts can read and write through the class itself. Update reads GunSystem's
 * oneN, twoN and threeN and either writes "0" or the matching curAm value into the first three
 * curGUI labels. Because almost every field is static, all instances share one copy, and the
 * values are not reset when a component is created or destroyed.
 */
using UnityEngine;

[System.Serializable]
public class PowerUpCarryRing : MonoBehaviour {

	[System.NonSerialized]
	public static bool ringopen = false;
	/// <summary>
	/// Unlike the int counters below, totalPups is a float and starts at 5.
	/// </summary>
	[System.NonSerialized]
	public static float totalPups = 5;

	[System.NonSerialized]
	public static int oneP;
	[System.NonSerialized]
	public static int twoP;
	[System.NonSerialized]
	public static int threeP;
	[System.NonSerialized]
	public static int fourP;
	[System.NonSerialized]
	public static int fiveP;
	[System.NonSerialized]
	public static int sixP;
	[System.NonSerialized]
	public static int sevenP;
	[System.NonSerialized]
	public static int eightP;
	[System.NonSerialized]
	public static int nineP;
	[System.NonSerialized]
	public static int tenP;
	[System.NonSerialized]
	public static int elevenP;
	[System.NonSerialized]
	public static int twelveP;
	[System.NonSerialized]
	public static int thirteenP;
	[System.NonSerialized]
	public static int fourteenP;
	[System.NonSerialized]
	public static int fifteenP;
	[System.NonSerialized]
	public static int sixteenP;
	[System.NonSerialized]
	public static int seventeenP;
	[System.NonSerialized]
	public static int eighteenP;
	[System.NonSerialized]
	public static int nineteenP;
	[System.NonSerialized]
	public static int twentyP;
	/// <summary>
	/// Update displays these three values only while GunSystem's matching count is nonzero.
	/// </summary>
	[System.NonSerialized]
	public static int curAm1;
	[System.NonSerialized]
	public static int curAm2;
	[System.NonSerialized]
	public static int curAm3;

	[System.NonSerialized]
	public static int oneA;
	[System.NonSerialized]
	public static int twoA;
	[System.NonSerialized]
	public static int threeA;
	[System.NonSerialized]
	public static int fourA;
	[System.NonSerialized]
	public static int fiveA;
	[System.NonSerialized]
	public static int sixA;
	[System.NonSerialized]
	public static int sevenA;
	[System.NonSerialized]
	public static int eightA;
	[System.NonSerialized]
	public static int nineA;
	[System.NonSerialized]
	public static int tenA;
	[System.NonSerialized]
	public static int elevenA;
	[System.NonSerialized]
	public static int twelveA;
	[System.NonSerialized]
	public static int thirteenA;
	[System.NonSerialized]
	public static int fourteenA;
	[System.NonSerialized]
	public static int fifteenA;
	[System.NonSerialized]
	public static int sixteenA;
	[System.NonSerialized]
	public static int seventeenA;
	[System.NonSerialized]
	public static int eighteenA;
	[System.NonSerialized]
	public static int nineteenA;
	[System.NonSerialized]
	public static int twentyA;
	[System.NonSerialized]
	public static int oneB;
	[System.NonSerialized]
	public static int twoB;
	[System.NonSerialized]
	public static int threeB;
	[System.NonSerialized]
	public static int fourB;
	[System.NonSerialized]
	public static int fiveB;

	[System.NonSerialized]
	public static int oneBi;
	[System.NonSerialized]
	public static int twoBi;
	[System.NonSerialized]
	public static int threeBi;
	[System.NonSerialized]
	public static int fourBi;
	[System.NonSerialized]
	public static int fiveBi;

	/// <summary>
	/// Update indexes elements 0, 1 and 2 every frame, so this array needs at least three assigned
	/// GUIText entries. A shorter array throws IndexOutOfRangeException, and an empty slot throws a
	/// null reference.
	/// </summary>
	public GUIText[] curGUI;

	[System.NonSerialized]
	public static bool newEq1 = false;
	[System.NonSerialized]
	public static bool newEq2 = false;
	[System.NonSerialized]
	public static bool newEq3 = false;

	[System.NonSerialized]
	public static bool spinA = false;
	[System.NonSerialized]
	public static bool fastSpin = false;
	/// <summary>
	/// Starts at 2.0f; being static, any change made elsewhere is seen by every instance.
	/// </summary>
	[System.NonSerialized]
	public static float ringspin = 2.0f;

	private float fsTimer = 0.0f;
	
	/// <summary>
	/// Each slot works on its own. For example, with GunSystem.twoN = 1 and curAm2 = 7, curGUI[1]
	/// reads "7". With twoN = 0 it reads "0", even though curAm2 is still 7.
	/// </summary>
	public virtual void Update () {
		if(GunSystem.oneN == 0){
			curGUI[0].text = "0";
		}
		else{
			// Concatenating with string.Empty turns the int into its decimal text.
			curGUI[0].text = string.Empty + curAm1;
		}
		if(GunSystem.twoN == 0){
			curGUI[1].text = "0";
		}
		else{
			curGUI[1].text = string.Empty + curAm2;
		}
		if(GunSystem.threeN == 0){
			curGUI[2].text = "0";
		}
		else{
			curGUI[2].text = string.Empty + curAm3;
		}
	}
	
	/// <summary>
	/// The body is empty, so calling it has no effect.
	/// </summary>
	public virtual void Main () {
	}
	
}
