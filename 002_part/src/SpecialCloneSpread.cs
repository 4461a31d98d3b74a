/*
 * Each frame, counts how many of the three static Player spread flags are set and raises that many
 * pairs of transforms to height 0.4, parking the rest at height 50. Only the y coordinate is
 * overwritten; x and z are kept. Because Update reapplies the heights every frame, clearing a flag
 * sends its pair back to 50 on the next frame.
 */
using UnityEngine;

[System.Serializable]
public class SpecialCloneSpread : MonoBehaviour{
/// <summary>
/// The transforms work in pairs (one/one1, two/two1, three/three1), and each pair is switched
/// together.
/// </summary>
public Transform one;
public Transform one1;
public Transform two;
public Transform two1; 
public Transform three;
public Transform three1;
	public void Start(){
	
	}
	public void Update(){
		// True when at least one flag is set.
		if(Player.spready || Player.spreadyl2 || Player.spreadyl3)
 		{
			// Since && binds tighter than ||, this is true when at least two of the three flags
			// are set.
			if(Player.spready && Player.spreadyl2 || Player.spready && Player.spreadyl3 || Player.spreadyl2 && Player.spreadyl3)
			{
				if(Player.spready && Player.spreadyl2 && Player.spreadyl3)
				{
				float num = 0.4f;
					var pos1 = one.position;
 				 pos1.y = num;
					one.position = pos1;
				float num1 = 0.4f;
					var pos2 = one1.position;
 				 pos2.y = num1;
					one1.position = pos2;
				float num2 = 0.4f;
					var pos3 = two.position;
 				 pos3.y = num2;
					two.position = pos3;
				float num3 = 0.4f;
					var pos4 = two1.position;
 				 pos4.y = num3;
					two1.position = pos4;
				float num4 = 0.4f;
					var pos5 = three.position;
 				 pos5.y = num4;
					three.position = pos5;
				float num5 = 0.4f;
					var pos6 = three1.position;
 				 pos6.y = num5;
					three1.position = pos6;
				}
				else
				{
				// Exactly two flags are set: the first two pairs go to 0.4 and the third pair to
				// 50.
				float num6 = 0.4f;
					var pos7 = one.position;
 				 pos7.y = num6;
					one.position = pos7;
				float num7 = 0.4f;
					var pos8 = one1.position;
 				 pos8.y = num7;
					one1.position = pos8;
				float num8 = 0.4f;
					var pos9 = two.position;
 				 pos9.y = num8;
					two.position = pos9;
				float num9 = 0.4f;
					var pos10 = two1.position;
 				 pos10.y = num9;
					two1.position = pos10;
				// The int 50 is converted to the float 50f when assigned to y.
				int num10 = 50;
					var pos11 = three.position;
 				 pos11.y = num10;
					three.position = pos11;
				int num11 = 50;
					var pos12 = three1.position;
 				 pos12.y = num11;
					three1.position = pos12;
				}
			}
			else{
				// Exactly one flag is set, so only the first pair goes to 0.4.
				float num12 = 0.4f;
					var pos13 = one.position;
 				 pos13.y = num12;
					one.position = pos13;
				float num13 = 0.4f;
					var pos14 = one1.position;
 				 pos14.y = num13;
					one1.position = pos14;
				int num14 = 50;
					var pos15 = two.position;
 				 pos15.y = num14;
					two.position = pos15;
				int num15 = 50;
					var pos16 = two1.position;
 				 pos16.y = num15;
					two1.position = pos16;
				int num16 = 50;
					var pos17 = three.position;
 				 pos17.y = num16;
					three.position = pos17;
				int num17 = 50;
					var pos18 = three1.position;
 				 pos18.y = num17;
					three1.position = pos18;
				}
		}
		else{
				// No flag is set, so all six transforms go to 50.
				int num18 = 50;
					var pos19 = one.position;
 				 pos19.y = num18;
					one.position = pos19;
				int num19 = 50;
					var pos20 = one1.position;
 				 pos20.y = num19;
					one1.position = pos20;
				int num20 = 50;
					var pos21 = two.position;
 				 pos21.y = num20;
					two.position = pos21;
				int num21 = 50;
					var pos22 = two1.position;
 				 pos22.y = num21;
					two1.position = pos22;
				int num22 = 50;
					var pos23 = three.position;
 				 pos23.y = num22;
					three.position = pos23;
				int num23 = 50;
					var pos24 = three1.position;
 				 pos24.y = num23;
					three1.position = pos24;
				}
	}
}
