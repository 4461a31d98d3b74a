using UnityEngine;

[System.Serializable]
public class CameraScript : MonoBehaviour
{

	public	Transform player; //player

	public	Transform cam;  //main camera

	public	Camera camerat;		// cam that renders inkscreen for mini map

	[System.NonSerialized]
	public	static bool camOn;		//tells whether to render inkscreen onto rect in game

	public 	GUITexture map;

	public GUIText dungT;

	public bool chek = false;		// tells camera to recenter

	[System.NonSerialized]
	public	static bool camb = true;

	public	float speed = 2;		// speed at which camera moves around map

	public	float board = 10;		// boundary between player and camera

	public bool town = false;		// tells if town, town camera is locked

	public bool inTown = false;	// tells camera to go back to original positon

	public Vector2 townLocation;		// x,z location of original position

	public float ratio;			// for resolution

	public float p;

	public Vector2 test;

	public	bool mapCheck = true;
    /// <summary>
    /// Recentres on request, toggles the minimap with the Map button, and nudges the camera when
    /// movement pushes the player near its bounds.
    /// </summary>
    public virtual void Update ()
	{



	
		// move towards town if there
		
		if(chek)
		{
			if(inTown == true){
			Vector3 camPos = cam.position;
			camPos.x = townLocation.x;
			camPos.z = townLocation.y;	
			cam.position = camPos;
			}else{	
			Vector3 camPos = cam.position;
			camPos.x = player.position.x;
	   		camPos.z = player.position.z;
			cam.position = camPos;
			}

	   			chek = false;		
		}

	
		// if a window pops up, turn off mini map, else on iff map button is pressed
		if(Player.levelUp == true || GunBook.gBook == true
		|| EscapeButton.esc == true
		|| PowerUpCarryRing.ringopen == true || AnvilScript.open == true)
			camb = true;
		else if(mapCheck == true && Input.GetButtonDown ("Map") && !town)
		{
			// Toggling the map also recentres the camera on the next frame.
			chek = true;
			if(camb == true)
			{

				camb = false;
			}
			else
			{
				camb = true;
			}
		
		}
		// if turned off, gui move off screen and quadrent on main cam shrink to nothing

		if(camb == true)
		{
			camerat.rect = new Rect(0,0,0,0);
			map.pixelInset =new Rect(0,0,0,0);
			dungT.pixelOffset = new Vector2(0,0);
			// camOn is the inverse of the map being shown; CScript2 treats false as a reason to
			// skip shaking.
			camOn = true;

		
		}
		
		else // if turned on, gui appear and quad takes up a third of the screen
		{
			if(LoadingScript.killd == LoadingScript.monsta && BossHpBar.bossRoom != true)
			dungT.text = Player.dunglvl +1 + "        Dungeon Cleared!";
			else
			dungT.text = Player.dunglvl + 1+"";

		map.pixelInset =new Rect(0,0,Screen.width * .75f,Screen.width*0.375f);
		test.x  = Screen.width;
		test.y = Screen.height;
		ratio = test.x/test.y;
		// The viewport height is scaled by aspect so the map stays square-ish: at 16:9, p is
		// 0.375*1.78, about 0.667.
		p = 0.375f *ratio;

		camerat.rect = new Rect(0.125f,0.125f,0.75f,p);

	   	dungT.pixelOffset = new Vector2(Screen.width*.158f,Screen.height*.717f);

		 camOn = false;
		}

		// if not in town, check if player gets to close to camera and move accordingly
		if(inTown == false)
		{
			if(Input.GetButton("Move Up"))
			{							
				// Vertical slack uses board; horizontal slack is a fixed 35 units.
				if(cam.position.z - board <= player.position.z)
				{
				Vector3 camPos = cam.position;
				camPos.z = cam.position.z + speed;
				cam.position = camPos;
				}
			}

			if(Input.GetButton("Move Left"))
			{

				if(cam.position.x + 35 >= player.position.x)
				{
				Vector3 camPos = cam.position;
				camPos.x = cam.position.x - speed;
				cam.position = camPos;
				}
			}

			if(Input.GetButton("Move Right") )
			{
 				if(cam.position.x - 35 <= player.position.x)
				{
				Vector3 camPos = cam.position;
				camPos.x = cam.position.x + speed;
				cam.position = camPos;
				}
			}

			if(Input.GetButton("Move Down") )
			{

				if(cam.position.z + board >= player.position.z)
				{
				Vector3 camPos = cam.position;
				camPos.z = cam.position.z - speed;
				cam.position = camPos;
				}
			}

		}	
	}
}
