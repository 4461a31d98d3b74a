/*
 * Runs a boss enemy as a state machine that cycles through bouncing around the arena, an optional
 * growth step, firing from emitter points, and a prone phase, then back to bouncing. The static
 * enemyHP drops from bullet and nitro collisions, shield and bullet triggers, and Player.litd
 * flags read in Update. Each frame Update maps HP to a level from 0 to 2, and that level indexes
 * every per-level array, so each array needs at least three entries. Once HP stays at or below
 * zero for 0.3 s, death() records rewards and progress in statics and PlayerPrefs and switches to
 * EXPLODING. After explodeTime in that state, the treasure fountain starts, the boss key appears
 * and the object is destroyed.
 */
using UnityEngine;

[System.Serializable]
public class AIBossFrank : MonoBehaviour
{
	public TreasureFountainScript treasureFountain;
	public GameObject bossKey;
	public float leftMax = -10;
	public float rightMax = 10;
	public float upMax = 10;
	public float downMax = -10;
	public float Occur = 2;
	public bool upChange = true;
	public bool leftChange = true;
	public Transform thisTransform;
	public float speedUp;
	public float speedLeft;
	public float upTimer;
	public float downTimer;
	public float UT;
	public float DT;
	public float ZLock;
	public float swayLength = 1;
	private float timer;
	private bool sway = true;
	public float swayIntencity = 2;
	public Vector3 originPos;
	public bool deadB = false;
	public float dTimer;
	public float expReward = 30;
	public GameObject[] treasure;
	public GameObject re;
	public float RMov = 4.3f;
	public AudioClip shoot;
	public float dist;
	public GameObject ply;
	public float awake = 12;
	public bool slow11;
	public bool slow22;
	public bool slow33;
	public float ES;
	public float Stimer;
	public GameObject temp;
	public float multi = 1;
	public float burning = 3;
	public Animation anim;
	public bool beenhit = false;
	public float flashTimer;
	public Color acr;
	public bool sB = true;
	public float changeT;
	public float sandxspeed;
	public float sandzspeed;
	public bool sandwigga = false;
	public Rigidbody lolrigid;
	public bool harlemshake = false;
	public int monNum;

	public bool prone;
	public float proneTimer;
	public float teaTimer;
	public Vector2 dur;
	public float Attimer;
	public float atkSpeed = 0.2f;
	public float bulSpeed = 10;

	public Texture[] texHurt;
	public bool hurtCheck;

	public bool antFuck;
	public Transform redBod;
	public Animation redAnim;
	public Transform norm;
	public float correct;
	[System.NonSerialized]
	public static float frankHp;

	public bool bouncer = false;
	public float bounceTimer;
	public float bounceMax = 3;

	public int fuf;
	public Transform center;
	[System.NonSerialized]
	public static bool down;

	public GameObject[] emita;
	public Rigidbody proj2;

	public float testCh;
	public bool[] checkArr;
	public bool checkTrue;

	public float bounceAgentX;
	public float bounceAgentY;
	public float bounceIntensity = 4;
	public bool bouncer1 = false;
	[System.NonSerialized]
	public static bool interupt;
	// Set by RandomGenerationCode at the start of a floor; nothing reads it.
	[System.NonSerialized]
	public static bool enablePar;

	public int[] timeBouncingPerLevel;
	public float[] moveSpeedPerLevel;
	public float[] bulletRatePerLevel;
	public float[] bulletTimePerLevel;
	public float[] proneTimePerLevel;
	public float[] spinSpeedPerLevel;
	public float[] modelScalePerLevel;
	public float[] modelYPerLevel;
	public Rigidbody[] bulletsPerLevel;
	public float scalingTime = 2.5f;
	public float explodeTime = 3.5f;
	public Vector3 explodeOffset;
	private int curLevel;
	[System.NonSerialized]
	public static float enemyHP = 15;

