using UnityEngine;

//GAME OBJECT WITH THIS COMPONENT REQUIRE A RIGIDBODY
[RequireComponent(typeof(Rigidbody))]
[System.Serializable]
public class FBEggScript : MonoBehaviour 
{
	
//VARIABLES:

	//ARRAY OF TEXTURES FOR THE EGG
	public Texture[]	eggTextures;
	public Texture[]	eggNrmTextures;
	
	//VAR THAT IS USED TO SWITCH BETWEEN EGG TEXTURES
	private int			eggState;
	
	//WHERE THE CENTER IS
	private Vector3		center;
	
	//VECTOR THAT IS USDED TO ADD FORCE AND STRENGHT AND DIRECTION OF ROLLING
	private Vector3		movement;
	
	//TIMERS USED TO SWITCH DIRECTIONS AND FOR RANDOMIZED ROLLING TIME
	private float		timer;
	private float		switchTime;
	
	//DIRECTIONAL VARIAL
	private float		horiz;
	private float		vert;
	
	//BOUNCE VECTOR
	private Vector3		bounce;
	
	//HOW STRONG THE ROLLING IS
	public int			intensity 				= 5;
	
	//TIMERS USED TO KNOW HOW LONG ROLL AROUND WOULD COUNT - THEN PLAYER WOULD BE TARGETED
	public float 		middleTimer;
	private float 		mTrigger;
	
	//PLYAER GAMEOBJECT - USED FOR ROTATION TO THE PLAYER
	private GameObject	ply;
	
	//HOW FAST THE OBJECT WOULD ROTATE IN ORDER TO HAVE SMOOTHED OUT ROTATION WHEN CHANGING DIRECTIONS OR TARGERING PLAYER
	public float		rotationSpeed 			= 5;
	
	//HOW EXPLOSIVLY THE OBJECT WILL FLY AT THE PLAYER
	public float		BlastSpeed 				= 8;
	
	//HOW EXPLOSIVLY THE OBJECT WILL COME TO THE CENTER
	public float 		ReturnToCenterSpeed		= 7;
	
	//HOW LONG WILL THE OBJECT STAY ON THE CENTER BEFORE TARGERING PLAYER
	public float 		blastDelay				= 2.75f;
	
	//TIME RANGE IN IN BETWEEN WHICH EGG WILL TARGER PLAYER
	public Vector2		rollAroundTimeRange;
	
	//REFERENCE TO THE EGG MESH 
	public Transform	egg;
	
	//TRAIL RENDER REFERENCE
	public TrailRenderer trail;
	
	//REFERENCE TO FINAL BOSS FOR INSTANATIOBNG
	[System.NonSerialized]
	public static bool		phaseChange;
    public GameObject finalBoss;
	
	//MOVED
	public ParticleSystem PE;
	public bool testa;
	public float centTimer;
	private float peTimer;
	public bool firstTime;
	public float force;
	public float dist2;
	
	//ANIMATION
	public Animation anime;
	
