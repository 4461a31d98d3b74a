/*
 * Raises one of four split objects while a spin effect is active, choosing it by how many Player
 * split flags are set. Each frame, Update reads the static SpinScript spin flags and Player split
 * flags. It changes only the local y of each entry in splits: the chosen entry goes to 0 and the
 * other three go to -10, with x and z left as they are. When no spin flag is set, all four entries
 * are at -10.
 */
using System;
using UnityEngine;

[Serializable]
public class SpinScriptThir : MonoBehaviour
{
	/// <summary>
	/// Must hold at least four objects. Indices 0 to 3 match zero, one, two and three split flags
	/// set.
	/// </summary>
	public GameObject[] splits;

	public virtual void Update()
	{
		if (SpinScript.spin1 || SpinScript.spin2 || SpinScript.spin3)
		{
			// If no split flag is set, control falls through and splits[0] is raised.
			if (Player.split || Player.split2 || Player.split3)
			{
				// True when at least two flags are set. For example, split and split3 with split2
				// false match the third pair; since not all three are set, splits[2] is raised
				// below.
				if ((Player.split && Player.split2) || (Player.split2 && Player.split3) || (Player.split3 && Player.split))
				{
					if (Player.split && Player.split2 && Player.split3)
					{
						// Vector3 is a struct, so each position is copied, changed and written
						// back. Assigning to localPosition.y directly would not compile.
						Vector3 localPosition = this.splits[0].transform.localPosition;
						localPosition.y = (float)-10;
						this.splits[0].transform.localPosition = localPosition;
						Vector3 localPosition2 = this.splits[1].transform.localPosition;
						localPosition2.y = (float)-10;
						this.splits[1].transform.localPosition = localPosition2;
						Vector3 localPosition3 = this.splits[2].transform.localPosition;
						localPosition3.y = (float)-10;
						this.splits[2].transform.localPosition = localPosition3;
						Vector3 localPosition4 = this.splits[3].transform.localPosition;
						localPosition4.y = 0f;
						this.splits[3].transform.localPosition = localPosition4;
						return;
					}
					Vector3 localPosition5 = this.splits[0].transform.localPosition;
					localPosition5.y = (float)-10;
					this.splits[0].transform.localPosition = localPosition5;
					Vector3 localPosition6 = this.splits[1].transform.localPosition;
					localPosition6.y = (float)-10;
					this.splits[1].transform.localPosition = localPosition6;
					Vector3 localPosition7 = this.splits[2].transform.localPosition;
					localPosition7.y = 0f;
					this.splits[2].transform.localPosition = localPosition7;
					Vector3 localPosition8 = this.splits[3].transform.localPosition;
					localPosition8.y = (float)-10;
					this.splits[3].transform.localPosition = localPosition8;
					return;
				}
				// Reached when exactly one split flag is set.
				Vector3 localPosition9 = this.splits[0].transform.localPosition;
				localPosition9.y = (float)-10;
				this.splits[0].transform.localPosition = localPosition9;
				Vector3 localPosition10 = this.splits[1].transform.localPosition;
				localPosition10.y = 0f;
				this.splits[1].transform.localPosition = localPosition10;
				Vector3 localPosition11 = this.splits[2].transform.localPosition;
				localPosition11.y = (float)-10;
				this.splits[2].transform.localPosition = localPosition11;
				Vector3 localPosition12 = this.splits[3].transform.localPosition;
				localPosition12.y = (float)-10;
				this.splits[3].transform.localPosition = localPosition12;
				return;
			}
			Vector3 localPosition13 = this.splits[0].transform.localPosition;
			localPosition13.y = 0f;
			this.splits[0].transform.localPosition = localPosition13;
			Vector3 localPosition14 = this.splits[1].transform.localPosition;
			localPosition14.y = (float)-10;
			this.splits[1].transform.localPosition = localPosition14;
			Vector3 localPosition15 = this.splits[2].transform.localPosition;
			localPosition15.y = (float)-10;
			this.splits[2].transform.localPosition = localPosition15;
			Vector3 localPosition16 = this.splits[3].transform.localPosition;
			localPosition16.y = (float)-10;
			this.splits[3].transform.localPosition = localPosition16;
			return;
		}
		// No spin flag is set, so every split object is lowered.
		Vector3 localPosition17 = this.splits[0].transform.localPosition;
		localPosition17.y = (float)-10;
		this.splits[0].transform.localPosition = localPosition17;
		Vector3 localPosition18 = this.splits[1].transform.localPosition;
		localPosition18.y = (float)-10;
		this.splits[1].transform.localPosition = localPosition18;
		Vector3 localPosition19 = this.splits[2].transform.localPosition;
		localPosition19.y = (float)-10;
		this.splits[2].transform.localPosition = localPosition19;
		Vector3 localPosition20 = this.splits[3].transform.localPosition;
		localPosition20.y = (float)-10;
		this.splits[3].transform.localPosition = localPosition20;
	}

	public virtual void Main()
	{
	}
}
