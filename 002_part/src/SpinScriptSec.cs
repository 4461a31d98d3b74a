// C# example
using System;
using UnityEngine;

/// <summary>
/// Shows rings by setting their local y to 0.4 and sets the rest to -10. No ring is raised unless a
/// SpinScript spin flag is set. In that case ring 0 is raised, plus one more ring for each set
/// Player spready flag, so rings needs four entries.
/// </summary>
[Serializable]
public class SpinScriptSec : MonoBehaviour
{
	public GameObject[] rings;
	
	public SpinScriptSec () {}
	
	/// <summary>
	/// Only y changes, and the local x and z are kept.
	/// </summary>
	private static void SetLocalY (GameObject obj, float y)
	{
		Vector3 pos = obj.transform.localPosition;
		pos.y = y;
		obj.transform.localPosition = pos;
	}

	public virtual void  Update ()
	{//obdobna ukazka ako v predosllom skripte len tentokrat upravjeme grafiku, konkretny kruh v hracove jakosti
		if (SpinScript.spin1 || SpinScript.spin2 || SpinScript.spin3) {
			if (Player.spready || Player.spreadyl2 || Player.spreadyl3) {
				// With exactly two flags set, for example spready and spreadyl3, rings 0 to 2 are
				// raised, and all three set also raises ring 3.
				if (Player.spready && Player.spreadyl2 || Player.spreadyl3 && Player.spreadyl2 || Player.spready && Player.spreadyl3) {
					if (Player.spready && Player.spreadyl2 && Player.spreadyl3) {
						SetLocalY(rings[0], 0.4f);
						SetLocalY(rings[1], 0.4f);
						SetLocalY(rings[2], 0.4f);
						SetLocalY(rings[3], 0.4f);
					} else {
						SetLocalY(rings[0], 0.4f);
						SetLocalY(rings[1], 0.4f);
						SetLocalY(rings[2], 0.4f);
						SetLocalY(rings[3], -10.0f);
					}
				} else {
					SetLocalY(rings[0], 0.4f);
					SetLocalY(rings[1], 0.4f);
					SetLocalY(rings[2], -10.0f);
					SetLocalY(rings[3], -10.0f);
				}
			} else {
				SetLocalY(rings[0], 0.4f);
				SetLocalY(rings[1], -10.0f);
				SetLocalY(rings[2], -10.0f);
				SetLocalY(rings[3], -10.0f);
			}
		} else {
			SetLocalY(rings[0], -10.0f);
			SetLocalY(rings[1], -10.0f);
			SetLocalY(rings[2], -10.0f);
			SetLocalY(rings[3], -10.0f);
		}
	}
	public virtual void  Main (){}
}