	//VECTOR FOR LERPING INTO CENTER
	public Vector3 velo;

//START METHOD	
	public void Start () 
	{
		//FIRST TIME ROLL AROUND IS RANDOM - THEN WHEN EGG WILL TARGET PLAYER - MIDDLE TRIGGER WILL SET TO THIS
		mTrigger = Random.Range(rollAroundTimeRange.x, rollAroundTimeRange.y);
		
		//GETTING TARGET POSITION
		center = transform.position;
		
		//FIND WITH TAG
		ply = GameObject.FindWithTag("Player");
		
		// Static field, so it is shared by every egg and stays true across loads until an egg
		// starts again.
		phaseChange = false;
		
		eggState = 0;
		
		// Starting at 3 keeps the particles stopped until a crack sets peTimer to 0, giving a 0.3
		// second burst.
		peTimer = 3;
	}

//UPDATE METHOD
	public void Update () 
	{
		  dist2 = Vector3.Distance(transform.position, center);
		
		  testa = isCenter();
		  
		  //TIMER FOR PARTLE
		  peTimer += Time.deltaTime;
		  
		  //GET X AXIS PARTICLE OFF TIMER
		  if (peTimer < 0.3f)
		  {
				PE.Play();
		  }
		  else 
		  {
				PE.Stop();
		  }
					
		
		//IF EGG STATE IS 0-1-2 - SWITCH TEXTURES BASED OFF THAT
		if (eggState < 3)
		{
			// eggState indexes both texture arrays, so each needs at least three entries for
			// states 0, 1 and 2.
			egg.renderer.material.mainTexture = eggTextures[eggState];
			egg.renderer.material.SetTexture("_BumpMap", eggNrmTextures[eggState]);
		}
		
		//ELSE PHASE CHANGE
		else
		{
			phaseChange = true;
			
			// The boss spawns only once peTimer passes 0.3, so the third crack's particle burst
			// plays before this object is destroyed.
			if (peTimer > 0.3f)
			{
				//INSTANTATE MOTHERFUCKER &  SCREAM CRACKING SHIT
								Instantiate(finalBoss, new Vector3(transform.position.x, 0, transform.position.z), Quaternion.identity);
		
				NewFxScript.finalBossEggCrackOpen = true;
		
            		Destroy(gameObject);
			}
		}
		
		//MIDDLE TIMTMAER ADDS TIME TO THE VARIABLE
		middleTimer += Time.deltaTime;
		
		//IF THIS TIMER LARGER THAN THIS
		if (middleTimer > mTrigger)
		{
			// firstTime latches once the centre is reached, so the egg keeps spinning and aiming
			// even if it drifts out of the 0.25 box before launching.
			if (isCenter() || firstTime)
			{
				FacePlayer();
				
				centTimer += Time.deltaTime;
				
				//CENTTRALIZATION OFF FIRST TIME
				firstTime = true;
				
				//NO PHYSICS
				rigidbody.velocity = Vector3.zero;
				
				//ROTATE HIM
				egg.Rotate(Vector3.up * Time.deltaTime * 720);
			}
			//ELSE IF DISTANCE LESS THAN THIS
			else if (dist2 < 2.5f)
			{
				//NO PHYSICS
				rigidbody.velocity = Vector3.zero;
				
				// Within 2.5 units physics is replaced by a direct move of 10 units per second
				// along the direction stored last frame; velo is refreshed after the move, so it
				// trails by one frame.
				transform.position = transform.position + velo * Time.deltaTime * 10;
				
				velo = (center - transform.position).normalized;
				
			}
			else
			{
				//move towards center 
				moveToCenter();
			}
	
			//CENTER TIMER IS GREATER - BLASR YOURSELF
			if (centTimer > blastDelay)
			{
				// BlastSpeed is applied along local forward, so the launch goes wherever
				// FacePlayer has turned the egg by then.
				rigidbody.velocity = transform.TransformDirection(new Vector3(0,0,BlastSpeed));
				
				//DISABLE ROLL AROUND PART AND DISABLE ROLL AROUND TIMER
				mTrigger = Random.Range(rollAroundTimeRange.x, rollAroundTimeRange.y);
				// A negative value keeps both the roll branch (needs > 0) and the trigger branch
				// false while the launch flies, so the trail is on; it also makes OnCollisionEnter
				// accept a crack. Two seconds later rolling resumes.
				middleTimer = -2;
				
				centTimer = 0;
			}
		
			//DISABLE TRAIL RENDER
			trail.enabled = false;
		}
		
		//IF ROLL AROUND STATE IS TRUE
		else if (middleTimer > 0)
		{
			//TIMER IS SWITCH TO DIFFERENT DIRECTION IN ORDER TO RANDOMIZE ROLL AROUND MOVEMENT 
			firstTime = false;
			
			timer += Time.deltaTime;
			
			if (timer > switchTime)
			{
				// The integer overload is used, so the interval is 1 or 2 seconds, never 3.
				switchTime = Random.Range(1,3);
				
				// Integer overload: values range from -intensity to intensity - 1, so with 5 that
				// is -5 to 4.
				horiz = Random.Range(-intensity, intensity);
				vert = Random.Range(-intensity, intensity);
			
				timer = 0;
			}
			
			//DISABLE TRAIL
			trail.enabled = false;
		}
		
		//ELSE JUST ENABLE IT
		else
		{
			//ENABLE TRAIL
			trail.enabled = true;
			
		}
		

	}

//FIXED UPDATE METHOD
	public void FixedUpdate()
	{
		//IF THIS TIMER IS LESS THAN THIS TIME
		if (middleTimer < mTrigger)
		{
			//VECTOR FOR HORIZONTAL DIRECTION AND VERTICAL IN VARIABLE
			movement = new Vector3 (horiz * rigidbody.mass, 0.0f, vert * rigidbody.mass);
			
			//ROLL AROUND - ADD FORCE - ROLLAROUND
			rigidbody.AddForce (movement);
		}
	}
	
//TRIGHGERS
	
