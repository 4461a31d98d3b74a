/*
 * Fires networked rigidbody bullets each frame from a tagged emitter and, for a few seconds after
 * a one-time button press, from up to 23 further tagged points as well. Update first re-finds the
 * spawn points by tag, then reads static flags on Player, SpinScript, InputPlayer and the pause
 * sources to decide what to spawn. One countdown, timer, paces three consumers in a fixed order:
 * the shield-spin burst, normal fire and the one-time volleys. Whichever of them acts first zeroes
 * timer and takes that tick. newTT and checker together gate, run and re-arm the one-time attack,
 * and the re-arm clears the OTP counters on GunSystem.
 */
using UnityEngine;

// 리지드 바디(Rigidbody)를 이용해 총알을 발사하는 클래스.
// 투사체가 리지드 바디 움직임의 시작단계부터 충돌검출을 하기를 원하면,
// 반드시 콜리젼 디텍션 모드(Collision Detection mode)를 연속으로 해야 한다.
[System.Serializable]
public class GunShootingMPMPMP : MonoBehaviour
{
	/// <summary>
	/// Minimum seconds between shots. The initializer and any inspector value are only defaults,
	/// because Update overwrites this from Player.fireRate on every unpaused frame before any
	/// comparison uses it.
	/// </summary>
	public		float			rateoffire 			= 0.09F;
				/// <summary>
				/// Seconds since the last spin tick, normal shot or volley. Any of those three
				/// clears it, and so does an active shield, so all fire paths share one cadence and
				/// cannot act together within one interval.
				/// </summary>
				float 			timer;
	/// <summary>
	/// Plain bullet prefab. Normal fire uses it when no biger and no split flag is set. Every
	/// volley uses it when all three epl flags are set, whatever the other flags say, and smaller
	/// volleys use it when neither biger nor split flags are set.
	/// </summary>
	public		Rigidbody 		proj;
	/// <summary>
	/// Launch speed along a spawn point's forward axis. Update forces this to 10 on every unpaused
	/// frame before any bullet spawns, so the 47 here and any inspector value are replaced before
	/// they can be used.
	/// </summary>
	public 		float 			speed 				= 47;
	public		Rigidbody[] 	projA;
	/// <summary>
	/// In normal fire, used for exactly one biger flag with no split flag. In a two-epl volley it
	/// is used whenever any biger flag is set. In a one-epl volley it is used for exactly one biger
	/// flag and no split flag.
	/// </summary>
	public		Rigidbody 		big;
	/// <summary>
	/// In normal fire, used for exactly two biger flags and no split flag. In a one-epl volley it
	/// is used for two or more biger flags, whatever the split flags are.
	/// </summary>
	public		Rigidbody 		biga;
	/// <summary>
	/// Used only by normal fire, when all three biger flags are set. In that case it is chosen
	/// regardless of any split flag.
	/// </summary>
	public		Rigidbody 		bigara;
	/// <summary>
	/// Used for exactly one split flag and no biger flag, in normal fire and in one-epl volleys. In
	/// two-epl volleys it is used for any split flag when no biger flag is set.
	/// </summary>
	public		Rigidbody 		split;
	/// <summary>
	/// Used with no biger flag: in normal fire for exactly two split flags, and in one-epl volleys
	/// for two or more split flags.
	/// </summary>
	public		Rigidbody 		split2;
	/// <summary>
	/// Used only by normal fire, when all three split flags are set and no biger flag is.
	/// </summary>
	public		Rigidbody 		split3;
	/// <summary>
	/// Used for exactly one biger flag together with two or more split flags, both in normal fire
	/// and in one-epl volleys.
	/// </summary>
	public		Rigidbody 		split2B;
	/// <summary>
	/// Used for exactly one biger flag together with exactly one split flag, both in normal fire
	/// and in one-epl volleys.
	/// </summary>
	public		Rigidbody 		splitB;
	/// <summary>
	/// Used only by normal fire, for exactly two biger flags plus at least one split flag.
	/// </summary>
	public		Rigidbody 		splitBB;
	public		int				num;
	/// <summary>
	/// Clip played once for each normal shot, on the frame the bullet spawns. Volleys play no
	/// sound.
	/// </summary>
	public		AudioClip		shoot;
	/// <summary>
	/// Holds the bullet just spawned at the emitter. It is kept only so that the velocity line
	/// after the prefab branches can reach it, whichever prefab was chosen.
	/// </summary>
	public		Rigidbody 	instantiatedProjectile2;
	/// <summary>
	/// IP2 through IP24 hold the volley bullets spawned at TT[0] through TT[22], in that order. All
	/// of them are assigned only with three epl flags, IP2 to IP16 with two, and IP2 to IP8 with
	/// one. The rest keep references from earlier volleys.
	/// </summary>
	public		Rigidbody 	IP2;
	public		Rigidbody 	IP3;
	public		Rigidbody 	IP4;
	public		Rigidbody 	IP5;
	public		Rigidbody 	IP6;
	public		Rigidbody 	IP7;
	public		Rigidbody 	IP8;
	public		Rigidbody 	IP9;
	public		Rigidbody 	IP10;
	public		Rigidbody 	IP11;
	public		Rigidbody 	IP12;
	public		Rigidbody 	IP13;
	public		Rigidbody 	IP14;
	public		Rigidbody 	IP15;
	public		Rigidbody 	IP16;
	public		Rigidbody 	IP17;
	public		Rigidbody 	IP18;
	public		Rigidbody 	IP19;
	public		Rigidbody 	IP20;
	public		Rigidbody 	IP21;
	public		Rigidbody 	IP22;
	public		Rigidbody 	IP23;
	public		Rigidbody 	IP24;
	/// <summary>
	/// Spin-burst phase. It advances by 15 times the frame's deltaTime, but only on frames where
	/// the fire timer has run out. Below 0.4 the spin runs fast, and past 0.4 plus rateoffire the
	/// phase restarts at 0.
	/// </summary>
	public		float 			newT;
	/// <summary>
	/// Seconds since the one-time attack started. Below 2.5 it blocks normal fire, below 5 it runs
	/// volleys, and once past 5 it re-arms the attack.
	/// </summary>
	public		float 			newTT				= 7;
	/// <summary>
	/// True while the one-time attack can be started. It is cleared when the attack starts and set
	/// again on the first frame after newTT passes 5.
	/// </summary>
	public 		bool 			checker 			= true;
	/// <summary>
	/// Copy of InputPlayer.shooter, taken every frame even while paused. Only the normal-fire
	/// branch reads it.
	/// </summary>
	public 		bool 			shot;
	/// <summary>
	/// Main spawn point, re-found by tag every frame from ttt. Every normal shot and the first
	/// bullet of every volley take their position, rotation and forward axis from it.
	/// </summary>
	public 		GameObject 		emitter;
	/// <summary>
	/// Chooses the emitter tag. 0 picks "emitter", and 1 through 6 pick "emitter2" through
	/// "emitter7". Any other value matches no case and leaves emitter at the last object found.
	/// </summary>
	public		int				ttt;
	/// <summary>
	/// Extra volley spawn points, refilled every frame from the tags "T0" to "T22". The array needs
	/// at least 23 slots, and the three-epl volley reads all of them.
	/// </summary>
	public		GameObject[]	TT;
	/// <summary>
	/// Scratch holder for the tag name that the refill loop builds on each pass.
	/// </summary>
	public		string			temp;
	
