/*
 * Runs a drawer on the right screen edge whose open state flips on a horizontal drag longer than
 * desire pixels or on a click on the area collider. Update slides the bar texture by moving
 * current toward end or start. OnGUI shows five panel buttons once the bar is near end, and each
 * button closes the other panels through shared static flags and toggles its own. OnGUI also
 * records the hovered button in BAB, which Update reads to place or hide the matching Glow
 * texture.
 */
using UnityEngine;

[System.Serializable]
public class HUDScript : MonoBehaviour {
	public HUDScript (){
		speed = 6;
		desire = 80;
	}
	
	public GameObject ply ;
	public GUITexture bar ;
	public Transform area ;
	/// <summary>
	/// current is the bar's slide offset in pixels; it moves toward end while open and toward start
	/// while closed.
	/// </summary>
	public float start ;
	public float end ;
	public float current ;
	public bool open ;
	public float speed = 6 ;
	public bool down ;
	public float pos1 = 0 ;
	public float pos2 = 0 ;
	public bool check ;
	public bool check2 = false ;
	public float desire = 80 ;
	public GUIStyle cust ;
	public bool check3 ;
	/// <summary>
	/// BAB[i] is true while the button with tooltip b(i+1) is hovered, so BAB and Glow both need
	/// indexes 0 to 4.
	/// </summary>
	public bool[] BAB ;
	public GUITexture[] Glow ;
	public bool check4 ;
	public float ttime ;
	public bool check5 ;

	public virtual void Start (){
ply = GameObject.FindWithTag ("Player");
		current = -67;
	}

	public virtual void Update ()
	{		ttime += Time.deltaTime;
		// check5 is set by the b3 button when it closes the gun book, so levelUp is switched on
		// from a later Update, once ttime passes 0.001 s, rather than during the same click.
		if (check5)
		{
			if ((ttime > 0.001f))
			{
				Player.levelUp = true;
				check5 = false;
			}
		}
		if (BAB [0])
		{
			// The glow offsets mirror the button rows in OnGUI, whose rects count y down from the
			// top: b1's button at height/2 - 164 pairs with this glow at height/2 + 96.
			Glow[0].pixelInset = 
				new Rect ((Screen.width - 66), 
				((Screen.height / 2) + 96), 65, 65);
		}
		else
		{
			// A zero-size inset hides the glow.
			Glow[0].pixelInset = new Rect (0,0,0,0);
		}

		if (BAB [1])
		{
			Glow[1].pixelInset = 
				new Rect ((Screen.width - 66), 
				((Screen.height / 2) + 32), 65, 65);
		}
		else
		{
			Glow[1].pixelInset = new Rect (0,0,0,0);
		}
		
		if (BAB [2])
		{
			Glow[2].pixelInset = 
				new Rect ((Screen.width - 66), 
				((Screen.height / 2) - 32), 65, 65);
		}
		else
		{
			Glow[2].pixelInset = new Rect (0,0,0,0);
		}
		
		if (BAB [3])
		{
			Glow[3].pixelInset = 
				new Rect ((Screen.width - 66), 
				((Screen.height / 2) - 98), 65, 65);
		}
		else
		{
			Glow[3].pixelInset = new Rect (0,0,0,0);
		}
		
		if (BAB [4])
		{
			Glow[4].pixelInset = 
				new Rect ((Screen.width - 66), 
				((Screen.height / 2) - 164), 65, 65);
		}
		else
		{
			Glow[4].pixelInset = new Rect (0,0,0,0);
		}
		
		if (((Player.levelUp || 
			(GunBook.gBook || 
			(!CameraScript.camOn || 
			(PowerUpCarryRing.ringopen || 
			EscapeButton.esc))))))
		{
		}

		// This is the drag toggle, where pos1 is the x at which the press began and pos2 is the
		// current x. A press at 1000 dragged to 900 gives 100 > 80 and flips open once. check4
		// blocks a second flip in the same press, and check3 stays false until Shoot is released.
		if (check2)
		{
			
			if (((pos2 - pos1) > desire) || 
				(((pos1 - pos2) > desire)))
			{
				if (check3)
				{
					if (check4)
					{
						if (open)
						{
							open = false;
						}
						else
						{
							open = true;
						}
						check4 = false;
					}
					check3 = false;
				}
			}
			check2 = false;	
		}
		
		
		// While Shoot is held, pos2 follows the cursor and check2 makes the next Update measure
		// the drag.
		if (Input.GetButton ("Shoot"))
		{
			down = true;
			pos2 = Input.mousePosition.x;
			if (check)
			{}
			check2 = true;
		}
		else
		{
			// Releasing Shoot re-arms the drag start in OnGUI (check) and the toggle (check3).
			check3 = true;
			check = true;
			down = false;
		}
		
		// The bar's left edge sits current + 128 pixels in from the right edge, so with the
		// starting current of -67, 61 of its 128 pixels are on screen.
		bar.pixelInset = new Rect ((Screen.width - (current + 128)), 
		                           ((Screen.height / 2) - 256), 
		                           128, 
		                           512);
		Ray myRay = Camera.main.ScreenPointToRay (Input.mousePosition);
		RaycastHit hit = new RaycastHit();
	
		// A step can overshoot end or start by up to speed * deltaTime, which is why OnGUI accepts
		// current within 2 of end.
		if (open)
		{
		if (current < end)
		{
				current += (speed *Time.deltaTime);
		}
		}
		else
		{
			if (current > start)
			{
				current -= (speed * Time.deltaTime);
			}
		}
		
	if (Input.GetButtonDown ("Shoot") && Physics.Raycast (myRay, out hit))
		{
			if (hit.transform == area)
			{
				if (open)
				{
					open = false;
				}
				else
				{
				open = true;
				}
			}
		}
	}

