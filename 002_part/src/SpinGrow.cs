// C# example.
using System;
using UnityEngine;

/// <summary>
/// Pulses the object's scale while any of Player's gro flags is set, and otherwise sets it to a
/// rest size from grow. Each frame Update counts the set gro flags into growa and picks a peak size
/// from that count. It then moves all three scale axes up or down at the same rate, and switcha
/// keeps the direction from one frame to the next.
/// </summary>
[Serializable]
public class SpinGrow : MonoBehaviour
{
	/// <summary>
	/// These are rest sizes indexed 0 to 3 by how many biger flags are set, and grow[0].x is also
	/// the floor the pulse shrinks back to.
	/// </summary>
	public Vector3[] grow;
	public float timer;
	public float growa;
	public Vector3 maxSize;
	/// <summary>
	/// Pulse direction: true grows and false shrinks, so every pulse starts by growing.
	/// </summary>
	public bool switcha;
	public SpinGrow()
	{
		switcha = true;
	}

	public virtual void  Start ()
	{
		switcha = true;
	}
	
	public virtual void  Update ()
	{
		// ukazka spravania sa ruzovych hviezdicok 
		if (Player.gro1 || Player.gro2 || Player.gro3) //IF zaciatok 1 ---------------------------------------------------------------
{
			// Any two flags being true means at least two, so only the all-three test below is
			// needed to tell 2 from 3.
			if(Player.gro1 && Player.gro2 || Player.gro2 && Player.gro3 || Player.gro1 && Player.gro3) // IF zaciatok 2 ///////////////////
{

				if(Player.gro1 && Player.gro3 && Player.gro2) // podmienka rastu - 3
{
					growa = 3; // meni sa premenna spravania
				}
				else
{
					growa = 2;// ak sa podmienka 3 nesplni rast - 2
				}

}
			else // ELSE ////// 
{
				growa = 1;// rast - 1
			}

}
		else //ELSE 
{
			// With no gro flag the pulse stops and the scale is overwritten every frame; for
			// example, biger and biger3 set gives grow[2].
			growa = 0;

			if (Player.biger || Player.biger2 || Player.biger3) // IF zaciatok 3 ======================
{
				if(Player.biger && Player.biger2 || Player.biger && Player.biger3 || Player.biger2 && Player.biger3) // IF zaciatok 4 //////
{
					if(Player.biger && Player.biger2 && Player.biger3 ) // IF zaciatok 5 ***** 
{
						transform.localScale = grow[3];// rastie na velkost false 3
					}
					else
{
						transform.localScale = grow[2];// else  *****
					}
// IF koniec 5 *****
}
				else // else //////////// 
{
					transform.localScale = grow[1];// rastie na velkost false 2
				}

}
			else
{
				transform.localScale = grow[0];// zakladny velkost zostava na falsnej - 1 
			}
// IF koniec 4 ======================
}


		if (growa == 1)
{
				maxSize = new Vector3(0.14f, 0.14f, 0.14f);
			}
		else if (growa == 2)
{
				maxSize = new Vector3(0.17f, 0.17f, 0.17f);
			}
		else if (growa == 3)
{
				maxSize = new Vector3(0.2f, 0.2f, 0.2f);
			}
		if (growa > 0) //IF zaciatok podmienka spustania rast
{
			if (switcha)
			{
					// The test runs before the step, so the frame that reaches maxSize.x still
					// grows once more and the peak overshoots by up to one step.
					if(transform.localScale.x >= maxSize.x)
					{
						switcha = false;
					}
					
					float curZ = transform.localScale.z;
					// This adds 0.2 per second, which at 60 fps is about 0.0033 per frame, so
					// growing from 0.1 to 0.2 takes about half a second.
					curZ += 0.2f * Time.deltaTime;
					Vector3 newScale = transform.localScale;
					newScale.z = curZ;
					transform.localScale = newScale;
					
					float curX = transform.localScale.x;
					curX += 0.2f * Time.deltaTime;
					Vector3 newScale2 = transform.localScale;
					newScale2.x = curX;
					transform.localScale = newScale2;
					
					float curY = transform.localScale.y;
					curY += 0.2f * Time.deltaTime;
					Vector3 newScale3 = transform.localScale;
					newScale3.y = curY;
					transform.localScale = newScale3;
					
			}
				else
				{
					// Shrinking ends at grow[0], not at the rest size chosen by the biger flags.
					if(transform.localScale.x <= grow[0].x)
					{
						switcha = true;
					}

					float curZ = transform.localScale.z;
					curZ += -0.2f * Time.deltaTime;
					Vector3 newScale = transform.localScale;
					newScale.z = curZ;
					transform.localScale = newScale;

					float curX = transform.localScale.x;
					curX += -0.2f * Time.deltaTime;
					Vector3 newScale2 = transform.localScale;
					newScale2.x = curX;
					transform.localScale = newScale2;
					
					float curY = transform.localScale.y;
					curY += -0.2f * Time.deltaTime;
					Vector3 newScale3 = transform.localScale;
					newScale3.y = curY;
					transform.localScale = newScale3;

				}
		} // IF koniec podmienka spustania rast
}
	public virtual void  Main (){}
}
