/*
 * Runs a player gun every frame. It reads the fire input and the Player flags, picks one
 * projectile prefab, clones it at this object and launches it along the object's forward axis. A
 * second mode is a timed burst started by the one-time-use button. Each burst volley also clones
 * the chosen prefab at extra points found by the tags T0 to T22, giving 8, 16 or 24 bodies
 * depending on how many of Player.epl1 to epl3 are set. Both modes share timer as the fire-rate
 * clock, and newTT as seconds since the burst began, which shuts normal fire for 2.5 s and keeps
 * the burst open for 5 s. The class also refills health in the scenes it treats as town and drains
 * carried counts while the shield spin is held.
 */
using UnityEngine;

[System.Serializable]

public class GunShooting : MonoBehaviour
{
  /// <summary>
  /// Overwritten from Player.fireRate on every unpaused frame before any comparison, so this
  /// inspector value is never the one checked against timer.
  /// </summary>
  public float rateoffire = 0.09f;

  /// <summary>
  /// Seconds since the last shot or volley. It grows by Time.deltaTime each unpaused frame, and
  /// either fire path sets it back to 0.
  /// </summary>
  public float timer;
  public Rigidbody proj;
  /// <summary>
  /// Reset to 10 on every unpaused frame before any launch, so the 47 here never reaches a body.
  /// </summary>
  public float speed = 47;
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

  public int  num;
  public AudioClip shoot;
  /// <summary>
  /// Holds the last clone launched from the emitter itself. The IP fields below hold the clones
  /// spawned at the tagged points during a burst and keep referring to them after the frame ends.
  /// </summary>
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
  public float newT;
  /// <summary>
  /// Seconds since the one-time-use burst was last triggered. Start sets it to 9, past both the 2.5
  /// s and 5 s thresholds, so normal fire is open and no burst runs when the scene begins.
  /// </summary>
  public float newTT = 7;
  /// <summary>
  /// True while a new burst may be triggered. The trigger clears it and the cleanup after newTT
  /// passes 5 sets it again, so holding the button cannot restart a running burst.
  /// </summary>
  public bool checker = true;
  public bool shot;
  /// <summary>
  /// Set to this object in Start. Its transform gives the spawn point and direction of every single
  /// shot and of the first body in each burst volley.
  /// </summary>
  public GameObject emitter;
  public int ttt;
  /// <summary>
  /// Filled every frame with the objects tagged T0 to T22, so the array needs at least 23 slots; a
  /// volley reads TT[0..6], TT[0..14] or TT[0..22] depending on its tier.
  /// </summary>
  public GameObject[] TT;
  public string temp;
  /// <summary>
  /// Static, so it is shared by every GunShooting instance and rewritten by each instance's Start;
  /// the last one to start decides it.
  /// </summary>
  public static bool inTown;
  /// <summary>
  /// Gates the spin handling, normal fire and the burst; this class only ever sets it to true, in
  /// Start.
  /// </summary>
  public bool onnn = true;
  // Use this for initialization
  void Start ()
	{
		emitter = this.gameObject;

		mirrorGun = false;

		// Town status comes from the build index of the loaded scene; only the five indices listed
		// count.
		if( Application.loadedLevel == 5 || Application.loadedLevel == 12 ||  Application.loadedLevel == 10 || Application.loadedLevel == 15 || Application.loadedLevel == 17)
		{
			inTown = true;
		}
		else
		{
			inTown = false;
		}

		newTT = 9;
		onnn  = true;
	}

  /// <summary>
  /// When true, each normal shot outside town takes one unit from each carried count whose matching
  /// GunSystem slot count is above zero.
  /// </summary>
  public bool runOnce = false;
  /// <summary>
  /// When true, both the spin drain and the one-time-use trigger are skipped.
  /// </summary>
  public bool town = false;
  public bool mega = false;


  public bool mirrorGun;
  public int mirFl;
  public int mirMax;
  public bool mira;

  public int test;

  public bool chiCheck;
  public static int shotsFired;
  public bool mainGun;
  /// <summary>
  /// Set by the Shield Spin handling further down in Update, so the drain at the top of Update acts
  /// on the previous frame's button state.
  /// </summary>
  public bool testa;
   public float extraTimer;
  public bool armourShop;

