/*
 * Shows a paged help book. The static PU counter keeps the prompt and button visible while it is
 * below 3. Opening the book shows the page gN, pauses time, and sets PU to 11 so the prompt hides.
 * OnGUI draws the next and previous buttons across pages 0 to 16.
 */
using System;
using UnityEngine;
using Boo.Lang;
[System.Serializable]
public class GunBook : MonoBehaviour
{
	public static bool gBook;
	public int gNum;
	public Texture[] pages;
	public GUITexture gui;
	public Texture nony;
	public GUIStyle cust1;
	public GUIStyle cust2;
	public GUITexture gui1;
	public GUITexture gui2;
	public static float gN;
	public static float PU = 10;
	public GUIStyle guiS;
	public GUITexture butt;
	public static bool on;
	public GUITexture buttsex;

	public virtual void  Start()
	{
	}

	public virtual void  Update()
	{
		// While the book pauses time, deltaTime is 0, so PU stops counting.
		PU += Time.deltaTime;
		if (PU < 3)
		{
			on = true;
			Player.eTimer = 1.9f;
			Player.str = "Press 'G' to learn more.";
			if (Player.needToLevel)
			{
				// The GUITexture inset measures y from the bottom of the screen, so Screen.height
				// - 64 - 204 lines up with the GUI.Button drawn 204 px from the top.
				butt.pixelInset = new Rect(10, Screen.height - 64 - 204, 256, 64);
			}
			else
			{
				butt.pixelInset = new Rect(10, Screen.height - 64 - 120, 256, 64);
			}
		}
		else
		{
			on = false;
			butt.pixelInset = new Rect(0, 0, 0, 0);
		}
		// When another menu is open, this skips the paging and the timeScale changes.
		if (Player.levelUp || EscapeButton.esc || !CameraScript.camOn || PowerUpCarryRing.ringopen || AnvilScript.open)
		{
			return;
		}
		gui.pixelInset = new Rect(Screen.width / 2 - 256, Screen.height / 2 - 342, 512, 1024);
		if (gBook)
		{
			PU = 11;
			gui.texture = pages[gNum];
			Time.timeScale = 0;
			buttsex.pixelInset = new Rect(0, 0, 0, 0);
		}
		else
		{
			gui.texture = nony;
			Time.timeScale = 1;
			gui1.pixelInset = new Rect(0, 0, 0, 0);
			buttsex.pixelInset = new Rect(0, 0, 0, 0);
			gui2.pixelInset = new Rect(0, 0, 0, 0);
		}
	}

	public virtual void  OnGUI()
	{
		if (ShopScript.opent || Player.levelUp)
		{
			return;
		}
		if (on)
		{
			if (Player.needToLevel)
			{
				if (GUI.Button(new Rect(10, 200 + 4, 256, 64), String.Empty, guiS))
				{
					gBook = true;
					gNum = (int)gN;
					PU = 11;
				}
			}
			else
			{
				if (GUI.Button(new Rect(10, 120, 256, 64), String.Empty, guiS))
				{
					gBook = true;
					gNum = (int)gN;
					PU = 11;
				}
			}
		}
		if (gBook)
		{
			// There is no next button on page 16 and no previous button on page 0, which keeps
			// gNum within the pages drawn.
			if (gNum == 16)
			{
				gui1.pixelInset = new Rect(0, 0, 0, 0);
			}
			else
			{
				gui1.pixelInset = new Rect(Screen.width / 2 + 230, Screen.height / 2 - 39, 128, 128);
				if (GUI.Button(new Rect(Screen.width / 2 + 232, Screen.height / 2 - 77, 128, 128), String.Empty, cust1))
				{
					gNum++;
				}
			}
			if (gNum == 0)
			{
				gui2.pixelInset = new Rect(0, 0, 0, 0);
			}
			else
			{
				gui2.pixelInset = new Rect(Screen.width / 2 - 358, Screen.height / 2 - 39, 128, 128);
				if (GUI.Button(new Rect(Screen.width / 2 - 358, Screen.height / 2 - 77, 128, 128), String.Empty, cust2))
				{
					gNum--;
				}
			}
		}
		else
		{
			gui2.pixelInset = new Rect(0, 0, 0, 0);
			gui1.pixelInset = new Rect(0, 0, 0, 0);
			buttsex.pixelInset = new Rect(0, 0, 0, 0);
			gui.texture = nony;
		}
	}
}