	private Vector3 centrePos;
	private float timeInCurState;
	private float bulletTimer;
	public Vector3 velDir;
	private float speed;
	private float collisionTimer;
	private bool levelUp;
	public FrankState curState = FrankState.PRONE;
	public Vector3 origScale;

	//initialize variables here
	public virtual void Start() {
		// The key stays hidden until the EXPLODING state finishes.
		bossKey.SetActive(false);
		// The scene must contain a TreasureFountainScript, because the end of EXPLODING moves it
		// and starts it.
		treasureFountain = (TreasureFountainScript) FindObjectOfType(typeof(TreasureFountainScript));
		// This is the point the bouncing phase must return to before it can end.
		centrePos = transform.position;
		// Starting above the 0.1 s flash window shows the normal body first.
		flashTimer = 3;

		ply = GameObject.FindWithTag ("Player");
		// enemyHP is static, so it is shared and reset here. The thresholds 3300 and 1500 in
		// Update split 4500 into three levels.
		enemyHP = 4500;
		curLevel = 0;
		ES = moveSpeedPerLevel[curLevel];
		// The unscaled size is captured first so that SCALING grows toward a per-level multiple of
		// it instead of compounding.
		origScale = transform.localScale;
		transform.localScale *= modelScalePerLevel[curLevel];
		transform.position = new Vector3(transform.position.x, modelYPerLevel[curLevel], transform.position.z);
		SwitchState(FrankState.PRONE);
	}
	
	public virtual void ChooseRandomDir()
	{
		// This gives a horizontal unit vector rotated about y by a whole number of degrees from 0
		// to 359, since the int overload excludes 360.
		velDir = new Vector3(1, 0, 0);
		velDir = Quaternion.Euler(0, Random.Range(0, 360), 0) * velDir;
	}

	public virtual void SwitchState(FrankState newState)
	{
		// Each state's timeout is measured from the moment it is entered.
		timeInCurState = 0;
	
		if(newState == FrankState.BOUNCING)
		{
			ChooseRandomDir();
			PlayAnim("Spin4", WrapMode.Loop);
		}
		else if(newState == FrankState.SHOOTING)
		{
			// Only levels 0, 1 and 2 pick a spin clip. The speed is set on both Animations so the
			// red and normal bodies stay in step.
			if(curLevel == 0)
			{
				anim["Spin1"].speed = spinSpeedPerLevel[curLevel];
				redAnim["Spin1"].speed = spinSpeedPerLevel[curLevel];
				PlayAnim("Spin1", WrapMode.Loop);
			}
			else if(curLevel == 1)
			{
				anim["Spin2"].speed = spinSpeedPerLevel[curLevel];
				redAnim["Spin2"].speed = spinSpeedPerLevel[curLevel];
				PlayAnim("Spin2", WrapMode.Loop);
			}
			else if(curLevel == 2)
			{
				anim["Spin3"].speed = spinSpeedPerLevel[curLevel];
				redAnim["Spin3"].speed = spinSpeedPerLevel[curLevel];
				PlayAnim("Spin3", WrapMode.Loop);
			}

		}
		else if(newState == FrankState.PREPRONE)
			PlayAnim("ProneIn", WrapMode.Once);
		else if(newState == FrankState.PRONE)
			PlayAnim("Prone", WrapMode.Loop);
		else if(newState == FrankState.POSTPRONE)
			PlayAnim("ProneOut", WrapMode.Once);
	
		// SCALING and EXPLODING start no clip, so the previous animation keeps playing.
		curState = newState;
	}

	public virtual void PlayAnim(string animName, WrapMode wrapMode)
	{
		// Both bodies get the same clip and wrap mode, so swapping them during a flash shows the
		// same pose.
		anim.wrapMode = wrapMode;
		redAnim.wrapMode = wrapMode;
		
		anim.Play(animName);
		redAnim.Play(animName);
	}
	
