/*
 * Runs the title screen: OnGUI draws the immediate-mode buttons and turns clicks into field
 * changes, and Update turns those fields into textures, option labels and scene changes on the
 * next frames. The main menu offers start, load, character, options and quit, and the options page
 * sits in the same method behind the options flag. Starting a game writes a full set of starting
 * values to PlayerPrefs and to static fields of other game classes, then fades out and loads
 * StoryIntro. Load goes to Town only when the Start key is 1, and Quit exits after the same one
 * second fade. Start must run first, because it fills the resolution list and the index the
 * options page steps through.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Boo.Lang;

/// <summary>
/// Fetches FadeInScriptNew with GetComponent on its own GameObject, so it must share that object
/// with a FadeInScriptNew. It also reads and writes static fields on GlobalSound, OptionsMenu,
/// NewFxScript, Player and the shop and crafting classes, which makes its effects global rather
/// than per instance.
/// </summary>
[System.Serializable]
public class TitleScreenGUI : MonoBehaviour 
{
	
	//Buttons
	public GUIStyle cust;
	/// <summary>
	/// cust through cust5 style the five main menu buttons: start, character, options, quit and
	/// load, in that order. Update rewrites their normal and hover backgrounds every frame, so
	/// textures set on these styles in the Inspector are replaced at runtime.
	/// </summary>
	public GUIStyle cust2;
	public GUIStyle cust3;
	public GUIStyle cust4;
	public GUIStyle cust5;
	public GUIStyle cust6;
	public GUIStyle cust7;
	/// <summary>
	/// Used only as the style of the large box drawn while the about flag is true.
	/// </summary>
	public GUIStyle cust8; // about
	public GUIStyle areU; // is styling for the are u shirely box.
	/// <summary>
	/// Style the confirm and cancel buttons shown beside the areYouSure texture when a new game
	/// would overwrite an existing one.
	/// </summary>
	public GUIStyle yes; // im shirly button
	public GUIStyle no; // im not shirly pressed
	
	// Button Text
	public string mouseover;
	
	// Music
	public GameObject fuckFace;
	/// <summary>
	/// Filled in Start. games holds every object tagged music, and mm is one of them, so a second
	/// tagged object from an earlier scene can be removed.
	/// </summary>
	public GameObject[] games = null;
	public GameObject mm = null;
	
	// For Fading INTO other scenes
	public bool[] execute = new bool[3];
	/// <summary>
	/// execute holds three one-way flags set by OnGUI: index 0 starts a new game, 1 loads Town and
	/// 2 quits. Update adds frame time to this single timer while any flag is set, and acts once it
	/// passes one second.
	/// </summary>
	public float timer = 0.0f;
	
	// Textures
	public Texture[] normal = new Texture[5];
	/// <summary>
	/// normal, hover and grey each hold one texture per main menu button, in the same index order
	/// as cust through cust5. Update casts each entry to Texture2D, so the assigned assets must be
	/// 2D textures.
	/// </summary>
	public Texture[] hover = new Texture[5];
	public Texture[] grey = new Texture[5];
	
	//Options Screen
    private bool options = false;
	/// <summary>
	/// Style for the thin strips that join the main menu column to the options panel.
	/// </summary>
	public GUIStyle whiteCust;
	/// <summary>
	/// OptionsCust slots in use: 0, 1, 9, 2, 3 and 4 are the six setting row boxes from top to
	/// bottom; 5 is the back button, 6 the default button, 7 the minus arrows and 8 the plus
	/// arrows.
	/// </summary>
	public GUIStyle[] OptionsCust = new GUIStyle[10];
	/// <summary>
	/// current is the index into resolutions shown and applied by the options page. tap ends Start
	/// equal to the number of resolutions, and the plus arrow uses it as the upper bound.
	/// </summary>
	public int current = 0, tap = 0;
	
	// Resolutions
	public Resolution[] resolutions;
	
	// Options Text
	public GUIText[] textEff = new GUIText[6];

	// Options Values
	public bool check;
	/// <summary>
	/// Indexed directly by QualitySettings.GetQualityLevel in Update, so it needs at least one
	/// entry per quality level defined in the project.
	/// </summary>
	public string[] qualLevs;
	
	// Click Check
	public bool chock;
	/// <summary>
	/// hoverHand is set by OnGUI from the tooltip of the control under the mouse. hCheck lets
	/// Update raise NewFxScript.mouseOva once per hover rather than on every frame of it.
	/// </summary>
	public bool hoverHand = false;
	public bool hCheck = true;
	
	// INFO
	public Transform aboutPoly;
	public Vector3 aboutPosition;
	/// <summary>
	/// Switched by the bottom right button. While true, OnGUI draws the about panel over the menu.
	/// </summary>
	public bool about;
	
	// New Game or Load
	public bool newGame = false;
	/// <summary>
	/// Drawn as the confirm message while newGame is true. newGame only becomes true when Start is
	/// pressed on a save with firstTime equal to 1.
	/// </summary>
	public Texture areYouSure;
	
	// Use this for initialization
	void Start () 
	{
		// Clears the per-scene flags, so each load of this scene begins with no transition pending
		// and no confirm dialog shown.
		newGame = false;
		// If an earlier scene left a tagged music object alive, two are found here and the one
		// FindWithTag returned is destroyed. With two tagged objects, one is left.
		games = GameObject.FindGameObjectsWithTag("music");
		mm = GameObject.FindWithTag("music");
		
		if (games.Length > 1) { Destroy(mm); }
		// All three transition flags and the shared timer start cleared, so Update does nothing
		// until a button sets one.
		execute[0] = false;	
		execute[1] = false;	
		execute[2] = false;	
		timer = 0;
		tap = 0;
			
		// Finds the current monitor resolution in Screen.resolutions by width alone. Example:
		// widths [800, 1280, 1280, 1920] with the screen at 1280 give current = 2, since a later
		// match overwrites an earlier one, and tap = 4. If no width matches, current keeps its
		// previous value, 0 by default.
		resolutions = Screen.resolutions;
		foreach(var uh in resolutions)
		{
			if( uh.width == Screen.currentResolution.width)
				current = tap;
			
			// tap counts every entry whether it matched or not, so after the loop it equals
			// resolutions.Length.
			tap+= 1;
		}
	
		// Default mix for music, sound effects and the third channel. The options page default
		// button restores the same three numbers.
		GlobalSound.musicVolume = 0.4f;
		GlobalSound.SEVolume = 0.8f;
		GlobalSound.NEVolume = 0.6f;
	
	}
	
	// Update is called once per frame
	public void Update () 
	{
        // Edge detection on hover: on the first frame hoverHand is true, mouseOva is raised and
        // hCheck cleared; later frames of the same hover do nothing; once the mouse leaves every
        // tooltipped button, hCheck resets so the next hover raises mouseOva again.
        if (hoverHand == true) {
            if (hCheck == true) {
                NewFxScript.mouseOva = true;
                hCheck = false;
            }
        } else {
            hCheck = true;
        }

        // Both copy static flags from other classes each frame, so these fields only mirror that
        // shared state.
        chock = NewFxScript.selectButV;
        
	 	
		check = OptionsMenu.AOB;
		
		
		if(options)
		{
			// Volumes are stored as 0 to 1 and shown as percentages. Example: 0.4 × 10 × 10 = 40,
			// RoundToInt gives 40 and the label reads 40%. Rounding hides the small error left by
			// repeated 0.1 steps.
			textEff[0].text = string.Empty + Mathf.RoundToInt(GlobalSound.musicVolume * 10 * 10).ToString("f0") + "%";
			textEff[1].text = string.Empty + Mathf.RoundToInt(GlobalSound.SEVolume * 10 * 10).ToString("f0") + "%";
			textEff[5].text = string.Empty + Mathf.RoundToInt(GlobalSound.NEVolume * 10 * 10).ToString("f0") + "%";
			
			string text = string.Empty;
			// Shows the OptionsMenu.AOB flag as ON or OFF in the fourth label.
			if(OptionsMenu.AOB)
				text = "ON";
			else
				text = "OFF";
			
			textEff[2].text = string.Empty + text;
			
			// Needs a non-empty resolutions array and current within it; the arrow buttons keep
			// current between 0 and tap − 1.
			textEff[3].text = string.Empty + resolutions[current].width + " x " + resolutions[current].height;
			// The label is the qualLevs entry at the engine's current level, so it follows changes
			// made by the quality arrows and the default button.
			textEff[4].text = qualLevs[QualitySettings.GetQualityLevel()];
			
			// While the options page is open, all five main buttons get the same grey texture for
			// normal and hover, so pointing at them shows no change.
			cust.normal.background = (Texture2D)grey[0];
			cust.hover.background = (Texture2D)grey[0];
			
			cust2.normal.background = (Texture2D)grey[1];
			cust2.hover.background = (Texture2D)grey[1];
			
			cust3.normal.background = (Texture2D)grey[2];
			cust3.hover.background = (Texture2D)grey[2];
			
			cust4.normal.background = (Texture2D)grey[3];
			cust4.hover.background = (Texture2D)grey[3];
			
			cust5.normal.background = (Texture2D)grey[4];
			cust5.hover.background = (Texture2D)grey[4];
		}
		else
		{
			// Leaving the options page blanks all six labels, because they are GUIText objects
			// that stay on screen unless emptied.
			textEff[0].text = string.Empty;
			textEff[1].text = string.Empty;
			textEff[2].text = string.Empty;
			textEff[3].text = string.Empty;
			textEff[4].text = string.Empty;
			textEff[5].text = string.Empty;
			
			// Outside the options page, the first four main buttons get their own normal and hover
			// art.
			cust.normal.background = (Texture2D)normal[0];
			cust.hover.background = (Texture2D)hover[0];
			
			cust2.normal.background = (Texture2D)normal[1];
			cust2.hover.background = (Texture2D)hover[1];
			
			cust3.normal.background = (Texture2D)normal[2];
			cust3.hover.background = (Texture2D)hover[2];
			
			cust4.normal.background = (Texture2D)normal[3];
			cust4.hover.background = (Texture2D)hover[3];
			
			// The load button shows its live art only when the Start key is 1; otherwise it stays
			// grey. OnGUI checks the same key before allowing a load, so the look and the action
			// agree.
			if(PlayerPrefs.GetInt("Start") == 1)
			{
				cust5.normal.background = (Texture2D)normal[4];
				cust5.hover.background = (Texture2D)hover[4];
			}
			else
			{
				cust5.normal.background = (Texture2D)grey[4];
				cust5.hover.background = (Texture2D)grey[4];
			}
		}
		
		// Repositioned every frame so the labels follow window size changes. GUIText offsets count
		// upward from the bottom while GUI rectangles count downward, so +125 lines up with the
		// top row at height/2 − 160. Rows sit 60 pixels apart in the order music, sound effects,
		// textEff[5], the AOB flag, resolution, quality.
		textEff[0].pixelOffset = new Vector2(1025,  Screen.height/2 + 125);
		textEff[1].pixelOffset = new Vector2(1025,  Screen.height/2 + 065);
		textEff[5].pixelOffset = new Vector2(1025,  Screen.height/2 + 005);
		textEff[2].pixelOffset = new Vector2(1025,  Screen.height/2 - 055);
		textEff[3].pixelOffset = new Vector2(1025,  Screen.height/2 - 115);
		textEff[4].pixelOffset = new Vector2(1025,  Screen.height/2 - 175);
		
		// Waits for the one second fade started alongside the flag. At 60 frames per second the
		// timer passes 1.0 after about 61 frames, and the load call then repeats every frame until
		// the scene changes.
		if(execute[0])
		{
			timer += Time.deltaTime;
			if(timer > 1.0f)
			{
				Application.LoadLevel("StoryIntro");
			}
		}
		
		// Same wait as above, ending in the Town scene. Used by the load button.
		if(execute[1])
		{
			timer += Time.deltaTime;
			if(timer > 1.0f)
			{
				Application.LoadLevel("Town");
			}
		}
		
		// Same wait, ending in Application.Quit. Used by the quit button.
		if(execute[2])
		{
			timer += Time.deltaTime;
			if(timer > 1.0f)
			{
				Application.Quit();
			}
		}
	}
	
	/// <summary>
	/// Immediate-mode GUI runs several times per frame, once for each event, and GUI.Button returns
	/// true only for the event that completes a click. Every control is therefore declared in every
	/// pass, and the branch taken depends only on options, newGame and about. The arrow buttons are
	/// declared before the row boxes, so they get the mouse press first wherever the two overlap.
	/// </summary>
	public void OnGUI()
	{
		
		
		// Main Menu is true
		if(options)
		{
			// Ost-
			if(GUI.Button (new Rect(895,  Screen.height/2 - 144, 32, 32), new GUIContent("","b17"), OptionsCust[7]))
			{
				// Each press lowers music by 0.1 while it is above 0.1. Sound effects are checked
				// against 0 instead. The arrow sits at height/2 − 144, 16 pixels below its box at
				// height/2 − 160, which centres the 32 pixel button in the 64 pixel row.
				if(GlobalSound.musicVolume > 0.1f)
				{
					GlobalSound.musicVolume -= 0.1f;
					NewFxScript.selectButV = true;
				}
			}
			
			// Se-
			if(GUI.Button (new Rect(895,  Screen.height/2 - 84, 32, 32), new GUIContent("","b16"), OptionsCust[7]))
			{
				// Can step down while the value is above 0. Because 0.1 is not exact in float, the
				// last step may land slightly above or below zero.
				if(GlobalSound.SEVolume > 0)
				{
					GlobalSound.SEVolume -= 0.1f;
					NewFxScript.selectButV = true;
				}
			}
			
			// Ne-
			if(GUI.Button (new Rect(895,  Screen.height/2 - 24, 32, 32), new GUIContent("","b13"), OptionsCust[7]))
			{
				// Same lower check as the music arrow: above 0.1.
				if(GlobalSound.NEVolume > 0.1f)
				{
					GlobalSound.NEVolume -= 0.1f;
					NewFxScript.selectButV = true;
				}
			}
			
			// Anti off
			if(GUI.Button (new Rect(895,  Screen.height/2 + 36, 32, 32), new GUIContent("","b15"), OptionsCust[7]))
			{
				// Sets NewFxScript.selectButV only when the flag actually changes from on to off;
				// pressing again while it is off does nothing visible.
				if(OptionsMenu.AOB)
					NewFxScript.selectButV = true;
				
				OptionsMenu.AOB = false;
			}
			
			// Resolution -
			if(GUI.Button (new Rect(895,  Screen.height/2 + 96, 32, 32), new GUIContent("","b14"), OptionsCust[7]))
			{
				// Stops at index 0. Each step applies the new size at once and in fullscreen,
				// since the third argument is true.
				if(current > 0)
				{
					current -=1;
					Screen.SetResolution(resolutions[current].width, resolutions[current].height, true);
					NewFxScript.selectButV = true;
				}
			}
			
			// QUAL -
			if(GUI.Button (new Rect(895,  Screen.height/2 + 156, 32, 32), new GUIContent("","b13"), OptionsCust[7]))
			{
				// Calls DecreaseLevel without expensive changes. The engine clamps at the lowest
				// level, but selectButV is raised on every press, even at that floor.
				QualitySettings.DecreaseLevel(false);
				NewFxScript.selectButV = true;
			}
			
			// Ost+
			if(GUI.Button (new Rect(1120,  Screen.height/2 - 144, 32, 32), new GUIContent("","b12"), OptionsCust[8]))
			{
				// Each press adds 0.1 while the value is below 1, so the top step can land
				// slightly above 1.
				if(GlobalSound.musicVolume < 1)
				{
					GlobalSound.musicVolume += 0.1f;
					NewFxScript.selectButV = true;
				}
			}
			
			// Se+
			if(GUI.Button (new Rect(1120,  Screen.height/2 - 84, 32, 32), new GUIContent("","b11"), OptionsCust[8]))
			{
				// Same rule as the music plus arrow, for sound effects.
				if(GlobalSound.SEVolume < 1)
				{
					GlobalSound.SEVolume += 0.1f;
					NewFxScript.selectButV = true;
				}
			}
			
			// Ne+
			if(GUI.Button (new Rect(1120,  Screen.height/2 - 24, 32, 32), new GUIContent("","b8"), OptionsCust[8]))
			{
				// Same rule, for the channel shown in textEff[5].
				if(GlobalSound.NEVolume < 1)
				{
					GlobalSound.NEVolume += 0.1f;
					NewFxScript.selectButV = true;
				}
			}
			
			// Anti On
			if(GUI.Button (new Rect(1120,  Screen.height/2 + 36, 32, 32), new GUIContent("","b10"), OptionsCust[8]))
			{
				// Mirrors the off arrow: selectButV is raised only when the flag goes from off to
				// on.
				if(OptionsMenu.AOB == false)
					NewFxScript.selectButV = true;
				
				OptionsMenu.AOB = true;
			}
			
			// Res +
			if(GUI.Button (new Rect(1120,  Screen.height/2 + 96, 32, 32), new GUIContent("","b9"), OptionsCust[8]))
			{
				// Upper bound is tap − 1, the last index filled in Start. Example: with 4
				// resolutions and current at 3, presses are ignored.
				if(current < tap-1)
				{
					current +=1;
					Screen.SetResolution(resolutions[current].width, resolutions[current].height, true);
					NewFxScript.selectButV = true;
				}
			}
			
			// Qual +
			if(GUI.Button (new Rect(1120,  Screen.height/2 + 156, 32, 32), new GUIContent("","b8"), OptionsCust[8]))
			{
				// Same as the minus arrow in the other direction; the engine clamps at the highest
				// level.
				QualitySettings.IncreaseLevel(false);
				NewFxScript.selectButV = true;
			}
			
			// Just gonna put boxes around each option
			// Ost Box
			GUI.Button (new Rect(590, Screen.height/2 - 160, 512, 64), string.Empty, OptionsCust[0]);
			
			//Se box
			GUI.Button (new Rect(590, Screen.height/2 - 100, 512, 64), string.Empty, OptionsCust[1]);
			
			//Ne box
			GUI.Button (new Rect(590, Screen.height/2 - 40, 512, 64), string.Empty, OptionsCust[9]);
			
			//Anti box
			GUI.Button (new Rect(590, Screen.height/2 + 20, 512, 64), string.Empty, OptionsCust[2]);
			
			// Resolution
			GUI.Button (new Rect(590, Screen.height/2 + 80, 512, 64), string.Empty, OptionsCust[3]);
			
			// Quality Settings
			GUI.Button (new Rect(590, Screen.height/2 + 140, 512, 64), string.Empty, OptionsCust[4]);

			// Default
			if(GUI.Button (new Rect(590, Screen.height/2 + 200, 512, 64), new GUIContent("","b6"), OptionsCust[6]))
			{
				// Restores the three volumes set in Start and turns the AOB flag off. The
				// resolution is left as it is.
				GlobalSound.SEVolume = 0.8f;
				GlobalSound.NEVolume = 0.6f;
				GlobalSound.musicVolume = 0.4f;
				OptionsMenu.AOB = false;
				NewFxScript.selectButV = true;
				
				// The quality level is set from the number of names in QualitySettings.names, with
				// expensive changes applied.
				string[] names = QualitySettings.names;
          	    QualitySettings.SetQualityLevel(names.Length, true);
			}
			
			
			// Options Button-
			if(GUI.Button (new Rect(590, Screen.height/2 + 300, 512, 64), new GUIContent("","b7"), OptionsCust[5]))
			{
				// Returns to the main menu; on the next frame Update blanks the labels and
				// restores the live button art.
				options = false;
				NewFxScript.selectButV = true;
			}
			
			// Some joined boxes woo
			GUI.Button (new Rect(220, Screen.height/2 + 110, 315, 5), string.Empty, whiteCust);
			// Two 5 pixel strips: a horizontal one from x 220 to 535 at height/2 + 110, and a
			// vertical one at x 550 running 385 pixels down from height/2 − 140.
			GUI.Button (new Rect(550, Screen.height/2 - 140, 5, 385), string.Empty, whiteCust);
			
			// Greyed out main menu buttons
			if(GUI.Button (new Rect(80, Screen.height/2 - 160, 512, 64), new GUIContent("","x1"), cust))
			{
			}
			
			// Drawn in the same places as the live main menu buttons but with empty bodies, so
			// clicks do nothing. Their tooltips start with x, which keeps them out of the hover
			// check at the end, so they give no hover feedback.
			if(GUI.Button (new Rect(80, Screen.height/2 , 512, 64), new GUIContent("","x2"), cust2))
			{
			}
			
			if(GUI.Button (new Rect(80, Screen.height/2 + 80, 512, 64), new GUIContent("","x3"), cust3))
			{
			}
			
			if(GUI.Button (new Rect(80, Screen.height/2 + 160, 512, 64), new GUIContent("","x4"), cust4))
			{
			}
			
			// Greyed load button, at the same height/2 − 80 slot as the live one.
			if(GUI.Button (new Rect(80, Screen.height/2 - 80, 512, 64), new GUIContent("","x5"), cust5))
			{
			}
		}
		else
		{
			// New Game
			if(newGame == true)
			{
				// Text Box
				GUI.DrawTexture(new Rect (390, Screen.height/2 - 160, 512, 64), areYouSure, ScaleMode.StretchToFill, true, 10.0f );
				
				// IMS
				if(GUI.Button (new Rect(660, Screen.height/2 - 165, 64, 64), new GUIContent("","b18"), yes))
				{
					// Confirming runs the full reset: PlayerPrefs keys get their starting values,
					// matching static fields are set, and the scene fades to StoryIntro. The
					// confirm and cancel buttons are declared before the start button, so they
					// receive the click first.
					PlayerPrefs.SetInt("ActComp", 0);
					PlayerPrefs.SetFloat("activeOTU", 0f);
					PlayerPrefs.SetFloat("OTU1", 0f);
					PlayerPrefs.SetFloat("OTU2", 0f);
					PlayerPrefs.SetFloat("OTU3", 0f);
					PlayerPrefs.SetFloat("OTU4", 0f);
					PlayerPrefs.SetFloat("OTU5", 0f);
					// Raised for NewFxScript to read.
					NewFxScript.newGame = true;
					
					// Fetched before the writes and used only at the end. If the component is
					// missing, GetComponent returns null and the FadeOut call throws after all the
					// writes, leaving execute[0] unset.
					FadeInScriptNew fadeIn = (FadeInScriptNew)gameObject.GetComponent(typeof(FadeInScriptNew));
					// Cleared as part of the reset, before any PlayerPrefs writes.
					SlowPlay.snapToCurrent = false;
					
					
					// Marks that a game has been started. From now on the start button asks for
					// confirmation instead of resetting at once.
					PlayerPrefs.SetInt("firstTime", 1);
					
					//Room Number
					PlayerPrefs.SetInt("a1l1",0);
					// Sixteen keys, a1l1 to a4l4, four per act, all set to 0.
					PlayerPrefs.SetInt("a1l2",0);
					PlayerPrefs.SetInt("a1l3",0);
					PlayerPrefs.SetInt("a1l4",0);
					PlayerPrefs.SetInt("a2l1",0);
					PlayerPrefs.SetInt("a2l2",0);
					PlayerPrefs.SetInt("a2l3",0);
					PlayerPrefs.SetInt("a2l4",0);
					PlayerPrefs.SetInt("a3l1",0);
					PlayerPrefs.SetInt("a3l2",0);
					PlayerPrefs.SetInt("a3l3",0);
					PlayerPrefs.SetInt("a3l4",0);
					PlayerPrefs.SetInt("a4l1",0);
					PlayerPrefs.SetInt("a4l2",0);
					PlayerPrefs.SetInt("a4l3",0);
					PlayerPrefs.SetInt("a4l4",0);
						
					//pup
					PlayerPrefs.SetInt("PU0",0);
					// Nineteen PU keys, PU0 to PU18, all set to 0.
					PlayerPrefs.SetInt("PU1",0);
					PlayerPrefs.SetInt("PU2",0);
					PlayerPrefs.SetInt("PU3",0);
					PlayerPrefs.SetInt("PU4",0);
					PlayerPrefs.SetInt("PU5",0);
					PlayerPrefs.SetInt("PU6",0);
					PlayerPrefs.SetInt("PU7",0);
					PlayerPrefs.SetInt("PU8",0);
					PlayerPrefs.SetInt("PU9",0);
					PlayerPrefs.SetInt("PU10",0);
					PlayerPrefs.SetInt("PU11",0);
					PlayerPrefs.SetInt("PU12",0);
					PlayerPrefs.SetInt("PU13",0);
					PlayerPrefs.SetInt("PU14",0);
					PlayerPrefs.SetInt("PU15",0);
					PlayerPrefs.SetInt("PU16",0);
					PlayerPrefs.SetInt("PU17",0);
					PlayerPrefs.SetInt("PU18",0);
					
					//Start
					PlayerPrefs.SetInt("Start",0);
					
					//MonsterSpawn
					PlayerPrefs.SetInt("MON0",0);
					// Fifteen MON keys, MON0 to MON14. Just above, Start is set to 0, which greys
					// the load button and blocks loading until other code sets it back to 1.
					PlayerPrefs.SetInt("MON1",0);
					PlayerPrefs.SetInt("MON2",0);
					PlayerPrefs.SetInt("MON3",0);
					PlayerPrefs.SetInt("MON4",0);
					PlayerPrefs.SetInt("MON5",0);
					PlayerPrefs.SetInt("MON6",0);
					PlayerPrefs.SetInt("MON7",0);
					PlayerPrefs.SetInt("MON8",0);
					PlayerPrefs.SetInt("MON9",0);
					PlayerPrefs.SetInt("MON10",0);
					PlayerPrefs.SetInt("MON11",0);
					PlayerPrefs.SetInt("MON12",0);
					PlayerPrefs.SetInt("MON13",0);
					PlayerPrefs.SetInt("MON14",0);
					
					//Act Load
					PlayerPrefs.SetInt("actLoad",0);
					
					// Starting player stats, stored as floats: 10 maximum and current health, 0.1
					// experience, speed 3.41, damage 1, fire rate 0.499 and range 0.3875. The same
					// numbers are written to the static Player fields further down, so the two
					// copies agree.
					PlayerPrefs.SetFloat("MaxHP",10);
					PlayerPrefs.SetFloat("curHP",10);
					PlayerPrefs.SetFloat("exp",0.1f);
					PlayerPrefs.SetFloat("lvl",0);
					PlayerPrefs.SetFloat("speed",3.41f);
					PlayerPrefs.SetFloat("damage",1);
					PlayerPrefs.SetFloat("fireRate",0.499f);
					PlayerPrefs.SetFloat("rangey",0.3875f);
					PlayerPrefs.SetFloat("dung",0);
					PlayerPrefs.SetFloat("key",0);
					PlayerPrefs.SetFloat("coin",0);
					PlayerPrefs.SetFloat("score", 0f);
					// Gun slots and the remaining counters all start at 0.
					PlayerPrefs.SetFloat("gun1", 0);
					PlayerPrefs.SetFloat("gun2", 0);
					PlayerPrefs.SetFloat("gun3", 0);
					PlayerPrefs.SetFloat("rethp",0);
					PlayerPrefs.SetFloat("hpp",0);
					PlayerPrefs.SetFloat("retdm",0);
					PlayerPrefs.SetFloat("retfr",0);
					PlayerPrefs.SetFloat("hii",0);
					PlayerPrefs.SetFloat("stats",0);
					PlayerPrefs.SetFloat("lifesteal",0);
					PlayerPrefs.SetFloat("spi",0f);
					PlayerPrefs.SetFloat("hgs",0f);
					PlayerPrefs.SetFloat("OTP1",0f);
					PlayerPrefs.SetFloat("OTP2",0f);
					PlayerPrefs.SetFloat("OTP3",0f);
					PlayerPrefs.SetFloat("newbb",0f);
					PlayerPrefs.SetFloat("oneP",0f);
					PlayerPrefs.SetFloat("twoP",0f);
					PlayerPrefs.SetFloat("threeP",0f);
					PlayerPrefs.SetFloat("fourP",0f);
					PlayerPrefs.SetFloat("fiveP",0f);
					
					// The three curAm keys start at 0; PowerUpCarryRing gets the same zeros
					// further down.
					PlayerPrefs.SetFloat("curAm1",0f);
					PlayerPrefs.SetFloat("curAm2",0f);
					PlayerPrefs.SetFloat("curAm3",0f);
					
					PlayerPrefs.SetFloat("oneA",0f);
					PlayerPrefs.SetFloat("twoA",0f);
					PlayerPrefs.SetFloat("threeA",0f);
					PlayerPrefs.SetFloat("fourA",0f);
					PlayerPrefs.SetFloat("fiveA",0f);
					
					
					// The five tier keys and ArmTier start at 0; PowerUpCraftingTwo and FlipArmour
					// read them back below.
					PlayerPrefs.SetInt("tier1", 0);
                    PlayerPrefs.SetInt("tier2", 0);
                    PlayerPrefs.SetInt("tier3", 0);
                    PlayerPrefs.SetInt("tier4", 0);
                    PlayerPrefs.SetInt("tier5", 0);
					PlayerPrefs.SetFloat("ArmTier", 0f);
					
					// Armour set, armour health and armour maximum health start at 0;
					// ArmourOnPlane and Player read them back below.
					PlayerPrefs.SetInt("armSet", 0);
					PlayerPrefs.SetFloat("armHP", 0f);
					PlayerPrefs.SetFloat("armMHP", 0f);
					
					PlayerPrefs.SetFloat("tempAD",0f);
					PlayerPrefs.SetFloat("tempAHP",0f);
					PlayerPrefs.SetFloat("tempAR",0f);
					PlayerPrefs.SetFloat("tempAFR",0f);
					PlayerPrefs.SetFloat("tempSP",0f);
					
					// The five AD keys start at 0 and are read back into the matching Player
					// fields below.
					PlayerPrefs.SetFloat("ADDam", 0);
					PlayerPrefs.SetFloat("ADHpa", 0);
					PlayerPrefs.SetFloat("ADSp", 0);
					PlayerPrefs.SetFloat("ADFr", 0);
					PlayerPrefs.SetFloat("ADRan", 0);
					
					// Shop states: PStr starts at 1 while PCrStr, ACrStr and AStr start at 0. The
					// mix of int and float keys matters, because each is read back with the getter
					// of the same type.
					PlayerPrefs.SetFloat("PCrStr", 0);
					PlayerPrefs.SetInt("PStr", 1);
					
					PlayerPrefs.SetFloat("ACrStr", 0);
					
					PlayerPrefs.SetFloat("AStr", 0);
					
					PlayerPrefs.SetInt("nar", 0);
					
					PlayerPrefs.SetFloat("armDam", 0);
					PlayerPrefs.SetFloat("armHpA", 0);
					PlayerPrefs.SetFloat("armSp", 0);
					PlayerPrefs.SetFloat("armRan", 0);
					PlayerPrefs.SetFloat("armFr", 0);
					
					// The three active keys start at −1 rather than 0.
					PlayerPrefs.SetFloat("active1", -1);
					PlayerPrefs.SetFloat("active2", -1);
					PlayerPrefs.SetFloat("active3", -1);
					
					// Twenty ammo keys start at 0 and are read back into the UICharacter ammo
					// fields below.
					PlayerPrefs.SetFloat("ammo1", 0);
					PlayerPrefs.SetFloat("ammo2", 0);
					PlayerPrefs.SetFloat("ammo3", 0);
					PlayerPrefs.SetFloat("ammo4", 0);
					PlayerPrefs.SetFloat("ammo5", 0);
					PlayerPrefs.SetFloat("ammo6", 0);
					PlayerPrefs.SetFloat("ammo7", 0);
					PlayerPrefs.SetFloat("ammo8", 0);
					PlayerPrefs.SetFloat("ammo9", 0);
					PlayerPrefs.SetFloat("ammo10", 0);
					PlayerPrefs.SetFloat("ammo11", 0);
					PlayerPrefs.SetFloat("ammo12", 0);
					PlayerPrefs.SetFloat("ammo13", 0);
					PlayerPrefs.SetFloat("ammo14", 0);
					PlayerPrefs.SetFloat("ammo15", 0);
					PlayerPrefs.SetFloat("ammo16", 0);
					PlayerPrefs.SetFloat("ammo17", 0);
					PlayerPrefs.SetFloat("ammo18", 0);
					PlayerPrefs.SetFloat("ammo19", 0);
					PlayerPrefs.SetFloat("ammo20", 0);
					
					// Twenty P keys, oneP to twentyP, set to 0. The first five were also written
					// earlier in this block with the same value.
					PlayerPrefs.SetFloat("oneP",0f);
					PlayerPrefs.SetFloat("twoP",0f);
					PlayerPrefs.SetFloat("threeP",0f);
					PlayerPrefs.SetFloat("fourP",0f);
					PlayerPrefs.SetFloat("fiveP",0f);
					PlayerPrefs.SetFloat("sixP",0f);
					PlayerPrefs.SetFloat("sevenP",0f);
					PlayerPrefs.SetFloat("eightP",0f);
					PlayerPrefs.SetFloat("nineP",0f);
					PlayerPrefs.SetFloat("tenP",0f);
					PlayerPrefs.SetFloat("elevenP",0f);
					PlayerPrefs.SetFloat("twelveP",0f);
					PlayerPrefs.SetFloat("thirteenP",0f);
					PlayerPrefs.SetFloat("fourteenP",0f);
					PlayerPrefs.SetFloat("fifteenP",0f);
					PlayerPrefs.SetFloat("sixteenP",0f);
					PlayerPrefs.SetFloat("seventeenP",0f);
					PlayerPrefs.SetFloat("eighteenP",0f);
					PlayerPrefs.SetFloat("nineteenP",0f);
					PlayerPrefs.SetFloat("twentyP",0f);
					
					// The OTU keys are written again with the same zeros as at the top of the
					// block.
					PlayerPrefs.SetFloat("activeOTU", 0f);
					PlayerPrefs.SetFloat("OTU1", 0f);
					PlayerPrefs.SetFloat("OTU2", 0f);
					PlayerPrefs.SetFloat("OTU3", 0f);
					PlayerPrefs.SetFloat("OTU4", 0f);
					PlayerPrefs.SetFloat("OTU5", 0f);
					
					PlayerPrefs.SetInt("PSSpent",0);
					
					PlayerPrefs.SetInt("Comp", 0);
					PlayerPrefs.SetInt("sample", 0);
					PlayerPrefs.SetInt("oneTime",0);
					
					
				
				
					// The narP, narC and narM keys start at 0, next to the nar key set above.
					PlayerPrefs.SetInt("narP",0);
					PlayerPrefs.SetInt("narC",0);
					PlayerPrefs.SetInt("narM",0);
					
					// Nineteen pup keys start at 0; the nested loop after them clears 361 more
					// keys, 19 sets of 19. Example: set 3, entry 7 writes P3theArr7, while set 1
					// has no prefix and writes theArr7.
					PlayerPrefs.SetFloat("pup1",0f);
					PlayerPrefs.SetFloat("pup2",0f);
					PlayerPrefs.SetFloat("pup3",0f);
					PlayerPrefs.SetFloat("pup4",0f);
					PlayerPrefs.SetFloat("pup5",0f);
					PlayerPrefs.SetFloat("pup6",0f);
					PlayerPrefs.SetFloat("pup7",0f);
					PlayerPrefs.SetFloat("pup8",0f);
					PlayerPrefs.SetFloat("pup9",0f);
					PlayerPrefs.SetFloat("pup10",0f);
					PlayerPrefs.SetFloat("pup11",0f);
					PlayerPrefs.SetFloat("pup12",0f);
					PlayerPrefs.SetFloat("pup13",0f);
					PlayerPrefs.SetFloat("pup14",0f);
					PlayerPrefs.SetFloat("pup15",0f);
					PlayerPrefs.SetFloat("pup16",0f);
					PlayerPrefs.SetFloat("pup17",0f);
					PlayerPrefs.SetFloat("pup18",0f);
					PlayerPrefs.SetFloat("pup19",0f);
					// The crafted sets: theArr1 to theArr19, then P2theArr1 to P19theArr19.
					for (int set = 1; set <= 19; set++)
						for (int entry = 1; entry <= 19; entry++)
							PlayerPrefs.SetFloat((set == 1 ? "" : "P" + set) + "theArr" + entry, 0f);
					
						// story
					PlayerPrefs.SetInt("AC",0);
					
 					// From here on, the static fields used by the game classes are synced with the
 					// values just written. Some are set to literals and others are read back from
 					// PlayerPrefs. The read-backs must come after the writes above, or they would
 					// pick up the old save's values.
 					UICharacter.activeOTU = PlayerPrefs.GetFloat("activeOTU") ;
                    UICharacter.OTU1 = PlayerPrefs.GetFloat("OTU1");
                    UICharacter.OTU2 = PlayerPrefs.GetFloat("OTU2");
                    UICharacter.OTU3 = PlayerPrefs.GetFloat("OTU3");
                    UICharacter.OTU4 = PlayerPrefs.GetFloat("OTU4");
                    UICharacter.OTU5 = PlayerPrefs.GetFloat("OTU5");
                    // The tier fields are zeroed here and read back from PlayerPrefs further down;
                    // both give 0.
                    PowerUpCraftingTwo.tier1 = 0;
                    PowerUpCraftingTwo.tier2 = 0;
                    PowerUpCraftingTwo.tier3 = 0;
                    PowerUpCraftingTwo.tier4 = 0;
                    PowerUpCraftingTwo.tier5 = 0;

                    // PowerUpCarryRing's twenty P counters, five A counters and three curAm values
                    // are set to 0 directly, matching the keys written above.
                    PowerUpCarryRing.oneP = 0;
                    PowerUpCarryRing.twoP = 0;
                    PowerUpCarryRing.threeP = 0;
                    PowerUpCarryRing.fourP = 0;
                    PowerUpCarryRing.fiveP = 0;
                    PowerUpCarryRing.sixP = 0;
                    PowerUpCarryRing.sevenP = 0;
                    PowerUpCarryRing.eightP = 0;
                    PowerUpCarryRing.nineP = 0;
                    PowerUpCarryRing.tenP = 0;
                    PowerUpCarryRing.elevenP = 0;
                    PowerUpCarryRing.twelveP = 0;
                    PowerUpCarryRing.thirteenP = 0;
                    PowerUpCarryRing.fourteenP = 0;
                    PowerUpCarryRing.fifteenP = 0;
                    PowerUpCarryRing.sixteenP = 0;
                    PowerUpCarryRing.seventeenP = 0;
                    PowerUpCarryRing.eighteenP = 0;
                    PowerUpCarryRing.nineteenP = 0;
                    PowerUpCarryRing.twentyP = 0;
                    
                    PowerUpCarryRing.oneA = 0;
                    PowerUpCarryRing.twoA = 0;
                    PowerUpCarryRing.threeA = 0;
                    PowerUpCarryRing.fourA = 0;
                    PowerUpCarryRing.fiveA = 0;

                    PowerUpCarryRing.curAm1 = 0;
                    PowerUpCarryRing.curAm2 = 0;
                    PowerUpCarryRing.curAm3 = 0;

                    // GunSystem's three OTP fields match the OTP keys zeroed above.
                    GunSystem.OTP1 = 0;
                    GunSystem.OTP2 = 0;
                    GunSystem.OTP3 = 0;

                    // Literal copies of the starting stats written to PlayerPrefs above; the dung
                    // key maps to dunglvl. Changing one copy without the other would make a fresh
                    // game and its saved state differ.
                    Player.maxHP = 10;
                    Player.curHP = 10;
                    Player.exp = 0.1f;
                    Player.lvl = 0;
                    Player.speed = 3.41f;
                    Player.damage = 1;
                    Player.fireRate = 0.499f;
                    Player.rangey = 0.3875f;
                    Player.dunglvl = 0;
                    Player.key = 0;
                    Player.coin = 0;

                    // The pup keys are stored as floats, while PUPCraftingStore holds ints, so
                    // each is read with GetFloat and truncated toward zero. Here every key was
                    // just set to 0, so every field gets 0.
                    PUPCraftingStore.Pup1 = (int)PlayerPrefs.GetFloat("pup1");
                    PUPCraftingStore.Pup2 = (int)PlayerPrefs.GetFloat("pup2");
                    PUPCraftingStore.Pup3 = (int)PlayerPrefs.GetFloat("pup3");
                    PUPCraftingStore.Pup4 = (int)PlayerPrefs.GetFloat("pup4");
                    PUPCraftingStore.Pup5 = (int)PlayerPrefs.GetFloat("pup5");
                    PUPCraftingStore.Pup6 = (int)PlayerPrefs.GetFloat("pup6");
                    PUPCraftingStore.Pup7 = (int)PlayerPrefs.GetFloat("pup7");
                    PUPCraftingStore.Pup8 = (int)PlayerPrefs.GetFloat("pup8");
                    PUPCraftingStore.Pup9 = (int)PlayerPrefs.GetFloat("pup9");
                    PUPCraftingStore.Pup10 = (int)PlayerPrefs.GetFloat("pup10");
                    PUPCraftingStore.Pup11 = (int)PlayerPrefs.GetFloat("pup11");
                    PUPCraftingStore.Pup12 = (int)PlayerPrefs.GetFloat("pup12");
                    PUPCraftingStore.Pup13 = (int)PlayerPrefs.GetFloat("pup13");
                    PUPCraftingStore.Pup14 = (int)PlayerPrefs.GetFloat("pup14");
                    PUPCraftingStore.Pup15 = (int)PlayerPrefs.GetFloat("pup15");
                    PUPCraftingStore.Pup16 = (int)PlayerPrefs.GetFloat("pup16");
                    PUPCraftingStore.Pup17 = (int)PlayerPrefs.GetFloat("pup17");
                    PUPCraftingStore.Pup18 = (int)PlayerPrefs.GetFloat("pup18");
                    PUPCraftingStore.Pup19 = (int)PlayerPrefs.GetFloat("pup19");
                    // The first of the 19 crafted sets, whose keys have no prefix. These reads
                    // rely on the loop above having cleared the same names.
                    PUPCraftingStore.theArr1 = (int)PlayerPrefs.GetFloat("theArr1");
                    PUPCraftingStore.theArr2 = (int)PlayerPrefs.GetFloat("theArr2");
                    PUPCraftingStore.theArr3 = (int)PlayerPrefs.GetFloat("theArr3");
                    PUPCraftingStore.theArr4 = (int)PlayerPrefs.GetFloat("theArr4");
                    PUPCraftingStore.theArr5 = (int)PlayerPrefs.GetFloat("theArr5");
                    PUPCraftingStore.theArr6 = (int)PlayerPrefs.GetFloat("theArr6");
                    PUPCraftingStore.theArr7 = (int)PlayerPrefs.GetFloat("theArr7");
                    PUPCraftingStore.theArr8 = (int)PlayerPrefs.GetFloat("theArr8");
                    PUPCraftingStore.theArr9 = (int)PlayerPrefs.GetFloat("theArr9");
                    PUPCraftingStore.theArr10 = (int)PlayerPrefs.GetFloat("theArr10");
                    PUPCraftingStore.theArr11 = (int)PlayerPrefs.GetFloat("theArr11");
                    PUPCraftingStore.theArr12 = (int)PlayerPrefs.GetFloat("theArr12");
                    PUPCraftingStore.theArr13 = (int)PlayerPrefs.GetFloat("theArr13");
                    PUPCraftingStore.theArr14 = (int)PlayerPrefs.GetFloat("theArr14");
                    PUPCraftingStore.theArr15 = (int)PlayerPrefs.GetFloat("theArr15");
                    PUPCraftingStore.theArr16 = (int)PlayerPrefs.GetFloat("theArr16");
                    PUPCraftingStore.theArr17 = (int)PlayerPrefs.GetFloat("theArr17");
                    PUPCraftingStore.theArr18 = (int)PlayerPrefs.GetFloat("theArr18");
                    PUPCraftingStore.theArr19 = (int)PlayerPrefs.GetFloat("theArr19");
                    // Sets 2 to 19 follow the same pattern, with the set number after P. Example:
                    // field P2theArr5 reads key P2theArr5.
                    PUPCraftingStore.P2theArr1 = (int)PlayerPrefs.GetFloat("P2theArr1");
                    PUPCraftingStore.P2theArr2 = (int)PlayerPrefs.GetFloat("P2theArr2");
                    PUPCraftingStore.P2theArr3 = (int)PlayerPrefs.GetFloat("P2theArr3");
                    PUPCraftingStore.P2theArr4 = (int)PlayerPrefs.GetFloat("P2theArr4");
                    PUPCraftingStore.P2theArr5 = (int)PlayerPrefs.GetFloat("P2theArr5");
                    PUPCraftingStore.P2theArr6 = (int)PlayerPrefs.GetFloat("P2theArr6");
                    PUPCraftingStore.P2theArr7 = (int)PlayerPrefs.GetFloat("P2theArr7");
                    PUPCraftingStore.P2theArr8 = (int)PlayerPrefs.GetFloat("P2theArr8");
                    PUPCraftingStore.P2theArr9 = (int)PlayerPrefs.GetFloat("P2theArr9");
                    PUPCraftingStore.P2theArr10 = (int)PlayerPrefs.GetFloat("P2theArr10");
                    PUPCraftingStore.P2theArr11 = (int)PlayerPrefs.GetFloat("P2theArr11");
                    PUPCraftingStore.P2theArr12 = (int)PlayerPrefs.GetFloat("P2theArr12");
                    PUPCraftingStore.P2theArr13 = (int)PlayerPrefs.GetFloat("P2theArr13");
                    PUPCraftingStore.P2theArr14 = (int)PlayerPrefs.GetFloat("P2theArr14");
                    PUPCraftingStore.P2theArr15 = (int)PlayerPrefs.GetFloat("P2theArr15");
                    PUPCraftingStore.P2theArr16 = (int)PlayerPrefs.GetFloat("P2theArr16");
                    PUPCraftingStore.P2theArr17 = (int)PlayerPrefs.GetFloat("P2theArr17");
                    PUPCraftingStore.P2theArr18 = (int)PlayerPrefs.GetFloat("P2theArr18");
                    PUPCraftingStore.P2theArr19 = (int)PlayerPrefs.GetFloat("P2theArr19");
                    PUPCraftingStore.P3theArr1 = (int)PlayerPrefs.GetFloat("P3theArr1");
                    PUPCraftingStore.P3theArr2 = (int)PlayerPrefs.GetFloat("P3theArr2");
                    PUPCraftingStore.P3theArr3 = (int)PlayerPrefs.GetFloat("P3theArr3");
                    PUPCraftingStore.P3theArr4 = (int)PlayerPrefs.GetFloat("P3theArr4");
                    PUPCraftingStore.P3theArr5 = (int)PlayerPrefs.GetFloat("P3theArr5");
                    PUPCraftingStore.P3theArr6 = (int)PlayerPrefs.GetFloat("P3theArr6");
                    PUPCraftingStore.P3theArr7 = (int)PlayerPrefs.GetFloat("P3theArr7");
                    PUPCraftingStore.P3theArr8 = (int)PlayerPrefs.GetFloat("P3theArr8");
                    PUPCraftingStore.P3theArr9 = (int)PlayerPrefs.GetFloat("P3theArr9");
                    PUPCraftingStore.P3theArr10 = (int)PlayerPrefs.GetFloat("P3theArr10");
                    PUPCraftingStore.P3theArr11 = (int)PlayerPrefs.GetFloat("P3theArr11");
                    PUPCraftingStore.P3theArr12 = (int)PlayerPrefs.GetFloat("P3theArr12");
                    PUPCraftingStore.P3theArr13 = (int)PlayerPrefs.GetFloat("P3theArr13");
                    PUPCraftingStore.P3theArr14 = (int)PlayerPrefs.GetFloat("P3theArr14");
                    PUPCraftingStore.P3theArr15 = (int)PlayerPrefs.GetFloat("P3theArr15");
                    PUPCraftingStore.P3theArr16 = (int)PlayerPrefs.GetFloat("P3theArr16");
                    PUPCraftingStore.P3theArr17 = (int)PlayerPrefs.GetFloat("P3theArr17");
                    PUPCraftingStore.P3theArr18 = (int)PlayerPrefs.GetFloat("P3theArr18");
                    PUPCraftingStore.P3theArr19 = (int)PlayerPrefs.GetFloat("P3theArr19");
                    PUPCraftingStore.P4theArr1 = (int)PlayerPrefs.GetFloat("P4theArr1");
                    PUPCraftingStore.P4theArr2 = (int)PlayerPrefs.GetFloat("P4theArr2");
                    PUPCraftingStore.P4theArr3 = (int)PlayerPrefs.GetFloat("P4theArr3");
                    PUPCraftingStore.P4theArr4 = (int)PlayerPrefs.GetFloat("P4theArr4");
                    PUPCraftingStore.P4theArr5 = (int)PlayerPrefs.GetFloat("P4theArr5");
                    PUPCraftingStore.P4theArr6 = (int)PlayerPrefs.GetFloat("P4theArr6");
                    PUPCraftingStore.P4theArr7 = (int)PlayerPrefs.GetFloat("P4theArr7");
                    PUPCraftingStore.P4theArr8 = (int)PlayerPrefs.GetFloat("P4theArr8");
                    PUPCraftingStore.P4theArr9 = (int)PlayerPrefs.GetFloat("P4theArr9");
                    PUPCraftingStore.P4theArr10 = (int)PlayerPrefs.GetFloat("P4theArr10");
                    PUPCraftingStore.P4theArr11 = (int)PlayerPrefs.GetFloat("P4theArr11");
                    PUPCraftingStore.P4theArr12 = (int)PlayerPrefs.GetFloat("P4theArr12");
                    PUPCraftingStore.P4theArr13 = (int)PlayerPrefs.GetFloat("P4theArr13");
                    PUPCraftingStore.P4theArr14 = (int)PlayerPrefs.GetFloat("P4theArr14");
                    PUPCraftingStore.P4theArr15 = (int)PlayerPrefs.GetFloat("P4theArr15");
                    PUPCraftingStore.P4theArr16 = (int)PlayerPrefs.GetFloat("P4theArr16");
                    PUPCraftingStore.P4theArr17 = (int)PlayerPrefs.GetFloat("P4theArr17");
                    PUPCraftingStore.P4theArr18 = (int)PlayerPrefs.GetFloat("P4theArr18");
                    PUPCraftingStore.P4theArr19 = (int)PlayerPrefs.GetFloat("P4theArr19");
                    PUPCraftingStore.P5theArr1 = (int)PlayerPrefs.GetFloat("P5theArr1");
                    PUPCraftingStore.P5theArr2 = (int)PlayerPrefs.GetFloat("P5theArr2");
                    PUPCraftingStore.P5theArr3 = (int)PlayerPrefs.GetFloat("P5theArr3");
                    PUPCraftingStore.P5theArr4 = (int)PlayerPrefs.GetFloat("P5theArr4");
                    PUPCraftingStore.P5theArr5 = (int)PlayerPrefs.GetFloat("P5theArr5");
                    PUPCraftingStore.P5theArr6 = (int)PlayerPrefs.GetFloat("P5theArr6");
                    PUPCraftingStore.P5theArr7 = (int)PlayerPrefs.GetFloat("P5theArr7");
                    PUPCraftingStore.P5theArr8 = (int)PlayerPrefs.GetFloat("P5theArr8");
                    PUPCraftingStore.P5theArr9 = (int)PlayerPrefs.GetFloat("P5theArr9");
                    PUPCraftingStore.P5theArr10 = (int)PlayerPrefs.GetFloat("P5theArr10");
                    PUPCraftingStore.P5theArr11 = (int)PlayerPrefs.GetFloat("P5theArr11");
                    PUPCraftingStore.P5theArr12 = (int)PlayerPrefs.GetFloat("P5theArr12");
                    PUPCraftingStore.P5theArr13 = (int)PlayerPrefs.GetFloat("P5theArr13");
                    PUPCraftingStore.P5theArr14 = (int)PlayerPrefs.GetFloat("P5theArr14");
                    PUPCraftingStore.P5theArr15 = (int)PlayerPrefs.GetFloat("P5theArr15");
                    PUPCraftingStore.P5theArr16 = (int)PlayerPrefs.GetFloat("P5theArr16");
                    PUPCraftingStore.P5theArr17 = (int)PlayerPrefs.GetFloat("P5theArr17");
                    PUPCraftingStore.P5theArr18 = (int)PlayerPrefs.GetFloat("P5theArr18");
                    PUPCraftingStore.P5theArr19 = (int)PlayerPrefs.GetFloat("P5theArr19");
                    PUPCraftingStore.P6theArr1 = (int)PlayerPrefs.GetFloat("P6theArr1");
                    PUPCraftingStore.P6theArr2 = (int)PlayerPrefs.GetFloat("P6theArr2");
                    PUPCraftingStore.P6theArr3 = (int)PlayerPrefs.GetFloat("P6theArr3");
                    PUPCraftingStore.P6theArr4 = (int)PlayerPrefs.GetFloat("P6theArr4");
                    PUPCraftingStore.P6theArr5 = (int)PlayerPrefs.GetFloat("P6theArr5");
                    PUPCraftingStore.P6theArr6 = (int)PlayerPrefs.GetFloat("P6theArr6");
                    PUPCraftingStore.P6theArr7 = (int)PlayerPrefs.GetFloat("P6theArr7");
                    PUPCraftingStore.P6theArr8 = (int)PlayerPrefs.GetFloat("P6theArr8");
                    PUPCraftingStore.P6theArr9 = (int)PlayerPrefs.GetFloat("P6theArr9");
                    PUPCraftingStore.P6theArr10 = (int)PlayerPrefs.GetFloat("P6theArr10");
                    PUPCraftingStore.P6theArr11 = (int)PlayerPrefs.GetFloat("P6theArr11");
                    PUPCraftingStore.P6theArr12 = (int)PlayerPrefs.GetFloat("P6theArr12");
                    PUPCraftingStore.P6theArr13 = (int)PlayerPrefs.GetFloat("P6theArr13");
                    PUPCraftingStore.P6theArr14 = (int)PlayerPrefs.GetFloat("P6theArr14");
                    PUPCraftingStore.P6theArr15 = (int)PlayerPrefs.GetFloat("P6theArr15");
                    PUPCraftingStore.P6theArr16 = (int)PlayerPrefs.GetFloat("P6theArr16");
                    PUPCraftingStore.P6theArr17 = (int)PlayerPrefs.GetFloat("P6theArr17");
                    PUPCraftingStore.P6theArr18 = (int)PlayerPrefs.GetFloat("P6theArr18");
                    PUPCraftingStore.P6theArr19 = (int)PlayerPrefs.GetFloat("P6theArr19");
                    PUPCraftingStore.P7theArr1 = (int)PlayerPrefs.GetFloat("P7theArr1");
                    PUPCraftingStore.P7theArr2 = (int)PlayerPrefs.GetFloat("P7theArr2");
                    PUPCraftingStore.P7theArr3 = (int)PlayerPrefs.GetFloat("P7theArr3");
                    PUPCraftingStore.P7theArr4 = (int)PlayerPrefs.GetFloat("P7theArr4");
                    PUPCraftingStore.P7theArr5 = (int)PlayerPrefs.GetFloat("P7theArr5");
                    PUPCraftingStore.P7theArr6 = (int)PlayerPrefs.GetFloat("P7theArr6");
                    PUPCraftingStore.P7theArr7 = (int)PlayerPrefs.GetFloat("P7theArr7");
                    PUPCraftingStore.P7theArr8 = (int)PlayerPrefs.GetFloat("P7theArr8");
                    PUPCraftingStore.P7theArr9 = (int)PlayerPrefs.GetFloat("P7theArr9");
                    PUPCraftingStore.P7theArr10 = (int)PlayerPrefs.GetFloat("P7theArr10");
                    PUPCraftingStore.P7theArr11 = (int)PlayerPrefs.GetFloat("P7theArr11");
                    PUPCraftingStore.P7theArr12 = (int)PlayerPrefs.GetFloat("P7theArr12");
                    PUPCraftingStore.P7theArr13 = (int)PlayerPrefs.GetFloat("P7theArr13");
                    PUPCraftingStore.P7theArr14 = (int)PlayerPrefs.GetFloat("P7theArr14");
                    PUPCraftingStore.P7theArr15 = (int)PlayerPrefs.GetFloat("P7theArr15");
                    PUPCraftingStore.P7theArr16 = (int)PlayerPrefs.GetFloat("P7theArr16");
                    PUPCraftingStore.P7theArr17 = (int)PlayerPrefs.GetFloat("P7theArr17");
                    PUPCraftingStore.P7theArr18 = (int)PlayerPrefs.GetFloat("P7theArr18");
                    PUPCraftingStore.P7theArr19 = (int)PlayerPrefs.GetFloat("P7theArr19");
                    PUPCraftingStore.P8theArr1 = (int)PlayerPrefs.GetFloat("P8theArr1");
                    PUPCraftingStore.P8theArr2 = (int)PlayerPrefs.GetFloat("P8theArr2");
                    PUPCraftingStore.P8theArr3 = (int)PlayerPrefs.GetFloat("P8theArr3");
                    PUPCraftingStore.P8theArr4 = (int)PlayerPrefs.GetFloat("P8theArr4");
                    PUPCraftingStore.P8theArr5 = (int)PlayerPrefs.GetFloat("P8theArr5");
                    PUPCraftingStore.P8theArr6 = (int)PlayerPrefs.GetFloat("P8theArr6");
                    PUPCraftingStore.P8theArr7 = (int)PlayerPrefs.GetFloat("P8theArr7");
                    PUPCraftingStore.P8theArr8 = (int)PlayerPrefs.GetFloat("P8theArr8");
                    PUPCraftingStore.P8theArr9 = (int)PlayerPrefs.GetFloat("P8theArr9");
                    PUPCraftingStore.P8theArr10 = (int)PlayerPrefs.GetFloat("P8theArr10");
                    PUPCraftingStore.P8theArr11 = (int)PlayerPrefs.GetFloat("P8theArr11");
                    PUPCraftingStore.P8theArr12 = (int)PlayerPrefs.GetFloat("P8theArr12");
                    PUPCraftingStore.P8theArr13 = (int)PlayerPrefs.GetFloat("P8theArr13");
                    PUPCraftingStore.P8theArr14 = (int)PlayerPrefs.GetFloat("P8theArr14");
                    PUPCraftingStore.P8theArr15 = (int)PlayerPrefs.GetFloat("P8theArr15");
                    PUPCraftingStore.P8theArr16 = (int)PlayerPrefs.GetFloat("P8theArr16");
                    PUPCraftingStore.P8theArr17 = (int)PlayerPrefs.GetFloat("P8theArr17");
                    PUPCraftingStore.P8theArr18 = (int)PlayerPrefs.GetFloat("P8theArr18");
                    PUPCraftingStore.P8theArr19 = (int)PlayerPrefs.GetFloat("P8theArr19");
                    PUPCraftingStore.P9theArr1 = (int)PlayerPrefs.GetFloat("P9theArr1");
                    PUPCraftingStore.P9theArr2 = (int)PlayerPrefs.GetFloat("P9theArr2");
                    PUPCraftingStore.P9theArr3 = (int)PlayerPrefs.GetFloat("P9theArr3");
                    PUPCraftingStore.P9theArr4 = (int)PlayerPrefs.GetFloat("P9theArr4");
                    PUPCraftingStore.P9theArr5 = (int)PlayerPrefs.GetFloat("P9theArr5");
                    PUPCraftingStore.P9theArr6 = (int)PlayerPrefs.GetFloat("P9theArr6");
                    PUPCraftingStore.P9theArr7 = (int)PlayerPrefs.GetFloat("P9theArr7");
                    PUPCraftingStore.P9theArr8 = (int)PlayerPrefs.GetFloat("P9theArr8");
                    PUPCraftingStore.P9theArr9 = (int)PlayerPrefs.GetFloat("P9theArr9");
                    PUPCraftingStore.P9theArr10 = (int)PlayerPrefs.GetFloat("P9theArr10");
                    PUPCraftingStore.P9theArr11 = (int)PlayerPrefs.GetFloat("P9theArr11");
                    PUPCraftingStore.P9theArr12 = (int)PlayerPrefs.GetFloat("P9theArr12");
                    PUPCraftingStore.P9theArr13 = (int)PlayerPrefs.GetFloat("P9theArr13");
                    PUPCraftingStore.P9theArr14 = (int)PlayerPrefs.GetFloat("P9theArr14");
                    PUPCraftingStore.P9theArr15 = (int)PlayerPrefs.GetFloat("P9theArr15");
                    PUPCraftingStore.P9theArr16 = (int)PlayerPrefs.GetFloat("P9theArr16");
                    PUPCraftingStore.P9theArr17 = (int)PlayerPrefs.GetFloat("P9theArr17");
                    PUPCraftingStore.P9theArr18 = (int)PlayerPrefs.GetFloat("P9theArr18");
                    PUPCraftingStore.P9theArr19 = (int)PlayerPrefs.GetFloat("P9theArr19");
                    // Set 10 continues the same pattern; the prefix is now two digits, P10,
                    // matching the keys the loop writes for set = 10.
                    PUPCraftingStore.P10theArr1 = (int)PlayerPrefs.GetFloat("P10theArr1");
                    PUPCraftingStore.P10theArr2 = (int)PlayerPrefs.GetFloat("P10theArr2");
                    PUPCraftingStore.P10theArr3 = (int)PlayerPrefs.GetFloat("P10theArr3");
                    PUPCraftingStore.P10theArr4 = (int)PlayerPrefs.GetFloat("P10theArr4");
                    PUPCraftingStore.P10theArr5 = (int)PlayerPrefs.GetFloat("P10theArr5");
                    PUPCraftingStore.P10theArr6 = (int)PlayerPrefs.GetFloat("P10theArr6");
                    PUPCraftingStore.P10theArr7 = (int)PlayerPrefs.GetFloat("P10theArr7");
                    PUPCraftingStore.P10theArr8 = (int)PlayerPrefs.GetFloat("P10theArr8");
                    PUPCraftingStore.P10theArr9 = (int)PlayerPrefs.GetFloat("P10theArr9");
                    PUPCraftingStore.P10theArr10 = (int)PlayerPrefs.GetFloat("P10theArr10");
                    PUPCraftingStore.P10theArr11 = (int)PlayerPrefs.GetFloat("P10theArr11");
                    PUPCraftingStore.P10theArr12 = (int)PlayerPrefs.GetFloat("P10theArr12");
                    PUPCraftingStore.P10theArr13 = (int)PlayerPrefs.GetFloat("P10theArr13");
                    PUPCraftingStore.P10theArr14 = (int)PlayerPrefs.GetFloat("P10theArr14");
                    PUPCraftingStore.P10theArr15 = (int)PlayerPrefs.GetFloat("P10theArr15");
                    PUPCraftingStore.P10theArr16 = (int)PlayerPrefs.GetFloat("P10theArr16");
                    PUPCraftingStore.P10theArr17 = (int)PlayerPrefs.GetFloat("P10theArr17");
                    PUPCraftingStore.P10theArr18 = (int)PlayerPrefs.GetFloat("P10theArr18");
                    PUPCraftingStore.P10theArr19 = (int)PlayerPrefs.GetFloat("P10theArr19");
                    PUPCraftingStore.P11theArr1 = (int)PlayerPrefs.GetFloat("P11theArr1");
                    PUPCraftingStore.P11theArr2 = (int)PlayerPrefs.GetFloat("P11theArr2");
                    PUPCraftingStore.P11theArr3 = (int)PlayerPrefs.GetFloat("P11theArr3");
                    PUPCraftingStore.P11theArr4 = (int)PlayerPrefs.GetFloat("P11theArr4");
                    PUPCraftingStore.P11theArr5 = (int)PlayerPrefs.GetFloat("P11theArr5");
                    PUPCraftingStore.P11theArr6 = (int)PlayerPrefs.GetFloat("P11theArr6");
                    PUPCraftingStore.P11theArr7 = (int)PlayerPrefs.GetFloat("P11theArr7");
                    PUPCraftingStore.P11theArr8 = (int)PlayerPrefs.GetFloat("P11theArr8");
                    PUPCraftingStore.P11theArr9 = (int)PlayerPrefs.GetFloat("P11theArr9");
                    PUPCraftingStore.P11theArr10 = (int)PlayerPrefs.GetFloat("P11theArr10");
                    PUPCraftingStore.P11theArr11 = (int)PlayerPrefs.GetFloat("P11theArr11");
                    PUPCraftingStore.P11theArr12 = (int)PlayerPrefs.GetFloat("P11theArr12");
                    PUPCraftingStore.P11theArr13 = (int)PlayerPrefs.GetFloat("P11theArr13");
                    PUPCraftingStore.P11theArr14 = (int)PlayerPrefs.GetFloat("P11theArr14");
                    PUPCraftingStore.P11theArr15 = (int)PlayerPrefs.GetFloat("P11theArr15");
                    PUPCraftingStore.P11theArr16 = (int)PlayerPrefs.GetFloat("P11theArr16");
                    PUPCraftingStore.P11theArr17 = (int)PlayerPrefs.GetFloat("P11theArr17");
                    PUPCraftingStore.P11theArr18 = (int)PlayerPrefs.GetFloat("P11theArr18");
                    PUPCraftingStore.P11theArr19 = (int)PlayerPrefs.GetFloat("P11theArr19");
                    PUPCraftingStore.P12theArr1 = (int)PlayerPrefs.GetFloat("P12theArr1");
                    PUPCraftingStore.P12theArr2 = (int)PlayerPrefs.GetFloat("P12theArr2");
                    PUPCraftingStore.P12theArr3 = (int)PlayerPrefs.GetFloat("P12theArr3");
                    PUPCraftingStore.P12theArr4 = (int)PlayerPrefs.GetFloat("P12theArr4");
                    PUPCraftingStore.P12theArr5 = (int)PlayerPrefs.GetFloat("P12theArr5");
                    PUPCraftingStore.P12theArr6 = (int)PlayerPrefs.GetFloat("P12theArr6");
                    PUPCraftingStore.P12theArr7 = (int)PlayerPrefs.GetFloat("P12theArr7");
                    PUPCraftingStore.P12theArr8 = (int)PlayerPrefs.GetFloat("P12theArr8");
                    PUPCraftingStore.P12theArr9 = (int)PlayerPrefs.GetFloat("P12theArr9");
                    PUPCraftingStore.P12theArr10 = (int)PlayerPrefs.GetFloat("P12theArr10");
                    PUPCraftingStore.P12theArr11 = (int)PlayerPrefs.GetFloat("P12theArr11");
                    PUPCraftingStore.P12theArr12 = (int)PlayerPrefs.GetFloat("P12theArr12");
                    PUPCraftingStore.P12theArr13 = (int)PlayerPrefs.GetFloat("P12theArr13");
                    PUPCraftingStore.P12theArr14 = (int)PlayerPrefs.GetFloat("P12theArr14");
                    PUPCraftingStore.P12theArr15 = (int)PlayerPrefs.GetFloat("P12theArr15");
                    PUPCraftingStore.P12theArr16 = (int)PlayerPrefs.GetFloat("P12theArr16");
                    PUPCraftingStore.P12theArr17 = (int)PlayerPrefs.GetFloat("P12theArr17");
                    PUPCraftingStore.P12theArr18 = (int)PlayerPrefs.GetFloat("P12theArr18");
                    PUPCraftingStore.P12theArr19 = (int)PlayerPrefs.GetFloat("P12theArr19");
                    PUPCraftingStore.P13theArr1 = (int)PlayerPrefs.GetFloat("P13theArr1");
                    PUPCraftingStore.P13theArr2 = (int)PlayerPrefs.GetFloat("P13theArr2");
                    PUPCraftingStore.P13theArr3 = (int)PlayerPrefs.GetFloat("P13theArr3");
                    PUPCraftingStore.P13theArr4 = (int)PlayerPrefs.GetFloat("P13theArr4");
                    PUPCraftingStore.P13theArr5 = (int)PlayerPrefs.GetFloat("P13theArr5");
                    PUPCraftingStore.P13theArr6 = (int)PlayerPrefs.GetFloat("P13theArr6");
                    PUPCraftingStore.P13theArr7 = (int)PlayerPrefs.GetFloat("P13theArr7");
                    PUPCraftingStore.P13theArr8 = (int)PlayerPrefs.GetFloat("P13theArr8");
                    PUPCraftingStore.P13theArr9 = (int)PlayerPrefs.GetFloat("P13theArr9");
                    PUPCraftingStore.P13theArr10 = (int)PlayerPrefs.GetFloat("P13theArr10");
                    PUPCraftingStore.P13theArr11 = (int)PlayerPrefs.GetFloat("P13theArr11");
                    PUPCraftingStore.P13theArr12 = (int)PlayerPrefs.GetFloat("P13theArr12");
                    PUPCraftingStore.P13theArr13 = (int)PlayerPrefs.GetFloat("P13theArr13");
                    PUPCraftingStore.P13theArr14 = (int)PlayerPrefs.GetFloat("P13theArr14");
                    PUPCraftingStore.P13theArr15 = (int)PlayerPrefs.GetFloat("P13theArr15");
                    PUPCraftingStore.P13theArr16 = (int)PlayerPrefs.GetFloat("P13theArr16");
                    PUPCraftingStore.P13theArr17 = (int)PlayerPrefs.GetFloat("P13theArr17");
                    PUPCraftingStore.P13theArr18 = (int)PlayerPrefs.GetFloat("P13theArr18");
                    PUPCraftingStore.P13theArr19 = (int)PlayerPrefs.GetFloat("P13theArr19");
                    PUPCraftingStore.P14theArr1 = (int)PlayerPrefs.GetFloat("P14theArr1");
                    PUPCraftingStore.P14theArr2 = (int)PlayerPrefs.GetFloat("P14theArr2");
                    PUPCraftingStore.P14theArr3 = (int)PlayerPrefs.GetFloat("P14theArr3");
                    PUPCraftingStore.P14theArr4 = (int)PlayerPrefs.GetFloat("P14theArr4");
                    PUPCraftingStore.P14theArr5 = (int)PlayerPrefs.GetFloat("P14theArr5");
                    PUPCraftingStore.P14theArr6 = (int)PlayerPrefs.GetFloat("P14theArr6");
                    PUPCraftingStore.P14theArr7 = (int)PlayerPrefs.GetFloat("P14theArr7");
                    PUPCraftingStore.P14theArr8 = (int)PlayerPrefs.GetFloat("P14theArr8");
                    PUPCraftingStore.P14theArr9 = (int)PlayerPrefs.GetFloat("P14theArr9");
                    PUPCraftingStore.P14theArr10 = (int)PlayerPrefs.GetFloat("P14theArr10");
                    PUPCraftingStore.P14theArr11 = (int)PlayerPrefs.GetFloat("P14theArr11");
                    PUPCraftingStore.P14theArr12 = (int)PlayerPrefs.GetFloat("P14theArr12");
                    PUPCraftingStore.P14theArr13 = (int)PlayerPrefs.GetFloat("P14theArr13");
                    PUPCraftingStore.P14theArr14 = (int)PlayerPrefs.GetFloat("P14theArr14");
                    PUPCraftingStore.P14theArr15 = (int)PlayerPrefs.GetFloat("P14theArr15");
                    PUPCraftingStore.P14theArr16 = (int)PlayerPrefs.GetFloat("P14theArr16");
                    PUPCraftingStore.P14theArr17 = (int)PlayerPrefs.GetFloat("P14theArr17");
                    PUPCraftingStore.P14theArr18 = (int)PlayerPrefs.GetFloat("P14theArr18");
                    PUPCraftingStore.P14theArr19 = (int)PlayerPrefs.GetFloat("P14theArr19");
                    PUPCraftingStore.P15theArr1 = (int)PlayerPrefs.GetFloat("P15theArr1");
                    PUPCraftingStore.P15theArr2 = (int)PlayerPrefs.GetFloat("P15theArr2");
                    PUPCraftingStore.P15theArr3 = (int)PlayerPrefs.GetFloat("P15theArr3");
                    PUPCraftingStore.P15theArr4 = (int)PlayerPrefs.GetFloat("P15theArr4");
                    PUPCraftingStore.P15theArr5 = (int)PlayerPrefs.GetFloat("P15theArr5");
                    PUPCraftingStore.P15theArr6 = (int)PlayerPrefs.GetFloat("P15theArr6");
                    PUPCraftingStore.P15theArr7 = (int)PlayerPrefs.GetFloat("P15theArr7");
                    PUPCraftingStore.P15theArr8 = (int)PlayerPrefs.GetFloat("P15theArr8");
                    PUPCraftingStore.P15theArr9 = (int)PlayerPrefs.GetFloat("P15theArr9");
                    PUPCraftingStore.P15theArr10 = (int)PlayerPrefs.GetFloat("P15theArr10");
                    PUPCraftingStore.P15theArr11 = (int)PlayerPrefs.GetFloat("P15theArr11");
                    PUPCraftingStore.P15theArr12 = (int)PlayerPrefs.GetFloat("P15theArr12");
                    PUPCraftingStore.P15theArr13 = (int)PlayerPrefs.GetFloat("P15theArr13");
                    PUPCraftingStore.P15theArr14 = (int)PlayerPrefs.GetFloat("P15theArr14");
                    PUPCraftingStore.P15theArr15 = (int)PlayerPrefs.GetFloat("P15theArr15");
                    PUPCraftingStore.P15theArr16 = (int)PlayerPrefs.GetFloat("P15theArr16");
                    PUPCraftingStore.P15theArr17 = (int)PlayerPrefs.GetFloat("P15theArr17");
                    PUPCraftingStore.P15theArr18 = (int)PlayerPrefs.GetFloat("P15theArr18");
                    PUPCraftingStore.P15theArr19 = (int)PlayerPrefs.GetFloat("P15theArr19");
                    PUPCraftingStore.P16theArr1 = (int)PlayerPrefs.GetFloat("P16theArr1");
                    PUPCraftingStore.P16theArr2 = (int)PlayerPrefs.GetFloat("P16theArr2");
                    PUPCraftingStore.P16theArr3 = (int)PlayerPrefs.GetFloat("P16theArr3");
                    PUPCraftingStore.P16theArr4 = (int)PlayerPrefs.GetFloat("P16theArr4");
                    PUPCraftingStore.P16theArr5 = (int)PlayerPrefs.GetFloat("P16theArr5");
                    PUPCraftingStore.P16theArr6 = (int)PlayerPrefs.GetFloat("P16theArr6");
                    PUPCraftingStore.P16theArr7 = (int)PlayerPrefs.GetFloat("P16theArr7");
                    PUPCraftingStore.P16theArr8 = (int)PlayerPrefs.GetFloat("P16theArr8");
                    PUPCraftingStore.P16theArr9 = (int)PlayerPrefs.GetFloat("P16theArr9");
                    PUPCraftingStore.P16theArr10 = (int)PlayerPrefs.GetFloat("P16theArr10");
                    PUPCraftingStore.P16theArr11 = (int)PlayerPrefs.GetFloat("P16theArr11");
                    PUPCraftingStore.P16theArr12 = (int)PlayerPrefs.GetFloat("P16theArr12");
                    PUPCraftingStore.P16theArr13 = (int)PlayerPrefs.GetFloat("P16theArr13");
                    PUPCraftingStore.P16theArr14 = (int)PlayerPrefs.GetFloat("P16theArr14");
                    PUPCraftingStore.P16theArr15 = (int)PlayerPrefs.GetFloat("P16theArr15");
                    PUPCraftingStore.P16theArr16 = (int)PlayerPrefs.GetFloat("P16theArr16");
                    PUPCraftingStore.P16theArr17 = (int)PlayerPrefs.GetFloat("P16theArr17");
                    PUPCraftingStore.P16theArr18 = (int)PlayerPrefs.GetFloat("P16theArr18");
                    PUPCraftingStore.P16theArr19 = (int)PlayerPrefs.GetFloat("P16theArr19");
                    PUPCraftingStore.P17theArr1 = (int)PlayerPrefs.GetFloat("P17theArr1");
                    PUPCraftingStore.P17theArr2 = (int)PlayerPrefs.GetFloat("P17theArr2");
                    PUPCraftingStore.P17theArr3 = (int)PlayerPrefs.GetFloat("P17theArr3");
                    PUPCraftingStore.P17theArr4 = (int)PlayerPrefs.GetFloat("P17theArr4");
                    PUPCraftingStore.P17theArr5 = (int)PlayerPrefs.GetFloat("P17theArr5");
                    PUPCraftingStore.P17theArr6 = (int)PlayerPrefs.GetFloat("P17theArr6");
                    PUPCraftingStore.P17theArr7 = (int)PlayerPrefs.GetFloat("P17theArr7");
                    PUPCraftingStore.P17theArr8 = (int)PlayerPrefs.GetFloat("P17theArr8");
                    PUPCraftingStore.P17theArr9 = (int)PlayerPrefs.GetFloat("P17theArr9");
                    PUPCraftingStore.P17theArr10 = (int)PlayerPrefs.GetFloat("P17theArr10");
                    PUPCraftingStore.P17theArr11 = (int)PlayerPrefs.GetFloat("P17theArr11");
                    PUPCraftingStore.P17theArr12 = (int)PlayerPrefs.GetFloat("P17theArr12");
                    PUPCraftingStore.P17theArr13 = (int)PlayerPrefs.GetFloat("P17theArr13");
                    PUPCraftingStore.P17theArr14 = (int)PlayerPrefs.GetFloat("P17theArr14");
                    PUPCraftingStore.P17theArr15 = (int)PlayerPrefs.GetFloat("P17theArr15");
                    PUPCraftingStore.P17theArr16 = (int)PlayerPrefs.GetFloat("P17theArr16");
                    PUPCraftingStore.P17theArr17 = (int)PlayerPrefs.GetFloat("P17theArr17");
                    PUPCraftingStore.P17theArr18 = (int)PlayerPrefs.GetFloat("P17theArr18");
                    PUPCraftingStore.P17theArr19 = (int)PlayerPrefs.GetFloat("P17theArr19");
                    PUPCraftingStore.P18theArr1 = (int)PlayerPrefs.GetFloat("P18theArr1");
                    PUPCraftingStore.P18theArr2 = (int)PlayerPrefs.GetFloat("P18theArr2");
                    PUPCraftingStore.P18theArr3 = (int)PlayerPrefs.GetFloat("P18theArr3");
                    PUPCraftingStore.P18theArr4 = (int)PlayerPrefs.GetFloat("P18theArr4");
                    PUPCraftingStore.P18theArr5 = (int)PlayerPrefs.GetFloat("P18theArr5");
                    PUPCraftingStore.P18theArr6 = (int)PlayerPrefs.GetFloat("P18theArr6");
                    PUPCraftingStore.P18theArr7 = (int)PlayerPrefs.GetFloat("P18theArr7");
                    PUPCraftingStore.P18theArr8 = (int)PlayerPrefs.GetFloat("P18theArr8");
                    PUPCraftingStore.P18theArr9 = (int)PlayerPrefs.GetFloat("P18theArr9");
                    PUPCraftingStore.P18theArr10 = (int)PlayerPrefs.GetFloat("P18theArr10");
                    PUPCraftingStore.P18theArr11 = (int)PlayerPrefs.GetFloat("P18theArr11");
                    PUPCraftingStore.P18theArr12 = (int)PlayerPrefs.GetFloat("P18theArr12");
                    PUPCraftingStore.P18theArr13 = (int)PlayerPrefs.GetFloat("P18theArr13");
                    PUPCraftingStore.P18theArr14 = (int)PlayerPrefs.GetFloat("P18theArr14");
                    PUPCraftingStore.P18theArr15 = (int)PlayerPrefs.GetFloat("P18theArr15");
                    PUPCraftingStore.P18theArr16 = (int)PlayerPrefs.GetFloat("P18theArr16");
                    PUPCraftingStore.P18theArr17 = (int)PlayerPrefs.GetFloat("P18theArr17");
                    PUPCraftingStore.P18theArr18 = (int)PlayerPrefs.GetFloat("P18theArr18");
                    PUPCraftingStore.P18theArr19 = (int)PlayerPrefs.GetFloat("P18theArr19");
                    PUPCraftingStore.P19theArr1 = (int)PlayerPrefs.GetFloat("P19theArr1");
                    PUPCraftingStore.P19theArr2 = (int)PlayerPrefs.GetFloat("P19theArr2");
                    PUPCraftingStore.P19theArr3 = (int)PlayerPrefs.GetFloat("P19theArr3");
                    PUPCraftingStore.P19theArr4 = (int)PlayerPrefs.GetFloat("P19theArr4");
                    PUPCraftingStore.P19theArr5 = (int)PlayerPrefs.GetFloat("P19theArr5");
                    PUPCraftingStore.P19theArr6 = (int)PlayerPrefs.GetFloat("P19theArr6");
                    PUPCraftingStore.P19theArr7 = (int)PlayerPrefs.GetFloat("P19theArr7");
                    PUPCraftingStore.P19theArr8 = (int)PlayerPrefs.GetFloat("P19theArr8");
                    PUPCraftingStore.P19theArr9 = (int)PlayerPrefs.GetFloat("P19theArr9");
                    PUPCraftingStore.P19theArr10 = (int)PlayerPrefs.GetFloat("P19theArr10");
                    PUPCraftingStore.P19theArr11 = (int)PlayerPrefs.GetFloat("P19theArr11");
                    PUPCraftingStore.P19theArr12 = (int)PlayerPrefs.GetFloat("P19theArr12");
                    PUPCraftingStore.P19theArr13 = (int)PlayerPrefs.GetFloat("P19theArr13");
                    PUPCraftingStore.P19theArr14 = (int)PlayerPrefs.GetFloat("P19theArr14");
                    PUPCraftingStore.P19theArr15 = (int)PlayerPrefs.GetFloat("P19theArr15");
                    PUPCraftingStore.P19theArr16 = (int)PlayerPrefs.GetFloat("P19theArr16");
                    PUPCraftingStore.P19theArr17 = (int)PlayerPrefs.GetFloat("P19theArr17");
                    PUPCraftingStore.P19theArr18 = (int)PlayerPrefs.GetFloat("P19theArr18");
                    PUPCraftingStore.P19theArr19 = (int)PlayerPrefs.GetFloat("P19theArr19");
                    
                    // Read back as ints, because the tier keys were written with SetInt; reading
                    // them with GetFloat would return the default instead.
                    PowerUpCraftingTwo.tier1 = PlayerPrefs.GetInt("tier1");
                    PowerUpCraftingTwo.tier2 = PlayerPrefs.GetInt("tier2");
                    PowerUpCraftingTwo.tier3 = PlayerPrefs.GetInt("tier3");
                    PowerUpCraftingTwo.tier4 = PlayerPrefs.GetInt("tier4");
                    PowerUpCraftingTwo.tier5 = PlayerPrefs.GetInt("tier5");

                    // The twenty ammo values are copied from the float keys written above, all 0.
                    UICharacter.ammo1 = PlayerPrefs.GetFloat("ammo1");
                    UICharacter.ammo2 = PlayerPrefs.GetFloat("ammo2");
                    UICharacter.ammo3 = PlayerPrefs.GetFloat("ammo3");
                    UICharacter.ammo4 = PlayerPrefs.GetFloat("ammo4");
                    UICharacter.ammo5 = PlayerPrefs.GetFloat("ammo5");
                    UICharacter.ammo6 = PlayerPrefs.GetFloat("ammo6");
                    UICharacter.ammo7 = PlayerPrefs.GetFloat("ammo7");
                    UICharacter.ammo8 = PlayerPrefs.GetFloat("ammo8");
                    UICharacter.ammo9 = PlayerPrefs.GetFloat("ammo9");
                    UICharacter.ammo10 = PlayerPrefs.GetFloat("ammo10");
                    UICharacter.ammo11 = PlayerPrefs.GetFloat("ammo11");
                    UICharacter.ammo12 = PlayerPrefs.GetFloat("ammo12");
                    UICharacter.ammo13 = PlayerPrefs.GetFloat("ammo13");
                    UICharacter.ammo14 = PlayerPrefs.GetFloat("ammo14");
                    UICharacter.ammo15 = PlayerPrefs.GetFloat("ammo15");
                    UICharacter.ammo16 = PlayerPrefs.GetFloat("ammo16");
                    UICharacter.ammo17 = PlayerPrefs.GetFloat("ammo17");
                    UICharacter.ammo18 = PlayerPrefs.GetFloat("ammo18");
                    UICharacter.ammo19 = PlayerPrefs.GetFloat("ammo19");
                    UICharacter.ammo20 = PlayerPrefs.GetFloat("ammo20");

                    // armSet is an int key and the two armour health values are float keys,
                    // matching how each was written.
                    ArmourOnPlane.armSet = PlayerPrefs.GetInt("armSet");
                    Player.armHP = PlayerPrefs.GetFloat("armHP");
                    Player.armMHP = PlayerPrefs.GetFloat("armMHP");

                    // The five temp values are read back into Player, all 0.
                    Player.tempAD = PlayerPrefs.GetFloat("tempAD");
                    Player.tempAHP = PlayerPrefs.GetFloat("tempAHP");
                    Player.tempAR = PlayerPrefs.GetFloat("tempAR");
                    Player.tempAFR = PlayerPrefs.GetFloat("tempAFR");
                    Player.tempSP = PlayerPrefs.GetFloat("tempSP");

                    // The five AD values are read back into Player, all 0.
                    Player.ADDam = PlayerPrefs.GetFloat("ADDam");
                    Player.ADHpa = PlayerPrefs.GetFloat("ADHpa");
                    Player.ADSp = PlayerPrefs.GetFloat("ADSp");
                    Player.ADFr = PlayerPrefs.GetFloat("ADFr");
                    Player.ADRan = PlayerPrefs.GetFloat("ADRan");

                    // ArmTier, AStr, ACrStr and PCrStr were written as floats and PStr as an int,
                    // so PowerUpShop gets 1 and the other four get 0. ActualArmourShop.ShopState
                    // truncates its float to an int.
                    FlipArmour.tier = PlayerPrefs.GetFloat("ArmTier");
                    ActualArmourShop.ShopState = (int)PlayerPrefs.GetFloat("AStr");
                    PowerUpCraftingTwo.state = PlayerPrefs.GetFloat("ACrStr");
                    PUPCraftingStore.shopState = PlayerPrefs.GetFloat("PCrStr");
                    PowerUpShop.shopState = PlayerPrefs.GetInt("PStr");
					
					// Starts a one second fade and arms execute[0]. Update counts the same second
					// and then loads StoryIntro, so the scene changes once the screen has faded.
					fadeIn.FadeOut(1.0f);
					execute[0] = true;
				}
				
				// No No Touch
				if(GUI.Button (new Rect(760, Screen.height/2 - 165, 64, 64), new GUIContent("","b19"), no))
				{
					// Closes the dialog without touching any save data.
					newGame = false;
				}
			}
			// start
			if(GUI.Button (new Rect(80, Screen.height/2 - 160, 512, 64), new GUIContent("","b1"), cust))
			{
				// On a fresh save, firstTime is not 1 because GetInt returns 0 for a missing key,
				// so the reset runs at once. After any reset, firstTime is 1 and the press only
				// opens the confirm dialog.
				if(PlayerPrefs.GetInt("firstTime") == 1)
				{
					// The big decision.
					newGame = true;
					// Are you sure?
					// Yes                   No
				}
				else
				{
					// The same reset as the confirm button, key for key and field for field. A
					// change to one copy has to be made to the other, or a confirmed new game and
					// a first new game would start from different states.
					PlayerPrefs.SetInt("ActComp", 0);
					PlayerPrefs.SetFloat("activeOTU", 0f);
					PlayerPrefs.SetFloat("OTU1", 0f);
					PlayerPrefs.SetFloat("OTU2", 0f);
					PlayerPrefs.SetFloat("OTU3", 0f);
					PlayerPrefs.SetFloat("OTU4", 0f);
					PlayerPrefs.SetFloat("OTU5", 0f);
					NewFxScript.newGame = true;
					
					// Same component lookup as in the confirm path; a missing component fails only
					// at the FadeOut call, after all the writes.
					FadeInScriptNew fadeIn = (FadeInScriptNew)gameObject.GetComponent(typeof(FadeInScriptNew));
					SlowPlay.snapToCurrent = false;
					
					
					// Set here too, so the next start press goes through the confirm dialog.
					PlayerPrefs.SetInt("firstTime", 1);
					
					//Room Number
					PlayerPrefs.SetInt("a1l1",0);
					PlayerPrefs.SetInt("a1l2",0);
					PlayerPrefs.SetInt("a1l3",0);
					PlayerPrefs.SetInt("a1l4",0);
					PlayerPrefs.SetInt("a2l1",0);
					PlayerPrefs.SetInt("a2l2",0);
					PlayerPrefs.SetInt("a2l3",0);
					PlayerPrefs.SetInt("a2l4",0);
					PlayerPrefs.SetInt("a3l1",0);
					PlayerPrefs.SetInt("a3l2",0);
					PlayerPrefs.SetInt("a3l3",0);
					PlayerPrefs.SetInt("a3l4",0);
					PlayerPrefs.SetInt("a4l1",0);
					PlayerPrefs.SetInt("a4l2",0);
					PlayerPrefs.SetInt("a4l3",0);
					PlayerPrefs.SetInt("a4l4",0);
						
					//pup
					PlayerPrefs.SetInt("PU0",0);
					PlayerPrefs.SetInt("PU1",0);
					PlayerPrefs.SetInt("PU2",0);
					PlayerPrefs.SetInt("PU3",0);
					PlayerPrefs.SetInt("PU4",0);
					PlayerPrefs.SetInt("PU5",0);
					PlayerPrefs.SetInt("PU6",0);
					PlayerPrefs.SetInt("PU7",0);
					PlayerPrefs.SetInt("PU8",0);
					PlayerPrefs.SetInt("PU9",0);
					PlayerPrefs.SetInt("PU10",0);
					PlayerPrefs.SetInt("PU11",0);
					PlayerPrefs.SetInt("PU12",0);
					PlayerPrefs.SetInt("PU13",0);
					PlayerPrefs.SetInt("PU14",0);
					PlayerPrefs.SetInt("PU15",0);
					PlayerPrefs.SetInt("PU16",0);
					PlayerPrefs.SetInt("PU17",0);
					PlayerPrefs.SetInt("PU18",0);
					
					//Start
					PlayerPrefs.SetInt("Start",0);
					
					//MonsterSpawn
					PlayerPrefs.SetInt("MON0",0);
					PlayerPrefs.SetInt("MON1",0);
					PlayerPrefs.SetInt("MON2",0);
					PlayerPrefs.SetInt("MON3",0);
					PlayerPrefs.SetInt("MON4",0);
					PlayerPrefs.SetInt("MON5",0);
					PlayerPrefs.SetInt("MON6",0);
					PlayerPrefs.SetInt("MON7",0);
					PlayerPrefs.SetInt("MON8",0);
					PlayerPrefs.SetInt("MON9",0);
					PlayerPrefs.SetInt("MON10",0);
					PlayerPrefs.SetInt("MON11",0);
					PlayerPrefs.SetInt("MON12",0);
					PlayerPrefs.SetInt("MON13",0);
					PlayerPrefs.SetInt("MON14",0);
					
					//Act Load
					PlayerPrefs.SetInt("actLoad",0);
					
					// The same starting stats as the confirm path: 10 health, 0.1 experience,
					// speed 3.41, damage 1, fire rate 0.499 and range 0.3875.
					PlayerPrefs.SetFloat("MaxHP",10);
					PlayerPrefs.SetFloat("curHP",10);
					PlayerPrefs.SetFloat("exp",0.1f);
					PlayerPrefs.SetFloat("lvl",0);
					PlayerPrefs.SetFloat("speed",3.41f);
					PlayerPrefs.SetFloat("damage",1);
					PlayerPrefs.SetFloat("fireRate",0.499f);
					PlayerPrefs.SetFloat("rangey",0.3875f);
					PlayerPrefs.SetFloat("dung",0);
					PlayerPrefs.SetFloat("key",0);
					PlayerPrefs.SetFloat("coin",0);
					PlayerPrefs.SetFloat("score", 0f);
					PlayerPrefs.SetFloat("gun1", 0);
					PlayerPrefs.SetFloat("gun2", 0);
					PlayerPrefs.SetFloat("gun3", 0);
					PlayerPrefs.SetFloat("rethp",0);
					PlayerPrefs.SetFloat("hpp",0);
					PlayerPrefs.SetFloat("retdm",0);
					PlayerPrefs.SetFloat("retfr",0);
					PlayerPrefs.SetFloat("hii",0);
					PlayerPrefs.SetFloat("stats",0);
					PlayerPrefs.SetFloat("lifesteal",0);
					PlayerPrefs.SetFloat("spi",0f);
					PlayerPrefs.SetFloat("hgs",0f);
					PlayerPrefs.SetFloat("OTP1",0f);
					PlayerPrefs.SetFloat("OTP2",0f);
					PlayerPrefs.SetFloat("OTP3",0f);
					PlayerPrefs.SetFloat("newbb",0f);
					PlayerPrefs.SetFloat("oneP",0f);
					PlayerPrefs.SetFloat("twoP",0f);
					PlayerPrefs.SetFloat("threeP",0f);
					PlayerPrefs.SetFloat("fourP",0f);
					PlayerPrefs.SetFloat("fiveP",0f);
					
					PlayerPrefs.SetFloat("curAm1",0f);
					PlayerPrefs.SetFloat("curAm2",0f);
					PlayerPrefs.SetFloat("curAm3",0f);
					
					PlayerPrefs.SetFloat("oneA",0f);
					PlayerPrefs.SetFloat("twoA",0f);
					PlayerPrefs.SetFloat("threeA",0f);
					PlayerPrefs.SetFloat("fourA",0f);
					PlayerPrefs.SetFloat("fiveA",0f);
					
					
					PlayerPrefs.SetInt("tier1", 0);
                    PlayerPrefs.SetInt("tier2", 0);
                    PlayerPrefs.SetInt("tier3", 0);
                    PlayerPrefs.SetInt("tier4", 0);
                    PlayerPrefs.SetInt("tier5", 0);
					PlayerPrefs.SetFloat("ArmTier", 0f);
					
					PlayerPrefs.SetInt("armSet", 0);
					PlayerPrefs.SetFloat("armHP", 0f);
					PlayerPrefs.SetFloat("armMHP", 0f);
					
					PlayerPrefs.SetFloat("tempAD",0f);
					PlayerPrefs.SetFloat("tempAHP",0f);
					PlayerPrefs.SetFloat("tempAR",0f);
					PlayerPrefs.SetFloat("tempAFR",0f);
					PlayerPrefs.SetFloat("tempSP",0f);
					
					PlayerPrefs.SetFloat("ADDam", 0);
					PlayerPrefs.SetFloat("ADHpa", 0);
					PlayerPrefs.SetFloat("ADSp", 0);
					PlayerPrefs.SetFloat("ADFr", 0);
					PlayerPrefs.SetFloat("ADRan", 0);
					
					PlayerPrefs.SetFloat("PCrStr", 0);
					// As in the confirm path, PStr is the only shop state that starts at 1.
					PlayerPrefs.SetInt("PStr", 1);
					
					PlayerPrefs.SetFloat("ACrStr", 0);
					
					PlayerPrefs.SetFloat("AStr", 0);
					
					PlayerPrefs.SetInt("nar", 0);
					
					PlayerPrefs.SetFloat("armDam", 0);
					PlayerPrefs.SetFloat("armHpA", 0);
					PlayerPrefs.SetFloat("armSp", 0);
					PlayerPrefs.SetFloat("armRan", 0);
					PlayerPrefs.SetFloat("armFr", 0);
					
					// The three active keys start at −1 here as well.
					PlayerPrefs.SetFloat("active1", -1);
					PlayerPrefs.SetFloat("active2", -1);
					PlayerPrefs.SetFloat("active3", -1);
					
					PlayerPrefs.SetFloat("ammo1", 0);
					PlayerPrefs.SetFloat("ammo2", 0);
					PlayerPrefs.SetFloat("ammo3", 0);
					PlayerPrefs.SetFloat("ammo4", 0);
					PlayerPrefs.SetFloat("ammo5", 0);
					PlayerPrefs.SetFloat("ammo6", 0);
					PlayerPrefs.SetFloat("ammo7", 0);
					PlayerPrefs.SetFloat("ammo8", 0);
					PlayerPrefs.SetFloat("ammo9", 0);
					PlayerPrefs.SetFloat("ammo10", 0);
					PlayerPrefs.SetFloat("ammo11", 0);
					PlayerPrefs.SetFloat("ammo12", 0);
					PlayerPrefs.SetFloat("ammo13", 0);
					PlayerPrefs.SetFloat("ammo14", 0);
					PlayerPrefs.SetFloat("ammo15", 0);
					PlayerPrefs.SetFloat("ammo16", 0);
					PlayerPrefs.SetFloat("ammo17", 0);
					PlayerPrefs.SetFloat("ammo18", 0);
					PlayerPrefs.SetFloat("ammo19", 0);
					PlayerPrefs.SetFloat("ammo20", 0);
					
					PlayerPrefs.SetFloat("oneP",0f);
					PlayerPrefs.SetFloat("twoP",0f);
					PlayerPrefs.SetFloat("threeP",0f);
					PlayerPrefs.SetFloat("fourP",0f);
					PlayerPrefs.SetFloat("fiveP",0f);
					PlayerPrefs.SetFloat("sixP",0f);
					PlayerPrefs.SetFloat("sevenP",0f);
					PlayerPrefs.SetFloat("eightP",0f);
					PlayerPrefs.SetFloat("nineP",0f);
					PlayerPrefs.SetFloat("tenP",0f);
					PlayerPrefs.SetFloat("elevenP",0f);
					PlayerPrefs.SetFloat("twelveP",0f);
					PlayerPrefs.SetFloat("thirteenP",0f);
					PlayerPrefs.SetFloat("fourteenP",0f);
					PlayerPrefs.SetFloat("fifteenP",0f);
					PlayerPrefs.SetFloat("sixteenP",0f);
					PlayerPrefs.SetFloat("seventeenP",0f);
					PlayerPrefs.SetFloat("eighteenP",0f);
					PlayerPrefs.SetFloat("nineteenP",0f);
					PlayerPrefs.SetFloat("twentyP",0f);
					
					PlayerPrefs.SetFloat("activeOTU", 0f);
					PlayerPrefs.SetFloat("OTU1", 0f);
					PlayerPrefs.SetFloat("OTU2", 0f);
					PlayerPrefs.SetFloat("OTU3", 0f);
					PlayerPrefs.SetFloat("OTU4", 0f);
					PlayerPrefs.SetFloat("OTU5", 0f);
					
					PlayerPrefs.SetInt("PSSpent",0);
					
					PlayerPrefs.SetInt("Comp", 0);
					PlayerPrefs.SetInt("sample", 0);
					PlayerPrefs.SetInt("oneTime",0);
					
					
				
				
					PlayerPrefs.SetInt("narP",0);
					PlayerPrefs.SetInt("narC",0);
					PlayerPrefs.SetInt("narM",0);
					
					PlayerPrefs.SetFloat("pup1",0f);
					PlayerPrefs.SetFloat("pup2",0f);
					PlayerPrefs.SetFloat("pup3",0f);
					PlayerPrefs.SetFloat("pup4",0f);
					PlayerPrefs.SetFloat("pup5",0f);
					PlayerPrefs.SetFloat("pup6",0f);
					PlayerPrefs.SetFloat("pup7",0f);
					PlayerPrefs.SetFloat("pup8",0f);
					PlayerPrefs.SetFloat("pup9",0f);
					PlayerPrefs.SetFloat("pup10",0f);
					PlayerPrefs.SetFloat("pup11",0f);
					PlayerPrefs.SetFloat("pup12",0f);
					PlayerPrefs.SetFloat("pup13",0f);
					PlayerPrefs.SetFloat("pup14",0f);
					PlayerPrefs.SetFloat("pup15",0f);
					PlayerPrefs.SetFloat("pup16",0f);
					PlayerPrefs.SetFloat("pup17",0f);
					PlayerPrefs.SetFloat("pup18",0f);
					PlayerPrefs.SetFloat("pup19",0f);
					// The crafted sets: theArr1 to theArr19, then P2theArr1 to P19theArr19.
					for (int set = 1; set <= 19; set++)
						for (int entry = 1; entry <= 19; entry++)
							PlayerPrefs.SetFloat((set == 1 ? "" : "P" + set) + "theArr" + entry, 0f);
					
						// story
					PlayerPrefs.SetInt("AC",0);
					
 					// The in-memory sync begins here, after every write in this branch, for the
 					// same ordering reason as in the confirm path.
 					UICharacter.activeOTU = PlayerPrefs.GetFloat("activeOTU") ;
                    UICharacter.OTU1 = PlayerPrefs.GetFloat("OTU1");
                    UICharacter.OTU2 = PlayerPrefs.GetFloat("OTU2");
                    UICharacter.OTU3 = PlayerPrefs.GetFloat("OTU3");
                    UICharacter.OTU4 = PlayerPrefs.GetFloat("OTU4");
                    UICharacter.OTU5 = PlayerPrefs.GetFloat("OTU5");
                    PowerUpCraftingTwo.tier1 = 0;
                    PowerUpCraftingTwo.tier2 = 0;
                    PowerUpCraftingTwo.tier3 = 0;
                    PowerUpCraftingTwo.tier4 = 0;
                    PowerUpCraftingTwo.tier5 = 0;

                    PowerUpCarryRing.oneP = 0;
                    PowerUpCarryRing.twoP = 0;
                    PowerUpCarryRing.threeP = 0;
                    PowerUpCarryRing.fourP = 0;
                    PowerUpCarryRing.fiveP = 0;
                    PowerUpCarryRing.sixP = 0;
                    PowerUpCarryRing.sevenP = 0;
                    PowerUpCarryRing.eightP = 0;
                    PowerUpCarryRing.nineP = 0;
                    PowerUpCarryRing.tenP = 0;
                    PowerUpCarryRing.elevenP = 0;
                    PowerUpCarryRing.twelveP = 0;
                    PowerUpCarryRing.thirteenP = 0;
                    PowerUpCarryRing.fourteenP = 0;
                    PowerUpCarryRing.fifteenP = 0;
                    PowerUpCarryRing.sixteenP = 0;
                    PowerUpCarryRing.seventeenP = 0;
                    PowerUpCarryRing.eighteenP = 0;
                    PowerUpCarryRing.nineteenP = 0;
                    PowerUpCarryRing.twentyP = 0;
                    
                    PowerUpCarryRing.oneA = 0;
                    PowerUpCarryRing.twoA = 0;
                    PowerUpCarryRing.threeA = 0;
                    PowerUpCarryRing.fourA = 0;
                    PowerUpCarryRing.fiveA = 0;

                    PowerUpCarryRing.curAm1 = 0;
                    PowerUpCarryRing.curAm2 = 0;
                    PowerUpCarryRing.curAm3 = 0;

                    GunSystem.OTP1 = 0;
                    GunSystem.OTP2 = 0;
                    GunSystem.OTP3 = 0;

                    Player.maxHP = 10;
                    Player.curHP = 10;
                    Player.exp = 0.1f;
                    Player.lvl = 0;
                    Player.speed = 3.41f;
                    Player.damage = 1;
                    Player.fireRate = 0.499f;
                    Player.rangey = 0.3875f;
                    Player.dunglvl = 0;
                    Player.key = 0;
                    Player.coin = 0;

                    // Float keys are truncated to ints; all are 0 after the writes above.
                    PUPCraftingStore.Pup1 = (int)PlayerPrefs.GetFloat("pup1");
                    PUPCraftingStore.Pup2 = (int)PlayerPrefs.GetFloat("pup2");
                    PUPCraftingStore.Pup3 = (int)PlayerPrefs.GetFloat("pup3");
                    PUPCraftingStore.Pup4 = (int)PlayerPrefs.GetFloat("pup4");
                    PUPCraftingStore.Pup5 = (int)PlayerPrefs.GetFloat("pup5");
                    PUPCraftingStore.Pup6 = (int)PlayerPrefs.GetFloat("pup6");
                    PUPCraftingStore.Pup7 = (int)PlayerPrefs.GetFloat("pup7");
                    PUPCraftingStore.Pup8 = (int)PlayerPrefs.GetFloat("pup8");
                    PUPCraftingStore.Pup9 = (int)PlayerPrefs.GetFloat("pup9");
                    PUPCraftingStore.Pup10 = (int)PlayerPrefs.GetFloat("pup10");
                    PUPCraftingStore.Pup11 = (int)PlayerPrefs.GetFloat("pup11");
                    PUPCraftingStore.Pup12 = (int)PlayerPrefs.GetFloat("pup12");
                    PUPCraftingStore.Pup13 = (int)PlayerPrefs.GetFloat("pup13");
                    PUPCraftingStore.Pup14 = (int)PlayerPrefs.GetFloat("pup14");
                    PUPCraftingStore.Pup15 = (int)PlayerPrefs.GetFloat("pup15");
                    PUPCraftingStore.Pup16 = (int)PlayerPrefs.GetFloat("pup16");
                    PUPCraftingStore.Pup17 = (int)PlayerPrefs.GetFloat("pup17");
                    PUPCraftingStore.Pup18 = (int)PlayerPrefs.GetFloat("pup18");
                    PUPCraftingStore.Pup19 = (int)PlayerPrefs.GetFloat("pup19");
                    PUPCraftingStore.theArr1 = (int)PlayerPrefs.GetFloat("theArr1");
                    PUPCraftingStore.theArr2 = (int)PlayerPrefs.GetFloat("theArr2");
                    PUPCraftingStore.theArr3 = (int)PlayerPrefs.GetFloat("theArr3");
                    PUPCraftingStore.theArr4 = (int)PlayerPrefs.GetFloat("theArr4");
                    PUPCraftingStore.theArr5 = (int)PlayerPrefs.GetFloat("theArr5");
                    PUPCraftingStore.theArr6 = (int)PlayerPrefs.GetFloat("theArr6");
                    PUPCraftingStore.theArr7 = (int)PlayerPrefs.GetFloat("theArr7");
                    PUPCraftingStore.theArr8 = (int)PlayerPrefs.GetFloat("theArr8");
                    PUPCraftingStore.theArr9 = (int)PlayerPrefs.GetFloat("theArr9");
                    PUPCraftingStore.theArr10 = (int)PlayerPrefs.GetFloat("theArr10");
                    PUPCraftingStore.theArr11 = (int)PlayerPrefs.GetFloat("theArr11");
                    PUPCraftingStore.theArr12 = (int)PlayerPrefs.GetFloat("theArr12");
                    PUPCraftingStore.theArr13 = (int)PlayerPrefs.GetFloat("theArr13");
                    PUPCraftingStore.theArr14 = (int)PlayerPrefs.GetFloat("theArr14");
                    PUPCraftingStore.theArr15 = (int)PlayerPrefs.GetFloat("theArr15");
                    PUPCraftingStore.theArr16 = (int)PlayerPrefs.GetFloat("theArr16");
                    PUPCraftingStore.theArr17 = (int)PlayerPrefs.GetFloat("theArr17");
                    PUPCraftingStore.theArr18 = (int)PlayerPrefs.GetFloat("theArr18");
                    PUPCraftingStore.theArr19 = (int)PlayerPrefs.GetFloat("theArr19");
                    PUPCraftingStore.P2theArr1 = (int)PlayerPrefs.GetFloat("P2theArr1");
                    PUPCraftingStore.P2theArr2 = (int)PlayerPrefs.GetFloat("P2theArr2");
                    PUPCraftingStore.P2theArr3 = (int)PlayerPrefs.GetFloat("P2theArr3");
                    PUPCraftingStore.P2theArr4 = (int)PlayerPrefs.GetFloat("P2theArr4");
                    PUPCraftingStore.P2theArr5 = (int)PlayerPrefs.GetFloat("P2theArr5");
                    PUPCraftingStore.P2theArr6 = (int)PlayerPrefs.GetFloat("P2theArr6");
                    PUPCraftingStore.P2theArr7 = (int)PlayerPrefs.GetFloat("P2theArr7");
                    PUPCraftingStore.P2theArr8 = (int)PlayerPrefs.GetFloat("P2theArr8");
                    PUPCraftingStore.P2theArr9 = (int)PlayerPrefs.GetFloat("P2theArr9");
                    PUPCraftingStore.P2theArr10 = (int)PlayerPrefs.GetFloat("P2theArr10");
                    PUPCraftingStore.P2theArr11 = (int)PlayerPrefs.GetFloat("P2theArr11");
                    PUPCraftingStore.P2theArr12 = (int)PlayerPrefs.GetFloat("P2theArr12");
                    PUPCraftingStore.P2theArr13 = (int)PlayerPrefs.GetFloat("P2theArr13");
                    PUPCraftingStore.P2theArr14 = (int)PlayerPrefs.GetFloat("P2theArr14");
                    PUPCraftingStore.P2theArr15 = (int)PlayerPrefs.GetFloat("P2theArr15");
                    PUPCraftingStore.P2theArr16 = (int)PlayerPrefs.GetFloat("P2theArr16");
                    PUPCraftingStore.P2theArr17 = (int)PlayerPrefs.GetFloat("P2theArr17");
                    PUPCraftingStore.P2theArr18 = (int)PlayerPrefs.GetFloat("P2theArr18");
                    PUPCraftingStore.P2theArr19 = (int)PlayerPrefs.GetFloat("P2theArr19");
                    PUPCraftingStore.P3theArr1 = (int)PlayerPrefs.GetFloat("P3theArr1");
                    PUPCraftingStore.P3theArr2 = (int)PlayerPrefs.GetFloat("P3theArr2");
                    PUPCraftingStore.P3theArr3 = (int)PlayerPrefs.GetFloat("P3theArr3");
                    PUPCraftingStore.P3theArr4 = (int)PlayerPrefs.GetFloat("P3theArr4");
                    PUPCraftingStore.P3theArr5 = (int)PlayerPrefs.GetFloat("P3theArr5");
                    PUPCraftingStore.P3theArr6 = (int)PlayerPrefs.GetFloat("P3theArr6");
                    PUPCraftingStore.P3theArr7 = (int)PlayerPrefs.GetFloat("P3theArr7");
                    PUPCraftingStore.P3theArr8 = (int)PlayerPrefs.GetFloat("P3theArr8");
                    PUPCraftingStore.P3theArr9 = (int)PlayerPrefs.GetFloat("P3theArr9");
                    PUPCraftingStore.P3theArr10 = (int)PlayerPrefs.GetFloat("P3theArr10");
                    PUPCraftingStore.P3theArr11 = (int)PlayerPrefs.GetFloat("P3theArr11");
                    PUPCraftingStore.P3theArr12 = (int)PlayerPrefs.GetFloat("P3theArr12");
                    PUPCraftingStore.P3theArr13 = (int)PlayerPrefs.GetFloat("P3theArr13");
                    PUPCraftingStore.P3theArr14 = (int)PlayerPrefs.GetFloat("P3theArr14");
                    PUPCraftingStore.P3theArr15 = (int)PlayerPrefs.GetFloat("P3theArr15");
                    PUPCraftingStore.P3theArr16 = (int)PlayerPrefs.GetFloat("P3theArr16");
                    PUPCraftingStore.P3theArr17 = (int)PlayerPrefs.GetFloat("P3theArr17");
                    PUPCraftingStore.P3theArr18 = (int)PlayerPrefs.GetFloat("P3theArr18");
                    PUPCraftingStore.P3theArr19 = (int)PlayerPrefs.GetFloat("P3theArr19");
                    PUPCraftingStore.P4theArr1 = (int)PlayerPrefs.GetFloat("P4theArr1");
                    PUPCraftingStore.P4theArr2 = (int)PlayerPrefs.GetFloat("P4theArr2");
                    PUPCraftingStore.P4theArr3 = (int)PlayerPrefs.GetFloat("P4theArr3");
                    PUPCraftingStore.P4theArr4 = (int)PlayerPrefs.GetFloat("P4theArr4");
                    PUPCraftingStore.P4theArr5 = (int)PlayerPrefs.GetFloat("P4theArr5");
                    PUPCraftingStore.P4theArr6 = (int)PlayerPrefs.GetFloat("P4theArr6");
                    PUPCraftingStore.P4theArr7 = (int)PlayerPrefs.GetFloat("P4theArr7");
                    PUPCraftingStore.P4theArr8 = (int)PlayerPrefs.GetFloat("P4theArr8");
                    PUPCraftingStore.P4theArr9 = (int)PlayerPrefs.GetFloat("P4theArr9");
                    PUPCraftingStore.P4theArr10 = (int)PlayerPrefs.GetFloat("P4theArr10");
                    PUPCraftingStore.P4theArr11 = (int)PlayerPrefs.GetFloat("P4theArr11");
                    PUPCraftingStore.P4theArr12 = (int)PlayerPrefs.GetFloat("P4theArr12");
                    PUPCraftingStore.P4theArr13 = (int)PlayerPrefs.GetFloat("P4theArr13");
                    PUPCraftingStore.P4theArr14 = (int)PlayerPrefs.GetFloat("P4theArr14");
                    PUPCraftingStore.P4theArr15 = (int)PlayerPrefs.GetFloat("P4theArr15");
                    PUPCraftingStore.P4theArr16 = (int)PlayerPrefs.GetFloat("P4theArr16");
                    PUPCraftingStore.P4theArr17 = (int)PlayerPrefs.GetFloat("P4theArr17");
                    PUPCraftingStore.P4theArr18 = (int)PlayerPrefs.GetFloat("P4theArr18");
                    PUPCraftingStore.P4theArr19 = (int)PlayerPrefs.GetFloat("P4theArr19");
                    PUPCraftingStore.P5theArr1 = (int)PlayerPrefs.GetFloat("P5theArr1");
                    PUPCraftingStore.P5theArr2 = (int)PlayerPrefs.GetFloat("P5theArr2");
                    PUPCraftingStore.P5theArr3 = (int)PlayerPrefs.GetFloat("P5theArr3");
                    PUPCraftingStore.P5theArr4 = (int)PlayerPrefs.GetFloat("P5theArr4");
                    PUPCraftingStore.P5theArr5 = (int)PlayerPrefs.GetFloat("P5theArr5");
                    PUPCraftingStore.P5theArr6 = (int)PlayerPrefs.GetFloat("P5theArr6");
                    PUPCraftingStore.P5theArr7 = (int)PlayerPrefs.GetFloat("P5theArr7");
                    PUPCraftingStore.P5theArr8 = (int)PlayerPrefs.GetFloat("P5theArr8");
                    PUPCraftingStore.P5theArr9 = (int)PlayerPrefs.GetFloat("P5theArr9");
                    PUPCraftingStore.P5theArr10 = (int)PlayerPrefs.GetFloat("P5theArr10");
                    PUPCraftingStore.P5theArr11 = (int)PlayerPrefs.GetFloat("P5theArr11");
                    PUPCraftingStore.P5theArr12 = (int)PlayerPrefs.GetFloat("P5theArr12");
                    PUPCraftingStore.P5theArr13 = (int)PlayerPrefs.GetFloat("P5theArr13");
                    PUPCraftingStore.P5theArr14 = (int)PlayerPrefs.GetFloat("P5theArr14");
                    PUPCraftingStore.P5theArr15 = (int)PlayerPrefs.GetFloat("P5theArr15");
                    PUPCraftingStore.P5theArr16 = (int)PlayerPrefs.GetFloat("P5theArr16");
                    PUPCraftingStore.P5theArr17 = (int)PlayerPrefs.GetFloat("P5theArr17");
                    PUPCraftingStore.P5theArr18 = (int)PlayerPrefs.GetFloat("P5theArr18");
                    PUPCraftingStore.P5theArr19 = (int)PlayerPrefs.GetFloat("P5theArr19");
                    PUPCraftingStore.P6theArr1 = (int)PlayerPrefs.GetFloat("P6theArr1");
                    PUPCraftingStore.P6theArr2 = (int)PlayerPrefs.GetFloat("P6theArr2");
                    PUPCraftingStore.P6theArr3 = (int)PlayerPrefs.GetFloat("P6theArr3");
                    PUPCraftingStore.P6theArr4 = (int)PlayerPrefs.GetFloat("P6theArr4");
                    PUPCraftingStore.P6theArr5 = (int)PlayerPrefs.GetFloat("P6theArr5");
                    PUPCraftingStore.P6theArr6 = (int)PlayerPrefs.GetFloat("P6theArr6");
                    PUPCraftingStore.P6theArr7 = (int)PlayerPrefs.GetFloat("P6theArr7");
                    PUPCraftingStore.P6theArr8 = (int)PlayerPrefs.GetFloat("P6theArr8");
                    PUPCraftingStore.P6theArr9 = (int)PlayerPrefs.GetFloat("P6theArr9");
                    PUPCraftingStore.P6theArr10 = (int)PlayerPrefs.GetFloat("P6theArr10");
                    PUPCraftingStore.P6theArr11 = (int)PlayerPrefs.GetFloat("P6theArr11");
                    PUPCraftingStore.P6theArr12 = (int)PlayerPrefs.GetFloat("P6theArr12");
                    PUPCraftingStore.P6theArr13 = (int)PlayerPrefs.GetFloat("P6theArr13");
                    PUPCraftingStore.P6theArr14 = (int)PlayerPrefs.GetFloat("P6theArr14");
                    PUPCraftingStore.P6theArr15 = (int)PlayerPrefs.GetFloat("P6theArr15");
                    PUPCraftingStore.P6theArr16 = (int)PlayerPrefs.GetFloat("P6theArr16");
                    PUPCraftingStore.P6theArr17 = (int)PlayerPrefs.GetFloat("P6theArr17");
                    PUPCraftingStore.P6theArr18 = (int)PlayerPrefs.GetFloat("P6theArr18");
                    PUPCraftingStore.P6theArr19 = (int)PlayerPrefs.GetFloat("P6theArr19");
                    PUPCraftingStore.P7theArr1 = (int)PlayerPrefs.GetFloat("P7theArr1");
                    PUPCraftingStore.P7theArr2 = (int)PlayerPrefs.GetFloat("P7theArr2");
                    PUPCraftingStore.P7theArr3 = (int)PlayerPrefs.GetFloat("P7theArr3");
                    PUPCraftingStore.P7theArr4 = (int)PlayerPrefs.GetFloat("P7theArr4");
                    PUPCraftingStore.P7theArr5 = (int)PlayerPrefs.GetFloat("P7theArr5");
                    PUPCraftingStore.P7theArr6 = (int)PlayerPrefs.GetFloat("P7theArr6");
                    PUPCraftingStore.P7theArr7 = (int)PlayerPrefs.GetFloat("P7theArr7");
                    PUPCraftingStore.P7theArr8 = (int)PlayerPrefs.GetFloat("P7theArr8");
                    PUPCraftingStore.P7theArr9 = (int)PlayerPrefs.GetFloat("P7theArr9");
                    PUPCraftingStore.P7theArr10 = (int)PlayerPrefs.GetFloat("P7theArr10");
                    PUPCraftingStore.P7theArr11 = (int)PlayerPrefs.GetFloat("P7theArr11");
                    PUPCraftingStore.P7theArr12 = (int)PlayerPrefs.GetFloat("P7theArr12");
                    PUPCraftingStore.P7theArr13 = (int)PlayerPrefs.GetFloat("P7theArr13");
                    PUPCraftingStore.P7theArr14 = (int)PlayerPrefs.GetFloat("P7theArr14");
                    PUPCraftingStore.P7theArr15 = (int)PlayerPrefs.GetFloat("P7theArr15");
                    PUPCraftingStore.P7theArr16 = (int)PlayerPrefs.GetFloat("P7theArr16");
                    PUPCraftingStore.P7theArr17 = (int)PlayerPrefs.GetFloat("P7theArr17");
                    PUPCraftingStore.P7theArr18 = (int)PlayerPrefs.GetFloat("P7theArr18");
                    PUPCraftingStore.P7theArr19 = (int)PlayerPrefs.GetFloat("P7theArr19");
                    PUPCraftingStore.P8theArr1 = (int)PlayerPrefs.GetFloat("P8theArr1");
                    PUPCraftingStore.P8theArr2 = (int)PlayerPrefs.GetFloat("P8theArr2");
                    PUPCraftingStore.P8theArr3 = (int)PlayerPrefs.GetFloat("P8theArr3");
                    PUPCraftingStore.P8theArr4 = (int)PlayerPrefs.GetFloat("P8theArr4");
                    PUPCraftingStore.P8theArr5 = (int)PlayerPrefs.GetFloat("P8theArr5");
                    PUPCraftingStore.P8theArr6 = (int)PlayerPrefs.GetFloat("P8theArr6");
                    PUPCraftingStore.P8theArr7 = (int)PlayerPrefs.GetFloat("P8theArr7");
                    PUPCraftingStore.P8theArr8 = (int)PlayerPrefs.GetFloat("P8theArr8");
                    PUPCraftingStore.P8theArr9 = (int)PlayerPrefs.GetFloat("P8theArr9");
                    PUPCraftingStore.P8theArr10 = (int)PlayerPrefs.GetFloat("P8theArr10");
                    PUPCraftingStore.P8theArr11 = (int)PlayerPrefs.GetFloat("P8theArr11");
                    PUPCraftingStore.P8theArr12 = (int)PlayerPrefs.GetFloat("P8theArr12");
                    PUPCraftingStore.P8theArr13 = (int)PlayerPrefs.GetFloat("P8theArr13");
                    PUPCraftingStore.P8theArr14 = (int)PlayerPrefs.GetFloat("P8theArr14");
                    PUPCraftingStore.P8theArr15 = (int)PlayerPrefs.GetFloat("P8theArr15");
                    PUPCraftingStore.P8theArr16 = (int)PlayerPrefs.GetFloat("P8theArr16");
                    PUPCraftingStore.P8theArr17 = (int)PlayerPrefs.GetFloat("P8theArr17");
                    PUPCraftingStore.P8theArr18 = (int)PlayerPrefs.GetFloat("P8theArr18");
                    PUPCraftingStore.P8theArr19 = (int)PlayerPrefs.GetFloat("P8theArr19");
                    PUPCraftingStore.P9theArr1 = (int)PlayerPrefs.GetFloat("P9theArr1");
                    PUPCraftingStore.P9theArr2 = (int)PlayerPrefs.GetFloat("P9theArr2");
                    PUPCraftingStore.P9theArr3 = (int)PlayerPrefs.GetFloat("P9theArr3");
                    PUPCraftingStore.P9theArr4 = (int)PlayerPrefs.GetFloat("P9theArr4");
                    PUPCraftingStore.P9theArr5 = (int)PlayerPrefs.GetFloat("P9theArr5");
                    PUPCraftingStore.P9theArr6 = (int)PlayerPrefs.GetFloat("P9theArr6");
                    PUPCraftingStore.P9theArr7 = (int)PlayerPrefs.GetFloat("P9theArr7");
                    PUPCraftingStore.P9theArr8 = (int)PlayerPrefs.GetFloat("P9theArr8");
                    PUPCraftingStore.P9theArr9 = (int)PlayerPrefs.GetFloat("P9theArr9");
                    PUPCraftingStore.P9theArr10 = (int)PlayerPrefs.GetFloat("P9theArr10");
                    PUPCraftingStore.P9theArr11 = (int)PlayerPrefs.GetFloat("P9theArr11");
                    PUPCraftingStore.P9theArr12 = (int)PlayerPrefs.GetFloat("P9theArr12");
                    PUPCraftingStore.P9theArr13 = (int)PlayerPrefs.GetFloat("P9theArr13");
                    PUPCraftingStore.P9theArr14 = (int)PlayerPrefs.GetFloat("P9theArr14");
                    PUPCraftingStore.P9theArr15 = (int)PlayerPrefs.GetFloat("P9theArr15");
                    PUPCraftingStore.P9theArr16 = (int)PlayerPrefs.GetFloat("P9theArr16");
                    PUPCraftingStore.P9theArr17 = (int)PlayerPrefs.GetFloat("P9theArr17");
                    PUPCraftingStore.P9theArr18 = (int)PlayerPrefs.GetFloat("P9theArr18");
                    PUPCraftingStore.P9theArr19 = (int)PlayerPrefs.GetFloat("P9theArr19");
                    PUPCraftingStore.P10theArr1 = (int)PlayerPrefs.GetFloat("P10theArr1");
                    PUPCraftingStore.P10theArr2 = (int)PlayerPrefs.GetFloat("P10theArr2");
                    PUPCraftingStore.P10theArr3 = (int)PlayerPrefs.GetFloat("P10theArr3");
                    PUPCraftingStore.P10theArr4 = (int)PlayerPrefs.GetFloat("P10theArr4");
                    PUPCraftingStore.P10theArr5 = (int)PlayerPrefs.GetFloat("P10theArr5");
                    PUPCraftingStore.P10theArr6 = (int)PlayerPrefs.GetFloat("P10theArr6");
                    PUPCraftingStore.P10theArr7 = (int)PlayerPrefs.GetFloat("P10theArr7");
                    PUPCraftingStore.P10theArr8 = (int)PlayerPrefs.GetFloat("P10theArr8");
                    PUPCraftingStore.P10theArr9 = (int)PlayerPrefs.GetFloat("P10theArr9");
                    PUPCraftingStore.P10theArr10 = (int)PlayerPrefs.GetFloat("P10theArr10");
                    PUPCraftingStore.P10theArr11 = (int)PlayerPrefs.GetFloat("P10theArr11");
                    PUPCraftingStore.P10theArr12 = (int)PlayerPrefs.GetFloat("P10theArr12");
                    PUPCraftingStore.P10theArr13 = (int)PlayerPrefs.GetFloat("P10theArr13");
                    PUPCraftingStore.P10theArr14 = (int)PlayerPrefs.GetFloat("P10theArr14");
                    PUPCraftingStore.P10theArr15 = (int)PlayerPrefs.GetFloat("P10theArr15");
                    PUPCraftingStore.P10theArr16 = (int)PlayerPrefs.GetFloat("P10theArr16");
                    PUPCraftingStore.P10theArr17 = (int)PlayerPrefs.GetFloat("P10theArr17");
                    PUPCraftingStore.P10theArr18 = (int)PlayerPrefs.GetFloat("P10theArr18");
                    PUPCraftingStore.P10theArr19 = (int)PlayerPrefs.GetFloat("P10theArr19");
                    PUPCraftingStore.P11theArr1 = (int)PlayerPrefs.GetFloat("P11theArr1");
                    PUPCraftingStore.P11theArr2 = (int)PlayerPrefs.GetFloat("P11theArr2");
                    PUPCraftingStore.P11theArr3 = (int)PlayerPrefs.GetFloat("P11theArr3");
                    PUPCraftingStore.P11theArr4 = (int)PlayerPrefs.GetFloat("P11theArr4");
                    PUPCraftingStore.P11theArr5 = (int)PlayerPrefs.GetFloat("P11theArr5");
                    PUPCraftingStore.P11theArr6 = (int)PlayerPrefs.GetFloat("P11theArr6");
                    PUPCraftingStore.P11theArr7 = (int)PlayerPrefs.GetFloat("P11theArr7");
                    PUPCraftingStore.P11theArr8 = (int)PlayerPrefs.GetFloat("P11theArr8");
                    PUPCraftingStore.P11theArr9 = (int)PlayerPrefs.GetFloat("P11theArr9");
                    PUPCraftingStore.P11theArr10 = (int)PlayerPrefs.GetFloat("P11theArr10");
                    PUPCraftingStore.P11theArr11 = (int)PlayerPrefs.GetFloat("P11theArr11");
                    PUPCraftingStore.P11theArr12 = (int)PlayerPrefs.GetFloat("P11theArr12");
                    PUPCraftingStore.P11theArr13 = (int)PlayerPrefs.GetFloat("P11theArr13");
                    PUPCraftingStore.P11theArr14 = (int)PlayerPrefs.GetFloat("P11theArr14");
                    PUPCraftingStore.P11theArr15 = (int)PlayerPrefs.GetFloat("P11theArr15");
                    PUPCraftingStore.P11theArr16 = (int)PlayerPrefs.GetFloat("P11theArr16");
                    PUPCraftingStore.P11theArr17 = (int)PlayerPrefs.GetFloat("P11theArr17");
                    PUPCraftingStore.P11theArr18 = (int)PlayerPrefs.GetFloat("P11theArr18");
                    PUPCraftingStore.P11theArr19 = (int)PlayerPrefs.GetFloat("P11theArr19");
                    PUPCraftingStore.P12theArr1 = (int)PlayerPrefs.GetFloat("P12theArr1");
                    PUPCraftingStore.P12theArr2 = (int)PlayerPrefs.GetFloat("P12theArr2");
                    PUPCraftingStore.P12theArr3 = (int)PlayerPrefs.GetFloat("P12theArr3");
                    PUPCraftingStore.P12theArr4 = (int)PlayerPrefs.GetFloat("P12theArr4");
                    PUPCraftingStore.P12theArr5 = (int)PlayerPrefs.GetFloat("P12theArr5");
                    PUPCraftingStore.P12theArr6 = (int)PlayerPrefs.GetFloat("P12theArr6");
                    PUPCraftingStore.P12theArr7 = (int)PlayerPrefs.GetFloat("P12theArr7");
                    PUPCraftingStore.P12theArr8 = (int)PlayerPrefs.GetFloat("P12theArr8");
                    PUPCraftingStore.P12theArr9 = (int)PlayerPrefs.GetFloat("P12theArr9");
                    PUPCraftingStore.P12theArr10 = (int)PlayerPrefs.GetFloat("P12theArr10");
                    PUPCraftingStore.P12theArr11 = (int)PlayerPrefs.GetFloat("P12theArr11");
                    PUPCraftingStore.P12theArr12 = (int)PlayerPrefs.GetFloat("P12theArr12");
                    PUPCraftingStore.P12theArr13 = (int)PlayerPrefs.GetFloat("P12theArr13");
                    PUPCraftingStore.P12theArr14 = (int)PlayerPrefs.GetFloat("P12theArr14");
                    PUPCraftingStore.P12theArr15 = (int)PlayerPrefs.GetFloat("P12theArr15");
                    PUPCraftingStore.P12theArr16 = (int)PlayerPrefs.GetFloat("P12theArr16");
                    PUPCraftingStore.P12theArr17 = (int)PlayerPrefs.GetFloat("P12theArr17");
                    PUPCraftingStore.P12theArr18 = (int)PlayerPrefs.GetFloat("P12theArr18");
                    PUPCraftingStore.P12theArr19 = (int)PlayerPrefs.GetFloat("P12theArr19");
                    PUPCraftingStore.P13theArr1 = (int)PlayerPrefs.GetFloat("P13theArr1");
                    PUPCraftingStore.P13theArr2 = (int)PlayerPrefs.GetFloat("P13theArr2");
                    PUPCraftingStore.P13theArr3 = (int)PlayerPrefs.GetFloat("P13theArr3");
                    PUPCraftingStore.P13theArr4 = (int)PlayerPrefs.GetFloat("P13theArr4");
                    PUPCraftingStore.P13theArr5 = (int)PlayerPrefs.GetFloat("P13theArr5");
                    PUPCraftingStore.P13theArr6 = (int)PlayerPrefs.GetFloat("P13theArr6");
                    PUPCraftingStore.P13theArr7 = (int)PlayerPrefs.GetFloat("P13theArr7");
                    PUPCraftingStore.P13theArr8 = (int)PlayerPrefs.GetFloat("P13theArr8");
                    PUPCraftingStore.P13theArr9 = (int)PlayerPrefs.GetFloat("P13theArr9");
                    PUPCraftingStore.P13theArr10 = (int)PlayerPrefs.GetFloat("P13theArr10");
                    PUPCraftingStore.P13theArr11 = (int)PlayerPrefs.GetFloat("P13theArr11");
                    PUPCraftingStore.P13theArr12 = (int)PlayerPrefs.GetFloat("P13theArr12");
                    PUPCraftingStore.P13theArr13 = (int)PlayerPrefs.GetFloat("P13theArr13");
                    PUPCraftingStore.P13theArr14 = (int)PlayerPrefs.GetFloat("P13theArr14");
                    PUPCraftingStore.P13theArr15 = (int)PlayerPrefs.GetFloat("P13theArr15");
                    PUPCraftingStore.P13theArr16 = (int)PlayerPrefs.GetFloat("P13theArr16");
                    PUPCraftingStore.P13theArr17 = (int)PlayerPrefs.GetFloat("P13theArr17");
                    PUPCraftingStore.P13theArr18 = (int)PlayerPrefs.GetFloat("P13theArr18");
                    PUPCraftingStore.P13theArr19 = (int)PlayerPrefs.GetFloat("P13theArr19");
                    PUPCraftingStore.P14theArr1 = (int)PlayerPrefs.GetFloat("P14theArr1");
                    PUPCraftingStore.P14theArr2 = (int)PlayerPrefs.GetFloat("P14theArr2");
                    PUPCraftingStore.P14theArr3 = (int)PlayerPrefs.GetFloat("P14theArr3");
                    PUPCraftingStore.P14theArr4 = (int)PlayerPrefs.GetFloat("P14theArr4");
                    PUPCraftingStore.P14theArr5 = (int)PlayerPrefs.GetFloat("P14theArr5");
                    PUPCraftingStore.P14theArr6 = (int)PlayerPrefs.GetFloat("P14theArr6");
                    PUPCraftingStore.P14theArr7 = (int)PlayerPrefs.GetFloat("P14theArr7");
                    PUPCraftingStore.P14theArr8 = (int)PlayerPrefs.GetFloat("P14theArr8");
                    PUPCraftingStore.P14theArr9 = (int)PlayerPrefs.GetFloat("P14theArr9");
                    PUPCraftingStore.P14theArr10 = (int)PlayerPrefs.GetFloat("P14theArr10");
                    PUPCraftingStore.P14theArr11 = (int)PlayerPrefs.GetFloat("P14theArr11");
                    PUPCraftingStore.P14theArr12 = (int)PlayerPrefs.GetFloat("P14theArr12");
                    PUPCraftingStore.P14theArr13 = (int)PlayerPrefs.GetFloat("P14theArr13");
                    PUPCraftingStore.P14theArr14 = (int)PlayerPrefs.GetFloat("P14theArr14");
                    PUPCraftingStore.P14theArr15 = (int)PlayerPrefs.GetFloat("P14theArr15");
                    PUPCraftingStore.P14theArr16 = (int)PlayerPrefs.GetFloat("P14theArr16");
                    PUPCraftingStore.P14theArr17 = (int)PlayerPrefs.GetFloat("P14theArr17");
                    PUPCraftingStore.P14theArr18 = (int)PlayerPrefs.GetFloat("P14theArr18");
                    PUPCraftingStore.P14theArr19 = (int)PlayerPrefs.GetFloat("P14theArr19");
                    PUPCraftingStore.P15theArr1 = (int)PlayerPrefs.GetFloat("P15theArr1");
                    PUPCraftingStore.P15theArr2 = (int)PlayerPrefs.GetFloat("P15theArr2");
                    PUPCraftingStore.P15theArr3 = (int)PlayerPrefs.GetFloat("P15theArr3");
                    PUPCraftingStore.P15theArr4 = (int)PlayerPrefs.GetFloat("P15theArr4");
                    PUPCraftingStore.P15theArr5 = (int)PlayerPrefs.GetFloat("P15theArr5");
                    PUPCraftingStore.P15theArr6 = (int)PlayerPrefs.GetFloat("P15theArr6");
                    PUPCraftingStore.P15theArr7 = (int)PlayerPrefs.GetFloat("P15theArr7");
                    PUPCraftingStore.P15theArr8 = (int)PlayerPrefs.GetFloat("P15theArr8");
                    PUPCraftingStore.P15theArr9 = (int)PlayerPrefs.GetFloat("P15theArr9");
                    PUPCraftingStore.P15theArr10 = (int)PlayerPrefs.GetFloat("P15theArr10");
                    PUPCraftingStore.P15theArr11 = (int)PlayerPrefs.GetFloat("P15theArr11");
                    PUPCraftingStore.P15theArr12 = (int)PlayerPrefs.GetFloat("P15theArr12");
                    PUPCraftingStore.P15theArr13 = (int)PlayerPrefs.GetFloat("P15theArr13");
                    PUPCraftingStore.P15theArr14 = (int)PlayerPrefs.GetFloat("P15theArr14");
                    PUPCraftingStore.P15theArr15 = (int)PlayerPrefs.GetFloat("P15theArr15");
                    PUPCraftingStore.P15theArr16 = (int)PlayerPrefs.GetFloat("P15theArr16");
                    PUPCraftingStore.P15theArr17 = (int)PlayerPrefs.GetFloat("P15theArr17");
                    PUPCraftingStore.P15theArr18 = (int)PlayerPrefs.GetFloat("P15theArr18");
                    PUPCraftingStore.P15theArr19 = (int)PlayerPrefs.GetFloat("P15theArr19");
                    PUPCraftingStore.P16theArr1 = (int)PlayerPrefs.GetFloat("P16theArr1");
                    PUPCraftingStore.P16theArr2 = (int)PlayerPrefs.GetFloat("P16theArr2");
                    PUPCraftingStore.P16theArr3 = (int)PlayerPrefs.GetFloat("P16theArr3");
                    PUPCraftingStore.P16theArr4 = (int)PlayerPrefs.GetFloat("P16theArr4");
                    PUPCraftingStore.P16theArr5 = (int)PlayerPrefs.GetFloat("P16theArr5");
                    PUPCraftingStore.P16theArr6 = (int)PlayerPrefs.GetFloat("P16theArr6");
                    PUPCraftingStore.P16theArr7 = (int)PlayerPrefs.GetFloat("P16theArr7");
                    PUPCraftingStore.P16theArr8 = (int)PlayerPrefs.GetFloat("P16theArr8");
                    PUPCraftingStore.P16theArr9 = (int)PlayerPrefs.GetFloat("P16theArr9");
                    PUPCraftingStore.P16theArr10 = (int)PlayerPrefs.GetFloat("P16theArr10");
                    PUPCraftingStore.P16theArr11 = (int)PlayerPrefs.GetFloat("P16theArr11");
                    PUPCraftingStore.P16theArr12 = (int)PlayerPrefs.GetFloat("P16theArr12");
                    PUPCraftingStore.P16theArr13 = (int)PlayerPrefs.GetFloat("P16theArr13");
                    PUPCraftingStore.P16theArr14 = (int)PlayerPrefs.GetFloat("P16theArr14");
                    PUPCraftingStore.P16theArr15 = (int)PlayerPrefs.GetFloat("P16theArr15");
                    PUPCraftingStore.P16theArr16 = (int)PlayerPrefs.GetFloat("P16theArr16");
                    PUPCraftingStore.P16theArr17 = (int)PlayerPrefs.GetFloat("P16theArr17");
                    PUPCraftingStore.P16theArr18 = (int)PlayerPrefs.GetFloat("P16theArr18");
                    PUPCraftingStore.P16theArr19 = (int)PlayerPrefs.GetFloat("P16theArr19");
                    PUPCraftingStore.P17theArr1 = (int)PlayerPrefs.GetFloat("P17theArr1");
                    PUPCraftingStore.P17theArr2 = (int)PlayerPrefs.GetFloat("P17theArr2");
                    PUPCraftingStore.P17theArr3 = (int)PlayerPrefs.GetFloat("P17theArr3");
                    PUPCraftingStore.P17theArr4 = (int)PlayerPrefs.GetFloat("P17theArr4");
                    PUPCraftingStore.P17theArr5 = (int)PlayerPrefs.GetFloat("P17theArr5");
                    PUPCraftingStore.P17theArr6 = (int)PlayerPrefs.GetFloat("P17theArr6");
                    PUPCraftingStore.P17theArr7 = (int)PlayerPrefs.GetFloat("P17theArr7");
                    PUPCraftingStore.P17theArr8 = (int)PlayerPrefs.GetFloat("P17theArr8");
                    PUPCraftingStore.P17theArr9 = (int)PlayerPrefs.GetFloat("P17theArr9");
                    PUPCraftingStore.P17theArr10 = (int)PlayerPrefs.GetFloat("P17theArr10");
                    PUPCraftingStore.P17theArr11 = (int)PlayerPrefs.GetFloat("P17theArr11");
                    PUPCraftingStore.P17theArr12 = (int)PlayerPrefs.GetFloat("P17theArr12");
                    PUPCraftingStore.P17theArr13 = (int)PlayerPrefs.GetFloat("P17theArr13");
                    PUPCraftingStore.P17theArr14 = (int)PlayerPrefs.GetFloat("P17theArr14");
                    PUPCraftingStore.P17theArr15 = (int)PlayerPrefs.GetFloat("P17theArr15");
                    PUPCraftingStore.P17theArr16 = (int)PlayerPrefs.GetFloat("P17theArr16");
                    PUPCraftingStore.P17theArr17 = (int)PlayerPrefs.GetFloat("P17theArr17");
                    PUPCraftingStore.P17theArr18 = (int)PlayerPrefs.GetFloat("P17theArr18");
                    PUPCraftingStore.P17theArr19 = (int)PlayerPrefs.GetFloat("P17theArr19");
                    PUPCraftingStore.P18theArr1 = (int)PlayerPrefs.GetFloat("P18theArr1");
                    PUPCraftingStore.P18theArr2 = (int)PlayerPrefs.GetFloat("P18theArr2");
                    PUPCraftingStore.P18theArr3 = (int)PlayerPrefs.GetFloat("P18theArr3");
                    PUPCraftingStore.P18theArr4 = (int)PlayerPrefs.GetFloat("P18theArr4");
                    PUPCraftingStore.P18theArr5 = (int)PlayerPrefs.GetFloat("P18theArr5");
                    PUPCraftingStore.P18theArr6 = (int)PlayerPrefs.GetFloat("P18theArr6");
                    PUPCraftingStore.P18theArr7 = (int)PlayerPrefs.GetFloat("P18theArr7");
                    PUPCraftingStore.P18theArr8 = (int)PlayerPrefs.GetFloat("P18theArr8");
                    PUPCraftingStore.P18theArr9 = (int)PlayerPrefs.GetFloat("P18theArr9");
                    PUPCraftingStore.P18theArr10 = (int)PlayerPrefs.GetFloat("P18theArr10");
                    PUPCraftingStore.P18theArr11 = (int)PlayerPrefs.GetFloat("P18theArr11");
                    PUPCraftingStore.P18theArr12 = (int)PlayerPrefs.GetFloat("P18theArr12");
                    PUPCraftingStore.P18theArr13 = (int)PlayerPrefs.GetFloat("P18theArr13");
                    PUPCraftingStore.P18theArr14 = (int)PlayerPrefs.GetFloat("P18theArr14");
                    PUPCraftingStore.P18theArr15 = (int)PlayerPrefs.GetFloat("P18theArr15");
                    PUPCraftingStore.P18theArr16 = (int)PlayerPrefs.GetFloat("P18theArr16");
                    PUPCraftingStore.P18theArr17 = (int)PlayerPrefs.GetFloat("P18theArr17");
                    PUPCraftingStore.P18theArr18 = (int)PlayerPrefs.GetFloat("P18theArr18");
                    PUPCraftingStore.P18theArr19 = (int)PlayerPrefs.GetFloat("P18theArr19");
                    PUPCraftingStore.P19theArr1 = (int)PlayerPrefs.GetFloat("P19theArr1");
                    PUPCraftingStore.P19theArr2 = (int)PlayerPrefs.GetFloat("P19theArr2");
                    PUPCraftingStore.P19theArr3 = (int)PlayerPrefs.GetFloat("P19theArr3");
                    PUPCraftingStore.P19theArr4 = (int)PlayerPrefs.GetFloat("P19theArr4");
                    PUPCraftingStore.P19theArr5 = (int)PlayerPrefs.GetFloat("P19theArr5");
                    PUPCraftingStore.P19theArr6 = (int)PlayerPrefs.GetFloat("P19theArr6");
                    PUPCraftingStore.P19theArr7 = (int)PlayerPrefs.GetFloat("P19theArr7");
                    PUPCraftingStore.P19theArr8 = (int)PlayerPrefs.GetFloat("P19theArr8");
                    PUPCraftingStore.P19theArr9 = (int)PlayerPrefs.GetFloat("P19theArr9");
                    PUPCraftingStore.P19theArr10 = (int)PlayerPrefs.GetFloat("P19theArr10");
                    PUPCraftingStore.P19theArr11 = (int)PlayerPrefs.GetFloat("P19theArr11");
                    PUPCraftingStore.P19theArr12 = (int)PlayerPrefs.GetFloat("P19theArr12");
                    PUPCraftingStore.P19theArr13 = (int)PlayerPrefs.GetFloat("P19theArr13");
                    PUPCraftingStore.P19theArr14 = (int)PlayerPrefs.GetFloat("P19theArr14");
                    PUPCraftingStore.P19theArr15 = (int)PlayerPrefs.GetFloat("P19theArr15");
                    PUPCraftingStore.P19theArr16 = (int)PlayerPrefs.GetFloat("P19theArr16");
                    PUPCraftingStore.P19theArr17 = (int)PlayerPrefs.GetFloat("P19theArr17");
                    PUPCraftingStore.P19theArr18 = (int)PlayerPrefs.GetFloat("P19theArr18");
                    PUPCraftingStore.P19theArr19 = (int)PlayerPrefs.GetFloat("P19theArr19");
                    
                    // The tier keys are read back as ints, matching the SetInt writes.
                    PowerUpCraftingTwo.tier1 = PlayerPrefs.GetInt("tier1");
                    PowerUpCraftingTwo.tier2 = PlayerPrefs.GetInt("tier2");
                    PowerUpCraftingTwo.tier3 = PlayerPrefs.GetInt("tier3");
                    PowerUpCraftingTwo.tier4 = PlayerPrefs.GetInt("tier4");
                    PowerUpCraftingTwo.tier5 = PlayerPrefs.GetInt("tier5");

                    UICharacter.ammo1 = PlayerPrefs.GetFloat("ammo1");
                    UICharacter.ammo2 = PlayerPrefs.GetFloat("ammo2");
                    UICharacter.ammo3 = PlayerPrefs.GetFloat("ammo3");
                    UICharacter.ammo4 = PlayerPrefs.GetFloat("ammo4");
                    UICharacter.ammo5 = PlayerPrefs.GetFloat("ammo5");
                    UICharacter.ammo6 = PlayerPrefs.GetFloat("ammo6");
                    UICharacter.ammo7 = PlayerPrefs.GetFloat("ammo7");
                    UICharacter.ammo8 = PlayerPrefs.GetFloat("ammo8");
                    UICharacter.ammo9 = PlayerPrefs.GetFloat("ammo9");
                    UICharacter.ammo10 = PlayerPrefs.GetFloat("ammo10");
                    UICharacter.ammo11 = PlayerPrefs.GetFloat("ammo11");
                    UICharacter.ammo12 = PlayerPrefs.GetFloat("ammo12");
                    UICharacter.ammo13 = PlayerPrefs.GetFloat("ammo13");
                    UICharacter.ammo14 = PlayerPrefs.GetFloat("ammo14");
                    UICharacter.ammo15 = PlayerPrefs.GetFloat("ammo15");
                    UICharacter.ammo16 = PlayerPrefs.GetFloat("ammo16");
                    UICharacter.ammo17 = PlayerPrefs.GetFloat("ammo17");
                    UICharacter.ammo18 = PlayerPrefs.GetFloat("ammo18");
                    UICharacter.ammo19 = PlayerPrefs.GetFloat("ammo19");
                    UICharacter.ammo20 = PlayerPrefs.GetFloat("ammo20");

                    ArmourOnPlane.armSet = PlayerPrefs.GetInt("armSet");
                    Player.armHP = PlayerPrefs.GetFloat("armHP");
                    Player.armMHP = PlayerPrefs.GetFloat("armMHP");

                    Player.tempAD = PlayerPrefs.GetFloat("tempAD");
                    Player.tempAHP = PlayerPrefs.GetFloat("tempAHP");
                    Player.tempAR = PlayerPrefs.GetFloat("tempAR");
                    Player.tempAFR = PlayerPrefs.GetFloat("tempAFR");
                    Player.tempSP = PlayerPrefs.GetFloat("tempSP");

                    Player.ADDam = PlayerPrefs.GetFloat("ADDam");
                    Player.ADHpa = PlayerPrefs.GetFloat("ADHpa");
                    Player.ADSp = PlayerPrefs.GetFloat("ADSp");
                    Player.ADFr = PlayerPrefs.GetFloat("ADFr");
                    Player.ADRan = PlayerPrefs.GetFloat("ADRan");

                    // The shop and crafting states are read back, leaving PowerUpShop at 1 and the
                    // rest at 0.
                    FlipArmour.tier = PlayerPrefs.GetFloat("ArmTier");
                    ActualArmourShop.ShopState = (int)PlayerPrefs.GetFloat("AStr");
                    PowerUpCraftingTwo.state = PlayerPrefs.GetFloat("ACrStr");
                    PUPCraftingStore.shopState = PlayerPrefs.GetFloat("PCrStr");
                    PowerUpShop.shopState = PlayerPrefs.GetInt("PStr");
					
					// Same handoff as the confirm path: a one second fade, then Update loads
					// StoryIntro.
					fadeIn.FadeOut(1.0f);
					execute[0] = true;
				}
			}
			
			
			
			// If you're Load Game
			if(GUI.Button (new Rect(80, Screen.height/2 - 80, 512, 64), new GUIContent("","b5"), cust5))
			{
				// A load is only possible when the Start key is 1. Otherwise the press just raises
				// selectButV, and the button is drawn grey by Update.
				if(PlayerPrefs.GetInt("Start") != 1)
				{
					NewFxScript.selectButV = true;
				}
				
				// Arms execute[1] and starts the fade; Update loads Town once its timer passes one
				// second.
				if(PlayerPrefs.GetInt("Start") == 1)
				{
					execute[1] = true;
					FadeInScriptNew fadeIn = (FadeInScriptNew)gameObject.GetComponent(typeof(FadeInScriptNew));
					fadeIn.FadeOut(1.0f);
				}
				
			}
			
			// Character
			if(GUI.Button (new Rect(80, Screen.height/2 , 512, 64), new GUIContent("","b2"), cust2))
			{
			
			}
			
			// Options
			if(GUI.Button (new Rect(80, Screen.height/2 + 80, 512, 64), new GUIContent("","b3"), cust3))
			{
				// Opens the options page; from the next Update the main buttons turn grey and the
				// labels are filled.
				options = true;
				NewFxScript.selectButV = true;
			}
			
			// Quit
			if(GUI.Button (new Rect(80, Screen.height/2 + 160, 512, 64), new GUIContent("","b4"), cust4))
			{
				// Starts the fade and arms execute[2], so Update quits once the second has passed.
				FadeInScriptNew fadeIn = (FadeInScriptNew)gameObject.GetComponent(typeof(FadeInScriptNew));
				fadeIn.FadeOut(1.0f);
				execute[2] = true;
				NewFxScript.selectButV = true;
			}
		}
		
		// Drawn after the menu in either branch, so it appears over it. Example: on a 1920 × 1080
		// screen the box starts at 240, 135 and measures 1440 × 810.
		if(about)
			GUI.Box(new Rect(Screen.width * 0.125f, Screen.height * 0.125f, Screen.width * 0.75f, Screen.height * 0.75f), string.Empty, cust8);
		
		// Anchored 162 pixels from the right edge and 75 from the bottom. At 512 wide, most of the
		// button lies off screen and only its left 162 pixels are visible.
		if(GUI.Button (new Rect(Screen.width - 162, Screen.height - 75, 512, 64), new GUIContent("","b20"), cust7))
		{
			// Each press switches the about panel on or off.
			if(about)
				about = false;
			else 
				about = true;
		}
		
		// GUI.tooltip holds the tooltip of the control under the mouse, and it is read after every
		// control is declared. Only tooltips b1 to b20 count as hover, so the greyed x buttons and
		// the plain row boxes never set hoverHand. Update then turns this flag into a single
		// mouseOva signal per hover.
		if(GUI.tooltip == "b1" || GUI.tooltip == "b2" || GUI.tooltip == "b3" || GUI.tooltip == "b4" || GUI.tooltip == "b5" || GUI.tooltip == "b6" || GUI.tooltip == "b7" || GUI.tooltip == "b8" || GUI.tooltip == "b9" || GUI.tooltip == "b10" || GUI.tooltip == "b11" || GUI.tooltip == "b12" || GUI.tooltip == "b13" || GUI.tooltip == "b14" || GUI.tooltip == "b15" || GUI.tooltip == "b16" || GUI.tooltip == "b17" || GUI.tooltip == "b18" || GUI.tooltip == "b19" || GUI.tooltip == "b20")       
			hoverHand = true;
		else
			hoverHand = false;
	}

}
