/*
 * Each frame swaps which of two bodies, norm or redBod, sits at height correct, raising redBod for
 * 0.1 s after a bullet hit. While not dead, it enables the collider, raises two emitters and plays
 * comeOut then atk when activeHead is set, or sinks them otherwise. The head also turns about
 * world Y, reversing every switchTime seconds, at a fifth of speed when isDead. gotHit is set by
 * bullets and cleared only by hitOff.
 */
using UnityEngine;

public class HydraHead : MonoBehaviour
{	
	
	public float switchTime;
	public float timer;
	public float direction = -1;
	public float speed = 5;
	public bool activeHead;	
	public Animation anim;
	public Animation redAnim;
	public bool up;
	public bool mainHead;
	public bool gotHit = true;
	public GameObject[] emita;
	
	public Collider col;
	public float correct;
	public Transform redBod;
	public Transform norm;
	public float flashTimer;
	public float delayTime = 1;
	public bool isDead;
	
	public void Start()
	{
		up = true;
	}
	
	public void hitOff()
	{
		gotHit = false;
	}
	
	public void turnOn(bool boo)
	{
		activeHead = boo;
	}
	
	public void setMainHead(bool boo)
	{
		mainHead = boo;
	}
	
	private int delayTimer;
	public void Update()
	{
		flashTimer = flashTimer + Time.deltaTime;
		if(flashTimer >= 0.1f)
		{
			redBod.localPosition = new Vector3(0, -24, 0);
			norm.localPosition = new Vector3(0, correct, 0);
		}
		else
		{
			redBod.localPosition = new Vector3(0, correct, 0);
			norm.localPosition = new Vector3(0, -24, 0);
		}
		if (isDead == false)
		{
			if(activeHead == true)
			{
				col.enabled = true;
				if(up == false)
				{
					anim.Play("comeOut");
					redAnim.Play("comeOut");
					up = true;
				}
				// Once comeOut has finished, atk is played on every frame while the head stays
				// active.
				if(anim.IsPlaying("comeOut") == false)
				{
					anim.Play("atk");
					redAnim.Play("atk");
	       			}
				Vector3 firstUp = emita[0].transform.position;
				// The emitters sit at y 0.74 while the head is active and are moved to y 200 while
				// it is inactive.
				firstUp.y = 0.74f;
				emita[0].transform.position = firstUp;
				Vector3 secondUp = emita[1].transform.position;
				secondUp.y = 0.74f;
				emita[1].transform.position = secondUp;
			}
			else
			{
				col.enabled = false;
				Vector3 firstDown = emita[0].transform.position;
				firstDown.y = 200;
				emita[0].transform.position = firstDown;
				Vector3 secondDown = emita[1].transform.position;
				secondDown.y = 200;
				emita[1].transform.position = secondDown;
				// Waits for atk to finish before sinking; clearing up keeps sink from restarting
				// each frame.
				if (up && !(anim.IsPlaying("atk")))
				{
					anim.Play("sink");
					redAnim.Play("sink");
					up = false;
				}
			}
		}

			
		timer = timer + Time.deltaTime;
		if (timer > switchTime)
		{
			direction = direction == 1 ? -1 : 1;
			timer = 0;
		}
		if (isDead == true)
		transform.Rotate(0, Time.deltaTime*speed*0.2f*direction, 0, Space.World);
		else
		transform.Rotate(0, Time.deltaTime*speed*direction, 0, Space.World);
	}
	
	public void OnCollisionEnter(Collision hit)
	{
		if(hit.gameObject.tag == "bullet")
		{
			gotHit = true;
			flashTimer = 0;
		}
	}
	public void OnTriggerEnter(Collider hit)
	{
		if(hit.gameObject.tag == "bullet")
		{
			gotHit = true;
			flashTimer = 0;
		}
	}
	
	public bool getHit()
	{
		return gotHit;
	}
}
