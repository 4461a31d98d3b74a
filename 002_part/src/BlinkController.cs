/*
 * Turns to face the player every frame and, after shotTimer seconds (1 by default), spawns
 * explosion at its own position and destroys itself.
 */
using UnityEngine;

public class BlinkController : MonoBehaviour {

public float timer;

public GameObject explosion;

public GameObject ply;

public float shotTimer = 1;

public void Start () {
	
}

    public void Awake(){
    
    	// Found in Awake so the player reference exists before the first Update.
    	ply = GameObject.FindWithTag("Player");
    	
    }



public void Update () {
	transform.LookAt(ply.transform);

	timer = timer + Time.deltaTime;
	
	if(timer > shotTimer){

		Instantiate(explosion, transform.position, transform.rotation);
		
		Destroy(gameObject);
	}
}

}