	//Manipulate values and check variables here
	public virtual void Update() {
		timeInCurState += Time.deltaTime;
		// Y is rewritten every frame to the level's height, so the model keeps that height
		// whatever physics does.
		transform.position = new Vector3(transform.position.x, modelYPerLevel[curLevel], transform.position.z);

		if(curState == FrankState.BOUNCING)
		{
			// Movement uses the per-level speed directly, not the slowed speed field.
			transform.position = transform.position + velDir * moveSpeedPerLevel[curLevel] * Time.deltaTime;
			// Bouncing ends only after the level's bouncing time has passed and the boss is within
			// 0.4 units of where it started in x and z. The collision handler steers it back toward
			// centrePos after that time, so this check can be met.
			if(timeInCurState > timeBouncingPerLevel[curLevel] && Vector3.Distance(transform.position, new Vector3(centrePos.x, transform.position.y, centrePos.z)) < 0.4f)
			{
				// OnCollisionEnter sets levelUp, which routes this phase through SCALING before
				// SHOOTING.
				if(levelUp)
					SwitchState(FrankState.SCALING);
				else
					SwitchState(FrankState.SHOOTING);
			}
		}
		else if(curState == FrankState.SCALING)
		{
			if(timeInCurState < scalingTime)
			{
				// This lerps from the current scale with t = elapsed / scalingTime, so it closes a
				// growing share of the remaining gap each frame. For example, at 1.25 s of 2.5 s
				// it covers half the gap.
				transform.localScale = Vector3.Lerp(transform.localScale, modelScalePerLevel[curLevel] * origScale, timeInCurState / scalingTime);
				transform.position = new Vector3(transform.position.x, modelYPerLevel[curLevel], transform.position.z);
			}
			else
			{
				levelUp = false;
				SwitchState(FrankState.SHOOTING);
			}
		}
		else if(curState == FrankState.SHOOTING)
		{
			if(timeInCurState > bulletTimePerLevel[curLevel])
				SwitchState(FrankState.PREPRONE);
			else
			{
				// bulletTimer is not reset by SwitchState, so leftover time carries into the next
				// shooting phase.
				bulletTimer += Time.deltaTime;
				if(bulletTimer > bulletRatePerLevel[curLevel])
				{
					bulletTimer = 0;
					NewFxScript.pixelboyshoot = true;
					for(int i = 0; i < emita.Length; i++)
					{
						// This fires one bullet per emitter, at bulSpeed along the emitter's local
						// forward axis converted to world space.
						Rigidbody fireObj = (Rigidbody)Instantiate(bulletsPerLevel[curLevel], emita[i].transform.position, emita[i].transform.rotation);
						fireObj.velocity = emita[i].transform.TransformDirection(new  Vector3(0, 0, bulSpeed));
					}
				}
			}
		}
		else if(curState == FrankState.PREPRONE)
		{
			// This waits for the once-played clip to finish. Only the main Animation is checked.
			if(!anim.isPlaying)
				SwitchState(FrankState.PRONE);
		}
		else if(curState == FrankState.PRONE)
		{
			if(timeInCurState > proneTimePerLevel[curLevel])
				SwitchState(FrankState.POSTPRONE);
		}
		else if(curState == FrankState.POSTPRONE)
		{
			if(!anim.isPlaying)
				SwitchState(FrankState.BOUNCING);
		}
		else if(curState == FrankState.EXPLODING)
		{
			// Each frame flashTimer is set to a random value from 0 to 0.13, then deltaTime is
			// added below. This makes the body flicker between red and normal until destruction.
			flashTimer = Random.Range(0.0f, 0.13f);
			if(timeInCurState > explodeTime)
			{
				treasureFountain.transform.position = transform.position;
				treasureFountain.StartFountain();
				bossKey.SetActive(true);
				Steamworks.SetAchieve("ACH_BOSS2");
				Destroy(gameObject);
			}
		}

		// Both branches reduce to 0.065 * (player.x - boss.x) * bounceIntensity, pointing away
		// from the boss and scaling with distance. For example, boss at 5, player at 2 and
		// intensity 4 gives -0.78. The z branches reduce the same way.
		if (transform.position.x > ply.transform.position.x)
			bounceAgentX = -0.065f * (transform.position.x - ply.transform.position.x) * bounceIntensity;
		else
			bounceAgentX = 0.065f * (ply.transform.position.x - transform.position.x) * bounceIntensity;
		
		if (transform.position.z > ply.transform.position.z)
			bounceAgentY = 0.065f * (ply.transform.position.z - transform.position.z) * bounceIntensity;
		else
			bounceAgentY = -0.065f * (transform.position.z - ply.transform.position.z) * bounceIntensity;

		flashTimer += Time.deltaTime;
		changeT += Time.deltaTime;
		
		// Within 0.1 s of a hit, the red body takes the `correct` height and the normal body is
		// parked at y 24. Afterwards the two swap back.
		if(flashTimer < 0.1f)
		{
			redBod.localPosition = new Vector3(0, correct, 0);
			norm.localPosition = new Vector3(0, 24, 0);
		}
		else
		{
			redBod.localPosition = new Vector3(0, 24, 0);
			norm.localPosition = new Vector3(0, correct, 0);
		}
		
		// While beenhit is false, every set litd flag subtracts its share in the same frame. For
		// example, damage 10 with litd1 and litd3 set removes 10 + 40 = 50.
		if(!beenhit)
		{
			if(Player.litd1)
			{
				enemyHP -= Player.damage;
				beenhit = true;
			}
			if(Player.litd2)
			{
				enemyHP -= Player.damage * 2.5f;
				beenhit = true;
			}
			if(Player.litd3)
			{
				enemyHP -= Player.damage * 4;
				beenhit = true;
			}
		}
		
		// HP above 3300 gives level 0, above 1500 gives level 1, and anything else gives level 2.
		// This is recomputed every frame, so the level can change in the middle of a state.
		if(enemyHP > 3300)
			curLevel = 0;
		else if(enemyHP > 1500)
			curLevel = 1;
		else
			curLevel = 2;

		burning += Time.deltaTime;
		Stimer += Time.deltaTime;
		
		// Slow flags expire 0.3 s after the last slowing hit reset Stimer. The checks below run in
		// order, so slow33 overrides the others.
		if(Stimer > 0.30f)
		{
			slow11 = false;
			slow22 = false;
			slow33 = false;
			speed = ES;
		}
		if(slow11)
			speed = ES / 1.5f;
		if(slow22)
			speed = ES / 2.25f;
		if(slow33)
			speed = ES / 3.5f;

		// Skipping this block in EXPLODING keeps death() from running again.
		if(curState != FrankState.EXPLODING)
		{
			if (enemyHP <= 0)
			{
				deadB = true;	
				dTimer += Time.deltaTime;
				// sB lets the death sound play only once.
				if(sB)
				{
					audio.PlayOneShot(shoot);
					sB = false;
				}
				if(dTimer > 0.30f)
					death();
			}
			else
			{
				deadB = false;
				// Resetting the timer restarts the 0.3 s delay on any frame where HP is above
				// zero.
				dTimer = 0;	
			}
		}
	}
	
