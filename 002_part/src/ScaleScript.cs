using System;
using UnityEngine;

/// <summary>
/// The dialogue box. TalkingCode and NPCMoveScript fill lin1 to lin6, set lines to how many are
/// used and turn textON on; the box shows those lines until a later "Player Use" press closes it.
/// </summary>
[Serializable]
public class ScaleScript : MonoBehaviour
{
	[NonSerialized]
	public static bool textON;
	[NonSerialized]
	public static float lines;
	[NonSerialized]
	public static string lin1;
	[NonSerialized]
	public static string lin2;
	[NonSerialized]
	public static string lin3;
	[NonSerialized]
	public static string lin4;
	[NonSerialized]
	public static string lin5;
	[NonSerialized]
	public static string lin6;
	public GUIStyle style;
	private bool shown;

	// After every Update, so a press that TalkingCode or NPCMoveScript also reads closes the box
	// whatever the order of the level's objects.
	public virtual void LateUpdate()
	{
		if (!textON)
		{
			shown = false;
		}
		else if (!shown)
		{
			// The press that opened the box does not close it.
			shown = true;
		}
		else if (Input.GetButtonDown("Player Use"))
		{
			textON = false;
			shown = false;
		}
	}

	public virtual void OnGUI()
	{
		if (textON)
		{
			string[] all = new string[] { lin1, lin2, lin3, lin4, lin5, lin6 };
			string text = string.Join("\n", all, 0, (int)Mathf.Clamp(lines, 0, 6));
			GUI.Box(new Rect(Screen.width / 2 - 300, Screen.height - 260, 600, 150), text, style);
		}
	}
}
