/*
 * Opens a door once the player is within range and the static BeamSwitchRoom.open flag is set,
 * showing one of two prompts through Player.str while in range. A use press then spawns on,
 * removes door and off, sets NewFxScript.elec and latches open, so later frames return early.
 */
using UnityEngine;

public class BeamDoorScript : MonoBehaviour {

	public int num;
	public GameObject ply;
	public float dist;
	public float close = 2;
	public GameObject door;
	public GameObject on;
	public bool check;
	public float timer;
	public GameObject newa;
	public GameObject off;
	public int num2;
	
	public bool check33 = true;
	
	public bool open;
	
	public bool test;
	
	public void Start(){
		ply = GameObject.FindWithTag("Player");
		// Overrides both the inspector value and the default of 2, so the trigger radius is always
		// 3.4 units.
		close = 3.4f;
	}
	
	public void Update(){
		
		test = BeamSwitchRoom.open;
				
		dist = Vector3.Distance(ply.transform.position, transform.position);
		
		if(open == true){
			return;
		}
		
		if(dist <= close){
		
			Player.eTimer = 1.9f;
			
			if(BeamSwitchRoom.open == true){
				Player.str = "The enlightened few press 'E'.";
			}
			
			else{
				Player.str = "This door can be unlocked from another location  ";
			}
			
			if(BeamSwitchRoom.open == true && Input.GetButtonDown("Player Use")){

				Instantiate(on, transform.position, Quaternion.identity);
				Destroy(door);
				Destroy(off);
                NewFxScript.elec = true;
				open = true;

			}
		
		}
		
	}
	
}
