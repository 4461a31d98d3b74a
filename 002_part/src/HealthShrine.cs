/*
 * Gives a single full heal. While the object tagged Player is within close units, the shrine sets
 * the prompt text, and on the use button it sets curHP to maxHP. Afterwards it stays empty, with
 * its spin, particles and light turned off.
 */
using UnityEngine;

[System.Serializable]
public class HealthShrine : MonoBehaviour {
	public HealthShrine (){
		close = 1.2f;
		check = true;
	}
	
	public GameObject ply ;
	public float dist ;
	public float close = 1.2f ;
	public bool check = true ;
	public Light lighta ;
	public ParticleSystem part ;
	public Transform spin ;

	public virtual void Start (){
		check = true;
	}
	
	public virtual void Update ()
	{
        ply = GameObject.FindWithTag("Player");
		dist = Vector3.Distance (ply.transform.position, transform.position);
		if (!(dist >= close))
		{
			Player.eTimer = 1.9f;
			if (check)
			{
				Player.str = "Press 'E' to drink from the shrine.";
			}
			else
			{
				Player.str = "This health shrine is empty.";
			}
            if (Input.GetButtonDown("Player Use") && check)
			{
				Player.curHP = Player.maxHP;
				NewFxScript.healthPotion = true;
				// Nothing here sets check back to true, so each shrine heals only once.
				check = false;
			}
		}
		// The visuals follow check every frame: it spins at 30 degrees per second with its light
		// at 1.5 while full, and its light is 0 once empty.
		if (check)
		{
			spin.Rotate (Vector3.up * Time.deltaTime * 10 * -3);
			part.Play (true);
			lighta.intensity = 1.5f;

		}
		else
		{
			spin.Rotate (Vector3.up * Time.deltaTime * 0 * -3);
			part.Stop (true);
			lighta.intensity = 0;
		}
		
	}
}