	public virtual void OnCollisionStay(Collision hit)
	{

	}
	
	public virtual void OnCollisionEnter(Collision hit)
	{
		collisionTimer += Time.deltaTime;

		// Any collision other than with the player can change the heading while bouncing.
		if(curState == FrankState.BOUNCING && hit.gameObject.tag != "Player")
		{
			// Once the bouncing time has passed, each hit aims straight at centrePos. That is what
			// lets the 0.4-unit check in Update end the phase.
			if(timeInCurState > timeBouncingPerLevel[curLevel])
				velDir = (centrePos - transform.position).normalized;
			else
			{
				ContactPoint contact = hit.contacts[0];
				// Only mostly horizontal normals (y < 0.2) reflect, so floor contacts do not
				// change the heading.
				if(contact.normal.y < 0.2f)
				{
					velDir = Vector3.Reflect(velDir, hit.contacts[0].normal).normalized;
				}
			}
		
			collisionTimer = 0;
		}

		if (hit.gameObject.tag == "Player")
		{
			// The knockback uses the push computed in Update for this frame.
			Player.knockers       = 4;
			Player.bounceX        = bounceAgentX;
			Player.bounceY        = bounceAgentY;
			NewFxScript.knockback = true;
		}
		
		if(hit.gameObject.tag == "nitro")
		{
			flashTimer = 0;
			enemyHP -= Player.damage * 2;
		}
		
		// Collision bullets only deal damage in the three prone states. Trigger bullets deal
		// damage in any state.
		if(curState == FrankState.PRONE || curState == FrankState.PREPRONE || curState == FrankState.POSTPRONE)
		{
			if(hit.gameObject.tag == "bullet")
			{
				flashTimer = 0;
				if(Player.fa1 || Player.fa2 || Player.fa3)
					burning = 0;
				
				// The int range 0 to 4 gives a 1-in-5 crit chance. With a crit, multi is 2, 3 or 4
				// for one, two or three cr flags; for example, cr1 and cr3 give 3.
				int rand = Random.Range(0, 5);
				if(rand == 4)
				{
					if(Player.cr1 || Player.cr2 || Player.cr3)
					{
						if((Player.cr1 && Player.cr2) || (Player.cr2 && Player.cr3) || (Player.cr1 && Player.cr3))
						{
							if(Player.cr1 && Player.cr2 && Player.cr3)
								multi = 4;
							else
								multi = 3;
						}
						else
							multi = 2;
						Player.critTimer = 0;
					}
					else
						multi = 1;
				}
				
				if(Player.ls1 || Player.ls2 || Player.ls3)
				{
					enemyHP -= Player.damage * multi;
				}
				else
					enemyHP -= Player.damage * multi;
				
				NewFxScript.snakespikeHit = true;
				
				// One slow flag gives ES/1.5, two give ES/2.25 and three give ES/3.5, each lasting
				// 0.3 s past the hit.
				if(Player.slow1 || Player.slow2 || Player.slow3)
				{
					if((Player.slow1 && Player.slow2) || (Player.slow1 && Player.slow3) || (Player.slow2 && Player.slow3))
					{
						if(Player.slow1 && Player.slow2 && Player.slow3)
						{
							slow33 = true;
							Stimer = 0;
						}
						else
						{
							slow22 = true;
							Stimer = 0;
						}
					}
					else
					{
						slow11 = true;
						Stimer = 0;
					}
				}
			}
		}

		// SCALING clears levelUp, so any later collision while HP is under 2000 sets it again.
		// Each bouncing phase that ends after that goes through SCALING.
		if(enemyHP < 2000 && !levelUp)
			levelUp = true;
		else if(enemyHP < 1000 && !levelUp)
			levelUp = true;
		
		// This removes the boss without rewards, only decrementing LoadingScript.monsta.
		if(hit.gameObject.tag == "Coldeath")
			undeath();
		
		// Resetting multi makes a crit apply only to the hit that rolled it.
		multi = 1;
	}

