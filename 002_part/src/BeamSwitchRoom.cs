/*
 * One-time switch: within close units of swtch, a use press adds 5000 score, raises both lights
 * from 0 to 1.6, spawns onState, removes offState and sets the static open flag that
 * BeamDoorScript reads.
 */
using UnityEngine;

public class BeamSwitchRoom : MonoBehaviour {
	
	public float close = 2;
	public GameObject ply;
	public float dist;
	[System.NonSerialized]
	public static bool open;
	public GameObject onState;
	public GameObject offState;
	public Light lights1;
	public Light lights2;

	public bool test;

    public Transform swtch;
	
	public void Start(){
	
		// Static, so it outlives scene loads; resetting it here keeps doors locked until this
		// switch is used again.
		open = false;
		ply = GameObject.FindWithTag("Player");
		
		lights1.intensity = 0f;
		lights2.intensity = 0f;
		
	}
	
	public void Update(){
	
		test = open;
		
		dist = Vector3.Distance(ply.transform.position, swtch.position);
		
		if(dist < close){
		
			Player.eTimer = 1.9f;
			
			if(open == false){
				Player.str = "Press 'E' to switch 'IT' on.";
			}
			
			// The open check makes the reward one-time, as after the first press this branch and
			// the prompt are skipped.
			if(Input.GetButtonDown("Player Use") && open == false){
				Player.score = Player.score + 5000;
			
				lights1.intensity = 1.6f;
				lights2.intensity = 1.6f;
				
				Instantiate(onState, transform.position, transform.rotation);
                NewFxScript.elec = true;

				open = true;
				
				Destroy(offState);
			}
		
		}
		
	}
	
}
