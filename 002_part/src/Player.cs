/*
 * Runs the player character each frame. Update rebuilds combat stats from saved base values,
 * armour bonuses and power-up flags kept in public static fields that other scripts read and set.
 * It also runs the shield, slow, knockback, sand-drift and invincibility timers, lays out the HUD,
 * and finally moves the CharacterController by the accumulated movement vector. Collision and
 * trigger callbacks take damage from armour first (firing that armour set's on-hit effect) or else
 * from curHP, and start the hit flash. Several snapshots (tempAD, retdm, hpp, npdmg, hsfr) are
 * refreshed only on frames when their power-up is off, so the statement order inside Update
 * decides which value counts as the base. When curHP reaches zero, the screen fades, progress is
 * written to PlayerPrefs, and the death scene loads a second later.
 */
using UnityEngine;

using System;
using Boo.Lang.Runtime;
[Serializable]
public class Player : MonoBehaviour
{

	public Transform player;
	[NonSerialized]
	public static float lvl;
	/// <summary>
	/// Experience needed for each level, indexed by (int)lvl; once lvl reaches the array length,
	/// the HUD and level-up checks in Update index past the end and throw.
	/// </summary>
	public float[] leveling;
	public CharacterController character;
	[NonSerialized]
	public static Vector3 movement;
	public GUITexture gui;
	public GUITexture bar;
	public GUITexture hpgui;
	public GUITexture hp;
	public Texture walking;
	public Texture nwalking;
	public Texture deathT;
	/// <summary>
	/// Movement-held flags. Only indices 1 to 4 are read or written here, mirroring InputPlayer.in1
	/// to in4; any true entry counts as walking for the particles and animation flags.
	/// </summary>
	public bool[] check;
	public GUIText levelText;
	[NonSerialized]
	public static bool levelUp;
	[NonSerialized]
	public static float points;
	public float dTimer;
	/// <summary>
	/// Set while dead (curHP &lt;= 0) and cleared while alive; when set, the health bar is drawn
	/// empty and the walk-particle branch is skipped.
	/// </summary>
	public bool overide;
	[NonSerialized]
	public static float dunglvl;
	public GUIText keysText;
	[NonSerialized]
	public static float key;
	/// <summary>
	/// Recomputed every frame from inviTimer, godMode and invihit; while true, OnTriggerEnter and
	/// OnCollisionEnter return at once, so no damage is taken and sand is not flagged on entry.
	/// </summary>
	public bool invi;
	public Texture nrmWalk;
	public Texture nrmIdle;
	[NonSerialized]
	public static float coin;
	public GUIText coins;
	public GUIText hpttt;
	public GUIText scoret;
	[NonSerialized]
	public static string str;
	[NonSerialized]
	public static float eTimer;
	/// <summary>
	/// eTimer is compared with this: once eTimer reaches waiter, boon is cleared. Start sets eTimer
	/// equal to waiter, so boon is off from the first frame.
	/// </summary>
	public float waiter = 2;
	public float yLock = 0.65f;
	public ParticleSystem walkPart;
	[NonSerialized]
	public static bool spready;
	[NonSerialized]
	public static bool spreadyl2;
	[NonSerialized]
	public static bool spreadyl3;
	[NonSerialized]
	public static bool biger;
	[NonSerialized]
	public static bool biger2;
	[NonSerialized]
	public static bool biger3;
	[NonSerialized]
	public static bool split;
	[NonSerialized]
	public static bool split2;
	[NonSerialized]
	public static bool split3;
	[NonSerialized]
	public static bool ls1;
	[NonSerialized]
	public static bool ls2;
	[NonSerialized]
	public static bool ls3;
	[NonSerialized]
	public static float lifesteal;
	[NonSerialized]
	public static bool hg1;
	[NonSerialized]
	public static bool hg2;
	[NonSerialized]
	public static bool hg3;
	[NonSerialized]
	public static float hgs;
	[NonSerialized]
	public static float hpp;
	[NonSerialized]
	public static float hii;
	[NonSerialized]
	public static float spi;
	[NonSerialized]
	public static bool ret1;
	[NonSerialized]
	public static bool ret2;
	[NonSerialized]
	public static bool ret3;
	[NonSerialized]
	public static float rethp;
	[NonSerialized]
	public static float retdm;
	[NonSerialized]
	public static float retfr;
	[NonSerialized]
	public static bool slow1;
	[NonSerialized]
	public static bool slow2;
	[NonSerialized]
	public static bool slow3;
	[NonSerialized]
	public static bool epl1;
	[NonSerialized]
	public static bool epl2;
	[NonSerialized]
	public static bool epl3;
	[NonSerialized]
	public static bool hs1;
	[NonSerialized]
	public static bool hs2;
	[NonSerialized]
	public static bool hs3;
	[NonSerialized]
	public static float hsfr;
	[NonSerialized]
	public static bool cr1;
	[NonSerialized]
	public static bool cr2;
	[NonSerialized]
	public static bool cr3;
	[NonSerialized]
	public static bool stt2;
	[NonSerialized]
	public static bool stt3;
	[NonSerialized]
	public static bool offer;
	[NonSerialized]
	public static bool fa1;
	[NonSerialized]
	public static bool fa2;
	[NonSerialized]
	public static bool fa3;
	[NonSerialized]
	public static bool inv1;
	[NonSerialized]
	public static bool inv2;
	[NonSerialized]
	public static bool inv3;
	[NonSerialized]
	public static bool cl1;
	[NonSerialized]
	public static bool cl2;
	[NonSerialized]
	public static bool cl3;
	[NonSerialized]
	public static bool gro1;
	[NonSerialized]
	public static bool gro2;
	[NonSerialized]
	public static bool gro3;
	[NonSerialized]
	public static bool bak1;
	[NonSerialized]
	public static bool bak2;
	[NonSerialized]
	public static bool bak3;
	[NonSerialized]
	public static bool ast1;
	[NonSerialized]
	public static bool ast2;
	[NonSerialized]
	public static bool ast3;
	[NonSerialized]
	public static bool mir1;
	[NonSerialized]
	public static bool mir2;
	[NonSerialized]
	public static bool mir3;
	[NonSerialized]
	public static float dml;
	[NonSerialized]
	public static bool firer;
	/// <summary>
	/// One-time-use invincibility clock. Values below 10 mean invincible. Using the item sets it to
	/// 7, 4 or 0, giving 3, 6 or 10 seconds. It is 13 at start, so the player spawns vulnerable.
	/// </summary>
	public float inviTimer = 13;
	[NonSerialized]
	public static bool ShootOn;
	/// <summary>
	/// Live stat values. In Update they are rewritten from the temp*, ret*, hpp and npdam
	/// snapshots, so assigning them directly from outside can be overwritten on the next frame
	/// while a power-up or armour is active.
	/// </summary>
	[NonSerialized]
	public static float speed = 3.41f;
	[NonSerialized]
	public static float damage = 1;
	[NonSerialized]
	public static float fireRate = 0.4f;
	[NonSerialized]
	public static float rangey = 0.3875f;
	[NonSerialized]
	public static float exp = 0.1f;
	[NonSerialized]
	public static float maxHP = 10;
	[NonSerialized]
	public static float curHP = 10;
	[NonSerialized]
	public static bool stt1 = true;
	[NonSerialized]
	public static float critTimer = 0.5f;
	[NonSerialized]
	public static float litSet = 1;
	[NonSerialized]
	public static float level2Bug = 3;
	[NonSerialized]
	public static float score;
	public Transform spreadshoot;
	public Transform ssl2;
	public Transform ssl22;
	public Transform ssl3;
	public Transform ssl33;
	public Texture shooting;
	public Texture shootingnrm;
	public Texture shootidle;
	public Texture shootidlenrm;
	public bool debug1;
	public bool debug2;
	public bool debug3;
	[NonSerialized]
	public static bool cc1;
	[NonSerialized]
	public static bool cc2;
	[NonSerialized]
	public static bool cc3;
	[NonSerialized]
	public static bool cc4;
	[NonSerialized]
	public static bool cc5;
	[NonSerialized]
	public static bool ssshhh;
	public float flurburg;
	public GameObject[] re;
	public float dropTimer;
	[NonSerialized]
	public static bool coinCol;
	public AudioClip coinS;
	[NonSerialized]
	public static bool needToLevel;
	public GUIStyle guiLevelUp;
	public AudioClip levelUpSound;
	public bool leveledUP;
	public AudioClip keyS;
	public AudioClip ChestS;
	[NonSerialized]
	public static bool chesO;
	[NonSerialized]
	public static bool keyCol;
	public bool debugy;
	public GUITexture guiLevelUpA;
	public float flashTimer = 1;
	public Texture EMST;
	public Texture EMT;
	public Texture EIT;
	public Texture EIST;
	[NonSerialized]
	public static bool dungeonKey;
	[NonSerialized]
	public static bool dungeonKey2;
	[NonSerialized]
	public static bool dungeonKey3;
	public string dString;
	public Texture sideShot;
	public bool sidey;
	[NonSerialized]
	public static bool moveshootfr;
	public Texture sideShtNrm;
	public GUIText crit;
	public float cmulti;
	public GUITexture coinHud;
	public GUITexture onGreen;
	public GUITexture onRed;
	public GUITexture onBlue;
	public int bv1;
	public int bv2;
	public int bv3;
	public GameObject lvlupP;
	[NonSerialized]
	public static bool litOTU1;
	[NonSerialized]
	public static bool litOTU2;
	[NonSerialized]
	public static bool litOTU3;
	[NonSerialized]
	public static bool litd1;
	[NonSerialized]
	public static bool litd2;
	[NonSerialized]
	public static bool litd3;
	public float litTimer;
	public Light direc;
	public bool liton;
	public AudioClip litS;
	public GUIText CTText;
	[NonSerialized]
	public static bool CTRed;
	[NonSerialized]
	public static bool CTBlue;
	[NonSerialized]
	public static bool CTGreen;
	/// <summary>
	/// Timer for the centre message. Text shows while it is below 2. Setting it to 0 shows a
	/// message for 2 seconds; the death path sets it to -0.8 for about 2.8 seconds.
	/// </summary>
	[NonSerialized]
	public static float cttimer;
	public float ministun;
	public int inttt;
	[NonSerialized]
	public static bool mush;
	[NonSerialized]
	public static string str2;
	[NonSerialized]
	public static bool pos;
	[NonSerialized]
	public static bool whatwhat;
	public bool dungchecker;
	public bool rgbchecker = true;
	public GUITexture guiBR;
	public GUITexture guiBG;
	public GUITexture healthStuff;
	public GUITexture expStuff;
	[NonSerialized]
	public static bool stillte;
	[NonSerialized]
	public static bool diedee;
	public float slowTimer;
	public bool slowed;
	public float slowCheck;
	[NonSerialized]
	public static bool boon;
	[NonSerialized]
	public static bool np1;
	[NonSerialized]
	public static bool np2;
	[NonSerialized]
	public static bool np3;
	[NonSerialized]
	public static float npdmg;
	[NonSerialized]
	public static bool cc6;
	public float nptimer;
	public float timeCounter = 30;
	public float npdam = 1;
	public float npdamplus = 3;
	public GUIText nptext;
	[NonSerialized]
	public static bool npls;
	[NonSerialized]
	public static bool shield;
	public Transform shielder;
	public bool booner;
	public Texture invisi;
	public Texture headWalk;
	public Texture headWalkShoot;
	public Texture headIdle;
	public Texture headIdleShoot;
	public ParticleEmitter blood;
	public Transform camlol;
	[NonSerialized]
	public static int armRed;
	[NonSerialized]
	public static int armBlue;
	[NonSerialized]
	public static int armGreen;
	public GUITexture armSetBar;
	public bool armB = true;
	public GUITexture armBlackBar;
	/// <summary>
	/// Knockback clock. A "lizard" hit sets it to 0, and for the next 0.3 seconds Update pushes
	/// movement by bounceX/bounceY and blocks the direction inputs via nonaa.
	/// </summary>
	public float ktimer = 1;
	[NonSerialized]
	public static bool nonaa;
	public bool sandmove;
	[NonSerialized]
	public static float moveXsand;
	[NonSerialized]
	public static float moveZsand;
	[NonSerialized]
	public static float totlights;
	[NonSerialized]
	public static float armDam;
	[NonSerialized]
	public static float armHpA;
	[NonSerialized]
	public static float armSp;
	[NonSerialized]
	public static float armRan;
	[NonSerialized]
	public static float armFr;
	[NonSerialized]
	public static bool ArmourPres;
	[NonSerialized]
	public static bool armourON;
	[NonSerialized]
	public static bool ccAR;
	[NonSerialized]
	public static float tempAD;
	[NonSerialized]
	public static float tempAHP;
	[NonSerialized]
	public static float tempAR;
	[NonSerialized]
	public static float tempAFR;
	[NonSerialized]
	public static float tempSP;
	/// <summary>
	/// Armour health. Hits subtract from it instead of curHP while ArmourOnPlane.armSet &gt; 0;
	/// when it falls to 0 or below, Update sets armSet to 0, which removes the armour bonuses.
	/// </summary>
	[NonSerialized]
	public static float armHP = 10;
	[NonSerialized]
	public static float armMHP = 10;
	public float hpaa;
	public float hpaB;
	[NonSerialized]
	public static float ADDam;
	[NonSerialized]
	public static float ADHpa;
	[NonSerialized]
	public static float ADSp;
	[NonSerialized]
	public static float ADRan;
	[NonSerialized]
	public static float ADFr;
	[NonSerialized]
	public static float knockers = 3;
	[NonSerialized]
	public static bool arrrm;
	public bool tempATPB;
	public Texture alphaTexPixBoy;
	[NonSerialized]
	public static bool playRun;
	[NonSerialized]
	public static bool playIdle;
	[NonSerialized]
	public static bool playRunShoot;
	[NonSerialized]
	public static bool playIdleShoot;
	[NonSerialized]
	public static bool orbPick;
	public AudioClip orbPickS;
	[NonSerialized]
	public static bool breaking;
	public AudioClip breakingS;
	[NonSerialized]
	public static bool shopPurch;
	public AudioClip shopPurchS;
	public Material[] playerMat;
	[NonSerialized]
	public static bool timeStopYel;
	[NonSerialized]
	public static bool Sploding;
	public Color[] MixC;
	public Light pLit;
	public float pLitInt = 3;
	public bool town;
	public GameObject fireArmEff;
	public GameObject poisArmEff;
	public float yelEffTime = 3;
	public float yelEffBone;
	public bool yelEffC;
	public int bluNum;
	[NonSerialized]
	public static int beama;
	public bool armBreak;
	public bool tutorial;
	[NonSerialized]
	public static bool deathTut;
	[NonSerialized]
	public static float bounceX = 2;
	[NonSerialized]
	public static float bounceY = 2;
	public Transform levelUpEffPlane;
	[NonSerialized]
	public static bool godMode;
	public bool invihit;
	/// <summary>
	/// Time since the last hit. For 0.33 seconds after a hit resets it to 0, invihit keeps invi
	/// true, so one contact cannot land damage on several consecutive frames.
	/// </summary>
	public float inviTimer2;
	public bool shieldStop;
	public bool townDungeon;
	public float wtfCheck;
	public float wtfCheck2;
	public float wtfCheck3;
	[NonSerialized]
	public static int dollars = 2000;
	public bool slow2222;
	public GameObject rainStorm;
	/// <summary>
	/// Magma trail clock for armour set 4. A hit sets it to 0, and Update then spawns a magma
	/// object every timeBetweenMag seconds until magDuration has passed; Start sets it past
	/// magDuration so nothing spawns on load.
	/// </summary>
	private float magmaTimer = 0;
	private float mtbm = 0;
	public float magDuration = 2;
	public float timeBetweenMag = 0.2f;
	public GameObject magma;
	public bool checkFact;
	public float gunFun;
	private bool chickChock;
	public GUITexture[] shieldGUI;
	public Texture[] shiTex;
	public float shVHeight = 200;
	public float lagTimer;
	/// <summary>
	/// Shield charge in seconds. Holding the shield button raises it, releasing drains it, and
	/// during lockout it counts down from caughtintime; it also sets the width of the charge bar.
	/// </summary>
	public float stimer1;
	public float stimer2;
	/// <summary>
	/// True on frames when the shield button is held; OnTriggerEnter applies the "sloweda2" trigger
	/// hit only when it is false.
	/// </summary>
	private bool cheese;
	public bool ice = true;
	public bool stopalways;
	public float caughtintime;
	public Texture blackScreen;
	public Color fcol;
	public bool chucka;
	/// <summary>
	/// Death fade alpha. The death path sets it to 0, and Update raises it toward 1 while it is
	/// below 1. OnGUI uses it for the black overlay and the blur amount, so the fade takes about
	/// one second.
	/// </summary>
	public float aaTimer = 0;
	public bool poop;