	public virtual void undeath()
	{
		LoadingScript.monsta -= 1;
		Destroy(this.gameObject);
	}
	
	public virtual void death()
	{
		// Marks this monster number as killed in saved prefs.
		PlayerPrefs.SetInt("MON" + monNum, 1);
		
		Player.exp += expReward;
		// For example, expReward 30 at dunglvl 2 adds 30 * 102 = 3060.
		Player.score += expReward * (Player.dunglvl + 100);
		LoadingScript.killd += 1;
		NarratorFX.boss2Kill = true;
		Bosser.BigBoss = false;
		LoadingScript.newBB = false;
		LoadingScript.BossBeater = true;
		interupt = true;
		
		float bb;
		// With any ls flag set, this heals by dml when below max and otherwise clamps to max.
		if(Player.ls1 || Player.ls2 || Player.ls3)
		{
			if(Player.curHP < Player.maxHP)
				Player.curHP += Player.dml;
			else
				Player.curHP = Player.maxHP;
		}
		
		if(LoadingScript.newBB)
			bb = 1;
		else
			bb = 0;
		
		ActComplete.act2Load = true;
		PlayerPrefs.SetInt("actLoad", 1);
		PlayerPrefs.SetFloat("newbb", bb);
		PlayerPrefs.SetInt("AC", 1);
		
		// The explosion prefab is loaded from Resources at the offset. EXPLODING then counts
		// explodeTime before the object is destroyed.
		GameObject explode = (GameObject)Instantiate(Resources.Load<GameObject>("BossExplode"), transform.position + explodeOffset, Quaternion.identity);
		SwitchState(FrankState.EXPLODING);
	}
	