	public virtual void OnGUI (){
// The invisible press area is 94 pixels wide while open and 158 while closed. Only a press that
// starts with check true records pos1 and arms the drag.
if (open)
		{
			slideMe.slid = true;
			if (GUI.RepeatButton (new Rect ((Screen.width - 158), 
			                                ((Screen.height / 2) - 256), 
			                                94, 
			                                512), 
			                      string.Empty, cust))
			{
				if (check)
				{
					pos1 = 0;
					pos1 = Input.mousePosition.x;
					check = false;
					check2 = true;
					check4 = true;
				}
			}
		}
		else
		{
			if (GUI.RepeatButton (new Rect ((Screen.width - 158), 
			                                ((Screen.height / 2) - 256), 
			                                158, 
			                                512), string.Empty, cust))
			{
				if (check)
				{
					pos1 = 0;
					pos1 = Input.mousePosition.x;
					check = false;
					check2 = true;
					check4 = true;
				}
			}
		}
		
		if (open)
		{
			if ((!(current > (end + 2)) && 
			     (!(current < (end - 2)))))
			{
				// b3 toggles Player.levelUp and closes the other panels. If the gun book was open,
				// levelUp is instead forced on through check5.
				if (GUI.Button (new Rect ((Screen.width - 64), 
				                                ((Screen.height / 2) - 32), 64, 64), new GUIContent (string.Empty, "b3"), cust))
				{
					PowerUpCarryRing.ringopen = false;
					GunBook.on = false;
					if (GunBook.gBook)
					{
						ttime = 0;
						check5 = true;
					}
					GunBook.gBook = false;
					EscapeButton.esc = false;
					
					CameraScript.camb = true;
					if (!(check5))
					{
						if (Player.levelUp)
						{
							Player.levelUp = false;
						}
						else
						{
							Player.levelUp = true;
						}
					}
				}
			
				// b2 toggles the gun book and closes the level-up, ring and escape panels.
				if (GUI.Button (new Rect ((Screen.width - 64), 
				                                ((Screen.height / 2) - 98), 64, 64), new GUIContent (string.Empty, "b2")	, cust))
				{
					Player.levelUp = false;
					PowerUpCarryRing.ringopen = false;
					EscapeButton.esc = false;

					CameraScript.camb = true;
					if (GunBook.gBook)
					{
						GunBook.gBook = false;
					}
					else
					{
						GunBook.gBook = true;
					}
				}

				// b1 toggles the ring panel and closes the others.
				if (GUI.Button (new Rect ((Screen.width - 64), 
				                                ((Screen.height / 2) - 164), 
				                                64, 64), new GUIContent (string.Empty, "b1"), cust))
				{
					Player.levelUp = false;
					GunBook.on = false;
					GunBook.gBook = false;
					EscapeButton.esc = false;
					

					CameraScript.camb = true;
					if (PowerUpCarryRing.ringopen)
					{
						PowerUpCarryRing.ringopen = false;
					}
					else
					{
						PowerUpCarryRing.ringopen = true;
					}
				}
				
				// b4 sets camb to the opposite of camOn and closes every panel.
				if (GUI.Button (new Rect ((Screen.width - 64), 
				                                ((Screen.height / 2) + 32), 64, 64), new GUIContent (string.Empty, "b4"), cust))
				{
					Player.levelUp = false;
					GunBook.on = false;
					GunBook.gBook = false;
					EscapeButton.esc = false;
					PowerUpCarryRing.ringopen = false;
					
					
					if (CameraScript.camOn)
					{
						CameraScript.camb = false;
					}
					else
					{
						CameraScript.camb = true;
					}
				}
				
				// b5 toggles EscapeButton.esc and closes the others.
				if (GUI.Button (new Rect ((Screen.width - 64), 
				                                ((Screen.height / 2) + 98), 64, 64), new GUIContent (string.Empty, "b5"), cust))
				{
					Player.levelUp = false;
					
					GunBook.on = false;
					GunBook.gBook = false;
					
					
					CameraScript.camb = true;
					PowerUpCarryRing.ringopen = false;
					if (EscapeButton.esc)
					{
						EscapeButton.esc = false;
					}
					else
					{
						EscapeButton.esc = true;
					}
				}
			}
		}
		// GUI.tooltip holds a single string, so at most one of the five BAB entries is true per
		// frame.
		if (GUI.tooltip == "b1")
		{
			BAB[0] = true;
		}
		else
		{
			BAB[0] = false;
		}
		if (GUI.tooltip == "b2")
		{
			BAB[1] = true;
		}
		else
		{
			BAB[1] = false;
		}
		if (GUI.tooltip == "b3")
		{
			BAB[2] = true;
		}
		else
		{
			BAB[2] = false;		
		}
		if (GUI.tooltip == "b4")
		{
			BAB[3] = true;
		}
		else
		{
			BAB[3] = false;
		}
		if (GUI.tooltip == "b5")
		{
			BAB[4] = true;
		}
		else
		{
			BAB[4] = false;
		}

	}
}