	/// <summary>
	/// Sets newTT above 5 so that play starts with normal fire open and no volley running. Because
	/// checker also starts true, the end-of-window reset does not fire either. This replaces both
	/// the initializer value and any inspector value.
	/// </summary>
	void Start()
	{
		newTT  =  9;
	}
	
	/// <summary>
	/// Runs the whole gun once per frame in a fixed order: tag lookups, pause gate, clock updates,
	/// spin burst, normal fire, one-time trigger and re-arm, then volleys. The order matters
	/// because the spin, fire and volley steps each zero timer when they act. Any later step in the
	/// same frame therefore sees 0 and waits for the next interval.
	/// </summary>
	void Update ()
	{
		// Refills TT by tag before the pause gate, so the spawn points follow the tagged objects
		// as they move or change. The largest volley needs one object for each of the 23 tags.
		for(int a = 0; a < 23; a++)
		{
			// For example, on the pass where a is 7 the tag is "T7" and the result lands in TT[7],
			// so an array index always matches its tag number.
			temp = "T" + a;
			TT[a] = GameObject.FindWithTag(temp);
		}
		// Because the emitter is re-resolved every frame, changing ttt at run time moves all fire
		// to the new spawn point on the next frame.
		switch(ttt)
		{
		case 0:
	        emitter = GameObject.FindWithTag("emitter");
			break;
		case 1:
	        emitter = GameObject.FindWithTag ("emitter2");
			break;
		case 2:
	        emitter = GameObject.FindWithTag ("emitter3");
			break;
		case 3:
	        emitter = GameObject.FindWithTag ("emitter4");
			break;
		case 4:
	        emitter = GameObject.FindWithTag ("emitter5");
			break;
		case 5:
	        emitter = GameObject.FindWithTag ("emitter6");
			break;
		case 6:
	        emitter = GameObject.FindWithTag ("emitter7");
			break;
		}
		// Read before the pause gate, so shot stays current during a pause, even though nothing
		// below uses it until play resumes.
		shot = InputPlayer	.shooter;
		// This runs before the pause gate, so an active shield holds timer at 0 even while paused.
		// No spin tick, shot or volley can fire during the shield. Once it drops, timer needs a
		// full rateoffire to build up again.
		if  (Player.shield){timer = 0;}
		// While timeScale is 0 or either of the two static flags is set, the rest of Update is
		// skipped. newTT and timer freeze, so a running volley window or a partly elapsed interval
		// resumes where it stopped. Player.ShootOn keeps its last value through the pause.
		if(Time.timeScale == 0 || GunBook.gBook || EscapeButton.esc)
			return;

		// Overrides the inspector speed on every unpaused frame, so every bullet, normal or
		// volley, leaves at 10 units per second.
		speed = 10;
		// Clock for the one-time window. It counts up without limit after a trigger. Only the
		// tests against 2.5 and 5 further down read it.
		newTT += Time.deltaTime;
	
		// Copied before any comparison, so a change to Player.fireRate takes effect on the same
		// frame.
		rateoffire = Player.fireRate;
		// Accumulated only on unpaused frames and reset only by a spin tick, shot, volley or
		// shield. Its value is the time available toward the next action.
		timer += Time.deltaTime;
	
		// The spin burst runs only while one of the three SpinScript flags is set. Otherwise
		// SpinScript.speedspin keeps whatever value it last received.
		if(SpinScript.spin1 == true || SpinScript.spin2 == true || SpinScript.spin3 == true)
	    {
			// Holding the spin button alternates SpinScript.speedspin between 2400 and 300 in
			// steps paced by the fire interval. For example, with 0.02 s frames and rateoffire
			// 0.09, timer passes 0.09 every fifth frame. newT then goes 0.3 (fast), then 0.6
			// (slow, and above 0.49 so back to 0), then 0.3 again.
			if (Input.GetButton ("Shield Spin")) 
			{
				// This consumes the shared interval: timer is zeroed whenever the step runs.
				// Normal fire and volleys later in the same frame therefore see 0 and must wait a
				// further full interval.
				if(timer > rateoffire)
				{
					// The step is 15 times this frame's deltaTime only, not the whole interval, so
					// the size of each phase step depends on the frame rate.
					newT  +=  Time.deltaTime * 15;
					// The first tick after a reset always lands below 0.4 as long as the frame's
					// deltaTime is under about 0.027 s, so a fresh cycle starts fast.
					if(newT < 0.4f)
					{
						SpinScript.speedspin = 2400f;
					}else
					{
						SpinScript.speedspin = 300f;
						timer = 0;
						// A phase between 0.4 and 0.4 plus rateoffire is kept, which gives more
						// than one slow tick. For example, with 0.015 s frames the step is 0.225.
						// The phases then run 0.225 fast, 0.45 slow and kept, and 0.675 slow and
						// reset.
						if(newT > 0.4f + rateoffire)
							newT = 0;
					}
					timer = 0;
				}
			}else
			{
				// Releasing the button drops to the slow speed and clears the phase, so the next
				// press begins with a fast tick.
				SpinScript.speedspin = 300f;
				newT = 0;
			}     
	    }
		
		// For the first 2.5 s after a one-time trigger, normal fire is blocked and Player.ShootOn
		// is not updated. Every timer tick in that span is left for the volleys.
		if(newTT < 2.5)
		{
			//Do nothing
		} else if (shot == true)
		{
			// ShootOn follows the shot input on every frame after the first 2.5 s of a window,
			// including frames where the interval has not yet run out.
			Player.ShootOn = true;
			// When held input meets a timer still under the interval, nothing spawns. The shot
			// happens on the first frame past it.
			if (timer > rateoffire)
			{
				// The clip starts before the prefab is chosen. It plays through the object's
				// legacy audio shortcut once per spawned bullet.
				audio.PlayOneShot(shoot);
				// Prefab choice for a normal shot, by how many biger and split flags are set. No
				// biger: proj, split, split2 or split3 for 0, 1, 2 or 3 split flags. One biger:
				// big, splitB or split2B for 0, 1, or 2 or more split flags. Two biger: biga with
				// no split flag, splitBB with any. Three biger: bigara.
				if (Player.biger == false && Player.biger2 == false && Player.biger3 == false) 
				{
					if (Player.split == false && Player.split2 == false && Player.split3 == false) 
					{
						// Network.Instantiate spawns the prefab across the network in group 0 and
						// returns an Object, so the result is cast back to Rigidbody to set its
						// velocity.
						instantiatedProjectile2 = (Rigidbody)Network.Instantiate(proj,
	                                        emitter.transform.position,
	                                        emitter.transform.rotation, 0);
					}else 
						{
						// True when at least two of the three split flags are set. The nested test
						// then separates all three from exactly two.
						if(Player.split == true && Player.split2 == true || Player.split == true && Player.split3 == true || Player.split2 == true && Player.split3 == true)
						{
							// All three split flags set, and no biger flag.
							if(Player.split == true && Player.split3 == true && Player.split2 == true)
							{
								instantiatedProjectile2 = (Rigidbody)Network.Instantiate(split3,
							                                                             emitter.transform.position,
							                                                             emitter.transform.rotation,0);
							}else
								{
									instantiatedProjectile2 = (Rigidbody)Network.Instantiate(split2,
									                                                         emitter.transform.position,
									                                                         emitter.transform.rotation,0);
								}
						}else
							{
								// Reached only with exactly one split flag set and no biger flag.
								instantiatedProjectile2 = (Rigidbody)Network.Instantiate(split,
								                                                         emitter.transform.position,
								                                                         emitter.transform.rotation,0);
							}
						}
				}else
					{
					// True for two or more biger flags. The all-three case is tested first, so it
					// wins over any split flag.
					if(Player.biger == true && Player.biger2 == true || Player.biger == true && Player.biger3 == true|| Player.biger2 == true && Player.biger3 == true)
					{
						// All three biger flags set: split flags are not consulted here.
						if(Player.biger == true && Player.biger2 == true && Player.biger3 == true)
						{
							instantiatedProjectile2 = (Rigidbody)Network.Instantiate(bigara,
	                                                     emitter.transform.position,
	                                                     emitter.transform.rotation,0);
						}else if (Player.split == true || Player.split2 == true|| Player.split3 == true)
						{
							// Exactly two biger flags plus at least one split flag.
							instantiatedProjectile2 = (Rigidbody)Network.Instantiate(splitBB,
							                                                         emitter.transform.position,
							                                                         emitter.transform.rotation,0);
						}else
							{
								// Exactly two biger flags and no split flag.
								instantiatedProjectile2 = (Rigidbody)Network.Instantiate(biga,
							                                                         emitter.transform.position,
							                                                         emitter.transform.rotation,0);
							}
					}else
						{
							// From here down, exactly one biger flag is set.
							if (Player.split == true || Player.split2 == true|| Player.split3 == true)
							{
								// Two or more split flags alongside the single biger flag.
								if(Player.split == true && Player.split2 == true || Player.split == true && Player.split3 == true || Player.split2 == true && Player.split3 == true)
								{
									instantiatedProjectile2 = (Rigidbody)Network.Instantiate(split2B,
	                                                    	 emitter.transform.position,
	                                                     	emitter.transform.rotation,0);
								}else
									{
										instantiatedProjectile2 = (Rigidbody)Network.Instantiate(splitB,
									                                                                emitter.transform.position,
									                                                                 emitter.transform.rotation,0);
									}
							}else
								{
									// Single biger flag and no split flag.
									instantiatedProjectile2 = (Rigidbody)Network.Instantiate(big,
								                                                                 emitter.transform.position,
								                                                                 emitter.transform.rotation,0);
							    }
					    }
					}

					// TransformDirection maps the local vector (0, 0, speed) into world space
					// without applying scale. The bullet therefore leaves along the emitter's
					// forward axis at exactly speed, whichever prefab was picked.
					instantiatedProjectile2.velocity = emitter.transform.TransformDirection(new Vector3(0, 0, speed));
					// Restarting the interval only after a bullet actually spawned is what fixes
					// the rate of fire. For example, with rateoffire 0.09 at 0.02 s frames, a held
					// trigger fires every fifth frame.
					timer = 0;
				}
	    }else
	    {
			// ShootOn clears as soon as input drops. During the first 2.5 s of a one-time window
			// this branch is never reached, so the value stays as it was.
			Player.ShootOn = false;
		}
		
			
		// The attack can start only while checker is true, so holding the button does not restart
		// a running window. If no epl flag is set, the press is ignored and checker stays true.
		if(Input.GetButton("Use One Time Use") == true && checker == true)
		{
			// Only the trigger needs an epl flag. Each volley checks the flags again, so they can
			// change while the window runs.
			if (Player.epl1 == true || Player.epl2 == true || Player.epl3 == true) 
			{
				// Zeroing newTT opens the window on this very frame. The volley test further down
				// runs after this line and sees 0 below 5. This frame's deltaTime had already been
				// added, so the window counts from here.
				newTT = 0;
				// checker stays false until the re-arm below sees newTT above 5, about 5 unpaused
				// seconds later.
				checker = false;
			}
		}
		
		// The reset runs once, on the first frame whose newTT is above 5 while checker is still
		// false, so a long frame cannot skip it.
		if(newTT > 5 && checker == false)
			{
				// The OTP counters are cleared when the window ends, not when it starts, and only
				// once per trigger.
				GunSystem.OTP1 = 0;
				GunSystem.OTP2 = 0;
				GunSystem.OTP3 = 0;
				// Re-arming here allows the next trigger. The starting newTT of 9 never reaches
				// this branch, because checker starts true.
				checker = true;
			}
		// newTT drops below 5 only through the trigger above. A volley still needs the interval to
		// have run out. Between 2.5 and 5 s, held normal fire or the spin burst earlier in the
		// frame can take that tick first.
		if(newTT < 5)
			{	
				// For example, at 50 frames per second with rateoffire 0.09, timer passes 0.09
				// every fifth frame. That gives one volley each 0.1 s, about 25 volleys in the 2.5
				// s when normal fire is blocked.
				if(timer > rateoffire)
				{
					// If every epl flag has gone false since the trigger, the window runs out with
					// no volleys, and timer is not reset by this block.
					if (Player.epl1 == true || Player.epl2 == true || Player.epl3 == true) 
						{
							// Volley size grows with the epl count. One flag fires 8 bullets: the
							// emitter plus TT[0] to TT[6]. Two flags fire 16: the emitter plus
							// TT[0] to TT[14]. Three flags fire 24: the emitter plus all of TT[0]
							// to TT[22].
							if(Player.epl1 == true && Player.epl2 == true || Player.epl2 == true && Player.epl3 == true || Player.epl1 == true && Player.epl3 == true)
							{
								// With all three epl flags, every bullet is the plain proj prefab,
								// whatever the biger and split flags say.
								if(Player.epl1 == true && Player.epl2 == true && Player.epl3 == true)
								{
									// Each branch creates all its bullets first and sets their
									// velocities in a second pass. Every IP field must stay paired
									// with the same TT index in both passes, or a bullet would be
									// launched along another point's axis.
									instantiatedProjectile2 = (Rigidbody)Network.Instantiate(proj,
									                                                            emitter.transform.position,
		                                                                                        emitter.transform.rotation,0);
									// Each extra bullet copies both position and rotation from its
									// TT point, so the placement and facing of those tagged
									// objects shape the volley.
									IP2 = (Rigidbody)Network.Instantiate(proj,
									                                                            TT[0].transform.position,
		                                                                                        TT[0].transform.rotation,0);
									IP3 = (Rigidbody)Network.Instantiate(proj,
									                                                            TT[1].transform.position,
		                                                                                        TT[1].transform.rotation,0);
									IP4 = (Rigidbody)Network.Instantiate(proj,
		                                                                                        TT[2].transform.position,
		                                                                                        TT[2].transform.rotation,0);
									IP5 = (Rigidbody)Network.Instantiate(proj,
		                                                                                        TT[3].transform.position,
		                                                                                        TT[3].transform.rotation,0);
									IP6 = (Rigidbody)Network.Instantiate(proj,
		                                                                                        TT[4].transform.position,
		                                                                                        TT[4].transform.rotation,0);
									IP7 = (Rigidbody)Network.Instantiate(proj,
		                                                                                        TT[5].transform.position,
		                                                                                        TT[5].transform.rotation,0);
									IP8 = (Rigidbody)Network.Instantiate(proj,
		                                                                                        TT[6].transform.position,
		                                                                                        TT[6].transform.rotation,0);
									IP9 = (Rigidbody)Network.Instantiate(proj,
		                                                                                        TT[7].transform.position,
		                                                                                        TT[7].transform.rotation,0);
									IP10 = (Rigidbody)Network.Instantiate(proj,
		                                                                                        TT[8].transform.position,
		                                                                                        TT[8].transform.rotation,0);
									IP11 = (Rigidbody)Network.Instantiate(proj,
		                                                                                        TT[9].transform.position,
		                                                                                        TT[9].transform.rotation,0);
									IP12 = (Rigidbody)Network.Instantiate(proj,
		                                                                                        TT[10].transform.position,
		                                                                                        TT[10].transform.rotation,0);
									IP13 = (Rigidbody)Network.Instantiate(proj,
		                                                                                        TT[11].transform.position,
		                                                                                        TT[11].transform.rotation,0);
									IP14 = (Rigidbody)Network.Instantiate(proj,
		                                                                                        TT[12].transform.position,
		                                                                                        TT[12].transform.rotation,0);
									IP15 = (Rigidbody)Network.Instantiate(proj,
		                                                                                        TT[13].transform.position,
		                                                                                        TT[13].transform.rotation,0);
									IP16 = (Rigidbody)Network.Instantiate(proj,
		                                                                                        TT[14].transform.position,
		                                                                                        TT[14].transform.rotation,0);
									IP17 = (Rigidbody)Network.Instantiate(proj,
		                                                                                        TT[15].transform.position,
		                                                                                        TT[15].transform.rotation,0);
									IP18 = (Rigidbody)Network.Instantiate(proj,
		                                                                                        TT[16].transform.position,
		                                                                                        TT[16].transform.rotation,0);
									IP19 = (Rigidbody)Network.Instantiate(proj,
		                                                                                        TT[17].transform.position,
		                                                                                        TT[17].transform.rotation,0);
									IP20 = (Rigidbody)Network.Instantiate(proj,
		                                                                                        TT[18].transform.position,
		                                                                                        TT[18].transform.rotation,0);
		
									IP21 = (Rigidbody)Network.Instantiate(proj,
		                                                                                        TT[19].transform.position,
		                                                                                        TT[19].transform.rotation,0);
									IP22 = (Rigidbody)Network.Instantiate(proj,
		                                                                                        TT[20].transform.position,
		                                                                                        TT[20].transform.rotation,0);
									IP23 = (Rigidbody)Network.Instantiate(proj,
		                                                                                        TT[21].transform.position,
		                                                                                        TT[21].transform.rotation,0);
									IP24 = (Rigidbody)Network.Instantiate(proj,
		                                                                                        TT[22].transform.position,
		                                                                                        TT[22].transform.rotation,0);

									// Every volley bullet gets the same speed along its own spawn
									// point's forward axis, so only the points' rotations spread
									// the volley.
									instantiatedProjectile2.velocity = emitter.transform.TransformDirection(new Vector3(0, 0, speed));
									IP2.velocity = TT[0].transform.TransformDirection(new Vector3(0, 0, speed));
									IP3.velocity = TT[1].transform.TransformDirection(new Vector3(0, 0, speed));
									IP4.velocity = TT[2].transform.TransformDirection(new Vector3(0, 0, speed));
									IP5.velocity = TT[3].transform.TransformDirection(new Vector3(0, 0, speed));
									IP6.velocity = TT[4].transform.TransformDirection(new Vector3(0, 0, speed));
									IP7.velocity = TT[5].transform.TransformDirection(new Vector3(0, 0, speed));
									IP8.velocity = TT[6].transform.TransformDirection(new Vector3(0, 0, speed));
									IP9.velocity = TT[7].transform.TransformDirection(new Vector3(0, 0, speed));
									IP10.velocity = TT[8].transform.TransformDirection(new Vector3(0, 0, speed));
									IP11.velocity = TT[9].transform.TransformDirection(new Vector3(0, 0, speed));
									IP12.velocity = TT[10].transform.TransformDirection(new Vector3(0, 0, speed));
									IP13.velocity = TT[11].transform.TransformDirection(new Vector3(0, 0, speed));
									IP14.velocity = TT[12].transform.TransformDirection(new Vector3(0, 0, speed));
									IP15.velocity = TT[13].transform.TransformDirection(new Vector3(0, 0, speed));
									IP16.velocity = TT[14].transform.TransformDirection(new Vector3(0, 0, speed));
									IP17.velocity = TT[15].transform.TransformDirection(new Vector3(0, 0, speed));
									IP18.velocity = TT[16].transform.TransformDirection(new Vector3(0, 0, speed));
									IP19.velocity = TT[17].transform.TransformDirection(new Vector3(0, 0, speed));
									IP20.velocity = TT[18].transform.TransformDirection(new Vector3(0, 0, speed));
									IP21.velocity = TT[19].transform.TransformDirection(new Vector3(0, 0, speed));
									IP22.velocity = TT[20].transform.TransformDirection(new Vector3(0, 0, speed));
									IP23.velocity = TT[21].transform.TransformDirection(new Vector3(0, 0, speed));
									IP24.velocity = TT[22].transform.TransformDirection(new Vector3(0, 0, speed));
								}else
								{
									// Exactly two epl flags. The prefab is big if any biger flag
									// is set, else split if any split flag is set, else proj. How
									// many biger or split flags are set does not matter here.
									if (Player.biger == true || Player.biger2 == true || Player.biger3 == true)
									{
										instantiatedProjectile2 = (Rigidbody)Network.Instantiate(big,
		                                                                                        emitter.transform.position,
		                                                                                        emitter.transform.rotation,0);
										IP2 = (Rigidbody)Network.Instantiate(big,
		                                                                                        TT[0].transform.position,
		                                                                                        TT[0].transform.rotation,0);
										IP3 = (Rigidbody)Network.Instantiate(big,
		                                                                                        TT[1].transform.position,
		                                                                                        TT[1].transform.rotation,0);
										IP4 = (Rigidbody)Network.Instantiate(big,
		                                                                                        TT[2].transform.position,
		                                                                                        TT[2].transform.rotation,0);
										IP5 = (Rigidbody)Network.Instantiate(big,
		                                                                                        TT[3].transform.position,
		                                                                                        TT[3].transform.rotation,0);
										IP6 = (Rigidbody)Network.Instantiate(big,
		                                                                                        TT[4].transform.position,
		                                                                                        TT[4].transform.rotation,0);
										IP7 = (Rigidbody)Network.Instantiate(big,
		                                                                                        TT[5].transform.position,
		                                                                                        TT[5].transform.rotation,0);
										IP8 = (Rigidbody)Network.Instantiate(big,
		                                                                                        TT[6].transform.position,
		                                                                                        TT[6].transform.rotation,0);
										IP9 = (Rigidbody)Network.Instantiate(big,
		                                                                                        TT[7].transform.position,
		                                                                                        TT[7].transform.rotation,0);
										IP10 = (Rigidbody)Network.Instantiate(big,
		                                                                                        TT[8].transform.position,
		                                                                                        TT[8].transform.rotation,0);
										IP11 = (Rigidbody)Network.Instantiate(big,
		                                                                                        TT[9].transform.position,
		                                                                                        TT[9].transform.rotation,0);
										IP12 = (Rigidbody)Network.Instantiate(big,
		                                                                                        TT[10].transform.position,
		                                                                                        TT[10].transform.rotation,0);
										IP13 = (Rigidbody)Network.Instantiate(big,
		                                                                                        TT[11].transform.position,
		                                                                                        TT[11].transform.rotation,0);
										IP14 = (Rigidbody)Network.Instantiate(big,
		                                                                                        TT[12].transform.position,
		                                                                                        TT[12].transform.rotation,0);
										IP15 = (Rigidbody)Network.Instantiate(big,
		                                                                                        TT[13].transform.position,
		                                                                                        TT[13].transform.rotation,0);
										IP16 = (Rigidbody)Network.Instantiate(big,
		                                                                                        TT[14].transform.position,
		                                                                                        TT[14].transform.rotation,0);
									}else if (Player.split == true || Player.split2 == true|| Player.split3 == true)
									{
										// Reached with no biger flag and at least one split flag.
										// split is used even when two or three split flags are
										// set.
										instantiatedProjectile2 = (Rigidbody)Network.Instantiate(split,
		                                                                                        emitter.transform.position,
		                                                                                        emitter.transform.rotation,0);
										IP2 = (Rigidbody)Network.Instantiate(split,
		                                                                                        TT[0].transform.position,
		                                                                                        TT[0].transform.rotation,0);
										IP3 = (Rigidbody)Network.Instantiate(split,
		                                                                                        TT[1].transform.position,
		                                                                                        TT[1].transform.rotation,0);
										IP4 = (Rigidbody)Network.Instantiate(split,
		                                                                                        TT[2].transform.position,
		                                                                                        TT[2].transform.rotation,0);
										IP5 = (Rigidbody)Network.Instantiate(split,
		                                                                                        TT[3].transform.position,
		                                                                                        TT[3].transform.rotation,0);
										IP6 = (Rigidbody)Network.Instantiate(split,
		                                                                                        TT[4].transform.position,
		                                                                                        TT[4].transform.rotation,0);
										IP7 = (Rigidbody)Network.Instantiate(split,
		                                                                                        TT[5].transform.position,
		                                                                                        TT[5].transform.rotation,0);
										IP8 = (Rigidbody)Network.Instantiate(split,
		                                                                                        TT[6].transform.position,
		                                                                                        TT[6].transform.rotation,0);
										IP9 = (Rigidbody)Network.Instantiate(split,
		                                                                                        TT[7].transform.position,
		                                                                                        TT[7].transform.rotation,0);
										IP10 = (Rigidbody)Network.Instantiate(split,
		                                                                                        TT[8].transform.position,
		                                                                                        TT[8].transform.rotation,0);
										IP11 = (Rigidbody)Network.Instantiate(split,
		                                                                                        TT[9].transform.position,
		                                                                                        TT[9].transform.rotation,0);
										IP12 = (Rigidbody)Network.Instantiate(split,
		                                                                                        TT[10].transform.position,
		                                                                                        TT[10].transform.rotation,0);
										IP13 = (Rigidbody)Network.Instantiate(split,
		                                                                                        TT[11].transform.position,
		                                                                                        TT[11].transform.rotation,0);
										IP14 = (Rigidbody)Network.Instantiate(split,
		                                                                                        TT[12].transform.position,
		                                                                                        TT[12].transform.rotation,0);
										IP15 = (Rigidbody)Network.Instantiate(split,
		                                                                                        TT[13].transform.position,
		                                                                                        TT[13].transform.rotation,0);
										IP16 = (Rigidbody)Network.Instantiate(split,
		                                                                                        TT[14].transform.position,
		                                                                                        TT[14].transform.rotation,0);
									}else
										{
											// Reached with no biger and no split flag.
											instantiatedProjectile2 = (Rigidbody)Network.Instantiate(proj,
												                                                        emitter.transform.position,
												                                                        emitter.transform.rotation,0);
											IP2 = (Rigidbody)Network.Instantiate(proj,
		                                                                                        TT[0].transform.position,
		                                                                                        TT[0].transform.rotation,0);
											IP3 = (Rigidbody)Network.Instantiate(proj,
		                                                                                        TT[1].transform.position,
		                                                                                        TT[1].transform.rotation,0);
											IP4 = (Rigidbody)Network.Instantiate(proj,
		                                                                                        TT[2].transform.position,
		                                                                                        TT[2].transform.rotation,0);
											IP5 = (Rigidbody)Network.Instantiate(proj,
		                                                                                        TT[3].transform.position,
		                                                                                        TT[3].transform.rotation,0);
											IP6 = (Rigidbody)Network.Instantiate(proj,
		                                                                                        TT[4].transform.position,
		                                                                                        TT[4].transform.rotation,0);
											IP7 = (Rigidbody)Network.Instantiate(proj,
		                                                                                        TT[5].transform.position,
		                                                                                        TT[5].transform.rotation,0);
											IP8 = (Rigidbody)Network.Instantiate(proj,
		                                                                                        TT[6].transform.position,
		                                                                                        TT[6].transform.rotation,0);
											IP9 = (Rigidbody)Network.Instantiate(proj,
		                                                                                        TT[7].transform.position,
		                                                                                        TT[7].transform.rotation,0);
											IP10 = (Rigidbody)Network.Instantiate(proj,
		                                                                                        TT[8].transform.position,
		                                                                                        TT[8].transform.rotation,0);
											IP11 = (Rigidbody)Network.Instantiate(proj,
		                                                                                        TT[9].transform.position,
		                                                                                        TT[9].transform.rotation,0);
											IP12 = (Rigidbody)Network.Instantiate(proj,
		                                                                                        TT[10].transform.position,
		                                                                                        TT[10].transform.rotation,0);
											IP13 = (Rigidbody)Network.Instantiate(proj,
		                                                                                        TT[11].transform.position,
		                                                                                        TT[11].transform.rotation,0);
											IP14 = (Rigidbody)Network.Instantiate(proj,
		                                                                                        TT[12].transform.position,
		                                                                                        TT[12].transform.rotation,0);
											IP15 = (Rigidbody)Network.Instantiate(proj,
		                                                                                        TT[13].transform.position,
		                                                                                        TT[13].transform.rotation,0);
											IP16 = (Rigidbody)Network.Instantiate(proj,
		                                                                                        TT[14].transform.position,
		                                                                                        TT[14].transform.rotation,0);
										}
									// Velocity pass shared by all three prefab choices of the
									// two-flag volley. It covers the emitter bullet and IP2 to
									// IP16 against TT[0] to TT[14].
									instantiatedProjectile2.velocity = emitter.transform.TransformDirection(new Vector3(0, 0, speed));
									IP2.velocity = TT[0].transform.TransformDirection(new Vector3(0, 0, speed));
									IP3.velocity = TT[1].transform.TransformDirection(new Vector3(0, 0, speed));
									IP4.velocity = TT[2].transform.TransformDirection(new Vector3(0, 0, speed));
									IP5.velocity = TT[3].transform.TransformDirection(new Vector3(0, 0, speed));
									IP6.velocity = TT[4].transform.TransformDirection(new Vector3(0, 0, speed));
									IP7.velocity = TT[5].transform.TransformDirection(new Vector3(0, 0, speed));
									IP8.velocity = TT[6].transform.TransformDirection(new Vector3(0, 0, speed));
									IP9.velocity = TT[7].transform.TransformDirection(new Vector3(0, 0, speed));
									IP10.velocity = TT[8].transform.TransformDirection(new Vector3(0, 0, speed));
									IP11.velocity = TT[9].transform.TransformDirection(new Vector3(0, 0, speed));
									IP12.velocity = TT[10].transform.TransformDirection(new Vector3(0, 0, speed));
									IP13.velocity = TT[11].transform.TransformDirection(new Vector3(0, 0, speed));
									IP14.velocity = TT[12].transform.TransformDirection(new Vector3(0, 0, speed));
									IP15.velocity = TT[13].transform.TransformDirection(new Vector3(0, 0, speed));
									IP16.velocity = TT[14].transform.TransformDirection(new Vector3(0, 0, speed));
								}	
							}else{
								// Exactly one epl flag. With any biger flag, two or more biger
								// flags pick biga; otherwise split2B, splitB or big is picked for
								// 2 or more, 1 or 0 split flags. With no biger flag, the prefab is
								// split2 for two or more split flags, split for one, and proj for
								// none.
								if (Player.biger == true || Player.biger2 == true || Player.biger3 == true)
								{
									// Two or more biger flags pick biga here, and split flags are
									// not consulted.
									if(Player.biger == true && Player.biger2 == true || Player.biger == true && Player.biger3 == true|| Player.biger2 == true && Player.biger3 == true)
									{
										instantiatedProjectile2 = (Rigidbody)Network.Instantiate(biga,
			                                                                                    emitter.transform.position,
			                                                                                    emitter.transform.rotation,0);
										IP2 = (Rigidbody)Network.Instantiate(biga,
			                                                                                    TT[0].transform.position,
			                                                                                    TT[0].transform.rotation,0);
										IP3 = (Rigidbody)Network.Instantiate(biga,
			                                                                                    TT[1].transform.position,
			                                                                                    TT[1].transform.rotation,0);
										IP4 = (Rigidbody)Network.Instantiate(biga,
			                                                                                    TT[2].transform.position,
			                                                                                    TT[2].transform.rotation,0);
										IP5 = (Rigidbody)Network.Instantiate(biga,
			                                                                                    TT[3].transform.position,
			                                                                                    TT[3].transform.rotation,0);
										IP6 = (Rigidbody)Network.Instantiate(biga,
			                                                                                    TT[4].transform.position,
			                                                                                    TT[4].transform.rotation,0);
										IP7 = (Rigidbody)Network.Instantiate(biga,
			                                                                                    TT[5].transform.position,
			                                                                                    TT[5].transform.rotation,0);
										IP8 = (Rigidbody)Network.Instantiate(biga,
			                                                                                    TT[6].transform.position,
			                                                                                    TT[6].transform.rotation,0);
									}else if (Player.split == true || Player.split2 == true|| Player.split3 == true)
									{
										// Exactly one biger flag with at least two split flags
										// picks split2B; with exactly one split flag it picks
										// splitB.
										if(Player.split == true && Player.split2 == true || Player.split == true && Player.split3 == true || Player.split2 == true && Player.split3 == true)
										{
											instantiatedProjectile2 = (Rigidbody)Network.Instantiate(split2B,
			                                                                                        emitter.transform.position,
			                                                                                        emitter.transform.rotation,0);
											IP2 = (Rigidbody)Network.Instantiate(split2B,
			                                                                                    TT[0].transform.position,
			                                                                                    TT[0].transform.rotation,0);
											IP3 = (Rigidbody)Network.Instantiate(split2B,
			                                                                                    TT[1].transform.position,
			                                                                                    TT[1].transform.rotation,0);
											IP4 = (Rigidbody)Network.Instantiate(split2B,
			                                                                                    TT[2].transform.position,
			                                                                                    TT[2].transform.rotation,0);
											IP5 = (Rigidbody)Network.Instantiate(split2B,
			                                                                                    TT[3].transform.position,
			                                                                                    TT[3].transform.rotation,0);
											IP6 = (Rigidbody)Network.Instantiate(split2B,
			                                                                                    TT[4].transform.position,
			                                                                                    TT[4].transform.rotation,0);
											IP7 = (Rigidbody)Network.Instantiate(split2B,
			                                                                                    TT[5].transform.position,
			                                                                                    TT[5].transform.rotation,0);
											IP8 = (Rigidbody)Network.Instantiate(split2B,
			                                                                                    TT[6].transform.position,
			                                                                                    TT[6].transform.rotation,0);
										}else{
											instantiatedProjectile2 = (Rigidbody)Network.Instantiate(splitB,
			                                                                                        emitter.transform.position,
			                                                                                        emitter.transform.rotation,0);
											IP2 = (Rigidbody)Network.Instantiate(splitB,
			                                                                                    TT[0].transform.position,
			                                                                                    TT[0].transform.rotation,0);
											IP3 = (Rigidbody)Network.Instantiate(splitB,
			                                                                                    TT[1].transform.position,
			                                                                                    TT[1].transform.rotation,0);
											IP4 = (Rigidbody)Network.Instantiate(splitB,
			                                                                                    TT[2].transform.position,
			                                                                                    TT[2].transform.rotation,0);
											IP5 = (Rigidbody)Network.Instantiate(splitB,
			                                                                                    TT[3].transform.position,
			                                                                                    TT[3].transform.rotation,0);
											IP6 = (Rigidbody)Network.Instantiate(splitB,
			                                                                                    TT[4].transform.position,
			                                                                                    TT[4].transform.rotation,0);
											IP7 = (Rigidbody)Network.Instantiate(splitB,
			                                                                                    TT[5].transform.position,
			                                                                                    TT[5].transform.rotation,0);
											IP8 = (Rigidbody)Network.Instantiate(splitB,
			                                                                                    TT[6].transform.position,
			                                                                                    TT[6].transform.rotation,0);
										}
									}else
										{
											// Exactly one biger flag and no split flag.
											instantiatedProjectile2 = (Rigidbody)Network.Instantiate(big,
		                                                                                            emitter.transform.position,
		                                                                                            emitter.transform.rotation,0);
											IP2 = (Rigidbody)Network.Instantiate(big,
			                                                                                    TT[0].transform.position,
			                                                                                    TT[0].transform.rotation,0);
											IP3 = (Rigidbody)Network.Instantiate(big,
			                                                                                    TT[1].transform.position,
			                                                                                    TT[1].transform.rotation,0);
											IP4 = (Rigidbody)Network.Instantiate(big,
			                                                                                    TT[2].transform.position,
			                                                                                    TT[2].transform.rotation,0);
											IP5 = (Rigidbody)Network.Instantiate(big,
			                                                                                    TT[3].transform.position,
			                                                                                    TT[3].transform.rotation,0);
											IP6 = (Rigidbody)Network.Instantiate(big,
			                                                                                    TT[4].transform.position,
			                                                                                    TT[4].transform.rotation,0);
											IP7 = (Rigidbody)Network.Instantiate(big,
			                                                                                    TT[5].transform.position,
			                                                                                    TT[5].transform.rotation,0);
											IP8 = (Rigidbody)Network.Instantiate(big,
			                                                                                    TT[6].transform.position,
			                                                                                    TT[6].transform.rotation,0);
										}
								}else if (Player.split == true || Player.split2 == true|| Player.split3 == true)
								{
									// No biger flag: two or three split flags both pick split2
									// here, and exactly one picks split.
									if(Player.split == true && Player.split2 == true || Player.split == true && Player.split3 == true || Player.split2 == true && Player.split3 == true)
									{
										instantiatedProjectile2 = (Rigidbody)Network.Instantiate(split2,
		                                                                                        emitter.transform.position,
		                                                                                        emitter.transform.rotation,0);
										IP2 = (Rigidbody)Network.Instantiate(split2,
		                                                                                        TT[0].transform.position,
		                                                                                        TT[0].transform.rotation,0);
										IP3 = (Rigidbody)Network.Instantiate(split2,
		                                                                                        TT[1].transform.position,
		                                                                                        TT[1].transform.rotation,0);
										IP4 = (Rigidbody)Network.Instantiate(split2,
		                                                                                        TT[2].transform.position,
		                                                                                        TT[2].transform.rotation,0);
										IP5 = (Rigidbody)Network.Instantiate(split2,
		                                                                                        TT[3].transform.position,
		                                                                                        TT[3].transform.rotation,0);
										IP6 = (Rigidbody)Network.Instantiate(split2,
		                                                                                        TT[4].transform.position,
		                                                                                        TT[4].transform.rotation,0);
										IP7 = (Rigidbody)Network.Instantiate(split2,
		                                                                                        TT[5].transform.position,
		                                                                                        TT[5].transform.rotation,0);
										IP8 = (Rigidbody)Network.Instantiate(split2,
		                                                                                        TT[6].transform.position,
		                                                                                        TT[6].transform.rotation,0);
									}else
										{
											instantiatedProjectile2 = (Rigidbody)Network.Instantiate(split,
		                                                                                            emitter.transform.position,
		                                                                                            emitter.transform.rotation,0);
											IP2 = (Rigidbody)Network.Instantiate(split,
		                                                                                        TT[0].transform.position,
		                                                                                        TT[0].transform.rotation,0);
											IP3 = (Rigidbody)Network.Instantiate(split,
		                                                                                        TT[1].transform.position,
		                                                                                        TT[1].transform.rotation,0);
											IP4 = (Rigidbody)Network.Instantiate(split,
		                                                                                        TT[2].transform.position,
		                                                                                        TT[2].transform.rotation,0);
											IP5 = (Rigidbody)Network.Instantiate(split,
		                                                                                        TT[3].transform.position,
		                                                                                        TT[3].transform.rotation,0);
											IP6 = (Rigidbody)Network.Instantiate(split,
		                                                                                        TT[4].transform.position,
		                                                                                        TT[4].transform.rotation,0);
											IP7 = (Rigidbody)Network.Instantiate(split,
		                                                                                        TT[5].transform.position,
		                                                                                        TT[5].transform.rotation,0);
											IP8 = (Rigidbody)Network.Instantiate(split,
		                                                                                        TT[6].transform.position,
		                                                                                        TT[6].transform.rotation,0);
										}
								}else
									{
										// No biger and no split flag, so every one of the 8
										// bullets is plain proj.
										instantiatedProjectile2 = (Rigidbody)Network.Instantiate(proj,
		                                                                                        emitter.transform.position,
		                                                                                        emitter.transform.rotation,0);
										IP2 = (Rigidbody)Network.Instantiate(proj,
		                                                                                        TT[0].transform.position,
		                                                                                        TT[0].transform.rotation,0);
										IP3 = (Rigidbody)Network.Instantiate(proj,
		                                                                                        TT[1].transform.position,
		                                                                                        TT[1].transform.rotation,0);
										IP4 = (Rigidbody)Network.Instantiate(proj,
		                                                                                        TT[2].transform.position,
		                                                                                        TT[2].transform.rotation,0);
										IP5 = (Rigidbody)Network.Instantiate(proj,
		                                                                                        TT[3].transform.position,
		                                                                                        TT[3].transform.rotation,0);
										IP6 = (Rigidbody)Network.Instantiate(proj,
		                                                                                        TT[4].transform.position,
		                                                                                        TT[4].transform.rotation,0);
										IP7 = (Rigidbody)Network.Instantiate(proj,
		                                                                                        TT[5].transform.position,
		                                                                                        TT[5].transform.rotation,0);
										IP8 = (Rigidbody)Network.Instantiate(proj,
		                                                                                        TT[6].transform.position,
		                                                                                        TT[6].transform.rotation,0);
									}
								// Velocity pass for every one-flag volley. It covers the emitter
								// bullet and IP2 to IP8, matching TT[0] to TT[6] from the spawn
								// pass.
								instantiatedProjectile2.velocity = emitter.transform.TransformDirection(new Vector3(0, 0, speed));
								IP2.velocity = TT[0].transform.TransformDirection(new Vector3(0, 0, speed));
								IP3.velocity = TT[1].transform.TransformDirection(new Vector3(0, 0, speed));
								IP4.velocity = TT[2].transform.TransformDirection(new Vector3(0, 0, speed));
								IP5.velocity = TT[3].transform.TransformDirection(new Vector3(0, 0, speed));
								IP6.velocity = TT[4].transform.TransformDirection(new Vector3(0, 0, speed));
								IP7.velocity = TT[5].transform.TransformDirection(new Vector3(0, 0, speed));
								IP8.velocity = TT[6].transform.TransformDirection(new Vector3(0, 0, speed));
							}
							// Timer restarts only when a volley actually spawned, so the next
							// volley waits a full rateoffire. Normal fire in the same window also
							// waits that long.
							timer = 0;
						}
				}
			}
		}
	}
