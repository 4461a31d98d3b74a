/*
 * Fires the player's projectiles each frame from a tagged emitter, picking the prefab from how
 * many of Player's biger and split flags are set, and runs a timed multi-point burst after the
 * one-time-use button. Update first re-finds the T0–T22 tagged objects and the emitter selected by
 * ttt. Then, unless time is stopped or the GunBook or escape menu is open, it advances timer and
 * newTT. The shield-spin boost, the normal shot and the burst each need timer above rateoffire and
 * each reset it, so at most one of them acts per fire interval; they are checked in that order.
 * newTT measures seconds since the burst began: normal firing needs 2.5, the burst runs below 5,
 * and past 5 the GunSystem OTP values are zeroed and the button is rearmed.
 */
using System;
using System.Runtime.CompilerServices;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class BackUp : MonoBehaviour
{
	/// <summary>
	/// Minimum seconds between shots; overwritten from Player.fireRate on every unpaused frame, so
	/// the constructor value only holds until the first such frame.
	/// </summary>
	public float rateoffire;

	/// <summary>
	/// Seconds since the last action that reset it; shared by the spin boost, the normal shot and
	/// the burst.
	/// </summary>
	private float timer;

	public Rigidbody proj;

	/// <summary>
	/// Forward launch speed along the spawn point's local z axis; Update sets it to 10 each
	/// unpaused frame, replacing the constructor's 47.
	/// </summary>
	public float speed;

	public Rigidbody[] projA;

	public Rigidbody big;

	public Rigidbody biga;

	public Rigidbody bigara;

	public Rigidbody split;

	public Rigidbody split2;

	public Rigidbody split3;

	public Rigidbody split2B;

	public Rigidbody splitB;

	public Rigidbody splitBB;

	public int num;

	public AudioClip shoot;

	public Rigidbody instantiatedProjectile2;

	public Rigidbody IP2;

	public Rigidbody IP3;

	public Rigidbody IP4;

	public Rigidbody IP5;

	public Rigidbody IP6;

	public Rigidbody IP7;

	public Rigidbody IP8;

	public Rigidbody IP9;

	public Rigidbody IP11;

	public Rigidbody IP12;

	public Rigidbody IP13;

	public Rigidbody IP14;

	public Rigidbody IP15;

	public Rigidbody IP16;

	public Rigidbody IP17;

	public Rigidbody IP18;

	public Rigidbody IP19;

	public Rigidbody IP20;

	public Rigidbody IP21;

	public Rigidbody IP22;

	public Rigidbody IP23;

	public Rigidbody IP24;

	/// <summary>
	/// Spin boost phase: grows by 15 per second of fire-gated frames while the spin button is held,
	/// and is reset to 0 when the button is released or the phase passes 0.4 + rateoffire.
	/// </summary>
	public float newT;

	public Transform T2;

	public Transform T3;

	public Transform T4;

	public Transform T5;

	public Transform T6;

	public Transform T7;

	public Transform T8;

	public Transform T9;

	public Transform T10;

	public Transform T11;

	public Transform T12;

	public Transform T13;

	public Transform T14;

	public Transform T15;

	public Transform T16;

	public Transform T17;

	public Transform T18;

	public Transform T19;

	public Transform T20;

	public Transform T21;

	public Transform T22;

	public Transform T23;

	public Transform T24;

	/// <summary>
	/// Seconds since the burst was triggered. Start sets it to 9, above both the 2.5 and 5
	/// thresholds, so normal firing works at once and no burst runs until the button is used.
	/// </summary>
	public float newTT;

	/// <summary>
	/// True while the one-time-use button can trigger a burst; cleared when a burst starts and set
	/// again after newTT passes 5.
	/// </summary>
	public bool checker;

	/// <summary>
	/// Copy of InputPlayer.shooter taken each frame; true means the fire input is held.
	/// </summary>
	public bool shot;

	/// <summary>
	/// Spawn point for the main projectile; re-found by tag every frame from ttt.
	/// </summary>
	public GameObject emitter;

	/// <summary>
	/// Selects the emitter tag: 0 gives "emitter", 1 to 6 give "emitter2" to "emitter7"; any other
	/// value keeps the previous emitter.
	/// </summary>
	public int ttt;

	/// <summary>
	/// Filled each frame with the objects tagged "T0" to "T22"; must hold at least 23 elements or
	/// the fill loop throws.
	/// </summary>
	public GameObject[] TT;

	public string temp;

	/// <summary>
	/// Defaults for fields the inspector has not set; rateoffire, speed and newTT are replaced
	/// later by Start and Update.
	/// </summary>
	public BackUp()
	{
		rateoffire = 0.09f;
		speed = 47;
		newTT = 7;
		checker = true;
	}

	public virtual void Start()
	{
		newTT = 9;
	}

	public virtual void Update()
	{
		// This local hides the num field; the loop builds tags "T0" through "T22" by joining "T"
		// with the counter.
		int num = 0;
		while (num < 23)
		{
			temp = RuntimeServices.op_Addition("T", num);
			TT[num] = GameObject.FindWithTag(temp);
			num++;
		}
		switch (ttt)
		{
			case 0:
				emitter = GameObject.FindWithTag("emitter");
				break;
			case 1:
				emitter = GameObject.FindWithTag("emitter2");
				break;
			case 2:
				emitter = GameObject.FindWithTag("emitter3");
				break;
			case 3:
				emitter = GameObject.FindWithTag("emitter4");
				break;
			case 4:
				emitter = GameObject.FindWithTag("emitter5");
				break;
			case 5:
				emitter = GameObject.FindWithTag("emitter6");
				break;
			case 6:
				emitter = GameObject.FindWithTag("emitter7");
				break;
			default:
				break;
		}
		// Read once per frame so every branch below sees the same fire input.
		shot = InputPlayer.shooter;
		// Holding the shield zeroes the timer before this frame's deltaTime is added, so a shot
		// can fire only if a single frame is longer than rateoffire.
		if (Player.shield)
		{
			timer = 0;
		}
		// All firing, spin and burst logic is skipped while time is stopped or either menu flag is
		// set; timers do not advance then.
		if (!(Time.timeScale == 0) && !GunBook.gBook && !EscapeButton.esc)
		{
			speed = 10;
			newTT += Time.deltaTime;
			// Taking the rate from Player each frame lets fire-rate upgrades apply at once.
			rateoffire = Player.fireRate;
			timer += Time.deltaTime;
			// Releasing the spin button while any spin flag is on drops the spin to its base speed
			// of 300 and restarts the boost phase.
			if ((SpinScript.spin1 || SpinScript.spin2 || SpinScript.spin3) && !Input.GetButton("Shield Spin"))
			{
				SpinScript.speedspin = 300;
				newT = 0;
			}
			if (SpinScript.spin1 || SpinScript.spin2 || SpinScript.spin3)
			{
				if (Input.GetButton("Shield Spin"))
				{
					// The boost advances only when a fire interval has elapsed, so its pace
					// follows rateoffire rather than raw frame rate.
					if (!(timer <= rateoffire))
					{
						// Example: a gated frame of 0.02 s adds 0.3, so the first step gives 0.3
						// (below 0.4, fast spin 2400) and the next gives 0.6 (slow spin 300, and
						// 0.6 > 0.49 with rateoffire 0.09 resets the phase).
						newT += Time.deltaTime * 15;
						if (!(newT >= 0.4f))
						{
							SpinScript.speedspin = 2400;
						}
						else
						{
							SpinScript.speedspin = 300;
							timer = 0;
							// Only a phase past 0.4 + rateoffire restarts; a phase between 0.4 and
							// that bound stays and keeps the spin at 300 until it grows past it.
							if (!(newT <= 0.4f + rateoffire))
							{
								newT = 0;
							}
						}
						// Resetting here means a spin step consumes the interval, so the normal
						// shot and burst checks below fail on the same frame.
						timer = 0;
					}
				}
			}
			// Normal firing is blocked for the first 2.5 s of a burst; ShootOn is left unchanged
			// during that time.
			if (newTT >= 2.5f)
			{
				if (shot)
				{
					Player.ShootOn = true;
					// ShootOn follows the held input even between shots; only the projectile spawn
					// waits for the interval.
					if (!(timer <= rateoffire))
					{
						// Only normal shots play the sound; burst volleys below are silent.
						audio.PlayOneShot(shoot);
						// Prefab choice counts the flags: with any biger set, three biger give
						// bigara; two biger give splitBB if any split is set, else biga; one biger
						// gives split2B with two or more splits, splitB with one split, big with
						// none.
						if (Player.biger || Player.biger2 || Player.biger3)
						{
							// True when at least two of the three biger flags are set.
							if (Player.biger && Player.biger2 || Player.biger && Player.biger3 || Player.biger2 && Player.biger3)
							{
								if (Player.biger && Player.biger2 && Player.biger3)
								{
									instantiatedProjectile2 = (Rigidbody)Instantiate(bigara, emitter.transform.position, emitter.transform.rotation);
								}
								else if (Player.split || Player.split2 || Player.split3)
								{
									instantiatedProjectile2 = (Rigidbody)Instantiate(splitBB, emitter.transform.position, emitter.transform.rotation);
								}
								else
								{
									instantiatedProjectile2 = (Rigidbody)Instantiate(biga, emitter.transform.position, emitter.transform.rotation);
								}
							}
							else if (Player.split || Player.split2 || Player.split3)
							{
								if (Player.split && Player.split2 || Player.split && Player.split3 || Player.split2 && Player.split3)
								{
									instantiatedProjectile2 = (Rigidbody)Instantiate(split2B, emitter.transform.position, emitter.transform.rotation);
								}
								else
								{
									instantiatedProjectile2 = (Rigidbody)Instantiate(splitB, emitter.transform.position, emitter.transform.rotation);
								}
							}
							else
							{
								instantiatedProjectile2 = (Rigidbody)Instantiate(big, emitter.transform.position, emitter.transform.rotation);
							}
						}
						else if (Player.split || Player.split2 || Player.split3)
						{
							if (Player.split && Player.split2 || Player.split && Player.split3 || Player.split2 && Player.split3)
							{
								if (Player.split && Player.split3 && Player.split2)
								{
									instantiatedProjectile2 = (Rigidbody)Instantiate(split3, emitter.transform.position, emitter.transform.rotation);
								}
								else
								{
									instantiatedProjectile2 = (Rigidbody)Instantiate(split2, emitter.transform.position, emitter.transform.rotation);
								}
							}
							else
							{
								instantiatedProjectile2 = (Rigidbody)Instantiate(split, emitter.transform.position, emitter.transform.rotation);
							}
						}
						else
						{
							instantiatedProjectile2 = (Rigidbody)Instantiate(proj, emitter.transform.position, emitter.transform.rotation);
						}
						// TransformDirection turns local forward into world space, so the
						// projectile leaves along the emitter's facing at speed.
						instantiatedProjectile2.velocity = emitter.transform.TransformDirection(new Vector3(0, 0, speed));
						// Resetting the shared timer also blocks the burst check below on the
						// frame a normal shot fires.
						timer = 0;
					}
				}
				else
				{
					Player.ShootOn = false;
				}
			}
			// A burst starts only when the button is held, the one-time use is armed and at least
			// one epl flag is set; otherwise nothing changes.
			if (Input.GetButton("Use One Time Use") && checker)
			{
				if (Player.epl1 || Player.epl2 || Player.epl3)
				{
					// Restarting newTT opens the 5 s burst window and the 2.5 s block on normal
					// firing.
					newTT = 0;
					checker = false;
				}
			}
			// Rearms the special once, on the first frame past 5 s while checker is still false, so
			// a long frame cannot skip it.
			if (newTT > 5 && checker == false)
			{
				GunSystem.OTP1 = 0;
				GunSystem.OTP2 = 0;
				GunSystem.OTP3 = 0;
				checker = true;
			}
			// Runs at most once per fire interval while newTT is below 5; at exactly 5 neither
			// this nor the rearm step runs.
			if (!(newTT >= 5) && !(timer <= rateoffire))
			{
				if (Player.epl1 || Player.epl2 || Player.epl3)
				{
					// Volley size follows the epl count: three flags spawn 24 projectiles, two
					// spawn 16, one spawns 8.
					if (Player.epl1 && Player.epl2 || Player.epl2 && Player.epl3 || Player.epl1 && Player.epl3)
					{
						Rigidbody rigidbody;
						// All three epl flags fire plain proj from the emitter and every point T2
						// to T24, ignoring biger and split; T10 and T11 are each used once though
						// out of order.
						if (Player.epl1 && Player.epl2 && Player.epl3)
						{
							instantiatedProjectile2 = (Rigidbody)Instantiate(proj, emitter.transform.position, emitter.transform.rotation);
							IP2 = (Rigidbody)Instantiate(proj, T2.position, T2.rotation);
							IP3 = (Rigidbody)Instantiate(proj, T3.position, T3.rotation);
							IP4 = (Rigidbody)Instantiate(proj, T4.position, T4.rotation);
							IP5 = (Rigidbody)Instantiate(proj, T5.position, T5.rotation);
							IP6 = (Rigidbody)Instantiate(proj, T6.position, T6.rotation);
							IP7 = (Rigidbody)Instantiate(proj, T7.position, T7.rotation);
							IP8 = (Rigidbody)Instantiate(proj, T8.position, T8.rotation);
							IP9 = (Rigidbody)Instantiate(proj, T9.position, T9.rotation);
							rigidbody = (Rigidbody)Instantiate(proj, T11.position, T11.rotation);
							IP11 = (Rigidbody)Instantiate(proj, T12.position, T12.rotation);
							IP12 = (Rigidbody)Instantiate(proj, T13.position, T13.rotation);
							IP13 = (Rigidbody)Instantiate(proj, T14.position, T14.rotation);
							IP14 = (Rigidbody)Instantiate(proj, T15.position, T15.rotation);
							IP15 = (Rigidbody)Instantiate(proj, T16.position, T16.rotation);
							// T10 is paired with IP16 and T11 with the local rigidbody, so the
							// velocity lines further down must keep the same pairings.
							IP16 = (Rigidbody)Instantiate(proj, T10.position, T10.rotation);
							IP17 = (Rigidbody)Instantiate(proj, T17.position, T17.rotation);
							IP18 = (Rigidbody)Instantiate(proj, T18.position, T18.rotation);
							IP19 = (Rigidbody)Instantiate(proj, T19.position, T19.rotation);
							IP20 = (Rigidbody)Instantiate(proj, T20.position, T20.rotation);
							IP21 = (Rigidbody)Instantiate(proj, T21.position, T21.rotation);
							IP22 = (Rigidbody)Instantiate(proj, T22.position, T22.rotation);
							IP23 = (Rigidbody)Instantiate(proj, T23.position, T23.rotation);
							IP24 = (Rigidbody)Instantiate(proj, T24.position, T24.rotation);
							instantiatedProjectile2.velocity = emitter.transform.TransformDirection(new Vector3(0, 0, speed));
							IP2.velocity = T2.TransformDirection(new Vector3(0, 0, speed));
							IP3.velocity = T3.TransformDirection(new Vector3(0, 0, speed));
							IP4.velocity = T4.TransformDirection(new Vector3(0, 0, speed));
							IP5.velocity = T5.TransformDirection(new Vector3(0, 0, speed));
							IP6.velocity = T6.TransformDirection(new Vector3(0, 0, speed));
							IP7.velocity = T7.TransformDirection(new Vector3(0, 0, speed));
							IP8.velocity = T8.TransformDirection(new Vector3(0, 0, speed));
							IP9.velocity = T9.TransformDirection(new Vector3(0, 0, speed));
							rigidbody.velocity = T11.TransformDirection(new Vector3(0, 0, speed));
							IP11.velocity = T12.TransformDirection(new Vector3(0, 0, speed));
							IP12.velocity = T13.TransformDirection(new Vector3(0, 0, speed));
							IP13.velocity = T14.TransformDirection(new Vector3(0, 0, speed));
							IP14.velocity = T15.TransformDirection(new Vector3(0, 0, speed));
							IP15.velocity = T16.TransformDirection(new Vector3(0, 0, speed));
							IP16.velocity = T10.TransformDirection(new Vector3(0, 0, speed));
							IP17.velocity = T17.TransformDirection(new Vector3(0, 0, speed));
							IP18.velocity = T18.TransformDirection(new Vector3(0, 0, speed));
							IP19.velocity = T19.TransformDirection(new Vector3(0, 0, speed));
							IP20.velocity = T20.TransformDirection(new Vector3(0, 0, speed));
							IP21.velocity = T21.TransformDirection(new Vector3(0, 0, speed));
							IP22.velocity = T22.TransformDirection(new Vector3(0, 0, speed));
							IP23.velocity = T23.TransformDirection(new Vector3(0, 0, speed));
							IP24.velocity = T24.TransformDirection(new Vector3(0, 0, speed));
						}
						else
						{
							// Two epl flags fire from the emitter and T2 to T16, with big if any
							// biger is set, else split if any split is set, else proj; counts of
							// each flag do not matter here.
							if (Player.biger || Player.biger2 || Player.biger3)
							{
								instantiatedProjectile2 = (Rigidbody)Instantiate(big, emitter.transform.position, emitter.transform.rotation);
								IP2 = (Rigidbody)Instantiate(big, T2.position, T2.rotation);
								IP3 = (Rigidbody)Instantiate(big, T3.position, T3.rotation);
								IP4 = (Rigidbody)Instantiate(big, T4.position, T4.rotation);
								IP5 = (Rigidbody)Instantiate(big, T5.position, T5.rotation);
								IP6 = (Rigidbody)Instantiate(big, T6.position, T6.rotation);
								IP7 = (Rigidbody)Instantiate(big, T7.position, T7.rotation);
								IP8 = (Rigidbody)Instantiate(big, T8.position, T8.rotation);
								IP9 = (Rigidbody)Instantiate(big, T9.position, T9.rotation);
								rigidbody = (Rigidbody)Instantiate(big, T11.position, T11.rotation);
								IP11 = (Rigidbody)Instantiate(big, T12.position, T12.rotation);
								IP12 = (Rigidbody)Instantiate(big, T13.position, T13.rotation);
								IP13 = (Rigidbody)Instantiate(big, T14.position, T14.rotation);
								IP14 = (Rigidbody)Instantiate(big, T15.position, T15.rotation);
								IP15 = (Rigidbody)Instantiate(big, T16.position, T16.rotation);
								IP16 = (Rigidbody)Instantiate(big, T10.position, T10.rotation);
							}
							else if (Player.split || Player.split2 || Player.split3)
							{
								instantiatedProjectile2 = (Rigidbody)Instantiate(split, emitter.transform.position, emitter.transform.rotation);
								IP2 = (Rigidbody)Instantiate(split, T2.position, T2.rotation);
								IP3 = (Rigidbody)Instantiate(split, T3.position, T3.rotation);
								IP4 = (Rigidbody)Instantiate(split, T4.position, T4.rotation);
								IP5 = (Rigidbody)Instantiate(split, T5.position, T5.rotation);
								IP6 = (Rigidbody)Instantiate(split, T6.position, T6.rotation);
								IP7 = (Rigidbody)Instantiate(split, T7.position, T7.rotation);
								IP8 = (Rigidbody)Instantiate(split, T8.position, T8.rotation);
								IP9 = (Rigidbody)Instantiate(split, T9.position, T9.rotation);
								rigidbody = (Rigidbody)Instantiate(split, T11.position, T11.rotation);
								IP11 = (Rigidbody)Instantiate(split, T12.position, T12.rotation);
								IP12 = (Rigidbody)Instantiate(split, T13.position, T13.rotation);
								IP13 = (Rigidbody)Instantiate(split, T14.position, T14.rotation);
								IP14 = (Rigidbody)Instantiate(split, T15.position, T15.rotation);
								IP15 = (Rigidbody)Instantiate(split, T16.position, T16.rotation);
								IP16 = (Rigidbody)Instantiate(split, T10.position, T10.rotation);
							}
							else
							{
								instantiatedProjectile2 = (Rigidbody)Instantiate(proj, emitter.transform.position, emitter.transform.rotation);
								IP2 = (Rigidbody)Instantiate(proj, T2.position, T2.rotation);
								IP3 = (Rigidbody)Instantiate(proj, T3.position, T3.rotation);
								IP4 = (Rigidbody)Instantiate(proj, T4.position, T4.rotation);
								IP5 = (Rigidbody)Instantiate(proj, T5.position, T5.rotation);
								IP6 = (Rigidbody)Instantiate(proj, T6.position, T6.rotation);
								IP7 = (Rigidbody)Instantiate(proj, T7.position, T7.rotation);
								IP8 = (Rigidbody)Instantiate(proj, T8.position, T8.rotation);
								IP9 = (Rigidbody)Instantiate(proj, T9.position, T9.rotation);
								rigidbody = (Rigidbody)Instantiate(proj, T11.position, T11.rotation);
								IP11 = (Rigidbody)Instantiate(proj, T12.position, T12.rotation);
								IP12 = (Rigidbody)Instantiate(proj, T13.position, T13.rotation);
								IP13 = (Rigidbody)Instantiate(proj, T14.position, T14.rotation);
								IP14 = (Rigidbody)Instantiate(proj, T15.position, T15.rotation);
								IP15 = (Rigidbody)Instantiate(proj, T16.position, T16.rotation);
								IP16 = (Rigidbody)Instantiate(proj, T10.position, T10.rotation);
							}
							// One velocity block serves all three prefab choices, since each
							// assigns the same sixteen bodies.
							instantiatedProjectile2.velocity = emitter.transform.TransformDirection(new Vector3(0, 0, speed));
							IP2.velocity = T2.TransformDirection(new Vector3(0, 0, speed));
							IP3.velocity = T3.TransformDirection(new Vector3(0, 0, speed));
							IP4.velocity = T4.TransformDirection(new Vector3(0, 0, speed));
							IP5.velocity = T5.TransformDirection(new Vector3(0, 0, speed));
							IP6.velocity = T6.TransformDirection(new Vector3(0, 0, speed));
							IP7.velocity = T7.TransformDirection(new Vector3(0, 0, speed));
							IP8.velocity = T8.TransformDirection(new Vector3(0, 0, speed));
							IP9.velocity = T9.TransformDirection(new Vector3(0, 0, speed));
							rigidbody.velocity = T11.TransformDirection(new Vector3(0, 0, speed));
							IP11.velocity = T12.TransformDirection(new Vector3(0, 0, speed));
							IP12.velocity = T13.TransformDirection(new Vector3(0, 0, speed));
							IP13.velocity = T14.TransformDirection(new Vector3(0, 0, speed));
							IP14.velocity = T15.TransformDirection(new Vector3(0, 0, speed));
							IP15.velocity = T16.TransformDirection(new Vector3(0, 0, speed));
							IP16.velocity = T10.TransformDirection(new Vector3(0, 0, speed));
						}
					}
					else
					{
						// One epl flag fires from the emitter and T2 to T8; the prefab rules match
						// normal firing except that three biger give biga and three splits give
						// split2.
						if (Player.biger || Player.biger2 || Player.biger3)
						{
							// With two or more biger the split flags are not checked at all here,
							// unlike normal firing.
							if (Player.biger && Player.biger2 || Player.biger && Player.biger3 || Player.biger2 && Player.biger3)
							{
								instantiatedProjectile2 = (Rigidbody)Instantiate(biga, emitter.transform.position, emitter.transform.rotation);
								IP2 = (Rigidbody)Instantiate(biga, T2.position, T2.rotation);
								IP3 = (Rigidbody)Instantiate(biga, T3.position, T3.rotation);
								IP4 = (Rigidbody)Instantiate(biga, T4.position, T4.rotation);
								IP5 = (Rigidbody)Instantiate(biga, T5.position, T5.rotation);
								IP6 = (Rigidbody)Instantiate(biga, T6.position, T6.rotation);
								IP7 = (Rigidbody)Instantiate(biga, T7.position, T7.rotation);
								IP8 = (Rigidbody)Instantiate(biga, T8.position, T8.rotation);
							}
							else if (Player.split || Player.split2 || Player.split3)
							{
								// One biger plus two or more splits uses split2B; one biger plus
								// one split uses splitB.
								if (Player.split && Player.split2 || Player.split && Player.split3 || Player.split2 && Player.split3)
								{
									instantiatedProjectile2 = (Rigidbody)Instantiate(split2B, emitter.transform.position, emitter.transform.rotation);
									IP2 = (Rigidbody)Instantiate(split2B, T2.position, T2.rotation);
									IP3 = (Rigidbody)Instantiate(split2B, T3.position, T3.rotation);
									IP4 = (Rigidbody)Instantiate(split2B, T4.position, T4.rotation);
									IP5 = (Rigidbody)Instantiate(split2B, T5.position, T5.rotation);
									IP6 = (Rigidbody)Instantiate(split2B, T6.position, T6.rotation);
									IP7 = (Rigidbody)Instantiate(split2B, T7.position, T7.rotation);
									IP8 = (Rigidbody)Instantiate(split2B, T8.position, T8.rotation);
								}
								else
								{
									instantiatedProjectile2 = (Rigidbody)Instantiate(splitB, emitter.transform.position, emitter.transform.rotation);
									IP2 = (Rigidbody)Instantiate(splitB, T2.position, T2.rotation);
									IP3 = (Rigidbody)Instantiate(splitB, T3.position, T3.rotation);
									IP4 = (Rigidbody)Instantiate(splitB, T4.position, T4.rotation);
									IP5 = (Rigidbody)Instantiate(splitB, T5.position, T5.rotation);
									IP6 = (Rigidbody)Instantiate(splitB, T6.position, T6.rotation);
									IP7 = (Rigidbody)Instantiate(splitB, T7.position, T7.rotation);
									IP8 = (Rigidbody)Instantiate(splitB, T8.position, T8.rotation);
								}
							}
							else
							{
								instantiatedProjectile2 = (Rigidbody)Instantiate(big, emitter.transform.position, emitter.transform.rotation);
								IP2 = (Rigidbody)Instantiate(big, T2.position, T2.rotation);
								IP3 = (Rigidbody)Instantiate(big, T3.position, T3.rotation);
								IP4 = (Rigidbody)Instantiate(big, T4.position, T4.rotation);
								IP5 = (Rigidbody)Instantiate(big, T5.position, T5.rotation);
								IP6 = (Rigidbody)Instantiate(big, T6.position, T6.rotation);
								IP7 = (Rigidbody)Instantiate(big, T7.position, T7.rotation);
								IP8 = (Rigidbody)Instantiate(big, T8.position, T8.rotation);
							}
						}
						else if (Player.split || Player.split2 || Player.split3)
						{
							// No biger: two or more splits use split2 and one uses split.
							if (Player.split && Player.split2 || Player.split && Player.split3 || Player.split2 && Player.split3)
							{
								instantiatedProjectile2 = (Rigidbody)Instantiate(split2, emitter.transform.position, emitter.transform.rotation);
								IP2 = (Rigidbody)Instantiate(split2, T2.position, T2.rotation);
								IP3 = (Rigidbody)Instantiate(split2, T3.position, T3.rotation);
								IP4 = (Rigidbody)Instantiate(split2, T4.position, T4.rotation);
								IP5 = (Rigidbody)Instantiate(split2, T5.position, T5.rotation);
								IP6 = (Rigidbody)Instantiate(split2, T6.position, T6.rotation);
								IP7 = (Rigidbody)Instantiate(split2, T7.position, T7.rotation);
								IP8 = (Rigidbody)Instantiate(split2, T8.position, T8.rotation);
							}
							else
							{
								instantiatedProjectile2 = (Rigidbody)Instantiate(split, emitter.transform.position, emitter.transform.rotation);
								IP2 = (Rigidbody)Instantiate(split, T2.position, T2.rotation);
								IP3 = (Rigidbody)Instantiate(split, T3.position, T3.rotation);
								IP4 = (Rigidbody)Instantiate(split, T4.position, T4.rotation);
								IP5 = (Rigidbody)Instantiate(split, T5.position, T5.rotation);
								IP6 = (Rigidbody)Instantiate(split, T6.position, T6.rotation);
								IP7 = (Rigidbody)Instantiate(split, T7.position, T7.rotation);
								IP8 = (Rigidbody)Instantiate(split, T8.position, T8.rotation);
							}
						}
						else
						{
							instantiatedProjectile2 = (Rigidbody)Instantiate(proj, emitter.transform.position, emitter.transform.rotation);
							IP2 = (Rigidbody)Instantiate(proj, T2.position, T2.rotation);
							IP3 = (Rigidbody)Instantiate(proj, T3.position, T3.rotation);
							IP4 = (Rigidbody)Instantiate(proj, T4.position, T4.rotation);
							IP5 = (Rigidbody)Instantiate(proj, T5.position, T5.rotation);
							IP6 = (Rigidbody)Instantiate(proj, T6.position, T6.rotation);
							IP7 = (Rigidbody)Instantiate(proj, T7.position, T7.rotation);
							IP8 = (Rigidbody)Instantiate(proj, T8.position, T8.rotation);
						}
						instantiatedProjectile2.velocity = emitter.transform.TransformDirection(new Vector3(0, 0, speed));
						IP2.velocity = T2.TransformDirection(new Vector3(0, 0, speed));
						IP3.velocity = T3.TransformDirection(new Vector3(0, 0, speed));
						IP4.velocity = T4.TransformDirection(new Vector3(0, 0, speed));
						IP5.velocity = T5.TransformDirection(new Vector3(0, 0, speed));
						IP6.velocity = T6.TransformDirection(new Vector3(0, 0, speed));
						IP7.velocity = T7.TransformDirection(new Vector3(0, 0, speed));
						IP8.velocity = T8.TransformDirection(new Vector3(0, 0, speed));
					}
					// Resetting the timer paces burst volleys at rateoffire and blocks the next
					// spin or normal shot until another interval passes.
					timer = 0;
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}
