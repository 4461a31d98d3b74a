/*
 * Spawns a networked projectile from the Emite-tagged object while Shoot is held, at most once per
 * fire-rate interval, and exposes the button state through static shootOn.
 */
using UnityEngine;

[System.Serializable]
public class MultiPlayerGunShooting : MonoBehaviour {
	
	public float rateoffire = 0.09f;
	float timer;
	
	public Rigidbody proj;
	
	public float  speed = 47;
	
	public static bool shootOn;
	
	public AudioClip shoot;
	
	public Rigidbody instantiatedProjectile2;
	
	public GameObject emite;
	public GameObject player;

	void Start () {
	}
	
	void Update () {
		emite = GameObject.FindWithTag ("Emite"); 
		player = GameObject.FindWithTag ("Player");
		speed = 10;
		rateoffire = MStats.fireRate;

		timer += Time.deltaTime;
		if (Input.GetButton("Shoot")) {
			shootOn = true;
			// Fires only once elapsed time exceeds rateoffire; e.g. 0.09 at about 0.0167 s per
			// frame fires every sixth frame.
			if (timer <= rateoffire) {
			}
			else{
				audio.PlayOneShot (shoot);
				instantiatedProjectile2 = Network.Instantiate (proj, emite.transform.position, transform.rotation, 0) as Rigidbody;
				instantiatedProjectile2.velocity = player.transform.TransformDirection (0,0,speed);
				timer = 0;
			} 
		}
		else{
			shootOn = false;
		}
	}

}
