/*
 * Runs a one-time room challenge once the player comes within tester units. The doors sink for
 * leng seconds, then enemies for the current dungeon level spawn at spawnRate intervals until
 * closeD. The doors rise until finals, and a score bonus ends it. timer is never reset, so it runs
 * only once.
 */
using UnityEngine;

public class ZeldaRoomScript : MonoBehaviour
{
	public GameObject ply; 
    public float dist;
	public float tester = 3; 
	public bool on; 
	public float timer;
	public float timer2;
	public float leng = 2.1f; 
	public float finals = 40;
	public Transform doors;
	public float closeD = 38; 
	
	public ParticleSystem part1;
	public ParticleSystem part0;
	public ParticleSystem part2;
	public ParticleSystem part3;
	
	public float speed = 2;
	public float[] spawnRate;
	public GameObject[] enemy; 
	public ParticleSystem purp;
	
	public bool sound = true;
	
	
	void Start ()
	{
		timer = 0;
		sound = true;
	}
	
	// Update is called once per frame
	void Update ()
	{

		timer2 += Time.deltaTime;
		ply = GameObject.FindWithTag("Player");
		dist = Vector3.Distance(ply.transform.position, transform.position);
		
		// timer advances only while on, so this trigger stays open until the player arrives and
		// closes once timer passes 2.
		if(timer < 2 && dist < tester)
		{
			
			
			on = true; 
			
			Player.whatwhat = true;
			
			Player.critTimer = 0;
			
			if(sound == true)
			{
				NewFxScript.Zelda = true; 
				
				sound = false;
				
			}
		}

		if(on == false)
		{
			purp.Stop();
		}
		
		
		if(on == true)
		{
			timer += Time.deltaTime;
			
			// With leng 2.1 and speed 2 the doors drop about 4.2 units; rising from closeD 38 to
			// finals 40 lifts them about 4.
			if(timer < leng)
			{
			float movez1 = doors.position.y - speed * Time.deltaTime;
							   Vector3 turn4 = doors.position;
							 	turn4.y = movez1;
							      doors.position = turn4;
					
					part0.Play();
					part1.Play();
					part2.Play();
					part3.Play();
			}
		
			else if (timer > finals)
			{
				part0.Stop();
					part1.Stop();
					part2.Stop();
					part3.Stop();
					purp.Stop();
					
				NewFxScript.ZeldaEnd = true;
				
				Player.score += 10000;
					on = false; 
			}
			
			else if (timer < finals && timer > closeD)
			{
			float movez2 = doors.position.y + speed * Time.deltaTime;
							   Vector3 turn5 = doors.position;
							 	turn5.y = movez2;
							      doors.position = turn5;
					part0.Play();
					part1.Play();
					part2.Play();
					part3.Play();
			}
			else if (timer < closeD && timer > leng)
			{
				part0.Stop();
					part1.Stop();
					part2.Stop();
					part3.Stop();
					
				// Both arrays are indexed by the truncated dungeon level; timer2 runs before this
				// phase, so the first spawn can be immediate.
				if(timer2 > spawnRate[(int)Player.dunglvl])
				{
					purp.Play();
					
					
					Instantiate(enemy[(int)Player.dunglvl], new Vector3(transform.position.x, 0.74f, transform.position.z), Quaternion.identity); 
					LoadingScript.monsta += 1; 
					timer2 = 0; 
				}
				if(timer2 > 0.5f)
				{
					purp.Stop();
				}
			}
		}
		
		
		
	}
}