	//WHILE OBJECT TOUCHES ANYTHING 
	public void OnCollisionStay(Collision hit)
	{
		//MAKE SURE IT IS AROUND THE AREAT
		ContactPoint contact = hit.contacts[0];
		
		Vector3 norm = contact.normal;
		
		// norm is flattened but not used; the reflection below uses the raw contact normal.
		norm.y = 0;
		
		//Method to calculate relection vector
		bounce = Vector3.Reflect(bounce, hit.contacts[0].normal);
		//Normalize of reflected vector
		bounce = bounce.normalized;
		//Apply bounce added force 
		rigidbody.AddForce(bounce );
	}
	
//METHODS

	//TARGER PLAYER METHOD
	public void FacePlayer()
	{
		//ROTATE SELF SO HE IS FACING PLAYER
		Quaternion targetRotation = Quaternion.LookRotation(ply.transform.position - transform.position);
		
		//ROTATE ON X AND Z AXIS SMOOTHLY
		transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation, Time.deltaTime * rotationSpeed);
	}
		
	//MOVE TO CENTER METHOD
	public void moveToCenter()
	{
		//GET DIST SO EGG WILL MOVE TOWARDS CENTER SLOWER & SLOWER
		force = Vector3.Distance(transform.position, center);
		// Force falls off with distance but never drops below 1; at 6 units away it is 6 / 2 + 1 =
		// 4, times mass.
		force = force / 2 + 1;
		
		//IF POSITION GREATER THAN CENTER
		if (transform.position.x - center.x > 0)
		{
			//FORCE IN OPPOSITE DIRECITON
			rigidbody.AddForce(new Vector3(-force * rigidbody.mass, 0, 0));
		}
		
		//ELSE IF POSITION SMALLER 
		if (transform.position.x - center.x < 0)
		{
			//FORCE IN OPPOSITE DIRECITON
			rigidbody.AddForce(new Vector3(force * rigidbody.mass, 0, 0));
		}
		
		//IF POSITION GREATER THAN CENTER
		if (transform.position.z - center.z > 0)
		{
			//FORCE IN OPPOSITE DIRECITON
			rigidbody.AddForce(new Vector3(0, 0, -force * rigidbody.mass));
		}
		
		//ELSE IF POSITION SMALLER 
		if (transform.position.z - center.z < 0)
		{
			//FORCE IN OPPOSITE DIRECITON
			rigidbody.AddForce(new Vector3(0, 0, force * rigidbody.mass));
		}
	}
	
	//IF OBJECT TOUCHES ANYTHING - CHECK FOR THIS KILL COMPONENT 
	public void OnCollisionEnter(Collision hit)
	{
		// Cracks only count during the launch window, when middleTimer is still below zero;
		// resetting it to 0 ends the window so one launch cracks at most once.
		if (middleTimer < 0)
		{
			//IF YES - CRACK EGG
			if (hit.gameObject.tag == "IceEggKill")
			{
				//DISABLE TRIGGER
				middleTimer = 0;
				
				//ADD STATE TO GET NEW TEXTURES
				eggState += 1;
				
				NewFxScript.finalBossEggCrack = true;
				
				peTimer = 0;
		  	}
		}
	}	
	
	//CHECK IF OBJECT IS IN THE CENTER
	public bool isCenter()
	{
		bool b = false;
		bool c = false;
		
		// IF POSITION GREATER THAN CENTER AND POSITION SMALLER THAN CENTER
		if ( transform.position.x - center.x < (0.25f) && 
			 transform.position.x - center.x > (-0.25f))
		{
			b = true;
		}
		
		// SAME AS ABOVE
		if ( transform.position.z - center.z < (0.25f) && 
			 transform.position.z - center.z > (-0.25f))
		{
			c = true;
		}
		
		// This reads as b && (c == true), which is the same as b && c.
		if (b && c == true)
		{
			return true;
		}
		
		return false;
	}
}