  // Update is called once per frame
  void Update ()
	{
		// Health is refilled before the pause checks, so it holds even while the game is paused or
		// a menu is open.
		if(inTown)
			Player.curHP = Player.maxHP;
	

		// The drain runs before the timeScale check, but Time.deltaTime is 0 while timeScale is 0,
		// so paused time does not add to extraTimer.
		if(!inTown && testa && !armourShop && !town)
		{

			extraTimer += Time.deltaTime;
			
			// Each step takes one unit from every carried count whose shield flag is set, then
			// discards any time past 0.5 s, so holding the spin costs roughly one unit per half
			// second per active shield; this code does not stop a count at zero.
			if(extraTimer>0.5f)
			{
				if(UICharacter.shield1)
					PowerUpCarryRing.curAm1 = PowerUpCarryRing.curAm1-1;
				if(UICharacter.shield2)
					PowerUpCarryRing.curAm2 = PowerUpCarryRing.curAm2-1;
				if(UICharacter.shield3)
					PowerUpCarryRing.curAm3 = PowerUpCarryRing.curAm3-1;
				
				
				extraTimer = 0;

			}
		}

		 // This lookup runs every frame, even when paused. If no object carries a tag, FindWithTag
		 // leaves null in that slot, and a volley that reads the slot's transform then throws.
		 for (int i = 0; i < 23; i++)
		 {
		 temp = "T" + i;

		 TT[i] = GameObject.FindWithTag(temp);
		 }

		shot = InputPlayer.shooter;

		// Zeroing before the add below means a shot needs a single frame longer than rateoffire.
		// At 60 fps that is a 0.017 s frame against 0.09 s, so nothing fires while the shield is
		// set.
		if (Player.shield)
			timer = 0;
	
    // Both returns come after the tag lookup, the input copy and the shield reset, so those still
    // run when paused; timer and newTT do not advance and nothing fires.
    if (Time.timeScale == 0)
      return;

    if(GunBook.gBook || EscapeButton.esc)
      return;

    speed = 10; 
    // newTT is not capped, so between bursts it just keeps growing.
    newTT = newTT + Time.deltaTime;

		rateoffire = Player.fireRate;
		
		timer = timer +  Time.deltaTime;
		// burstReady is captured before either fire path resets timer. So between 2.5 s and 5 s
		// into a burst, a normal shot and a volley can both fire on the same frame.
		bool burstReady = timer > rateoffire;

		if (onnn == true)
		{
			// The else below pairs with the button check, not the spin check. With no spin flag
			// set, testa, fastSpin and speedspin keep whatever values they had.
			if(SpinScript.spin1 == true || SpinScript.spin2 == true || SpinScript.spin3 == true)
				if(Input.GetButton("Shield Spin"))
				{
					// Held with a spin flag set, the spin runs at 750 and testa turns the drain
					// on; released, it drops to 150 and the drain stops.
					testa = true;
					PowerUpCarryRing.fastSpin = true;
					SpinScript.speedspin = 750;
				}
				else
				{
					testa = false;
					PowerUpCarryRing.fastSpin = false;
					SpinScript.speedspin = 150;
				}


      // Normal fire is shut for the first 2.5 s after a burst trigger, because the trigger sets
      // newTT to 0.
      if(newTT >= 2.5)
        {
		if (shot == true)
		{
		// ShootOn only changes inside this gate, so during the first 2.5 s of a burst it keeps the
		// value it had before the trigger.
		Player.ShootOn = true;
				
		if (timer >	rateoffire) 
		{


		if(!inTown )
		{

			// Example: with oneN 2, twoN 0 and threeN 1, one shot lowers curAm1 and curAm3 by one
			// each and leaves curAm2 as it was.
			if(runOnce == true )
			{
				if(GunSystem.oneN > 0)
		      PowerUpCarryRing.curAm1 = PowerUpCarryRing.curAm1-1;
				if(GunSystem.twoN > 0)
		      PowerUpCarryRing.curAm2 = PowerUpCarryRing.curAm2-1;
				if(GunSystem.threeN > 0)
		      PowerUpCarryRing.curAm3 = PowerUpCarryRing.curAm3-1;



			}



		}

			if (mega == true)
			NewFxScript.pixelboyshoot = true;



			// Two or more biger flags give bigara when all three are set. Otherwise they give
			// splitBB if any split flag is set and biga if none. Exactly one biger flag falls
			// through to the split counts further down.
			if (Player.biger == true || Player.biger2 == true || Player.biger3 == true)
					{
			// This pairwise test is true when at least two of the three flags are set; the same
			// pattern counts the split and epl flags below.
			if ( (Player.biger == true && Player.biger2 == true) || (Player.biger == true && Player.biger3 == true)|| (Player.biger2 == true && Player.biger3 == true) )
			{
			if (Player.biger == true && Player.biger2 == true && Player.biger3 == true)
				{	
				instantiatedProjectile2 =  (Rigidbody)Instantiate(bigara,emitter.transform.position, emitter.transform.rotation);  
				}
			
			else
			{
					if (Player.split == true || Player.split2 == true || Player.split3 == true)
					{

						instantiatedProjectile2 =  (Rigidbody)Instantiate(splitBB,emitter.transform.position, emitter.transform.rotation);
	
					}
					else
					{
							instantiatedProjectile2 =  (Rigidbody)Instantiate(biga,emitter.transform.position, emitter.transform.rotation);  
					}
			}
			}
			else
			{
			// Exactly one biger flag: two or more split flags give split2B, one gives splitB, none
			// gives big.
			if (Player.split == true || Player.split2 == true || Player.split3 == true)
			{
			if ( (Player.split == true && Player.split2 == true) || (Player.split == true && Player.split3 == true)|| (Player.split2 == true && Player.split3 == true) )
			{
				instantiatedProjectile2 =  (Rigidbody)Instantiate(split2B,emitter.transform.position, emitter.transform.rotation);  
			}
			else
			{
				instantiatedProjectile2 =  (Rigidbody)Instantiate(splitB,emitter.transform.position, emitter.transform.rotation);  
			}
			}
			else
			{
					instantiatedProjectile2 =  (Rigidbody)Instantiate(big,emitter.transform.position, emitter.transform.rotation);  
			}
			}
			}
	else
					{
						
			// No biger flag: three split flags give split3, two give split2, one gives split, none
			// gives proj. Example: split and split3 set but split2 clear passes the pairwise test
			// but fails the all-three test, so split2 is used.
			if (Player.split == true || Player.split2 == true || Player.split3 == true)
			{
			if ( (Player.split == true && Player.split2 == true) || (Player.split == true && Player.split3 == true)|| (Player.split2 == true && Player.split3 == true) )
			{
			if (Player.split == true && Player.split3 == true && Player.split2 == true)
			{
				instantiatedProjectile2 =  (Rigidbody)Instantiate(split3,emitter.transform.position, emitter.transform.rotation);  
			}
			else
			{
				instantiatedProjectile2 =  (Rigidbody)Instantiate(split2,emitter.transform.position, emitter.transform.rotation);  
			}
			}
			else
			{
				instantiatedProjectile2 =  (Rigidbody)Instantiate(split,emitter.transform.position, emitter.transform.rotation);  
			}
			}
			else
			{
						instantiatedProjectile2 =  (Rigidbody)Instantiate(proj,emitter.transform.position, emitter.transform.rotation);  
	
			}
			}

	
					// TransformDirection rotates the local vector (0, 0, speed) by the emitter's
					// rotation only. With speed 10, the body leaves at 10 units per second along
					// the emitter's forward axis, whatever the emitter's scale.
					instantiatedProjectile2.velocity = emitter.transform.TransformDirection(new Vector3(0, 0, speed));  
					// Any time already past rateoffire is dropped here, so the next wait starts
					// from this frame.
					timer = 0; 
		}
		}
		else
		{
			// ShootOn clears only when no fire input is held while the 2.5 s gate is open.
			Player.ShootOn = false;
		}
	}

    // A burst starts only when this object's town flag is false, the button is held, no burst is
    // running and at least one epl flag is set. Holding the button with no epl flag does nothing
    // and leaves checker true.
    if(town == false)
    if(Input.GetButton("Use One Time Use") == true)
    if (checker == true)
    {
		
		if(Player.epl1 == true || Player.epl2 == true || Player.epl3 == true )
		{
		// The burst block further down runs later in this same frame, so the first volley can go
		// out at once if burstReady is set.
		newTT = 0;
		checker = false;
       Player.Sploding = true;
		}
    }
    // Burst cleanup runs once, on the first frame after a burst where newTT passes 5. It clears
    // the active one-time-use slot and lets a new burst start.
    if(checker == false && newTT > 5)
    {
    GunSystem.OTP1 = 0;

  
     
      // activeOTU picks the slot to empty; for example, 3 clears OTU3. A value outside 1 to 5
      // empties no slot, but activeOTU is still reset to 0.
      float tempN = UICharacter.activeOTU;

      if(tempN == 1)
        UICharacter.OTU1 = 0;
      else if(tempN == 2)
        UICharacter.OTU2 = 0;
      else  if(tempN == 3)
        UICharacter.OTU3 = 0;
      else if(tempN == 4)
        UICharacter.OTU4 = 0;
      else if(tempN == 5)
        UICharacter.OTU5 = 0;


      UICharacter.activeOTU = 0;

      // This cleanup runs before the window check below, and newTT above 5 already fails that
      // check, so no volley fires on the cleanup frame.
      checker = true;
      Player.Sploding = false;

    }

			// The window is not tied to checker, so any frame with newTT under 5 may fire a volley
			// while an epl flag stays set. The flags are read at each volley, so changing them
			// mid-burst changes the size and prefab of later volleys.
			if (newTT < 5 )
			{
		    // Without braces, this if governs the whole epl block, including the timer reset at
		    // its end. A frame that is not ready spawns nothing and leaves timer alone.
		    if (burstReady)
		
			if(Player.epl1 == true || Player.epl2 == true || Player.epl3 == true )
			{
      // Three epl flags give 24 bodies, the emitter plus TT[0] to TT[22]; exactly two give 16, the
      // emitter plus TT[0] to TT[14]. A single flag, in the else further down, gives 8, the
      // emitter plus TT[0] to TT[6].
      if ( (Player.epl1 == true && Player.epl2 == true) || (Player.epl2== true && Player.epl3 == true)|| (Player.epl1 == true && Player.epl3 == true) )
      {
        // IP10 is local to this branch, unlike the other IP slots, so it is not kept after the
        // frame.
        Rigidbody IP10;
        if (Player.epl1 == true && Player.epl2 == true && Player.epl3 == true)
        {

          // The all-three tier always clones proj, whatever the biger and split flags are.
          instantiatedProjectile2 =  (Rigidbody)Instantiate(proj,emitter.transform.position, emitter.transform.rotation);

          IP2  =   (Rigidbody) Instantiate(proj,TT[0].transform.position, TT[0].transform.rotation);
          IP3  = (Rigidbody) Instantiate(proj,TT[1].transform.position, TT[1].transform.rotation);
          IP4  = (Rigidbody) Instantiate(proj,TT[2].transform.position, TT[2].transform.rotation);
          IP5  = (Rigidbody) Instantiate(proj,TT[3].transform.position, TT[3].transform.rotation);
          IP6  = (Rigidbody) Instantiate(proj,TT[4].transform.position, TT[4].transform.rotation);
          IP7  =  (Rigidbody) Instantiate(proj,TT[5].transform.position, TT[5].transform.rotation);
          IP8  = (Rigidbody) Instantiate(proj,TT[6].transform.position, TT[6].transform.rotation);
          IP9  = (Rigidbody) Instantiate(proj,TT[7].transform.position, TT[7].transform.rotation);
          IP10  = (Rigidbody) Instantiate(proj,TT[8].transform.position, TT[8].transform.rotation);
          IP11  = (Rigidbody) Instantiate(proj,TT[9].transform.position, TT[9].transform.rotation);
          IP12  = (Rigidbody) Instantiate(proj,TT[10].transform.position, TT[10].transform.rotation);
          IP13  = (Rigidbody) Instantiate(proj,TT[11].transform.position, TT[11].transform.rotation);
          IP14  = (Rigidbody) Instantiate(proj,TT[12].transform.position, TT[12].transform.rotation);
          IP15  = (Rigidbody) Instantiate(proj,TT[13].transform.position, TT[13].transform.rotation);
          IP16  = (Rigidbody) Instantiate(proj,TT[14].transform.position, TT[14].transform.rotation);
          IP17  = (Rigidbody) Instantiate(proj,TT[15].transform.position, TT[15].transform.rotation);
          IP18  = (Rigidbody) Instantiate(proj,TT[16].transform.position, TT[16].transform.rotation);
          IP19  = (Rigidbody) Instantiate(proj,TT[17].transform.position, TT[17].transform.rotation);
          IP20  = (Rigidbody) Instantiate(proj,TT[18].transform.position, TT[18].transform.rotation);
          IP21  = (Rigidbody) Instantiate(proj,TT[19].transform.position, TT[19].transform.rotation);
          IP22  = (Rigidbody) Instantiate(proj,TT[20].transform.position, TT[20].transform.rotation);
          IP23  = (Rigidbody) Instantiate(proj,TT[21].transform.position, TT[21].transform.rotation);
          IP24  = (Rigidbody) Instantiate(proj,TT[22].transform.position, TT[22].transform.rotation);


          // Each body moves along its own spawn point's forward axis, so the volley's spread comes
          // from how the tagged objects are rotated.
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

        }
        else
        {
		// With exactly two epl flags, each flag family uses one prefab only: big for any biger
		// flag, otherwise split for any split flag, otherwise proj.
		if (Player.biger == true || Player.biger2 == true || Player.biger3 == true)
		{

          instantiatedProjectile2 =  (Rigidbody)Instantiate(big,emitter.transform.position, emitter.transform.rotation);

          IP2  = (Rigidbody) Instantiate(big,TT[0].transform.position, TT[0].transform.rotation);
          IP3  = (Rigidbody) Instantiate(big,TT[1].transform.position, TT[1].transform.rotation);
          IP4  = (Rigidbody) Instantiate(big,TT[2].transform.position, TT[2].transform.rotation);
          IP5  = (Rigidbody) Instantiate(big,TT[3].transform.position, TT[3].transform.rotation);
          IP6  = (Rigidbody) Instantiate(big,TT[4].transform.position, TT[4].transform.rotation);
          IP7  = (Rigidbody) Instantiate(big,TT[5].transform.position, TT[5].transform.rotation);
          IP8  = (Rigidbody) Instantiate(big,TT[6].transform.position, TT[6].transform.rotation);
          IP9  = (Rigidbody) Instantiate(big,TT[7].transform.position, TT[7].transform.rotation);
		  IP10  = (Rigidbody) Instantiate(big,TT[8].transform.position, TT[8].transform.rotation);
          IP11  = (Rigidbody) Instantiate(big,TT[9].transform.position, TT[9].transform.rotation);
          IP12  = (Rigidbody) Instantiate(big,TT[10].transform.position, TT[10].transform.rotation);
          IP13  = (Rigidbody) Instantiate(big,TT[11].transform.position, TT[11].transform.rotation);
          IP14  = (Rigidbody) Instantiate(big,TT[12].transform.position, TT[12].transform.rotation);
          IP15  = (Rigidbody) Instantiate(big,TT[13].transform.position, TT[13].transform.rotation);
          IP16  = (Rigidbody) Instantiate(big,TT[14].transform.position, TT[14].transform.rotation);


		}
		else
		{
			if (Player.split == true || Player.split2 == true || Player.split3 == true)
			{

          instantiatedProjectile2 =  (Rigidbody)Instantiate(split,emitter.transform.position, emitter.transform.rotation);

          IP2  = (Rigidbody) Instantiate(split,TT[0].transform.position, TT[0].transform.rotation);
          IP3  = (Rigidbody) Instantiate(split,TT[1].transform.position, TT[1].transform.rotation);
          IP4  = (Rigidbody) Instantiate(split,TT[2].transform.position, TT[2].transform.rotation);
          IP5  = (Rigidbody) Instantiate(split,TT[3].transform.position, TT[3].transform.rotation);
          IP6  = (Rigidbody) Instantiate(split,TT[4].transform.position, TT[4].transform.rotation);
          IP7  = (Rigidbody) Instantiate(split,TT[5].transform.position, TT[5].transform.rotation);
          IP8  = (Rigidbody) Instantiate(split,TT[6].transform.position, TT[6].transform.rotation);
          IP9  = (Rigidbody) Instantiate(split,TT[7].transform.position, TT[7].transform.rotation);
          IP10  = (Rigidbody) Instantiate(split,TT[8].transform.position, TT[8].transform.rotation);
          IP11  = (Rigidbody) Instantiate(split,TT[9].transform.position, TT[9].transform.rotation);
          IP12  = (Rigidbody) Instantiate(split,TT[10].transform.position, TT[10].transform.rotation);
          IP13  = (Rigidbody) Instantiate(split,TT[11].transform.position, TT[11].transform.rotation);
          IP14  = (Rigidbody) Instantiate(split,TT[12].transform.position, TT[12].transform.rotation);
          IP15  = (Rigidbody) Instantiate(split,TT[13].transform.position, TT[13].transform.rotation);
          IP16  = (Rigidbody) Instantiate(split,TT[14].transform.position, TT[14].transform.rotation);
			}
			else
			{
             instantiatedProjectile2 =  (Rigidbody)Instantiate(proj,emitter.transform.position, emitter.transform.rotation);

          IP2  = (Rigidbody) Instantiate(proj,TT[0].transform.position, TT[0].transform.rotation);
          IP3  = (Rigidbody) Instantiate(proj,TT[1].transform.position, TT[1].transform.rotation);
          IP4  = (Rigidbody) Instantiate(proj,TT[2].transform.position, TT[2].transform.rotation);
          IP5  = (Rigidbody) Instantiate(proj,TT[3].transform.position, TT[3].transform.rotation);
          IP6  = (Rigidbody) Instantiate(proj,TT[4].transform.position, TT[4].transform.rotation);
          IP7  = (Rigidbody) Instantiate(proj,TT[5].transform.position, TT[5].transform.rotation);
          IP8  = (Rigidbody) Instantiate(proj,TT[6].transform.position, TT[6].transform.rotation);
          IP9  = (Rigidbody) Instantiate(proj,TT[7].transform.position, TT[7].transform.rotation);
          IP10  = (Rigidbody) Instantiate(proj,TT[8].transform.position, TT[8].transform.rotation);
          IP11  = (Rigidbody) Instantiate(proj,TT[9].transform.position, TT[9].transform.rotation);
          IP12  = (Rigidbody) Instantiate(proj,TT[10].transform.position, TT[10].transform.rotation);
          IP13  = (Rigidbody) Instantiate(proj,TT[11].transform.position, TT[11].transform.rotation);
          IP14  = (Rigidbody) Instantiate(proj,TT[12].transform.position, TT[12].transform.rotation);
          IP15  = (Rigidbody) Instantiate(proj,TT[13].transform.position, TT[13].transform.rotation);
          IP16  = (Rigidbody) Instantiate(proj,TT[14].transform.position, TT[14].transform.rotation);
			}
		}
          // Each branch above assigns the same sixteen bodies, so one shared launch sequence
          // serves all three.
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
      }
     else
      {
		// Single epl flag: two or more biger flags give biga whatever the split flags are. One
		// biger flag gives split2B for two or more split flags, splitB for one and big for none.
		if (Player.biger == true || Player.biger2 == true || Player.biger3 == true)
		{
			if ( (Player.biger == true && Player.biger2 == true) || (Player.biger == true && Player.biger3 == true)|| (Player.biger2 == true && Player.biger3 == true) )
			{	
			
			



          instantiatedProjectile2 =  (Rigidbody)Instantiate(biga,emitter.transform.position, emitter.transform.rotation);

          IP2  = (Rigidbody) Instantiate(biga,TT[0].transform.position, TT[0].transform.rotation);
          IP3  = (Rigidbody) Instantiate(biga,TT[1].transform.position, TT[1].transform.rotation);
          IP4  = (Rigidbody) Instantiate(biga,TT[2].transform.position, TT[2].transform.rotation);
          IP5  = (Rigidbody) Instantiate(biga,TT[3].transform.position, TT[3].transform.rotation);
          IP6  = (Rigidbody) Instantiate(biga,TT[4].transform.position, TT[4].transform.rotation);
          IP7  = (Rigidbody) Instantiate(biga,TT[5].transform.position, TT[5].transform.rotation);
          IP8  = (Rigidbody) Instantiate(biga,TT[6].transform.position, TT[6].transform.rotation);


			}
			else
			{
				if (Player.split == true || Player.split2 == true || Player.split3 == true)
				{
					if ( (Player.split == true && Player.split2 == true) || (Player.split == true && Player.split3 == true)|| (Player.split2 == true && Player.split3 == true) )
					{	
	          instantiatedProjectile2 =  (Rigidbody)Instantiate(split2B,emitter.transform.position, emitter.transform.rotation);

          IP2  = (Rigidbody) Instantiate(split2B,TT[0].transform.position, TT[0].transform.rotation);
          IP3  = (Rigidbody) Instantiate(split2B,TT[1].transform.position, TT[1].transform.rotation);
          IP4  = (Rigidbody) Instantiate(split2B,TT[2].transform.position, TT[2].transform.rotation);
          IP5  = (Rigidbody) Instantiate(split2B,TT[3].transform.position, TT[3].transform.rotation);
          IP6  = (Rigidbody) Instantiate(split2B,TT[4].transform.position, TT[4].transform.rotation);
          IP7  = (Rigidbody) Instantiate(split2B,TT[5].transform.position, TT[5].transform.rotation);
          IP8  = (Rigidbody) Instantiate(split2B,TT[6].transform.position, TT[6].transform.rotation);
					}
					else
					{	
          instantiatedProjectile2 =  (Rigidbody)Instantiate(splitB,emitter.transform.position, emitter.transform.rotation);

          IP2  = (Rigidbody) Instantiate(splitB,TT[0].transform.position, TT[0].transform.rotation);
          IP3  = (Rigidbody) Instantiate(splitB,TT[1].transform.position, TT[1].transform.rotation);
          IP4  = (Rigidbody) Instantiate(splitB,TT[2].transform.position, TT[2].transform.rotation);
          IP5  = (Rigidbody) Instantiate(splitB,TT[3].transform.position, TT[3].transform.rotation);
          IP6  = (Rigidbody) Instantiate(splitB,TT[4].transform.position, TT[4].transform.rotation);
          IP7  = (Rigidbody) Instantiate(splitB,TT[5].transform.position, TT[5].transform.rotation);
          IP8  = (Rigidbody) Instantiate(splitB,TT[6].transform.position, TT[6].transform.rotation);


					}
			}
      else
      {
		   instantiatedProjectile2 =  (Rigidbody)Instantiate(big,emitter.transform.position, emitter.transform.rotation);

          IP2  = (Rigidbody) Instantiate(big,TT[0].transform.position, TT[0].transform.rotation);
          IP3  = (Rigidbody) Instantiate(big,TT[1].transform.position, TT[1].transform.rotation);
          IP4  = (Rigidbody) Instantiate(big,TT[2].transform.position, TT[2].transform.rotation);
          IP5  = (Rigidbody) Instantiate(big,TT[3].transform.position, TT[3].transform.rotation);
          IP6  = (Rigidbody) Instantiate(big,TT[4].transform.position, TT[4].transform.rotation);
          IP7  = (Rigidbody) Instantiate(big,TT[5].transform.position, TT[5].transform.rotation);
          IP8  = (Rigidbody) Instantiate(big,TT[6].transform.position, TT[6].transform.rotation);

      }
		}
		}
		else
		{
			// No biger flag: two or more split flags give split2, one gives split, none gives
			// proj. Unlike normal fire, three split flags still use split2 here.
			if (Player.split == true || Player.split2 == true || Player.split3 == true)
			{
			if ( (Player.split == true && Player.split2 == true) || (Player.split == true && Player.split3 == true)|| (Player.split2 == true && Player.split3 == true) )
			{


          instantiatedProjectile2 =  (Rigidbody)Instantiate(split2,emitter.transform.position, emitter.transform.rotation);

          IP2  = (Rigidbody) Instantiate(split2,TT[0].transform.position, TT[0].transform.rotation);
          IP3  = (Rigidbody) Instantiate(split2,TT[1].transform.position, TT[1].transform.rotation);
          IP4  = (Rigidbody) Instantiate(split2,TT[2].transform.position, TT[2].transform.rotation);
          IP5  = (Rigidbody) Instantiate(split2,TT[3].transform.position, TT[3].transform.rotation);
          IP6  = (Rigidbody) Instantiate(split2,TT[4].transform.position, TT[4].transform.rotation);
          IP7  = (Rigidbody) Instantiate(split2,TT[5].transform.position, TT[5].transform.rotation);
          IP8 =  (Rigidbody) Instantiate(split2,TT[6].transform.position, TT[6].transform.rotation);

			}
			else
			{


          instantiatedProjectile2 =  (Rigidbody)Instantiate(split,emitter.transform.position, emitter.transform.rotation);

          IP2  = (Rigidbody) Instantiate(split,TT[0].transform.position, TT[0].transform.rotation);
          IP3  = (Rigidbody) Instantiate(split,TT[1].transform.position, TT[1].transform.rotation);
          IP4  = (Rigidbody) Instantiate(split,TT[2].transform.position, TT[2].transform.rotation);
          IP5  = (Rigidbody) Instantiate(split,TT[3].transform.position, TT[3].transform.rotation);
          IP6  = (Rigidbody) Instantiate(split,TT[4].transform.position, TT[4].transform.rotation);
          IP7  = (Rigidbody) Instantiate(split,TT[5].transform.position, TT[5].transform.rotation);
          IP8 =  (Rigidbody) Instantiate(split,TT[6].transform.position, TT[6].transform.rotation);
			}
			}
			else
			{

          instantiatedProjectile2 =  (Rigidbody)Instantiate(proj,emitter.transform.position, emitter.transform.rotation);

          IP2  = (Rigidbody) Instantiate(proj,TT[0].transform.position, TT[0].transform.rotation);
          IP3  = (Rigidbody) Instantiate(proj,TT[1].transform.position, TT[1].transform.rotation);
          IP4  = (Rigidbody) Instantiate(proj,TT[2].transform.position, TT[2].transform.rotation);
          IP5  = (Rigidbody) Instantiate(proj,TT[3].transform.position, TT[3].transform.rotation);
          IP6  = (Rigidbody) Instantiate(proj,TT[4].transform.position, TT[4].transform.rotation);
          IP7  = (Rigidbody) Instantiate(proj,TT[5].transform.position, TT[5].transform.rotation);
          IP8 =  (Rigidbody) Instantiate(proj,TT[6].transform.position, TT[6].transform.rotation);
			}
		}
          instantiatedProjectile2.velocity = emitter.transform.TransformDirection(new Vector3(0, 0, speed));  
         
		  IP2.velocity = TT[0].transform.TransformDirection(new Vector3(0, 0, speed));  
          IP3.velocity = TT[1].transform.TransformDirection(new Vector3(0, 0, speed));  
          IP4.velocity = TT[2].transform.TransformDirection(new Vector3(0, 0, speed));  
          IP5.velocity = TT[3].transform.TransformDirection(new Vector3(0, 0, speed));  
          IP6.velocity = TT[4].transform.TransformDirection(new Vector3(0, 0, speed));  
          IP7.velocity = TT[5].transform.TransformDirection(new Vector3(0, 0, speed));  
          IP8.velocity = TT[6].transform.TransformDirection(new Vector3(0, 0, speed));  
  }
          // One reset covers every tier, so the next volley waits a full rateoffire. With 0.09 s
          // at 60 fps, timer reaches about 0.083 after five frames and 0.1 after six, giving one
          // volley every sixth frame.
          timer = 0;
}
}
}
}
}