	public GameObject deathParticles;
	public Transform mirroSh;
	public float nesTest;
	public Color[] RGBColour;

	public Texture[] healthBars;




	[NonSerialized]
	public static bool isSlowed;
	[NonSerialized]
	public static float shieldD;


	// Use this for initialization
	public virtual void Start()
	{
	
		// Resets per-scene state. Static fields keep their values across scene loads, so each
		// static that must begin a scene cleared (keys, light flags, slow state, message text) is
		// set here rather than by an initialiser.
		poop = true;
		aaTimer = 2;
		chucka = false;
		ice = true;
		beama = 0;
		totlights = 0;
		yelEffTime = 3;
		dungeonKey = false;
		dungeonKey2 = false;
		dungeonKey3 = false;
		// Captures the current speed as the unslowed value that the slow logic in Update restores
		// when a slow ends.
		slowCheck = speed;
		player = (Transform)GetComponent(typeof(Transform));
		character = (CharacterController)GetComponent(typeof(CharacterController));
		eTimer = waiter;
		inviTimer = 13;
		litTimer = 2.2f;
		litd1 = false;
		litd2 = false;
		litd3 = false;
		cttimer = 2;
		dungchecker = true;
		rgbchecker = true;
		slowTimer = 1.7f;
		str = string.Empty;
		blood.emit = false;
		ktimer = 1;
		nonaa = false;
		yelEffC = false;
		// Starts the magma clock already past magDuration so no magma spawns until an armour-set-4
		// hit resets it.
		magmaTimer = magDuration + 1;
		// Places the spread-shot and mirror-shot transforms at the player's x and z at a fixed
		// height of 0.4.
		spreadshoot.position = new Vector3(player.position.x, 0.4f, player.position.z);
		mirroSh.position = new Vector3(player.position.x, 0.4f, player.position.z);

		InputPlayer.death = false;

		isSlowed = false;
	}