	public virtual void OnTriggerEnter(Collider hit)
	{
		// Shield contact deals shieldD in any state, with no crit roll.
		if (hit.gameObject.tag == "shield")
		{
			NewFxScript.snakespikeHit = true;
			flashTimer = 0;
			enemyHP -= Player.shieldD;
			
			if(Player.fa1 || Player.fa2 || Player.fa3)
				burning = 0;
			
			if(Player.slow1 || Player.slow2 || Player.slow3)
			{
				if((Player.slow1 && Player.slow2) || (Player.slow1 && Player.slow3) || (Player.slow2 && Player.slow3))
				{
					if(Player.slow1 && Player.slow2 && Player.slow3)
					{
						slow33 = true;
						Stimer = 0;
					}
					else
					{
						slow22 = true;
						Stimer = 0;
					}
				}
				else
				{
					slow11 = true;
					Stimer = 0;
				}
			}
		}

		// Uses the same crit and slow rules as the collision path, but applies in every state.
		if (hit.gameObject.tag == "bullet")
		{
			NewFxScript.snakespikeHit = true;
			flashTimer = 0;

			if(Player.fa1 || Player.fa2 || Player.fa3)
				burning = 0;
			
			int rand = Random.Range(0, 5);
			if(rand == 4)
			{
				if(Player.cr1 || Player.cr2 || Player.cr3)
				{
					if((Player.cr1 && Player.cr2) || (Player.cr2 && Player.cr3) || (Player.cr1 && Player.cr3))
					{
						if(Player.cr1 && Player.cr2 && Player.cr3)
							multi = 4;
						else
							multi = 3;
					}
					else
						multi = 2;
					Player.critTimer = 0;
				}
				else
					multi = 1;
			}
			
			if(Player.ls1 || Player.ls2 || Player.ls3)
			{
				enemyHP -= Player.damage * multi;
			}
			else
				enemyHP -= Player.damage * multi;
			multi = 1;
			
			if(Player.slow1 || Player.slow2 || Player.slow3)
			{
				if((Player.slow1 && Player.slow2) || (Player.slow1 && Player.slow3) || (Player.slow2 && Player.slow3))
				{
					if(Player.slow1 && Player.slow2 && Player.slow3)
					{
						slow33 = true;
						Stimer = 0;
					}
					else
					{
						slow22 = true;
						Stimer = 0;
					}
				}
				else
				{
					slow11 = true;
					Stimer = 0;
				}
			}
		}
	}
	
	public virtual void OnTriggerStay(Collider hit)
	{
		// harlemshake is true while a timeFreeze trigger overlaps the boss and is cleared on exit.
		if (hit.gameObject.tag == "timeFreeze")
			harlemshake = true;
	}
	
	public virtual void OnTriggerExit(Collider hit)
	{
		if (hit.gameObject.tag == "timeFreeze")
			harlemshake = false;
	}

}
