/*
 * Draws the shared prompt Player.str as a box centred near the bottom of the screen while
 * Player.eTimer is at most 2.
 */
using System;
using UnityEngine;

[Serializable]
public class TextBoxScript : MonoBehaviour
{
	private float lengthy = 1f;
	private float num = 0f;
	private bool booTrue = false;
	public GUIStyle style = (GUIStyle)null;
	public virtual void Start()
	{
		Player.eTimer = (float)1.99;
	}
	
	public virtual void Update()
	{
		if (Player.str == string.Empty)
		{
			lengthy = 1f;
			booTrue = false;
		}
		else
		{
			if (!(Player.eTimer <= 2))
			{
				booTrue = false;
			}
			else
			{
				lengthy = Player.str.Length;
				booTrue = true;
			}
		}
		num = LoadingScript.monsta;
	}
	
	public virtual void OnGUI()
	{
		if (booTrue == true)
		{
			// The width is 15 pixels per character, so a 20-character prompt is 300 wide and
			// starts 150 left of centre.
			GUI.Box(new Rect(Screen.width / 2 - lengthy * 7.5f, Screen.height - 100, lengthy * 15, 40), Player.str, style);
		}
	}
}