	public virtual void Update()
	{

		// Shield damage follows current damage at 40%; for example, damage 5 gives shieldD 2. It
		// is set before the stat rebuild below, so it uses last frame's damage.
		shieldD = 0.4f * damage;


		if (aaTimer < 1) { aaTimer += Time.deltaTime; }
		checkFact = AIBossFrank.interupt;
		gunFun = dunglvl;

		// While magmaTimer is below magDuration, mtbm accumulates frame time and spawns a magma
		// object each time it passes timeBetweenMag. With a 2 second duration and 0.2 second
		// spacing, that is about ten spawns.
		if (magmaTimer < magDuration)
		{
			magmaTimer += Time.deltaTime;
			mtbm += Time.deltaTime;
			if (mtbm > timeBetweenMag)
			{
				GameObject.Instantiate(magma, transform.position, transform.rotation);
				mtbm = 0;
			}
		}

		// Hit invulnerability: invihit stays true until inviTimer2 passes 0.33 seconds after the
		// last hit reset it to 0.
		if (inviTimer2 > 0.33f)
		{
			invihit = false;
		}
		else
		{
			inviTimer2 += Time.deltaTime;
			invihit = true;
		}

		// Speed burst from armour set 2. While yelEffTime is below 2, tempSP is yelEffBone plus
		// 1.8 (3.41 becomes 5.21). On the first frame after, tempSP returns to yelEffBone.
		// Otherwise, the unindented else below keeps yelEffBone tracking tempSP as the unboosted
		// base.
		if (yelEffTime < 2)
		{
			yelEffTime += Time.deltaTime;
			tempSP = yelEffBone + 1.8f;
			yelEffC = true;
		}
		else if (yelEffC)
		{
			tempSP = yelEffBone;
			yelEffC = false;
		}
		else

			yelEffBone = tempSP;

		hpaa = armHP;
		hpaB = armMHP;

		// Armour counts as worn whenever ArmourOnPlane.armSet is positive; armourON picks the stat
		// formula below and arrrm picks the health-bar texture.
		if (ArmourOnPlane.armSet > 0)
		{
			armourON = true;
			arrrm = true;
		}
		else
		{
			arrrm = false;
			armourON = false;
		}

		wtfCheck = tempAHP;
		wtfCheck2 = hpp;
		wtfCheck3 = ADHpa;

		// With armour, each stat is the saved base, plus the armour bonus, plus the AD bonus;
		// the missing-health power-up adds to damage and fire rate by the armour's lost health.
		if (armourON)
		{



			if (ret1 == true || ret2 == true || ret3 == true)
			{
				// With armour and the missing-health power-up, the bonus scales with lost armour
				// health, 1, 2 or 3 per point for one, two or three flags. For example, two flags
				// with armMHP 10 and armHP 6 add 8 damage and take 0.08 off fireRate.
				if ((ret1 && ret2) || (ret1 && ret3) || (ret2 && ret3))
				{
					if (ret1 && ret2 && ret3 == true)
					{
						damage = tempAD + armDam + ADDam + (armMHP - armHP) * 3;
						fireRate = tempAFR + armFr + ADFr - (armMHP - armHP) * 0.03f;
					}
					else
					{
						damage = tempAD + armDam + ADDam + (armMHP - armHP) * 2;
						fireRate = tempAFR + armFr + ADFr - (armMHP - armHP) * 0.02f;
					}
				}
				else
				{
					damage = tempAD + armDam + ADDam + (armMHP - armHP) * 1;
					fireRate = tempAFR + armFr + ADFr - (armMHP - armHP) * 0.01f;
				}
			}
			else
			{
				damage = tempAD + armDam + ADDam;
				fireRate = tempAFR + armFr + ADFr;
			}


			// Speed, max health and range always take saved base plus armour plus AD bonus while
			// armour is worn; the frame's speed is later overridden by the slow logic if a slow is
			// active.
			speed = tempSP + armSp + ADSp;
			maxHP = tempAHP + armHpA + ADHpa;
			rangey = tempAR + armRan + ADRan;
			// Marks that armour stats were applied, so the first frame without armour restores the
			// unarmoured values exactly once.
			ccAR = true;
		}
		else
		{
			if (ccAR)
			{
				// First frame after armour comes off: drops the armour part but keeps the AD
				// bonuses folded into the stats. The next frame snapshots those stats as the new
				// base and zeroes the AD fields, so the bonus is not lost.
				speed = tempSP + ADSp;
				fireRate = tempAFR + ADFr;
				damage = tempAD + ADDam;
				rangey = tempAR + ADRan;
				maxHP = tempAHP + ADHpa;
				ccAR = false;
			}
			else
			{
				// Unarmoured frames refresh the base snapshot used when armour is next worn. With
				// the missing-health power-up active, damage and fireRate bases come from
				// retdm/retfr so the health-scaled bonus is not baked into the base.
				if (ret1 || ret2 || ret3)
				{
					tempAD = retdm;
					tempAFR = retfr;
				}
				else
				{
					tempAD = damage;
					tempAFR = fireRate;
				}
				tempSP = speed;
				tempAR = rangey;
				// With the max-health power-up active, the base max HP is hpp (health before that
				// bonus) rather than the boosted maxHP.
				if (hg1 || hg2 || hg3)
					tempAHP = hpp;
				else
					tempAHP = maxHP;

				ADDam = 0;
				ADSp = 0;
				ADFr = 0;
				ADRan = 0;
				ADHpa = 0;
			}
		}

		// Sand drift is added while the sand boss flag is set or while standing in a "sand"
		// trigger; otherwise the drift values are cleared so they cannot carry into the next sand
		// contact.
		if (BossSand.bestSand)
		{
			movement.x = movement.x + moveXsand;
			movement.z = movement.z + moveZsand;
        }
		else if (sandmove)
		{
			movement.x = movement.x + moveXsand;
			movement.z = movement.z + moveZsand;
		}
        else
		{
			moveXsand = 0;
			moveZsand = 0;
        }



		// Knockback push: for 0.3 seconds after a lizard hit, bounceX/bounceY times deltaTime
		// times 1000 is added. At 60 fps with bounce 2 that adds about 33, which becomes about
		// 0.56 units per frame after the later deltaTime scaling.
		ktimer = ktimer + Time.deltaTime;
		if (ktimer < 0.3f)
		{
			nonaa = true;
			movement.x = movement.x + bounceX * Time.deltaTime * 1000;
			movement.z = movement.z + bounceY * Time.deltaTime * 1000;
		}
		else
		{
			nonaa = false;
		}

		// Armour at zero health is removed by clearing armSet. armBreak limits the NewFxScript
		// break signal to once per break; it is re-armed on any frame when armHP is positive.
		if (armHP <= 0)
		{
			ArmourOnPlane.armSet = 0;
			if (armBreak == true)
			{
				NewFxScript.armBreak = true;
				armBreak = false;
			}
		}
		else
		{
			armBreak = true;
		}



		// lagTimer counts time since the shield charge reached zero. The charge bar stays drawn
		// for 0.5 seconds after that, fading out, and is then collapsed to an empty rect.
		if (stimer1 <= 0)
		{
			lagTimer += Time.deltaTime;
		}
		else
			lagTimer = 0;

		if (lagTimer < 0.5f)
		{
			Color nukla = new Color();
			Color numla = new Color();
			float thiccy = 0;
			// Bar alpha while charging is three times the charge, capped at 1; for example,
			// stimer1 0.2 gives alpha 0.6 and the backing layer half that.
			if (stimer1 > 0.333f) { thiccy = 1; }
			else { thiccy = stimer1 * 3; }

			// The full-opacity charge colours are used only while the button is held and the
			// charge is non-zero; otherwise, alpha falls as 1 - 2×lagTimer, reaching 0 after 0.5
			// seconds.
			if (lagTimer == 0 && cheese == true)
			{
				nukla = new Color(0.75f, 0.75f, 0.75f, thiccy);
				numla = new Color(0.75f, 0.75f, 0.75f, thiccy / 2);
			}
			else
			{
				nukla = new Color(0.75f, 0.75f, 0.75f, 1 - (lagTimer * 2));
				numla = new Color(0.75f, 0.75f, 0.75f, 0.5f - lagTimer);
			}

			shieldGUI[0].color = numla;

			shieldGUI[1].color = nukla;
			shieldGUI[2].color = nukla;
			shieldGUI[3].color = nukla;
			shieldGUI[0].pixelInset = new Rect(Screen.width / 2 - 128, shVHeight, 256, 32);
			shieldGUI[1].pixelInset = new Rect(Screen.width / 2 - 128, shVHeight, 256, 32);
			shieldGUI[3].pixelInset = new Rect(Screen.width / 2 - 128, shVHeight, 256, 32);
			// The charge fill uses a negative width from the right edge of the 256-pixel bar, so
			// it grows leftward; a charge of 1.5 gives 255 pixels.
			shieldGUI[2].pixelInset = new Rect(Screen.width / 2 + 128, shVHeight, -1 * stimer1 * 170, 32);

		}
		else
		{
			shieldGUI[0].pixelInset = new Rect(0, 0, 0, 0);
			shieldGUI[3].pixelInset = new Rect(0, 0, 0, 0);
			shieldGUI[1].pixelInset = new Rect(0, 0, 0, 0);
			shieldGUI[2].pixelInset = new Rect(0, 0, 0, 0);
		}




		// Shield lockout: while booner is set, the shield is forced off and stimer1 counts down
		// from caughtintime. When stimer2 exceeds caughtintime, booner clears and NewFxScript is
		// told the shield is done.
		if (booner == true)
		{
			shield = false;
			ShieldCC.cswap = false;
			stimer2 += Time.deltaTime;
			stimer1 = caughtintime - stimer2;
			if (stimer2 > caughtintime)
				booner = false;
			if (booner.Equals(false))
				NewFxScript.shieldDone = true;

			shieldGUI[1].texture = shiTex[1];
			cheese = false;
			NewFxScript.shieldChr = true;
		}
		else
		{
			NewFxScript.shieldChr = false;
			stimer2 = 0;
			// The shield can only be raised when InputPlayer.armS is false.
			if (!InputPlayer.armS)
			{
				// Holding the shield button raises the charge. Past 1.5 seconds, a lockout of 1.5
				// seconds begins on the next frame. shieldStop keeps the shield down and empties
				// the charge.
				if (Input.GetButton("Player Shield"))
				{
					NewFxScript.shield = true;
					cheese = true;
					shieldGUI[1].texture = shiTex[0];
					stimer1 += Time.deltaTime;
					stopalways = true;
					if (stimer1 > 1.5f)
					{
						booner = true;
						caughtintime = 1.5f;
					}

					if (shieldStop == true)
					{
						shield = false;
						ShieldCC.cswap = false;
						stimer1 = 0;
					}
					else
					{
						shield = true;
						ShieldCC.cswap = true;
					}

					chickChock = true;
				}
				else
				{
					NewFxScript.shield = false;
					shieldGUI[1].texture = shiTex[1];
					cheese = false;
					shield = false;
					ShieldCC.cswap = false;

					// chickChock is set while the button is held and cleared only when a release
					// frame sees a charge above 1.3.
					if (chickChock == true)
					{
						if (stimer1 > 1.3f)
						{
							chickChock = false;
						}
					}

					if (stimer1 > 0)
						stimer1 -= Time.deltaTime;
					else
						stimer1 = 0;

					// On the first release frame, a lockout starts lasting as long as the
					// remaining charge. Holding for 0.8 seconds gives about 0.8 seconds without a
					// shield. stopalways ensures this happens once per hold.
					if (stopalways == true)
					{
						booner = true;
						caughtintime = stimer1;
						stopalways = false;
					}

				}
			}

		}





		// The shield object follows the player just in front at a fixed height, and is parked at y
		// = 100 when down rather than disabled.
		if (shield == true)
		{

			shielder.position = new Vector3(player.position.x, 0.48f, player.position.z - 0.07f);
			shielder.rotation = player.rotation;

		}
		else
		{

			shielder.position = new Vector3(0, 100, 0);

		}

		if (nonaa)
		{
			check[1] = false;
			check[2] = false;
			check[3] = false;
			check[4] = false;
		}




		// Sacrifice power-up: pressing "NA" costs 1 curHP and adds npdamplus to npdam, starting
		// the countdown only if it had run out. The increment used is the one set on the previous
		// frame. While the countdown runs, damage equals npdam; when it ends, both reset to 1.
		if (np1 || np2 || np3)
		{

			nptimer -= Time.deltaTime;
			if (Input.GetButtonDown("NA"))
			{
				if (nptimer <= 0)
					nptimer = timeCounter;
				npdam += npdamplus;
				curHP -= 1;
			}

			// The step and countdown length scale with how many np flags are set: one gives +2
			// over 30 seconds, two +3 over 40, three +4 over 50.
			if ((np1 && np2) || (np1 && np3) || (np2 && np3))
			{
				if (np1 && np2 && np3 == true)
				{
					npdamplus = 4;
					timeCounter = 50;


				}
				else
				{
					npdamplus = 3;
					timeCounter = 40;


				}
			}
			else
			{
				npdamplus = 2;
				timeCounter = 30;

			}



			cc6 = true;
			if (nptimer > 0)
			{
				nptext.text = RuntimeServices.op_Addition(string.Empty, nptimer.ToString("f0"));
				nptext.pixelOffset = new Vector2(Screen.width - 275, Screen.height - 53);
				nptext.material.color = Color.green;

				damage = npdam;
			}
			else
			{
				nptext.text = string.Empty;
				damage = 1;
				npdam = 1;
			}
			// npls is raised once sacrifice-boosted damage passes 20.
			if (damage > 20)
				npls = true;
			else
				npls = false;
		}
		else
		{
			// Leaving the sacrifice power-up restores damage from npdmg, which was snapshotted on
			// every frame the power-up was off.
			if (cc6 == true)
			{
				damage = npdmg;
				cc6 = false;
			}
			else
				npdmg = damage;
		}
		// Slow: for 2.2 seconds after slowTimer is reset, speed is half the saved slowCheck (3.41
		// becomes 1.705). For slow2222, speed is 0 and the timer runs twice as fast, giving 1.1
		// seconds. On the first frame after a slow, speed is restored; after that, slowCheck
		// tracks speed.
		if (slowTimer < 2.2f)
		{
			if (slow2222 == true)
			{
				slowTimer += Time.deltaTime * 2;
				speed = 0;
			}
			else
			{
				slowTimer += Time.deltaTime;
				speed = slowCheck / 2;
			}
			slowed = false;
			isSlowed = true;
		}
		else
		{
			isSlowed = false;
			if (slowed == true)
			{
				slowCheck = speed;

			}
			else
			{
				speed = slowCheck;
				slowed = true;
			}

		}
		// Death message: cttimer starts at -0.8 so the text stays about 2.8 seconds; diedee is
		// cleared at once, so the later diedee branch does not see it.
		if (diedee == true)
		{
			cttimer = -0.8f;
			CTText.text = "Use the elevator to load your game.";
			CTText.material.color = Color.yellow;
			diedee = false;
		}
		// Shown once per scene when all three dungeon key pieces are held, after any other centre
		// message has finished (cttimer > 2).
		if (rgbchecker == true && dungeonKey == true && dungeonKey2 == true && dungeonKey3 == true && cttimer > 2)
		{
			cttimer = 0;

			if (BossHpBar.bossRoom == true)
				CTText.text = "Boss Room Key Collected!";
			else
				CTText.text = "RGB Key Collected!";
			CTText.material.color = Color.yellow;
			rgbchecker = false;
		}
		if (dungchecker)
		{
			// When every monster counted by LoadingScript is killed outside a boss room, the
			// centre message is reset once; both branches set empty text.
			if (LoadingScript.monsta != 0)
			{
				if (LoadingScript.killd == LoadingScript.monsta && BossHpBar.bossRoom == false)
				{
					cttimer = 0;
					if (townDungeon == true)
						CTText.text = string.Empty;
					else
						CTText.text = string.Empty;
					CTText.material.color = Color.yellow;
					dungchecker = false;
				}
			}
		}


		cttimer += Time.deltaTime;
		ministun += Time.deltaTime;

		// The centre message pops in: font 75 for the first 0.02 seconds, then 60, 45, and 35 from
		// 0.2 seconds on.
		CTText.pixelOffset = new Vector2(Screen.width / 2, 200);
		if (cttimer < 2)
		{
			// A queued message in str2 is shown once, green when pos is set and red otherwise.
			if (mush == true)
			{
				CTText.text = str2;
				if (pos == true)
					CTText.material.color = Color.green;
				else
					CTText.material.color = Color.red;
				mush = false;
			}

			if (cttimer <= 0.02f) { CTText.fontSize = 75; }
			else if (cttimer <= 0.1f) { CTText.fontSize = 60; }
			else if (cttimer <= 0.2f) { CTText.fontSize = 45; }
			else { CTText.fontSize = 35; }

			// Key-piece flags are checked in red, green, blue order, so if several arrive in one
			// frame, the last checked sets the text.
			if (CTRed == true)
			{
				CTText.material.color = RGBColour[0];
				CTText.text = "red key piece collected!";
				CTRed = false;
			}
			if (CTGreen == true)
			{
				CTText.material.color = RGBColour[1];
				CTText.text = "green key piece collected!";
				CTGreen = false;
			}
			if (CTBlue == true)
			{
				CTText.material.color = RGBColour[2];
				CTText.text = "blue key piece collected!";
				CTBlue = false;
			}



		}
		else if (diedee == true)
		{
			if (cttimer > 3.5f)
				CTText.text = string.Empty;
		}
		else
			CTText.text = string.Empty;

		// While liton is set, the light sound is played on every frame of the first 0.15 seconds
		// after litTimer is reset. The light flags are cleared in the 2–2.1 second window.
		if (liton == true)
		{
			litTimer += Time.deltaTime;
			if (litTimer <= 0.15f)
			{
				audio.PlayOneShot(litS);

			}

			if (litTimer > 2 && litTimer < 2.1f)
			{
				litd1 = false;
				litd2 = false;
				litd3 = false;
			}



		}


		// Crit multiplier follows the number of cr flags set: none gives 1, one 2, two 3, three 4.
		if (cr1 || cr2 || cr3)
		{
			if ((cr2 && cr1) || (cr2 && cr3) || (cr1 && cr3))
			{
				if (cr1 && cr2 && cr3 == true)
				{
					cmulti = 4;
				}
				else
				{
					cmulti = 3;
				}
			}
			else
			{
				cmulti = 2;
			}
		}
		else
		{
			cmulti = 1;
		}
		// critTimer drives the crit popup: it shows for 0.5 seconds after being reset and uses the
		// same font-size pop as the centre message.
		critTimer += Time.deltaTime;

		if (critTimer <= 0.02f) { crit.fontSize = 75; }
		else if (critTimer <= 0.1f) { crit.fontSize = 60; }
		else if (critTimer <= 0.2f) { crit.fontSize = 45; }
		else { crit.fontSize = 35; }

		if (critTimer <= 0.5f)
		{
			if (whatwhat == true)
			{
				crit.material.color = Color.yellow;
				crit.text = "!";
			}
			else
			{
				crit.material.color = Color.red;
				// Shows the crit value as damage times cmulti, so damage 3 with two cr flags reads
				// "Crit 9".
				crit.text = RuntimeServices.op_Addition("Crit ", (damage * cmulti));
			}
		}
		else
		{
			crit.text = string.Empty;
			whatwhat = false;
		}
		crit.pixelOffset = new Vector2(Screen.width / 2, Screen.height / 1.85f);


		// Each held key piece draws its icon at the same spot next to the HUD; missing pieces are
		// collapsed to an empty rect.
		if (dungeonKey == true)
			onRed.pixelInset = new Rect(265, Screen.height - 78, 64, 64);
		else
			onRed.pixelInset = new Rect(0, 0, 0, 0);

		if (dungeonKey2 == true)
			onGreen.pixelInset = new Rect(265, Screen.height - 78, 64, 64);
		else
			onGreen.pixelInset = new Rect(0, 0, 0, 0);

		if (dungeonKey3 == true)
			onBlue.pixelInset = new Rect(265, Screen.height - 78, 64, 64);
		else
			onBlue.pixelInset = new Rect(0, 0, 0, 0);





		// One-time-use item, outside town only. The number of inv flags sets inviTimer to 7, 4 or
		// 0, giving 3, 6 or 10 seconds of invincibility. The number of litOTU flags picks one of
		// the three light flags and restarts litTimer. Gun slots holding 4 are cleared.
		if (town == false)
		{
			if (Input.GetButton("Use One Time Use"))
			{
				if (inv1 || inv2 || inv3)
				{
					if ((inv1 && inv2) || (inv2 && inv3) || (inv1 && inv3))
					{
						if (inv1 && inv2 && inv3 == true)
						{
							inviTimer = 0;
						}
						else
						{
							inviTimer = 4;
						}
					}
					else
					{
						inviTimer = 7;
					}
				}
				if (litOTU1 || litOTU2 || litOTU3)
				{
					litTimer = 0;

					if ((litOTU1 && litOTU2) || (litOTU1 && litOTU3) || (litOTU2 && litOTU3))
					{
						if (litOTU1 && litOTU2 && litOTU3 == true)
						{
							litd3 = true;
						}
						else
						{
							litd2 = true;
						}
					}
					else
					{
						litd1 = true;
					}
				}
				if (GunSystem.OTP1 == 4)
				{
					GunSystem.OTP1 = 0;
				}
				if (GunSystem.OTP2 == 4)
				{
					GunSystem.OTP2 = 0;
				}
				if (GunSystem.OTP3 == 4)
				{
					GunSystem.OTP3 = 0;
				}
			}
		}
		// In the half-second window as an invincibility ends, the active one-time-use slot in
		// UICharacter is emptied. At spawn inviTimer is already 13, so this does not fire until an
		// item has been used.
		if (inviTimer > 10 && inviTimer < 10.5f)
		{
			GunSystem.OTP1 = 0;
			float orah = UICharacter.activeOTU;
			if (orah == 1)
			{
				UICharacter.OTU1 = 0;
			}
			else
				if (orah == 2)
				{
					UICharacter.OTU2 = 0;
				}
				else
					if (orah == 3)
					{
						UICharacter.OTU3 = 0;
					}
					else
						if (orah == 4)
						{
							UICharacter.OTU4 = 0;
						}
						else
							if (orah == 5)
							{
								UICharacter.OTU5 = 0;
							}



			UICharacter.activeOTU = 0;
		}

		// While invincible, the four player materials and the point light take an item colour:
		// MixC[4] when Sploding, MixC[1] when timeStopYel, otherwise green with light MixC[3].
		if (inviTimer < 10.0f)
		{
			if (Sploding == true)
			{


				playerMat[0].color = MixC[4];
				playerMat[1].color = MixC[4];
				playerMat[2].color = MixC[4];
				playerMat[3].color = MixC[4];
				pLit.color = MixC[4];
				pLit.intensity = pLitInt;


			}
			else
				if (timeStopYel == true)
				{
					playerMat[0].color = MixC[1];
					playerMat[2].color = MixC[1];
					playerMat[3].color = MixC[1];
					playerMat[1].color = MixC[1];
					pLit.color = MixC[1];
					pLit.intensity = pLitInt;

				}
				else
				{
					playerMat[0].color = Color.green;
					playerMat[1].color = Color.green;
					playerMat[2].color = Color.green;
					playerMat[3].color = Color.green;
					pLit.color = MixC[3];
					pLit.intensity = pLitInt;
				}


			invi = true;
		}
		else
		{
			// Outside item invincibility, invi is true only in god mode or during the 0.33-second
			// post-hit window.
			if (godMode == true)
			{
				invi = true;
			}
			else if (invihit == true)
			{
				invi = true;

			}
			else
			{
				invi = false;

			}



			// Out of invincibility, the same tint order applies with MixC[0] for Sploding. The
			// default resets to white at light intensity 1 with colour MixC[2].
			if (Sploding == true)
			{
				playerMat[0].color = MixC[0];
				playerMat[1].color = MixC[0];
				playerMat[2].color = MixC[0];
				playerMat[3].color = MixC[0];
				pLit.intensity = pLitInt;
				pLit.color = MixC[0];

			}
			else
				if (timeStopYel == true)
				{
					playerMat[0].color = MixC[1];
					playerMat[2].color = MixC[1];
					playerMat[3].color = MixC[1];
					playerMat[1].color = MixC[1];
					pLit.intensity = pLitInt;
					pLit.color = MixC[1];

				}
				else
				{
					playerMat[0].color = Color.white;
					playerMat[1].color = Color.white;
					playerMat[2].color = Color.white;
					playerMat[3].color = Color.white;
					pLit.intensity = 1;
					pLit.color = MixC[2];
				}


		}
		debugy = hs3;
		flashTimer += Time.deltaTime;
		inviTimer += Time.deltaTime;
		// Renderer tint priority: blue during the first 1.5 seconds of a slow, then red with blood
		// and camera shake for 0.3 seconds after a hit, then green while item-invincible,
		// otherwise white.
		if (slowTimer < 1.5f)
		{
			renderer.material.color = Color.blue;
		}
		else if (flashTimer < 0.3f) { renderer.material.color = Color.red; blood.emit = true; CScript2.shaker = true; }
		else
		{
			blood.emit = false;
			// Camera shake also runs while a door is opening.
			if (NewDoorOpenScript.opening == true)
				CScript2.shaker = true;
			else
				CScript2.shaker = false;
			if (inviTimer < 10)
			{
				renderer.material.color = Color.green;
			}
			else
			{
				renderer.material.color = Color.white;
			}
		}
		// Sound requests from other scripts arrive as static flags and are cleared after one play.
		if (coinCol == true)
		{
			audio.PlayOneShot(coinS);
			coinCol = false;
		}
		if (keyCol == true)
		{
			audio.PlayOneShot(keyS);
			keyCol = false;
		}
		dropTimer += Time.deltaTime;
		// flurburg is 10 with no hg flag, 20 with one, and 35 with two or more.
		if ((hg1 && hg2) || (hg1 && hg3) || (hg2 && hg3))
		{
			flurburg = 35;
		}
		else if (hg1 || hg2 || hg3)
		{
			flurburg = 20;
		}
		else
		{
			flurburg = 10;
		}
		// Missing-health power-up without armour: damage is retdm plus missing HP times 1, 2 or 3.
		// With three flags, maxHP 10 and curHP 4, that adds 18 damage and takes 0.18 off fireRate.
		// cc4 remembers the power-up was active.
		if (ret1 || ret2 || ret3)
		{
			if ((ret1 && ret2) || (ret1 && ret3) || (ret2 && ret3))
			{
				if (ret1 && ret2 && ret3 == true)
				{
					if (armourON == false)
					{
						damage = retdm + (maxHP - curHP) * 3;
						fireRate = retfr - (maxHP - curHP) * 0.03f;
					}
				}
				else
				{
					if (armourON == false)
					{
						damage = retdm + (maxHP - curHP) * 2;
						fireRate = retfr - (maxHP - curHP) * 0.02f;
					}
				}
			}
			else
			{
				if (armourON == false)
				{
					damage = retdm + (maxHP - curHP) * 1;
					fireRate = retfr - (maxHP - curHP) * 0.01f;
				}
			}

			cc4 = true;
		}
		else
		{
			// While the power-up is off, the unboosted damage, fire rate and max HP are
			// snapshotted every frame. On the first frame after it ends, they are restored and cc4
			// is cleared.
			if (cc4 == false)
			{
				if (hg1 || hg2 || hg3)
					rethp = hpp + hii;
				else
					rethp = maxHP;
				retdm = damage;
				retfr = fireRate;
			}
			else
			{
				if (hg1 || hg2 || hg3)
				{
					hpp = rethp;
					damage = retdm;
					fireRate = retfr;
					cc4 = false;
				}
				else
				{
					maxHP = rethp;
					damage = retdm;
					fireRate = retfr;
					cc4 = false;
				}
			}
		}
		// hsfr snapshots the fire rate while no hs flag is set; on the first frame after the hs
		// flags clear, it is copied back into retfr.
		if (hs1 || hs2 || hs3)
		{
			cc5 = true;
		}
		else
		{
			if (cc5 == false)
			{
				if (ret1 || ret2 || ret3)
					hsfr = retfr;
				else
					hsfr = fireRate;
			}
			else
			{
				if (ret1 || ret2 || ret3)
					retfr = hsfr;
				cc5 = false;
			}
		}


		// Max-health power-up without armour: maxHP is hpp plus 5, 10 or 15 by flag count, plus
		// hii. cc2 remembers the power-up was active.
		if (hg1 || hg2 || hg3)
		{
			if ((hg1 && hg2) || (hg1 && hg3) || (hg2 && hg3))
			{
				if (hg1 && hg2 && hg3 == true)
				{
					if (armourON == false)
						maxHP = hpp + 15 + hii;
				}
				else
				{
					if (armourON == false)
						maxHP = hpp + 10 + hii;
				}
			}
			else
			{
				if (armourON == false)
					maxHP = hpp + 5 + hii;
			}
			cc2 = true;
		}
		else
		{
			// While the power-up is off, hpp tracks the base max HP. When it ends, hii is moved
			// into ADHpa if armour is on, or added to hpp to form maxHP, and then zeroed.
			if (cc2 == false)
			{
				if (armourON == true)
					hpp = tempAHP;
				else
					hpp = maxHP;
			}
			else
			{
				if (armourON == true)
				{
					ADHpa += hii;
				}
				else
				{
					maxHP = hpp + hii;
				}

				hii = 0;

				cc2 = false;
			}
		}

		// Lifesteal amount is 0.1, 0.2 or 0.3 by ls flag count, and 0 while curHP is not positive.
		if (ls1 || ls2 || ls3)
		{
			if ((ls1 && ls2) || (ls1 && ls3) || (ls2 && ls3))
			{
				if (ls1 && ls2 && ls3 == true)
				{
					if (curHP > 0)
						dml = 0.3f;
					else
						dml = 0;
				}
				else
				{
					if (curHP > 0)
						dml = 0.2f;
					else
						dml = 0;
				}
			}
			else
			{
				if (curHP > 0)
					dml = 0.1f;
				else
					dml = 0;
			}
			cc1 = true;
		}
		else
		{
			if (cc1 == true)
			{
				cc1 = false;
			}
		}






		// Clamps health after all stat changes this frame, so a lowered maxHP also lowers curHP.
		if (curHP >= maxHP)
		{
			curHP = maxHP;

		}
		// Keeps the player at a fixed height of 0.65 regardless of what moved it.
		player.position = new Vector3(player.position.x, 0.65f, player.position.z);
		debug1 = LoadingScript.newBB;
		debug2 = ssshhh;
		eTimer += Time.deltaTime;
		// With tempATPB, the alpha texture is used and the run/idle and shooting animation flags
		// are set from movement and ShootOn; exactly one of playRun and playIdle is true.
		if (tempATPB)
		{
			renderer.material.mainTexture = alphaTexPixBoy;
			if (check[1] || check[2] || check[3] || check[4])
			{
				walkPart.Play(true);
				playRun = true;

				playIdle = false;
				if (ShootOn == true)
				{
					playRunShoot = true;
					playIdleShoot = false;
				}
				else
				{
					playRunShoot = false;
					playIdleShoot = false;
				}
			}

			else
			{
				walkPart.Stop(true);
				playIdle = true;
				playRun = false;

				if (ShootOn == true)
				{
					playRunShoot = false;
					playIdleShoot = true;
				}
				else
				{
					playRunShoot = false;
					playIdleShoot = false;
				}
			}
		}
		else
		{
			// Without tempATPB, only the walk particles follow movement, and they are left alone
			// while dead.
			if (overide == false)
			{
				if (check[1] || check[2] || check[3] || check[4])
				{
					walkPart.Play(true);
				}
				else
				{

					walkPart.Stop(true);

				}
			}

		}

		if (eTimer >= waiter)
		{
			boon = false;
		}

		// The level shown is lvl + 1, so level index 0 reads as 1.
		levelText.text = string.Empty + (lvl + 1);
		keysText.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(string.Empty, key), "            "), dString);
		coins.text = string.Empty + coin;
		scoret.text = RuntimeServices.op_Addition("Score ", score.ToString("f0"));
		player.position = new Vector3(player.position.x, 0.65f, player.position.z);

		gui.pixelInset = new Rect(10, Screen.height - 42, 256, 32);
		coinHud.pixelInset = new Rect(276, Screen.height - 78, 128, 64);
		bar.pixelInset = new Rect(10, Screen.height - 42, 256, 32);
		// The XP fill is drawn as a negative-width cover from x = 266 over the unearned part. With
		// exp 30 of 100, the width is -179, leaving about 77 of the 256 pixels visible as earned.
		guiBG.pixelInset = new Rect(266, Screen.height - 42, exp / leveling[(int)lvl] * 256 - 256, 32);
		hpgui.pixelInset = new Rect(10, Screen.height - 79, 256, 32);

		// With armour worn, the health readout and bar show armour health instead of curHP.
		if (ArmourOnPlane.armSet > 0)
		{
			armBlackBar.pixelInset = new Rect(10, Screen.height - 79, 256, 32);
			armSetBar.pixelInset = new Rect(276, Screen.height - 79, ((armHP) / (armMHP)) * 256 - 256, 32);
			hpttt.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(string.Empty, armHP.ToString("f0")), " / "), armMHP.ToString("f0"));
		}
		else
		{
			armBlackBar.pixelInset = new Rect(0, 0, 0, 0);
			armSetBar.pixelInset = new Rect(0, 0, 0, 0);
			hpttt.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(string.Empty, curHP.ToString("f0")), " / "), maxHP);
		}
		hp.pixelInset = new Rect(10, Screen.height - 79, 256, 32);

		healthStuff.pixelInset = new Rect(10, Screen.height - 79, 256, 32);
		if (arrrm)
			healthStuff.texture = healthBars[1];
		else
			healthStuff.texture = healthBars[0];
		expStuff.pixelInset = new Rect(10, Screen.height - 43, 256, 32);



		// While dead, the health cover spans the whole bar; otherwise it covers the lost fraction,
		// so curHP 5 of 10 hides 128 pixels.
		if (overide == true) { guiBR.pixelInset = new Rect(266, Screen.height - 79, -256, 32); }
		else
			guiBR.pixelInset = new Rect(266, Screen.height - 79, curHP / maxHP * 256 - 256, 32);




		levelText.pixelOffset = new Vector2(133, Screen.height - 28);
		keysText.pixelOffset = new Vector2(360, Screen.height - 65);
		coins.pixelOffset = new Vector2(360, Screen.height - 30);
		hpttt.pixelOffset = new Vector2(133, Screen.height - 65);
		scoret.pixelOffset = new Vector2(12, Screen.height - 100);



		if (curHP > 0)
		{

			// Levels up at most once per frame while alive: heals to maxHP, subtracts the
			// threshold (130 of 100 leaves 30), and grants 4 stat points. Large XP gains level
			// over several frames.
			if (exp >= leveling[(int)lvl])
			{
				curHP = maxHP;
				exp -= leveling[(int)lvl];
				points += 4;
				lvl += 1;
				needToLevel = true;
				leveledUP = true;
			}
		}
		// While a level-up is pending, the prompt text, effect plane and badge are shown; eTimer
		// is held at 1.9 each frame.
		if (needToLevel == true)
		{
			eTimer = 1.9f;
			str = "Press 'TAB' to level up.";
			levelUpEffPlane.transform.localPosition = new Vector3(levelUpEffPlane.transform.localPosition.x,
				0.055f,
				levelUpEffPlane.transform.localPosition.z);
			levelUpEffPlane.transform.localPosition = new Vector3(levelUpEffPlane.transform.localPosition.x,
				levelUpEffPlane.transform.localPosition.y,
				11.8f);
			guiLevelUpA.pixelInset = new Rect(10, Screen.height - 184, 256, 64);
		}
		else
		{
			levelUpEffPlane.transform.localPosition = new Vector3(levelUpEffPlane.transform.localPosition.x, 27, levelUpEffPlane.transform.localPosition.z);
			guiLevelUpA.pixelInset = new Rect(0, 0, 0, 0);
		}






		if (curHP <= 0)
		{
			// Death: slows the player and clears newbb. Death particles spawn on the first death
			// frame only, guarded by chucka. The screen fade starts once, guarded by poop.
			slowTimer = 3;
			LoadingScript.newBB = false;
			PlayerPrefs.SetFloat("newbb", 0);

			if (!chucka)
			{
				if (deathParticles != null)
				{
					Debug.Log("Death particles");
					Instantiate(deathParticles, transform.position, Quaternion.identity);
					InputPlayer.death = true;
				}
				else
				{
					Debug.LogError("No deathParticles prefab attached to Player! FIX ME!!!");


				}
			}

			chucka = true;
			overide = true;

			if (poop == true)
			{
				aaTimer = 0;
				poop = false;
			}

			needToLevel = false;

			dTimer += Time.deltaTime;
			// level2Bug is 1 when dying on dungeon level 1 and 0 otherwise.
			if (dunglvl == 1)
			{
				level2Bug = 1;
			}
			else
				level2Bug = 0;
			// One second after death, progress is saved and the death scene loaded. Gun slots are
			// zeroed first and then rewritten from GunSystem, so the GunSystem values are what
			// remain.
			if (dTimer > 1)
			{
				PlayerPrefs.SetFloat("gun1", 0);
				PlayerPrefs.SetFloat("gun2", 0);
				PlayerPrefs.SetFloat("gun3", 0);


				PlayerPrefs.SetFloat("oneP", 0);
				PlayerPrefs.SetFloat("twoP", 0);
				PlayerPrefs.SetFloat("threeP", 0);
				PlayerPrefs.SetFloat("fourP", 0);
				PlayerPrefs.SetFloat("fiveP", 0);
				PlayerPrefs.SetFloat("sixP", 0);
				PlayerPrefs.SetFloat("sevenP", 0);
				PlayerPrefs.SetFloat("eightP", 0);
				PlayerPrefs.SetFloat("nineP", 0);
				PlayerPrefs.SetFloat("tenP", 0);
				PlayerPrefs.SetFloat("elevenP", 0);
				PlayerPrefs.SetFloat("twelveP", 0);
				PlayerPrefs.SetFloat("thirteenP", 0);
				PlayerPrefs.SetFloat("fourteenP", 0);
				PlayerPrefs.SetFloat("fifteenP", 0);
				PlayerPrefs.SetFloat("sixteenP", 0);
				PlayerPrefs.SetFloat("seventeenP", 0);
				PlayerPrefs.SetFloat("eighteenP", 0);
				PlayerPrefs.SetFloat("nineteenP", 0);
				PlayerPrefs.SetFloat("twentyP", 0);




				PlayerPrefs.SetFloat("active1", -1);
				PlayerPrefs.SetFloat("active2", -1);
				PlayerPrefs.SetFloat("active3", -1);

				PlayerPrefs.SetFloat("ammo1", 0);
				PlayerPrefs.SetFloat("ammo2", 0);
				PlayerPrefs.SetFloat("ammo3", 0);
				PlayerPrefs.SetFloat("ammo4", 0);
				PlayerPrefs.SetFloat("ammo5", 0);
				PlayerPrefs.SetFloat("ammo6", 0);
				PlayerPrefs.SetFloat("ammo7", 0);
				PlayerPrefs.SetFloat("ammo8", 0);
				PlayerPrefs.SetFloat("ammo9", 0);
				PlayerPrefs.SetFloat("ammo10", 0);
				PlayerPrefs.SetFloat("ammo11", 0);
				PlayerPrefs.SetFloat("ammo12", 0);
				PlayerPrefs.SetFloat("ammo13", 0);
				PlayerPrefs.SetFloat("ammo14", 0);
				PlayerPrefs.SetFloat("ammo15", 0);
				PlayerPrefs.SetFloat("ammo16", 0);
				PlayerPrefs.SetFloat("ammo17", 0);
				PlayerPrefs.SetFloat("ammo18", 0);
				PlayerPrefs.SetFloat("ammo19", 0);
				PlayerPrefs.SetFloat("ammo20", 0);

				// curHP is saved as maxHP, so a reload starts at full health.
				PlayerPrefs.SetFloat("MaxHP", maxHP);
				PlayerPrefs.SetFloat("curHP", maxHP);
				PlayerPrefs.SetFloat("exp", exp);
				PlayerPrefs.SetFloat("lvl", lvl);
				PlayerPrefs.SetFloat("speed", speed);
				PlayerPrefs.SetFloat("damage", damage);
				PlayerPrefs.SetFloat("fireRate", fireRate);
				PlayerPrefs.SetFloat("rangey", rangey);
				PlayerPrefs.SetFloat("key", key);
				PlayerPrefs.SetFloat("coin", coin);
				PlayerPrefs.SetFloat("score", score);
				PlayerPrefs.SetFloat("gun1", GunSystem.oneN);
				PlayerPrefs.SetFloat("gun2", GunSystem.twoN);
				PlayerPrefs.SetFloat("gun3", GunSystem.threeN);
				PlayerPrefs.SetFloat("stats", points);
				PlayerPrefs.SetInt("armSet", ArmourOnPlane.armSet);
				PlayerPrefs.SetFloat("armHP", armHP);
				PlayerPrefs.SetFloat("armMHP", armMHP);

				PlayerPrefs.SetFloat("tempAD", tempAD);
				PlayerPrefs.SetFloat("tempAHP", tempAHP);
				PlayerPrefs.SetFloat("tempAR", tempAR);
				PlayerPrefs.SetFloat("tempAFR", tempAFR);
				PlayerPrefs.SetFloat("tempSP", tempSP);
				PlayerPrefs.SetFloat("ADDam", ADDam);
				PlayerPrefs.SetFloat("ADHpa", ADHpa);
				PlayerPrefs.SetFloat("ADSp", ADSp);
				PlayerPrefs.SetFloat("ADFr", ADFr);
				PlayerPrefs.SetFloat("ADRan", ADRan);
				PlayerPrefs.SetFloat("armDam", armDam);
				PlayerPrefs.SetFloat("armHpA", armHpA);
				PlayerPrefs.SetFloat("armSp", armSp);
				PlayerPrefs.SetFloat("armRan", armRan);
				PlayerPrefs.SetFloat("armFr", armFr);
				PlayerPrefs.SetFloat("ArmTier", FlipArmour.tier);

				PlayerPrefs.SetInt("tier1", PowerUpCraftingTwo.tier1);
				PlayerPrefs.SetInt("tier2", PowerUpCraftingTwo.tier2);
				PlayerPrefs.SetInt("tier3", PowerUpCraftingTwo.tier3);
				PlayerPrefs.SetInt("tier4", PowerUpCraftingTwo.tier4);
				PlayerPrefs.SetInt("tier5", PowerUpCraftingTwo.tier5);
				PlayerPrefs.SetFloat("coin", coin);


				PlayerPrefs.SetFloat("activeOTU", 0);
				PlayerPrefs.SetFloat("OTU1", 0);
				PlayerPrefs.SetFloat("OTU2", 0);
				PlayerPrefs.SetFloat("OTU3", 0);
				PlayerPrefs.SetFloat("OTU4", 0);
				PlayerPrefs.SetFloat("OTU5", 0);


				//Achievements
				int totalDeaths = 0;
				totalDeaths = PlayerPrefs.GetInt("Ach_TotalDeaths");
				if (totalDeaths < 100)
				{
					totalDeaths += 1;
					PlayerPrefs.SetInt("Ach_TotalDeaths", totalDeaths);

					if (totalDeaths >= 100)
						Steamworks.SetAchieve("ACH_DEATHBECOMESYOU");
				}

				PixelBoyVillageSpawn.spawnNum = 7;

				deathTut = tutorial == true ? true : false;

				Application.LoadLevel("DeathUI");
			}



		}
		else
		{
			// While alive, the dead flag and death clock are cleared, so a later death waits the
			// full second again.
			overide = false;
			dTimer = 0;
		}

		// While stillte is set, the idle texture and normal map are applied and direction inputs
		// are not read, leaving check as it was.
		if (stillte == true)
		{
			{
				renderer.material.mainTexture = nwalking;
				renderer.material.SetTexture("_BumpMap", nrmIdle);
			}
		}
		else
		{
			if (nonaa == true)
			{
				check[1] = false;
				check[2] = false;
				check[3] = false;
				check[4] = false;
			}
			else
			{
				// Each direction input sets its check slot and pulls eTimer to 2, which ends boon
				// at the next check. sidey records whether slot 2 or 3 is held.
				if (InputPlayer.in1)
				{
					if (boon == true)
						eTimer = 2;
					check[1] = true;
					if (check[2] == true || check[3] == true)
						sidey = true;
					else
						sidey = false;
				}
				else
				{

					check[1] = false;
				}

				if (InputPlayer.in2)
				{
					if (boon == true)
						eTimer = 2;
					check[2] = true;
					sidey = true;
				}
				else
				{
					check[2] = false;
				}

				if (InputPlayer.in3)
				{
					if (boon == true)
						eTimer = 2;
					check[3] = true;
					sidey = true;
				}
				else
				{
					check[3] = false;
				}

				if (InputPlayer.in4)
				{
					if (boon == true)
						eTimer = 2;
					if (check[2] == true || check[3] == true)
						sidey = true;
					else
						sidey = false;
					check[4] = true;
				}
				else
				{

					check[4] = false;

				}
			}
		}

		if (boon == true)
		{
			// Pressing "Player Use" while boon is set closes it early; the eTimer <= -27.5 test is
			// part of that condition.
			if ((Input.GetButtonDown("Player Use")) && boon == true && !(eTimer <= -27.5f))
			{

				eTimer = 2;
				boon = false;

			}
		}

		// While firer is set, the player loses 4 health per second.
		if (firer)
		{
			curHP -= 4 * Time.deltaTime;

		}

		// Once the level-up screen has been requested, the pending prompt is cleared.
		if (levelUp == true) { needToLevel = false; }

		// Scales the accumulated movement to this frame and moves the CharacterController;
		// character.Move handles collision.
		movement *= Time.deltaTime;
		character.Move(movement);
	}

	public virtual void OnTriggerEnter(Collider hit)
	{
		// Any trigger is ignored while invincible, including sand, so the player may not drift
		// until OnTriggerStay sees the sand.
		if (invi)
			return;
		if (hit.gameObject.tag == "sand")
		{
			sandmove = true;
		}


		// The "sloweda2" trigger hurts only when the shield button is not held this frame.
		if (cheese == false)
		{
			if (hit.gameObject.tag == "sloweda2")
			{
				NewFxScript.hit = true;
				FullSCreenFX.tiim = 0;
				inviTimer2 = 0;

				// Hit overlay flags fill in order: the first free of oner, twor and threer is set,
				// and fourr once all three are taken.
				if (FullSCreenFX.oner == false)
					FullSCreenFX.oner = true;
				else
				if (FullSCreenFX.twor == false)
					FullSCreenFX.twor = true;
				else
				if (FullSCreenFX.threer == false)
					FullSCreenFX.threer = true;
				else
					FullSCreenFX.fourr = true;





				{
					LoadingScript.dmgT += 2;
					// With armour, the hit takes 2 from armHP and fires the worn set's effect;
					// otherwise it takes 3 from curHP. dmgT grows by 2 either way.
					if (ArmourOnPlane.armSet > 0)
					{
						if (ArmourOnPlane.armSet == 4)
							armHP -= 2;
						else
							armHP -= 2;



						int ArmourSet = ArmourOnPlane.armSet;

						// Armour on-hit effects: set 1 spawns a rain storm, set 2 starts a
						// 2-second speed burst (cancelled instead if armour is nearly gone), set 3
						// spawns a poison effect, set 4 starts the magma trail, set 5 spawns a
						// fire effect.
						switch (ArmourSet)
						{
							case 1:
								GameObject.Instantiate(rainStorm, transform.position, Quaternion.identity);
								break;
							case 2:
								if (armHP <= 2) { yelEffTime = 3; }
								else
									yelEffTime = 0;
								break;
							case 3:
								GameObject.Instantiate(poisArmEff, transform.position, Quaternion.identity);
								break;
							case 4:
								magmaTimer = 0;
								break;
							case 5:
								GameObject.Instantiate(fireArmEff, transform.position, Quaternion.identity);
								break;
						}
					}
					else
						curHP -= 3;
				}
				// Starts the red hit flash and a half-speed slow lasting 2.2 seconds.
				flashTimer = 0;
				slowTimer = 0;
			}
		}
	}

	public virtual void OnTriggerStay(Collider hit)
	{
		// Sand keeps applying drift while the player stays in it.
		if (hit.gameObject.tag == "sand")
		{
			sandmove = true;
		}
	}

	public virtual void OnTriggerExit(Collider hit)
	{
		// Leaving sand stops drift; Update then clears the drift values.
		if (hit.gameObject.tag == "sand")
		{
			sandmove = false;
		}
	}

	public virtual void OnCollisionEnter(Collision hit)
	{
		// Each tagged block below runs the same hit sequence (hit flag, overlay, 0.33-second
		// invulnerability, armour or HP damage, flash) with its own amounts; a collider has one
		// tag, so at most one block runs.
		if (invi)
			return;
		if (hit.gameObject.tag == "sand")
		{
			sandmove = true;
		}

		// Bullet: 1 damage to armour or health.
		if (hit.gameObject.tag == "playbul")
		{
			NewFxScript.hit = true;
			FullSCreenFX.tiim = 0;
			inviTimer2 = 0;

			if (FullSCreenFX.oner == false)
				FullSCreenFX.oner = true;
			else
		if (FullSCreenFX.twor == false)
				FullSCreenFX.twor = true;
			else
		if (FullSCreenFX.threer == false)
				FullSCreenFX.threer = true;
			else
				FullSCreenFX.fourr = true;
			// The same armour-set effect table as the trigger hit. Armour set 2 cancels rather
			// than starts the speed burst when armHP is 1 or less after the hit.
			if (ArmourOnPlane.armSet > 0)
			{
				armHP -= 1;
				int ArmourSet = ArmourOnPlane.armSet;

				switch (ArmourSet)
				{
					case 1:
						GameObject.Instantiate(rainStorm, transform.position, Quaternion.identity);
						break;
					case 2:
						if (armHP <= 1) { yelEffTime = 3; }
						else
							yelEffTime = 0;
						break;
					case 3:
						GameObject.Instantiate(poisArmEff, transform.position, Quaternion.identity);
						break;
					case 4:
						magmaTimer = 0;
						break;
					case 5:
						GameObject.Instantiate(fireArmEff, transform.position, Quaternion.identity);
						break;
				}
			}
			else
				curHP -= 1;

			LoadingScript.dmgT += 1;
			flashTimer = 0;
		}
		// 2 damage to armour or health.
		if (hit.gameObject.tag == "lizzy")
		{
			NewFxScript.hit = true;
			FullSCreenFX.tiim = 0;
			inviTimer2 = 0;

			if (FullSCreenFX.oner == false)
				FullSCreenFX.oner = true;
			else
		if (FullSCreenFX.twor == false)
				FullSCreenFX.twor = true;
			else
		if (FullSCreenFX.threer == false)
				FullSCreenFX.threer = true;
			else
				FullSCreenFX.fourr = true;

			if (ArmourOnPlane.armSet > 0)
			{
				if (ArmourOnPlane.armSet == 4)
					armHP -= 2;
				else
					armHP -= 2;
				int ArmourSet = ArmourOnPlane.armSet;

				switch (ArmourSet)
				{
					case 1:
						GameObject.Instantiate(rainStorm, transform.position, Quaternion.identity);
						break;
					case 2:
						if (armHP <= 1) { yelEffTime = 3; }
						else
							yelEffTime = 0;
						break;
					case 3:
						GameObject.Instantiate(poisArmEff, transform.position, Quaternion.identity);
						break;
					case 4:
						magmaTimer = 0;
						break;
					case 5:
						GameObject.Instantiate(fireArmEff, transform.position, Quaternion.identity);
						break;
				}
			}
			else
				curHP -= 2;
			LoadingScript.dmgT += 2;
			flashTimer = 0;
		}
		// 3 damage to armour or health.
		if (hit.gameObject.tag == "Textert")
		{
			NewFxScript.hit = true;
			FullSCreenFX.tiim = 0;
			inviTimer2 = 0;

			if (FullSCreenFX.oner == false)
				FullSCreenFX.oner = true;
			else
		if (FullSCreenFX.twor == false)
				FullSCreenFX.twor = true;
			else
		if (FullSCreenFX.threer == false)
				FullSCreenFX.threer = true;
			else
				FullSCreenFX.fourr = true;

			if (ArmourOnPlane.armSet > 0)
			{
				if (ArmourOnPlane.armSet == 4)
					armHP -= 3;
				else
					armHP -= 3;
				int ArmourSet = ArmourOnPlane.armSet;

				switch (ArmourSet)
				{
					case 1:
						GameObject.Instantiate(rainStorm, transform.position, Quaternion.identity);
						break;
					case 2:
						if (armHP <= 1) { yelEffTime = 3; }
						else
							yelEffTime = 0;
						break;
					case 3:
						GameObject.Instantiate(poisArmEff, transform.position, Quaternion.identity);
						break;
					case 4:
						magmaTimer = 0;
						break;
					case 5:
						GameObject.Instantiate(fireArmEff, transform.position, Quaternion.identity);
						break;
				}
			}
			else
				curHP -= 3;
			LoadingScript.dmgT += 3;
			flashTimer = 0;
		}
		// 7 damage to armour or health, the largest fixed amount here.
		if (hit.gameObject.tag == "pois")
		{
			NewFxScript.hit = true;
			FullSCreenFX.tiim = 0;
			inviTimer2 = 0;

			if (FullSCreenFX.oner == false)
				FullSCreenFX.oner = true;
			else
		if (FullSCreenFX.twor == false)
				FullSCreenFX.twor = true;
			else
		if (FullSCreenFX.threer == false)
				FullSCreenFX.threer = true;
			else
				FullSCreenFX.fourr = true;

			if (ArmourOnPlane.armSet > 0)
			{
				if (ArmourOnPlane.armSet == 4)
					armHP -= 7;
				else
					armHP -= 7;
				int ArmourSet = ArmourOnPlane.armSet;

				switch (ArmourSet)
				{
					case 1:
						GameObject.Instantiate(rainStorm, transform.position, Quaternion.identity);
						break;
					case 2:
						if (armHP <= 1) { yelEffTime = 3; }
						else
							yelEffTime = 0;
						break;
					case 3:
						GameObject.Instantiate(poisArmEff, transform.position, Quaternion.identity);
						break;
					case 4:
						magmaTimer = 0;
						break;
					case 5:
						GameObject.Instantiate(fireArmEff, transform.position, Quaternion.identity);
						break;
				}
			}
			else
				curHP -= 7;
			LoadingScript.dmgT += 7;
			flashTimer = 0;
		}
		// 2 damage to armour or health.
		if (hit.gameObject.tag == "egg")
		{
			NewFxScript.hit = true;
			FullSCreenFX.tiim = 0;
			inviTimer2 = 0;

			if (FullSCreenFX.oner == false)
				FullSCreenFX.oner = true;
			else
		if (FullSCreenFX.twor == false)
				FullSCreenFX.twor = true;
			else
		if (FullSCreenFX.threer == false)
				FullSCreenFX.threer = true;
			else
				FullSCreenFX.fourr = true;

			if (ArmourOnPlane.armSet > 0)
			{
				if (ArmourOnPlane.armSet == 4)
					armHP -= 2;
				else
					armHP -= 2;
				int ArmourSet = ArmourOnPlane.armSet;

				switch (ArmourSet)
				{
					case 1:
						GameObject.Instantiate(rainStorm, transform.position, Quaternion.identity);
						break;
					case 2:
						if (armHP <= 1) { yelEffTime = 3; }
						else
							yelEffTime = 0;
						break;
					case 3:
						GameObject.Instantiate(poisArmEff, transform.position, Quaternion.identity);
						break;
					case 4:
						magmaTimer = 0;
						break;
					case 5:
						GameObject.Instantiate(fireArmEff, transform.position, Quaternion.identity);
						break;
				}
			}
			else
				curHP -= 2;
			LoadingScript.dmgT += 2;
			flashTimer = 0;
		}
		// 5 damage to armour or health.
		if (hit.gameObject.tag == "ice")
		{
			NewFxScript.hit = true;
			FullSCreenFX.tiim = 0;
			inviTimer2 = 0;

			if (FullSCreenFX.oner == false)
				FullSCreenFX.oner = true;
			else
		if (FullSCreenFX.twor == false)
				FullSCreenFX.twor = true;
			else
		if (FullSCreenFX.threer == false)
				FullSCreenFX.threer = true;
			else
				FullSCreenFX.fourr = true;

			if (ArmourOnPlane.armSet > 0)
			{
				if (ArmourOnPlane.armSet == 4)
					armHP -= 5;
				else
					armHP -= 5;
				int ArmourSet = ArmourOnPlane.armSet;

				switch (ArmourSet)
				{
					case 1:
						GameObject.Instantiate(rainStorm, transform.position, Quaternion.identity);
						break;
					case 2:
						if (armHP <= 1) { yelEffTime = 3; }
						else
							yelEffTime = 0;
						break;
					case 3:
						GameObject.Instantiate(poisArmEff, transform.position, Quaternion.identity);
						break;
					case 4:
						magmaTimer = 0;
						break;
					case 5:
						GameObject.Instantiate(fireArmEff, transform.position, Quaternion.identity);
						break;
				}
			}
			else
				curHP -= 5;
			LoadingScript.dmgT += 5;
			flashTimer = 0;
		}
		// 4 damage to armour or health; dmgT records 5.
		if (hit.gameObject.tag == "fourf")
		{
			NewFxScript.hit = true;
			FullSCreenFX.tiim = 0;
			inviTimer2 = 0;

			if (FullSCreenFX.oner == false)
				FullSCreenFX.oner = true;
			else
		if (FullSCreenFX.twor == false)
				FullSCreenFX.twor = true;
			else
		if (FullSCreenFX.threer == false)
				FullSCreenFX.threer = true;
			else
				FullSCreenFX.fourr = true;

			if (ArmourOnPlane.armSet > 0)
			{
				if (ArmourOnPlane.armSet == 4)
					armHP -= 4;
				else
					armHP -= 4;
				int ArmourSet = ArmourOnPlane.armSet;

				switch (ArmourSet)
				{
					case 1:
						GameObject.Instantiate(rainStorm, transform.position, Quaternion.identity);
						break;
					case 2:
						if (armHP <= 1) { yelEffTime = 3; }
						else
							yelEffTime = 0;
						break;
					case 3:
						GameObject.Instantiate(poisArmEff, transform.position, Quaternion.identity);
						break;
					case 4:
						magmaTimer = 0;
						break;
					case 5:
						GameObject.Instantiate(fireArmEff, transform.position, Quaternion.identity);
						break;
				}
			}
			else
				curHP -= 4;
			LoadingScript.dmgT += 5;
			flashTimer = 0;
		}

		// 3 damage to armour or health; dmgT records 2.
		if (hit.gameObject.tag == "bear")
		{
			NewFxScript.hit = true;
			FullSCreenFX.tiim = 0;
			inviTimer2 = 0;

			if (FullSCreenFX.oner == false)
				FullSCreenFX.oner = true;
			else
		if (FullSCreenFX.twor == false)
				FullSCreenFX.twor = true;
			else
		if (FullSCreenFX.threer == false)
				FullSCreenFX.threer = true;
			else
				FullSCreenFX.fourr = true;

			LoadingScript.dmgT += 2;
			if (ArmourOnPlane.armSet > 0)
			{
				if (ArmourOnPlane.armSet == 4)
					armHP -= 3;
				else
					armHP -= 3;
				int ArmourSet = ArmourOnPlane.armSet;

				switch (ArmourSet)
				{
					case 1:
						GameObject.Instantiate(rainStorm, transform.position, Quaternion.identity);
						break;
					case 2:
						if (armHP <= 1) { yelEffTime = 3; }
						else
							yelEffTime = 0;
						break;
					case 3:
						GameObject.Instantiate(poisArmEff, transform.position, Quaternion.identity);
						break;
					case 4:
						magmaTimer = 0;
						break;
					case 5:
						GameObject.Instantiate(fireArmEff, transform.position, Quaternion.identity);
						break;
				}
			}
			else
				curHP -= 3;
			flashTimer = 0;

		}

		// Takes 2 armour or 1 health, and starts the knockback push by resetting ktimer.
		if (hit.gameObject.tag == "lizard")
		{
			NewFxScript.hit = true;
			FullSCreenFX.tiim = 0;
			inviTimer2 = 0;

			if (FullSCreenFX.oner == false)
				FullSCreenFX.oner = true;
			else
		if (FullSCreenFX.twor == false)
				FullSCreenFX.twor = true;
			else
		if (FullSCreenFX.threer == false)
				FullSCreenFX.threer = true;
			else
				FullSCreenFX.fourr = true;

			LoadingScript.dmgT += 2;
			if (ArmourOnPlane.armSet > 0)
			{
				if (ArmourOnPlane.armSet == 4)
					armHP -= 2;
				else
					armHP -= 2;
				int ArmourSet = ArmourOnPlane.armSet;

				switch (ArmourSet)
				{
					case 1:
						GameObject.Instantiate(rainStorm, transform.position, Quaternion.identity);
						break;
					case 2:
						if (armHP <= 1) { yelEffTime = 3; }
						else
							yelEffTime = 0;
						break;
					case 3:
						GameObject.Instantiate(poisArmEff, transform.position, Quaternion.identity);
						break;
					case 4:
						magmaTimer = 0;
						break;
					case 5:
						GameObject.Instantiate(fireArmEff, transform.position, Quaternion.identity);
						break;
				}
			}
			else
				curHP -= 1;
			flashTimer = 0;
			ktimer = 0;

		}
		// 2 damage plus the half-speed slow; slow2222 is cleared so this slow does not freeze the
		// player.
		if (hit.gameObject.tag == "sloweda")
		{
			slow2222 = false;
			NewFxScript.hit = true;
			FullSCreenFX.tiim = 0;
			inviTimer2 = 0;

			if (FullSCreenFX.oner == false)
				FullSCreenFX.oner = true;
			else
		if (FullSCreenFX.twor == false)
				FullSCreenFX.twor = true;
			else
		if (FullSCreenFX.threer == false)
				FullSCreenFX.threer = true;
			else
				FullSCreenFX.fourr = true;

			LoadingScript.dmgT += 2;
			if (ArmourOnPlane.armSet > 0)
			{
				if (ArmourOnPlane.armSet == 4)
					armHP -= 2;
				else
					armHP -= 2;
				int ArmourSet = ArmourOnPlane.armSet;

				switch (ArmourSet)
				{
					case 1:
						GameObject.Instantiate(rainStorm, transform.position, Quaternion.identity);
						break;
					case 2:
						if (armHP <= 1) { yelEffTime = 3; }
						else
							yelEffTime = 0;
						break;
					case 3:
						GameObject.Instantiate(poisArmEff, transform.position, Quaternion.identity);
						break;
					case 4:
						magmaTimer = 0;
						break;
					case 5:
						GameObject.Instantiate(fireArmEff, transform.position, Quaternion.identity);
						break;
				}
			}
			else
				curHP -= 2;
			flashTimer = 0;
			slowTimer = 0;
		}
		// Takes 2 armour or 5 health and slows; slow2222 is left as it was.
		if (hit.gameObject.tag == "sloweda2")
		{
			NewFxScript.hit = true;
			FullSCreenFX.tiim = 0;
			inviTimer2 = 0;

			if (FullSCreenFX.oner == false)
				FullSCreenFX.oner = true;
			else
		if (FullSCreenFX.twor == false)
				FullSCreenFX.twor = true;
			else
		if (FullSCreenFX.threer == false)
				FullSCreenFX.threer = true;
			else
				FullSCreenFX.fourr = true;

			LoadingScript.dmgT += 2;
			if (ArmourOnPlane.armSet > 0)
			{
				if (ArmourOnPlane.armSet == 4)
					armHP -= 2;
				else
					armHP -= 2;
				int ArmourSet = ArmourOnPlane.armSet;

				switch (ArmourSet)
				{
					case 1:
						GameObject.Instantiate(rainStorm, transform.position, Quaternion.identity);
						break;
					case 2:
						if (armHP <= 1) { yelEffTime = 3; }
						else
							yelEffTime = 0;
						break;
					case 3:
						GameObject.Instantiate(poisArmEff, transform.position, Quaternion.identity);
						break;
					case 4:
						magmaTimer = 0;
						break;
					case 5:
						GameObject.Instantiate(fireArmEff, transform.position, Quaternion.identity);
						break;
				}
			}
			else
				curHP -= 5;
			flashTimer = 0;
			slowTimer = 0;
		}

		// Slows and flashes without damage, the overlay or the 0.33-second invulnerability.
		if (hit.gameObject.tag == "slowOnHitNoDamage")
		{
			Debug.Log("insane");
			slow2222 = false;
			NewFxScript.hit = true;
			flashTimer = 0;
			slowTimer = 0;



		}

		// 5 damage to armour or health.
		if (hit.gameObject.tag == "demon")
		{
			NewFxScript.hit = true;
			FullSCreenFX.tiim = 0;
			inviTimer2 = 0;

			if (FullSCreenFX.oner == false)
				FullSCreenFX.oner = true;
			else
		if (FullSCreenFX.twor == false)
				FullSCreenFX.twor = true;
			else
		if (FullSCreenFX.threer == false)
				FullSCreenFX.threer = true;
			else
				FullSCreenFX.fourr = true;

			LoadingScript.dmgT += 5;
			if (ArmourOnPlane.armSet > 0)
			{
				if (ArmourOnPlane.armSet == 4)
					armHP -= 5;
				else
					armHP -= 5;
				int ArmourSet = ArmourOnPlane.armSet;

				switch (ArmourSet)
				{
					case 1:
						GameObject.Instantiate(rainStorm, transform.position, Quaternion.identity);
						break;
					case 2:
						if (armHP <= 1) { yelEffTime = 3; }
						else
							yelEffTime = 0;
						break;
					case 3:
						GameObject.Instantiate(poisArmEff, transform.position, Quaternion.identity);
						break;
					case 4:
						magmaTimer = 0;
						break;
					case 5:
						GameObject.Instantiate(fireArmEff, transform.position, Quaternion.identity);
						break;
				}
			}
			else
				curHP -= 5;
			flashTimer = 0;
		}

		// Damage scales with dungeon level as dunglvl + 1; dunglvl 2 takes 3 health. Armour set 4
		// takes one less.
		if (hit.gameObject.tag == "nitro")
		{
			NewFxScript.hit = true;
			FullSCreenFX.tiim = 0;
			inviTimer2 = 0;

			if (FullSCreenFX.oner == false)
				FullSCreenFX.oner = true;
			else
		if (FullSCreenFX.twor == false)
				FullSCreenFX.twor = true;
			else
		if (FullSCreenFX.threer == false)
				FullSCreenFX.threer = true;
			else
				FullSCreenFX.fourr = true;

			LoadingScript.dmgT += ((int)dunglvl + 1);
			if (ArmourOnPlane.armSet > 0)
			{
				if (ArmourOnPlane.armSet == 4)
					armHP -= dunglvl;
				else
					armHP -= dunglvl + 1;
				int ArmourSet = ArmourOnPlane.armSet;

				switch (ArmourSet)
				{
					case 1:
						GameObject.Instantiate(rainStorm, transform.position, Quaternion.identity);
						break;
					case 2:
						if (armHP <= 1) { yelEffTime = 3; }
						else
							yelEffTime = 0;
						break;
					case 3:
						GameObject.Instantiate(poisArmEff, transform.position, Quaternion.identity);
						break;
					case 4:
						magmaTimer = 0;
						break;
					case 5:
						GameObject.Instantiate(fireArmEff, transform.position, Quaternion.identity);
						break;
				}
			}
			else
				curHP -= (dunglvl + 1);
			flashTimer = 0;
		}

	}

	public virtual void OnGUI()
	{
		// After death, a black overlay is drawn at alpha aaTimer and main-camera motion blur rises
		// to three times that. A MotionBlur component on the main camera is expected.
		if (chucka)
		{


			fcol.a = aaTimer / 1;
			GUI.color = fcol;
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), blackScreen);
			MotionBlur jojo = Camera.main.GetComponent(typeof(MotionBlur)) as MotionBlur;
			jojo.blurAmount = (aaTimer / 1) * 3;

		}

		// The level-up effect plays once per level-up via leveledUP. The button opens the upgrade
		// screen and clears the pending prompt.
		if (needToLevel == true)
		{
			if (leveledUP == true)
			{
				NewFxScript.levelUpB = true;
				GameObject.Instantiate(lvlupP, player.position, Quaternion.identity);
				leveledUP = false;
			}
			if (GUI.Button(new Rect(10, 120, 256, 64), string.Empty, guiLevelUp))
			{
				levelUp = true;
				eTimer = 1.9f;
				str = "Press 'TAB' to open the character upgrade screen.";
				needToLevel = false;

			}

		}



	}

	public virtual void Main()
	{
	}
}
