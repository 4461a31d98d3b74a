/*
 * Raises a door once the player is near and the gating conditions are met. Each frame it finds the
 * Player-tagged object and, while closer than close and not finished, writes a prompt to
 * Player.str; the shared statics oneChest, superSpecial and Player.dungeonKey choose the prompt,
 * and Player Use sets on. While on, doors rises and part1 plays until timer passes leng; then
 * other is lifted to height 100.
 */
using UnityEngine;

public class TimeStopDoorSystem : MonoBehaviour
{

    public GameObject ply;

    public float dist;

    public float close = 1f;

    public Transform doors;

  public float timer = 0f;

  public bool on = false;

  public GameObject bar;

  public float speed = 0.75f;

  public float leng = 2f;

  public bool check = false;

  public ParticleSystem part1;

  public bool checker = false;

  public GameObject other ;

  public static bool remote = false;

  public bool openRem = false;

  public static int oneChest = 3;

  public bool Stawp = false;

  public bool numOrNot = false;

  public int require = 3;

  public bool doorDD = false;

  public static bool superSpecial = true;

  public bool redKey = false;

  public bool checka = false;

  public bool oneTime = true;




	public TimeStopDoorSystem() { }



	public void Start () 
	{
		// These statics are shared by every instance, so each door that starts resets them for all
		// doors.
		remote = false;	
		SafeDoorScript.ready = false ; 	
		oneChest=3;	
		superSpecial = true ;	
		timer = 0;
		oneTime = true;
	}



	public void Update () 
	{
		checka = CScript2.doorShaker ;
		// The remote path sets on without any distance check or prompt.
		if(openRem && remote){on = true;}
		// A Player-tagged object must exist, or the distance call below fails on a null reference.
		ply = GameObject.FindWithTag("Player");
		dist = Vector3.Distance(ply.transform.position, transform.position);
		// This is true only when dist is under close and the door has not yet finished opening.
		if(!check && !(dist >= close))
		{
			// With oneChest reset to 3 and require at 3, this block is passed; a require of 2
			// keeps the door locked until oneChest drops to 2.
			if(oneChest > require)
			{
				if(numOrNot == true)
				{
					Player.eTimer = 1.9f;
					Player.str = "You must open two chests before this door will open.";					
				}
				else
				{
					Player.eTimer = 1.9f;
					Player.str = "You must open a chest before this door will open.";	
				}
			}
			else if(doorDD == true)
			{
				if(superSpecial == true)
				{
					Player.eTimer = 1.9f;
					Player.str = "You must first craft a power up before this door will open.";	
				}
				else if(redKey == true)
				{	
					if(Player.dungeonKey)
					{
						Player.eTimer = 1.9f;
						Player.str = "Press 'E' to open.";
						if (Input.GetButtonDown ("Player Use")) 
						{
							on = true;
							NewFxScript.doorPlay = true;
						}
					}
					else
					{
						Player.eTimer = 1.9f;
						Player.str = "Collect the red key piece before this door will open.";	
					}
				}
				else
				{
					Player.eTimer = 1.9f;
					Player.str = "Press 'E' to open.";
					if (Input.GetButtonDown ("Player Use")) 
					{
						on = true;
						NewFxScript.doorPlay = true;
					}
				}
			}
			else
			{
				Player.eTimer = 1.9f;
				Player.str = "Press 'E' to open.";
				if (Input.GetButtonDown ("Player Use")) 
				{
					on = true;
					NewFxScript.doorPlay = true;
				}
			}
		}

		if(on)
		{
			timer += Time.deltaTime;
			if(!Stawp)
			{
				// Only the y coordinate changes, at speed units per second; with the defaults of
				// 0.75 and 2, the door rises about 1.5 units.
				float zz = doors.position.y + (speed * Time.deltaTime);
				var move = doors.position;
				move.y = zz;
				doors.position = move;
			}
			if(!Stawp) part1.Play(true);
			else part1.Stop(true);


				
		}
		// Once finished, timer stays above leng, so this block runs every frame and keeps other at
		// height 100.
		if(timer > leng)
		{
			Stawp = true;
			part1.Stop (true);
			on = false;
			check = true;
			int number = 100;
			Vector3 place = other.transform.position;
			place.y = number;
			other.transform.position = place;
			// oneTime clears CScript2.doorShaker just once, so later frames no longer overwrite
			// it.
			if(oneTime == true)
			{
				CScript2.doorShaker = false;
				oneTime = false;
			}
		}
		else if(timer != 0)
		{
			CScript2.doorShaker = true;
		}
	}


}
