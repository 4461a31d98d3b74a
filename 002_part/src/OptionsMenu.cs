/*
 * Options screen drawn with immediate-mode GUI: OnGUI buttons step the shared GlobalSound music
 * and effect volumes and toggle the static AOB flag, and Update turns those values into percentage
 * and ON/OFF labels. Hovering the back button, detected through its tooltip, sets backPart, which
 * Update then uses to play or stop the particle effect.
 */
using UnityEngine;

[System.Serializable]
public class OptionsMenu : MonoBehaviour
{
	public GUIText AO;
	public GUIText MV;
	public GUIText SEV;
	/// <summary>
	/// Static, so the toggle is shared by every instance and outlives scene loads; Update reads it
	/// to build AOS.
	/// </summary>
	public static bool AOB;
	public string AOS;
	public GUIStyle @checked;
	public GUIStyle @unchecked;
	public GUIStyle back;
	public GUIStyle plus;
	public GUIStyle minus;
	public bool backPart;
	public ParticleSystem PE;
	public GUITexture gui;
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		if(AOB)
		{
			AOS = "ON";
		}
		else
		{
			AOS = "OFF";
		}
		// Music volume is allowed up to about 2, so it is scaled by 50 to read 0–100%, while
		// effects volume tops out near 1 and is scaled by 100; for example, 1.5 music shows as
		// 75%.
		MV.text = string.Empty + (GlobalSound.musicVolume * 50).ToString("f0") + "%";
		SEV.text = string.Empty + (GlobalSound.SEVolume * 100).ToString("f0") + "%";
		AO.text = string.Empty + AOS;
		if(backPart)
		{
			PE.Play(true);
		}
		else
		{
			PE.Stop(true);
		}
	}
	
	public virtual void OnGUI()
	{
		if(GUI.Button(new Rect(Screen.width / 2 + 270,/*@*/ Screen.height / 2 - 166,/*@*/ 32,/*@*/ 32),/*@*/ new GUIContent(string.Empty, "b7"),/*@*/ plus))
		{
			// Each click adds 0.1, and raising stops once the value reaches 2.
			if(GlobalSound.musicVolume < 2)
			{
				GlobalSound.musicVolume += 0.1f;
			}
		}
		if(GUI.Button(new Rect(Screen.width / 2 + 320,/*@*/ Screen.height / 2 - 166,/*@*/ 32,/*@*/ 32),/*@*/ new GUIContent(string.Empty, "b2"),/*@*/ minus))
		{
			if(GlobalSound.musicVolume > 0.1f)
			{
				GlobalSound.musicVolume -= 0.10f;
			}
		}
		if(GUI.Button(new Rect(Screen.width / 2 + 270,/*@*/ Screen.height / 2 - 116,/*@*/ 32,/*@*/ 32),/*@*/ new GUIContent(string.Empty, "b3"),/*@*/ plus))
		{
			if(GlobalSound.SEVolume < 1)
			{
				GlobalSound.SEVolume += 0.1f;
			}
		}
		if(GUI.Button(new Rect(Screen.width / 2 + 320,/*@*/ Screen.height / 2 - 116,/*@*/ 32,/*@*/ 32),/*@*/ new GUIContent(string.Empty, "b4"),/*@*/ minus))
		{
			if(GlobalSound.SEVolume > 0)
			{
				GlobalSound.SEVolume -= 0.1f;
			}
		}
		// Only one of the two toggle buttons is drawn per frame, in the same spot, so its style
		// shows the current state and a click flips it.
		if(AOB)
		{
			if(GUI.Button(new Rect(Screen.width / 2 + 270,/*@*/ Screen.height / 2 - 66,/*@*/ 32,/*@*/ 32),/*@*/ new GUIContent(string.Empty, "b5"),/*@*/ @checked))
			{
				AOB = false;
			}
		}
		else if(GUI.Button(new Rect(Screen.width / 2 + 270,/*@*/ Screen.height / 2 - 66,/*@*/ 32,/*@*/ 32),/*@*/ new GUIContent(string.Empty, "b6"),/*@*/ @unchecked))
		{
			AOB = true;
		}
		if(GUI.Button(new Rect(Screen.width / 2 - 128,/*@*/ Screen.height / 1.5f,/*@*/ 256,/*@*/ 64),/*@*/ new GUIContent(string.Empty, "b1"),/*@*/ back))
		{
			Application.LoadLevel("MainMenuUI");
		}
		// GUI.tooltip holds the tooltip of the control under the pointer, so this is true only
		// while the back button is hovered.
		if(GUI.tooltip == "b1")
		{
			backPart = true;
		}
		else
		{
			backPart = false;
		}
	}
}
