/*
 * Runs the level-up screen, which combines a stat-point panel, an armour summary and a power-up
 * inventory and is shown while Player.levelUp is true. Each frame it reads and writes static state
 * shared with other scripts: GunSystem's three gun slots, PowerUpCarryRing's twenty carried item
 * ids and three current ammo counts, Player stats and PUPCraftingStore recipe entries. The perVar
 * array ties each gun slot to an inventory slot index, or -1 when empty, and setStatic and
 * getStatic save and reload it through PlayerPrefs. While the screen is open, mouse raycasts drive
 * highlights, delayed tooltips, equipping, one-time item choice and stat spending, and OnGUI draws
 * the tooltips.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class UICharacter : MonoBehaviour
{
    /// <summary>
    /// Show moves the three panels under the main camera and Hide moves them back under this
    /// object's parent; they are active only in between. Hide needs this object to have a parent.
    /// </summary>
    public GameObject statsPanel;
    public GameObject armourDisplayPanel;
    public GameObject inventoryPanel;
    /// <summary>
    /// These are local positions, applied after Show parents the panels to the main camera. All
    /// three panels sit 0.6 units ahead on z, with stats at x -0.32, the armour display centred and
    /// the inventory at x 0.16. Changing them moves the panels only while the screen is open.
    /// </summary>
    public Vector3 statsOffset = new Vector3(-0.32f, 0, 0.6f);
    public Vector3 armourDisplayOffset = new Vector3(0, 0, 0.6f);
    public Vector3 inventoryOffset = new Vector3(0.16f, 0, 0.6f);
    /// <summary>
    /// Inventory slot objects. Indices 0 to 19 line up with PowerUpCarryRing.oneP to twentyP and
    /// with ammo1 to ammo20, and this index is what perVar stores. Each slot's first child carries
    /// the hover highlight renderer, which Update and DisableAllInventoryHighlights toggle, so
    /// every slot needs at least one child.
    /// </summary>
    public GameObject[] powerUpSlots;
    /// <summary>
    /// One-time item slots. Indices 0 to 4 pair with OTU1 to OTU5 and with activeOTU values 1 to 5.
    /// As with the power-up slots, child 0 holds the highlight renderer.
    /// </summary>
    public GameObject[] oneTimeSlots;
    /// <summary>
    /// Indices 0 to 4 each spend a point on one stat, in the same order as statValues, and index 5
    /// closes the screen by clearing Player.levelUp. A button's own renderer is its hover
    /// highlight, so the buttons are invisible unless hovered.
    /// </summary>
    public GameObject[] statButtons;
    /// <summary>
    /// Five texts written by UpdateStatsPanel, in this order: maxHP, rangey, damage, speed and
    /// fireRate, each converted to a whole display number.
    /// </summary>
    public TextMesh[] statValues;
    public TextMesh availPoints;
    public TextMesh characterLevel;
    /// <summary>
    /// Five texts written by UpdateArmourDisplayPanel, in the order armour, range, damage, speed
    /// and fire rate. They are blanked when ArmourOnPlane.armSet is 0.
    /// </summary>
    public TextMesh[] armourBonusTexts;
    /// <summary>
    /// Indexed by the colour's enum value times five, plus the tier, minus one. Each colour
    /// therefore owns five consecutive textures, one for each tier from 1 to 5.
    /// </summary>
    public Texture[] armourTextures;
    public Texture nullArmourTexture;
    /// <summary>
    /// The object last hovered among the power-up slots and stat buttons. NewFxScript.mouseOva is
    /// raised only when the hovered object differs from this one, so the effect fires once per new
    /// target rather than every frame.
    /// </summary>
    private GameObject previousObj;
    /// <summary>
    /// Copied from IsShowing at the very end of each Update, so other scripts can test whether this
    /// screen is open without holding a reference to it.
    /// </summary>
    [NonSerialized]
    public static bool open;
    /// <summary>
    /// Indexed by item id, which is the value held in a PowerUpCarryRing slot. Entries 18 to 36 are
    /// overwritten at runtime with crafted textures while the screen is open. The grey array
    /// follows the same ids and supplies the look of equipped items.
    /// </summary>
    public Texture[] powerUpTextures;
    /// <summary>
    /// Indexed by a PUPCraftingStore.PupN value minus one. PupN must therefore be 1 or more to pick
    /// an entry; a value of 0 leaves the existing texture in place.
    /// </summary>
    public Texture[] craftedPowerUpTextures;
    /// <summary>
    /// Five texts showing PUPCraftingStore.tier1 to tier5, refreshed every frame whether or not the
    /// screen is open.
    /// </summary>
    public TextMesh[] orbDisplay;
    public bool levelSwitch;
    /// <summary>
    /// One flag per inventory slot, true when that slot's index appears in perVar. activeSync
    /// rebuilds it from perVar. While the screen is open it is cleared every frame, so the
    /// closed-screen ammo copy runs again only after closing restores the flags.
    /// </summary>
    public bool[] activeP;
    /// <summary>
    /// Holds 23 values rebuilt every Update. Indices 0 to 19 copy ammo1 to ammo20, and 20 to 22
    /// copy PowerUpCarryRing.curAm1 to curAm3. Nothing in this file reads the array back.
    /// </summary>
    public float[] pupAmmmo;
    /// <summary>
    /// True while the screen is closed. The first open frame reads getClickState and sets this to
    /// false. The first closed frame after that saves perVar, rebuilds activeP and sets it back to
    /// true. While it is true, each equipped slot copies its ammo from the gun slot that holds it,
    /// every frame.
    /// </summary>
    public bool openClose;
    /// <summary>
    /// The gun slot (0, 1 or 2) that the next equip click fills. It is held as a float and compared
    /// with integer literals. It advances after each equip and wraps from 3 back to 0.
    /// </summary>
    public float clickState;
    /// <summary>
    /// Three entries, one per gun slot, each either an inventory slot index from 0 to 19 or -1 for
    /// empty. They are floats so they can go straight to PlayerPrefs.SetFloat. For example, [4, -1,
    /// -1] means gun slot 0 holds whatever item sits in inventory slot 4.
    /// </summary>
    public float[] perVar;
    /// <summary>
    /// Lets the first closed-screen Update after Start call getStatic once; it is cleared straight
    /// after that call.
    /// </summary>
    public bool firstTime;
    /// <summary>
    /// ammo1 to ammo20 hold the remaining ammo for inventory slots 0 to 19. In Update, a value at
    /// or below zero empties its slot. getAmmo reads these fields by index, and AmmoSync zeroes
    /// those whose slot is empty.
    /// </summary>
    [NonSerialized]
    public static float ammo1;
    [NonSerialized]
    public static float ammo2;
    [NonSerialized]
    public static float ammo3;
    [NonSerialized]
    public static float ammo4;
    [NonSerialized]
    public static float ammo5;
    [NonSerialized]
    public static float ammo6;
    [NonSerialized]
    public static float ammo7;
    [NonSerialized]
    public static float ammo8;
    [NonSerialized]
    public static float ammo9;
    [NonSerialized]
    public static float ammo10;
    [NonSerialized]
    public static float ammo11;
    [NonSerialized]
    public static float ammo12;
    [NonSerialized]
    public static float ammo13;
    [NonSerialized]
    public static float ammo14;
    [NonSerialized]
    public static float ammo15;
    [NonSerialized]
    public static float ammo16;
    [NonSerialized]
    public static float ammo17;
    [NonSerialized]
    public static float ammo18;
    [NonSerialized]
    public static float ammo19;
    [NonSerialized]
    public static float ammo20;
    /// <summary>
    /// Set by other code to make the next Update reload perVar from PlayerPrefs through getStatic.
    /// Update clears it after one use.
    /// </summary>
    [NonSerialized]
    public static bool pickChange;
    public bool tikka;
    public Texture[] grey;
    /// <summary>
    /// Three flags, one per gun slot, each true while the matching GunSystem slot is non-zero. They
    /// turn the slot-emptied check into an edge: setStatic runs on the frame a slot becomes 0, then
    /// the flag stays false until the slot is filled again.
    /// </summary>
    public bool[] gunChock;
    public int numa;
    /// <summary>
    /// Set by other code to make the next Update save perVar through setStatic. Update clears it
    /// after one use.
    /// </summary>
    [NonSerialized]
    public static bool setStaticb;
    /// <summary>
    /// The number, 1 to 5, of the chosen one-time slot, set by clicking a slot whose value is above
    /// zero. The slot whose number equals it is drawn with greyOTU and the others with OTUTex.
    /// </summary>
    [NonSerialized]
    public static float activeOTU;
    /// <summary>
    /// OTU1 to OTU5 are cast to int to pick textures from OTUTex and greyOTU and tooltips from
    /// OTUToolTips, so each value must stay within those arrays. A slot can be chosen only while
    /// its value is above zero.
    /// </summary>
    [NonSerialized]
    public static float OTU1;
    [NonSerialized]
    public static float OTU2;
    [NonSerialized]
    public static float OTU3;
    [NonSerialized]
    public static float OTU4;
    [NonSerialized]
    public static float OTU5;
    public Texture[] OTUTex;
    public Texture[] greyOTU;
    public Texture[] greyTiered;
    /// <summary>
    /// When true, the next Update recomputes shield1 to shield3 and then clears this flag. Start
    /// sets it, and every open frame sets it again. The shields are therefore refreshed every frame
    /// while the screen is open and once more on the first closed frame.
    /// </summary>
    public bool startCheck;
    /// <summary>
    /// shield1 to shield3 hold the results of checkForShield for the ids in GunSystem.oneN, twoN
    /// and threeN.
    /// </summary>
    [NonSerialized]
    public static bool shield1;
    [NonSerialized]
    public static bool shield2;
    [NonSerialized]
    public static bool shield3;
    /// <summary>
    /// Copies of shield1 to shield3, taken at the top of Update before that frame's recomputation,
    /// so they trail the shields by one frame.
    /// </summary>
    public bool test1;
    public bool test2;
    public bool test3;
    /// <summary>
    /// Update drives the display object from disp only when this is true; otherwise the object is
    /// left untouched.
    /// </summary>
    public bool tutorial;
    [NonSerialized]
    public static bool disp;
    public GameObject display;
    public Texture toolTip;
    /// <summary>
    /// Counts the frames spent hovering the same power-up slot; hoverTimer2 does the same for
    /// one-time slots. Counting happens once per Update call, not per second, so the 30-frame
    /// threshold takes longer in real time at low frame rates.
    /// </summary>
    public float hoverTimer;
    public float hoverTimer2;
    public bool toolTipB;
    public Texture toolTipOTU;
    public bool toolTipBOTU;
    /// <summary>
    /// Index of the last hovered power-up slot, compared with numa to reset hoverTimer when the
    /// pointer moves to another slot. otu plays the same role for one-time slots, using 1-based
    /// numbers.
    /// </summary>
    public float thc;
    public float otu;
    public Texture[] powerUpToolTips;
    public Texture[] OTUToolTips;
    /// <summary>
    /// Flags indexed by item id from 0 to 38, filled by getContents. plotTable reads every index up
    /// to 38, so the array needs at least 39 entries.
    /// </summary>
    public int[] tempList;
    /// <summary>
    /// True while the hovered slot holds an item id from 18 to 36; OnGUI draws the ingredient grid
    /// only then. Update clears it at the start of any frame that begins with no power-up tooltip
    /// showing.
    /// </summary>
    public bool crafted;
    /// <summary>
    /// Makes getContents run once per hover. It is set while the hover count is still below the
    /// threshold and cleared after the first fill.
    /// </summary>
    public bool miniCheck;
    public int iterator;
    /// <summary>
    /// Item ids for the ingredient grid, in ascending order, built by plotTable. The array needs at
    /// least 39 entries, of which OnGUI draws the first 20. Unused entries are 0.
    /// </summary>
    public int[] cList;
    /// <summary>
    /// Makes plotTable run once each time the tooltip appears. It is re-armed whenever a frame
    /// starts with toolTipB false.
    /// </summary>
    public bool cListCheck;

    /// <summary>
    /// Sets up the closed state. The panels are filled before Hide moves them away, and openClose
    /// and firstTime mark the screen as closed. getStatic runs last, so perVar and activeP end up
    /// coming from PlayerPrefs rather than from the Inspector values that the earlier activeSync
    /// used. AmmoSync zeroes the ammo of empty carry slots, which the next Update treats as spent.
    /// </summary>
    public virtual void Start()
    {
        DisableAllStatHighlights();
        DisableAllInventoryHighlights();
        // A value of -1 never equals a slot index, so the first hovered slot always resets
        // hoverTimer.
        thc = -1;
        UpdateStatsPanel();
        UpdateArmourDisplayPanel();
        firstTime = true;
        openClose = true;
        Hide();
        startCheck = true;
        activeSync();
        AmmoSync();
        getStatic();
    }

    /// <summary>
    /// Runs once per frame in a fixed order. First come the tooltip gates, the shield refresh and
    /// any save or load requested by other scripts. Next, gun slots whose inventory slot is empty
    /// or spent are cleared, the panels follow Player.levelUp, and ammo is synced. Last come the
    /// Inventory toggle and then either the open-screen input handling or the closing transition.
    /// Several steps react to flags set earlier in the same frame or in the previous one, so moving
    /// a block changes timing.
    /// </summary>
    public virtual void Update()
    {
        // With no tooltip showing, the crafted grid is switched off and plotTable is re-armed for
        // the next tooltip.
        if (!toolTipB)
        {
            cListCheck = true;
            crafted = false;
        }

        // crafted is set further down, during hover handling, right after getContents fills
        // tempList. plotTable therefore builds cList at the start of the following frame, and only
        // once while the tooltip stays up.
        if (crafted && cListCheck)
        {
            plotTable();
            cListCheck = false;
        }

        // Used only in tutorial mode. The Inventory toggle clears disp when it closes the screen.
        if (tutorial && disp)
            display.SetActive(true);
        else if (tutorial && !disp)
            display.SetActive(false);
        test1 = shield1;
        test2 = shield2;
        test3 = shield3;
        // checkForShield receives the three gun slot ids. For example, oneN of 6 gives true, and
        // oneN of 20 gives true only when PUPCraftingStore.P3theArr6 is 1.
        if (startCheck)
        {
            shield1 = checkForShield((int) GunSystem.oneN);
            shield2 = checkForShield((int) GunSystem.twoN);
            shield3 = checkForShield((int) GunSystem.threeN);
            startCheck = false;
        }

        // A save or reload requested by another script is handled here, before the rest of this
        // frame reads perVar.
        if (setStaticb)
        {
            setStatic();
            setStaticb = false;
        }

        if (pickChange)
        {
            getStatic();
            pickChange = false;
        }

        // A gun slot whose perVar entry is -1 is emptied in GunSystem. This is also what clears
        // threeN after moveToLeft has shifted slot 2 out.
        if (perVar[0] == -1)
            GunSystem.oneN = 0;
        if (perVar[1] == -1)
            GunSystem.twoN = 0;
        if (perVar[2] == -1)
            GunSystem.threeN = 0;
        // Each one-time slot shows its greyOTU texture when it is the active one and its OTUTex
        // texture otherwise. Both are indexed by the slot's value cast to int; for instance, OTU2
        // of 3 with activeOTU of 2 picks greyOTU[3].
        oneTimeSlots[0].transform.GetComponent<Renderer>().material.mainTexture =
            !(activeOTU != 1) ? greyOTU[(int) OTU1] : OTUTex[(int) OTU1];
        oneTimeSlots[1].transform.GetComponent<Renderer>().material.mainTexture =
            !(activeOTU != 2) ? greyOTU[(int) OTU2] : OTUTex[(int) OTU2];
        oneTimeSlots[2].transform.GetComponent<Renderer>().material.mainTexture =
            !(activeOTU != 3) ? greyOTU[(int) OTU3] : OTUTex[(int) OTU3];
        oneTimeSlots[3].transform.GetComponent<Renderer>().material.mainTexture =
            !(activeOTU != 4) ? greyOTU[(int) OTU4] : OTUTex[(int) OTU4];
        oneTimeSlots[4].transform.GetComponent<Renderer>().material.mainTexture =
            !(activeOTU != 5) ? greyOTU[(int) OTU5] : OTUTex[(int) OTU5];
        // These twenty blocks run on every frame that the value is at or below zero, not only when
        // it first drops. An empty slot therefore has its carry id set to 0 again and perVar saved
        // on each such frame. collectGarbage only zeroes the GunSystem slot that pointed at this
        // inventory index; that gun slot's perVar entry is set to -1 further down.
        if (ammo1 <= 0)
        {
            PowerUpCarryRing.oneP = 0;
            collectGarbage(0);
            setStatic();
        }

        if (ammo2 <= 0)
        {
            PowerUpCarryRing.twoP = 0;
            collectGarbage(1);
            setStatic();
        }

        if (ammo3 <= 0)
        {
            PowerUpCarryRing.threeP = 0;
            collectGarbage(2);
            setStatic();
        }

        if (ammo4 <= 0)
        {
            PowerUpCarryRing.fourP = 0;
            collectGarbage(3);
            setStatic();
        }

        if (ammo5 <= 0)
        {
            PowerUpCarryRing.fiveP = 0;
            collectGarbage(4);
            setStatic();
        }

        if (ammo6 <= 0)
        {
            PowerUpCarryRing.sixP = 0;
            collectGarbage(5);
            setStatic();
        }

        if (ammo7 <= 0)
        {
            PowerUpCarryRing.sevenP = 0;
            collectGarbage(6);
            setStatic();
        }

        if (ammo8 <= 0)
        {
            PowerUpCarryRing.eightP = 0;
            collectGarbage(7);
            setStatic();
        }

        if (ammo9 <= 0)
        {
            PowerUpCarryRing.nineP = 0;
            collectGarbage(8);
            setStatic();
        }

        if (ammo10 <= 0)
        {
            PowerUpCarryRing.tenP = 0;
            collectGarbage(9);
            setStatic();
        }

        if (ammo11 <= 0)
        {
            PowerUpCarryRing.elevenP = 0;
            collectGarbage(10);
            setStatic();
        }

        if (ammo12 <= 0)
        {
            PowerUpCarryRing.twelveP = 0;
            collectGarbage(11);
            setStatic();
        }

        if (ammo13 <= 0)
        {
            PowerUpCarryRing.thirteenP = 0;
            collectGarbage(12);
            setStatic();
        }

        if (ammo14 <= 0)
        {
            PowerUpCarryRing.fourteenP = 0;
            collectGarbage(13);
            setStatic();
        }

        if (ammo15 <= 0)
        {
            PowerUpCarryRing.fifteenP = 0;
            collectGarbage(14);
            setStatic();
        }

        if (ammo16 <= 0)
        {
            PowerUpCarryRing.sixteenP = 0;
            collectGarbage(15);
            setStatic();
        }

        if (ammo17 <= 0)
        {
            PowerUpCarryRing.seventeenP = 0;
            collectGarbage(16);
            setStatic();
        }

        if (ammo18 <= 0)
        {
            PowerUpCarryRing.eighteenP = 0;
            collectGarbage(17);
            setStatic();
        }

        if (ammo19 <= 0)
        {
            PowerUpCarryRing.nineteenP = 0;
            collectGarbage(18);
            setStatic();
        }

        if (ammo20 <= 0)
        {
            PowerUpCarryRing.twentyP = 0;
            collectGarbage(19);
            setStatic();
        }

        // Visibility follows Player.levelUp on every frame. While it is true, Show reparents the
        // panels and refreshes both panels each frame.
        if (Player.levelUp)
            Show();
        else
            Hide();
        // An emptied gun slot marks its perVar entry as -1. For example, when ammo4 reaches 0
        // while perVar[0] is 3, collectGarbage(3) sets oneN to 0. Here perVar[0] then becomes -1,
        // and because gunChock[0] was true, setStatic saves the new value once and the flag drops.
        if (GunSystem.oneN == 0)
        {
            perVar[0] = -1;
            if (gunChock[0])
            {
                setStatic();
                gunChock[0] = false;
            }
        }
        else
        {
            gunChock[0] = true;
        }

        if (GunSystem.twoN == 0)
        {
            perVar[1] = -1;
            if (gunChock[1])
            {
                setStatic();
                gunChock[1] = false;
            }
        }
        else
        {
            gunChock[1] = true;
        }

        if (GunSystem.threeN == 0)
        {
            perVar[2] = -1;
            if (gunChock[2])
            {
                setStatic();
                gunChock[2] = false;
            }
        }
        else
        {
            gunChock[2] = true;
        }

        // Snapshot of per-slot ammo followed by the three gun slots' current ammo, rewritten every
        // frame.
        pupAmmmo[0] = ammo1;
        pupAmmmo[1] = ammo2;
        pupAmmmo[2] = ammo3;
        pupAmmmo[3] = ammo4;
        pupAmmmo[4] = ammo5;
        pupAmmmo[5] = ammo6;
        pupAmmmo[6] = ammo7;
        pupAmmmo[7] = ammo8;
        pupAmmmo[8] = ammo9;
        pupAmmmo[9] = ammo10;
        pupAmmmo[10] = ammo11;
        pupAmmmo[11] = ammo12;
        pupAmmmo[12] = ammo13;
        pupAmmmo[13] = ammo14;
        pupAmmmo[14] = ammo15;
        pupAmmmo[15] = ammo16;
        pupAmmmo[16] = ammo17;
        pupAmmmo[17] = ammo18;
        pupAmmmo[18] = ammo19;
        pupAmmmo[19] = ammo20;
        pupAmmmo[20] = PowerUpCarryRing.curAm1;
        pupAmmmo[21] = PowerUpCarryRing.curAm2;
        pupAmmmo[22] = PowerUpCarryRing.curAm3;
        // Adding each tier value to string.Empty through Boo's RuntimeServices.op_Addition
        // produces its text form for the display.
        orbDisplay[0].text = RuntimeServices.op_Addition(string.Empty, PowerUpCraftingTwo.tier1);
        orbDisplay[1].text = RuntimeServices.op_Addition(string.Empty, PowerUpCraftingTwo.tier2);
        orbDisplay[2].text = RuntimeServices.op_Addition(string.Empty, PowerUpCraftingTwo.tier3);
        orbDisplay[3].text = RuntimeServices.op_Addition(string.Empty, PowerUpCraftingTwo.tier4);
        orbDisplay[4].text = RuntimeServices.op_Addition(string.Empty, PowerUpCraftingTwo.tier5);
        // While the screen is closed, each equipped inventory slot takes its ammo from the gun
        // slot holding it, through curAmmo. ammoN therefore follows whatever curAm value that gun
        // slot has, and the ammo checks above can empty the slot. Open frames skip this because
        // openClose is false and activeP is cleared.
        if (openClose)
        {
            if (activeP[0])
                ammo1 = curAmmo(0);
            if (activeP[1])
                ammo2 = curAmmo(1);
            if (activeP[2])
                ammo3 = curAmmo(2);
            if (activeP[3])
                ammo4 = curAmmo(3);
            if (activeP[4])
                ammo5 = curAmmo(4);
            if (activeP[5])
                ammo6 = curAmmo(5);
            if (activeP[6])
                ammo7 = curAmmo(6);
            if (activeP[7])
                ammo8 = curAmmo(7);
            if (activeP[8])
                ammo9 = curAmmo(8);
            if (activeP[9])
                ammo10 = curAmmo(9);
            if (activeP[10])
                ammo11 = curAmmo(10);
            if (activeP[11])
                ammo12 = curAmmo(11);
            if (activeP[12])
                ammo13 = curAmmo(12);
            if (activeP[13])
                ammo14 = curAmmo(13);
            if (activeP[14])
                ammo15 = curAmmo(14);
            if (activeP[15])
                ammo16 = curAmmo(15);
            if (activeP[16])
                ammo17 = curAmmo(16);
            if (activeP[17])
                ammo18 = curAmmo(17);
            if (activeP[18])
                ammo19 = curAmmo(18);
            if (activeP[19])
                ammo20 = curAmmo(19);
        }

        // The Inventory button flips Player.levelUp, which IsShowing reads, rather than calling
        // Show or Hide directly.
        if (Input.GetButtonDown("Inventory"))
        {
            // If any of these other windows is open, or CameraScript.camOn is false, the toggle is
            // refused. Player.str is emptied and Player.eTimer is set to 2 instead.
            if (
                GunBook.gBook ||
                EscapeButton.esc ||
                AnvilScript.open ||
                !CameraScript.camOn ||
                UIArmourShop.open ||
                UIArmourCrafting.open ||
                PowerUpShop.open ||
                PUPCraftingStore.open ||
                ShopScript.opent
            )
            {
                Player.str = string.Empty;
                Player.eTimer = 2;
            }
            else if (Player.levelUp)
            {
                // Closing also clears disp, so the tutorial display hides along with the screen.
                Player.levelUp = false;
                disp = false;
            }
            else
            {
                Player.levelUp = true;
            }
        }

        // Open-screen handling. Everything below reads the mouse and runs only while
        // Player.levelUp is true.
        if (IsShowing())
        {
            // Keeps the shield refresh armed and holds InputPlayer.texTimer at 0 for as long as
            // the screen is open.
            startCheck = true;
            InputPlayer.texTimer = 0;
            // Each inventory slot shows the texture for the item id it holds, or the grey version
            // when the slot is equipped in a gun slot. For example, twoP of 7 with perVar[1] equal
            // to 1 makes slot 1 show grey[7].
            powerUpSlots[0].transform.GetComponent<Renderer>().material.mainTexture =
                !perCheck(0) ? powerUpTextures[PowerUpCarryRing.oneP] : grey[PowerUpCarryRing.oneP];
            powerUpSlots[1].transform.GetComponent<Renderer>().material.mainTexture =
                !perCheck(1) ? powerUpTextures[PowerUpCarryRing.twoP] : grey[PowerUpCarryRing.twoP];
            powerUpSlots[2].transform.GetComponent<Renderer>().material.mainTexture =
                !perCheck(2) ? powerUpTextures[PowerUpCarryRing.threeP] : grey[PowerUpCarryRing.threeP];
            powerUpSlots[3].transform.GetComponent<Renderer>().material.mainTexture =
                !perCheck(3) ? powerUpTextures[PowerUpCarryRing.fourP] : grey[PowerUpCarryRing.fourP];
            powerUpSlots[4].transform.GetComponent<Renderer>().material.mainTexture =
                !perCheck(4) ? powerUpTextures[PowerUpCarryRing.fiveP] : grey[PowerUpCarryRing.fiveP];
            powerUpSlots[5].transform.GetComponent<Renderer>().material.mainTexture =
                !perCheck(5) ? powerUpTextures[PowerUpCarryRing.sixP] : grey[PowerUpCarryRing.sixP];
            powerUpSlots[6].transform.GetComponent<Renderer>().material.mainTexture =
                !perCheck(6) ? powerUpTextures[PowerUpCarryRing.sevenP] : grey[PowerUpCarryRing.sevenP];
            powerUpSlots[7].transform.GetComponent<Renderer>().material.mainTexture =
                !perCheck(7) ? powerUpTextures[PowerUpCarryRing.eightP] : grey[PowerUpCarryRing.eightP];
            powerUpSlots[8].transform.GetComponent<Renderer>().material.mainTexture =
                !perCheck(8) ? powerUpTextures[PowerUpCarryRing.nineP] : grey[PowerUpCarryRing.nineP];
            powerUpSlots[9].transform.GetComponent<Renderer>().material.mainTexture =
                !perCheck(9) ? powerUpTextures[PowerUpCarryRing.tenP] : grey[PowerUpCarryRing.tenP];
            powerUpSlots[10].transform.GetComponent<Renderer>().material.mainTexture =
                !perCheck(10) ? powerUpTextures[PowerUpCarryRing.elevenP] : grey[PowerUpCarryRing.elevenP];
            powerUpSlots[11].transform.GetComponent<Renderer>().material.mainTexture =
                !perCheck(11) ? powerUpTextures[PowerUpCarryRing.twelveP] : grey[PowerUpCarryRing.twelveP];
            powerUpSlots[12].transform.GetComponent<Renderer>().material.mainTexture =
                !perCheck(12) ? powerUpTextures[PowerUpCarryRing.thirteenP] : grey[PowerUpCarryRing.thirteenP];
            powerUpSlots[13].transform.GetComponent<Renderer>().material.mainTexture =
                !perCheck(13) ? powerUpTextures[PowerUpCarryRing.fourteenP] : grey[PowerUpCarryRing.fourteenP];
            powerUpSlots[14].transform.GetComponent<Renderer>().material.mainTexture =
                !perCheck(14) ? powerUpTextures[PowerUpCarryRing.fifteenP] : grey[PowerUpCarryRing.fifteenP];
            powerUpSlots[15].transform.GetComponent<Renderer>().material.mainTexture =
                !perCheck(15) ? powerUpTextures[PowerUpCarryRing.sixteenP] : grey[PowerUpCarryRing.sixteenP];
            powerUpSlots[16].transform.GetComponent<Renderer>().material.mainTexture =
                !perCheck(16) ? powerUpTextures[PowerUpCarryRing.seventeenP] : grey[PowerUpCarryRing.seventeenP];
            powerUpSlots[17].transform.GetComponent<Renderer>().material.mainTexture =
                !perCheck(17) ? powerUpTextures[PowerUpCarryRing.eighteenP] : grey[PowerUpCarryRing.eighteenP];
            powerUpSlots[18].transform.GetComponent<Renderer>().material.mainTexture =
                !perCheck(18) ? powerUpTextures[PowerUpCarryRing.nineteenP] : grey[PowerUpCarryRing.nineteenP];
            powerUpSlots[19].transform.GetComponent<Renderer>().material.mainTexture =
                !perCheck(19) ? powerUpTextures[PowerUpCarryRing.twentyP] : grey[PowerUpCarryRing.twentyP];
            // Crafted items use ids 18 to 36, one for each of PUPCraftingStore.Pup1 to Pup19. A
            // non-zero PupN replaces the textures at id 17 plus N with entry PupN minus one of the
            // crafted sets. For example, Pup3 of 2 sets powerUpTextures[20] and grey[20] from
            // index 1. This runs after the slot textures above are assigned, so a change shows
            // from the next frame.
            if (PUPCraftingStore.Pup1 != 0)
            {
                powerUpTextures[18] = craftedPowerUpTextures[PUPCraftingStore.Pup1 - 1];
                grey[18] = greyTiered[PUPCraftingStore.Pup1 - 1];
            }

            if (PUPCraftingStore.Pup2 != 0)
            {
                powerUpTextures[19] = craftedPowerUpTextures[PUPCraftingStore.Pup2 - 1];
                grey[19] = greyTiered[PUPCraftingStore.Pup2 - 1];
            }

            if (PUPCraftingStore.Pup3 != 0)
            {
                powerUpTextures[20] = craftedPowerUpTextures[PUPCraftingStore.Pup3 - 1];
                grey[20] = greyTiered[PUPCraftingStore.Pup3 - 1];
            }

            if (PUPCraftingStore.Pup4 != 0)
            {
                powerUpTextures[21] = craftedPowerUpTextures[PUPCraftingStore.Pup4 - 1];
                grey[21] = greyTiered[PUPCraftingStore.Pup4 - 1];
            }

            if (PUPCraftingStore.Pup5 != 0)
            {
                powerUpTextures[22] = craftedPowerUpTextures[PUPCraftingStore.Pup5 - 1];
                grey[22] = greyTiered[PUPCraftingStore.Pup5 - 1];
            }

            if (PUPCraftingStore.Pup6 != 0)
            {
                powerUpTextures[23] = craftedPowerUpTextures[PUPCraftingStore.Pup6 - 1];
                grey[23] = greyTiered[PUPCraftingStore.Pup6 - 1];
            }

            if (PUPCraftingStore.Pup7 != 0)
            {
                powerUpTextures[24] = craftedPowerUpTextures[PUPCraftingStore.Pup7 - 1];
                grey[24] = greyTiered[PUPCraftingStore.Pup7 - 1];
            }

            if (PUPCraftingStore.Pup8 != 0)
            {
                powerUpTextures[25] = craftedPowerUpTextures[PUPCraftingStore.Pup8 - 1];
                grey[25] = greyTiered[PUPCraftingStore.Pup8 - 1];
            }

            if (PUPCraftingStore.Pup9 != 0)
            {
                powerUpTextures[26] = craftedPowerUpTextures[PUPCraftingStore.Pup9 - 1];
                grey[26] = greyTiered[PUPCraftingStore.Pup9 - 1];
            }

            if (PUPCraftingStore.Pup10 != 0)
            {
                powerUpTextures[27] = craftedPowerUpTextures[PUPCraftingStore.Pup10 - 1];
                grey[27] = greyTiered[PUPCraftingStore.Pup10 - 1];
            }

            if (PUPCraftingStore.Pup11 != 0)
            {
                powerUpTextures[28] = craftedPowerUpTextures[PUPCraftingStore.Pup11 - 1];
                grey[28] = greyTiered[PUPCraftingStore.Pup11 - 1];
            }

            if (PUPCraftingStore.Pup12 != 0)
            {
                powerUpTextures[29] = craftedPowerUpTextures[PUPCraftingStore.Pup12 - 1];
                grey[29] = greyTiered[PUPCraftingStore.Pup12 - 1];
            }

            if (PUPCraftingStore.Pup13 != 0)
            {
                powerUpTextures[30] = craftedPowerUpTextures[PUPCraftingStore.Pup13 - 1];
                grey[30] = greyTiered[PUPCraftingStore.Pup13 - 1];
            }

            if (PUPCraftingStore.Pup14 != 0)
            {
                powerUpTextures[31] = craftedPowerUpTextures[PUPCraftingStore.Pup14 - 1];
                grey[31] = greyTiered[PUPCraftingStore.Pup14 - 1];
            }

            if (PUPCraftingStore.Pup15 != 0)
            {
                powerUpTextures[32] = craftedPowerUpTextures[PUPCraftingStore.Pup15 - 1];
                grey[32] = greyTiered[PUPCraftingStore.Pup15 - 1];
            }

            if (PUPCraftingStore.Pup16 != 0)
            {
                powerUpTextures[33] = craftedPowerUpTextures[PUPCraftingStore.Pup16 - 1];
                grey[33] = greyTiered[PUPCraftingStore.Pup16 - 1];
            }

            if (PUPCraftingStore.Pup17 != 0)
            {
                powerUpTextures[34] = craftedPowerUpTextures[PUPCraftingStore.Pup17 - 1];
                grey[34] = greyTiered[PUPCraftingStore.Pup17 - 1];
            }

            if (PUPCraftingStore.Pup18 != 0)
            {
                powerUpTextures[35] = craftedPowerUpTextures[PUPCraftingStore.Pup18 - 1];
                grey[35] = greyTiered[PUPCraftingStore.Pup18 - 1];
            }

            if (PUPCraftingStore.Pup19 != 0)
            {
                powerUpTextures[36] = craftedPowerUpTextures[PUPCraftingStore.Pup19 - 1];
                grey[36] = greyTiered[PUPCraftingStore.Pup19 - 1];
            }

            // On the first open frame, the next equip target becomes the first empty gun slot.
            if (openClose)
            {
                clickState = getClickState();
                openClose = false;
            }

            // Clearing these flags stops the closed-screen ammo copy while the screen is open;
            // activeSync restores them on closing.
            for (int i = 0; i < activeP.Length; i++)
                activeP[i] = false;
            // Escape hides the panels and resets EscapeButton.startTimer. Player.levelUp is left
            // unchanged here.
            if (Input.GetButtonDown("Escape"))
            {
                Hide();
                EscapeButton.startTimer = 0;
            }

            // One raycast from the mouse feeds all hover handling below. The stat-button click
            // handling further down casts its own ray.
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit = new RaycastHit();
            if (Physics.Raycast(ray, out hit))
            {
                // Hovering the border collider turns off both tooltips at once.
                if (hit.transform.name.Equals("BorderCollider"))
                {
                    toolTipB = false;
                    toolTipBOTU = false;
                }

                // A hit object whose name contains PowerUpOn enters both slot loops, which compare
                // the hit transform with each slot to find the one under the mouse. Hitting
                // anything else clears every inventory highlight.
                if (hit.transform.name.Contains("PowerUpOn"))
                {
                    if (hit.transform.gameObject != previousObj)
                    {
                        NewFxScript.mouseOva = true;
                        previousObj = hit.transform.gameObject;
                    }

                    // numa counts slots in array order, so inside the loop it equals the inventory
                    // index of the slot being tested.
                    numa = 0;
                    foreach (GameObject slot in powerUpSlots)
                    {
                        if (hit.transform == slot.transform)
                        {
                            slot.transform.GetChild(0).GetComponent<Renderer>().enabled = true;
                            // Moving to a different slot restarts the hover count.
                            if (thc != numa)
                            {
                                hoverTimer = 0f;
                                thc = numa;
                            }

                            // The tooltip appears on the 31st consecutive frame over the same
                            // slot. Before that, miniCheck is re-armed and the tooltip stays off.
                            ++hoverTimer;
                            if (hoverTimer > 30f)
                            {
                                toolTipB = true;
                                // Ids 18 to 36 are crafted items. Subtracting 18 gives the recipe
                                // number from 0 to 18 that getContents expects; for example, id 20
                                // reads the P3theArr entries.
                                if (getPowerUp(numa) > 17 && getPowerUp(numa) < 37)
                                {
                                    crafted = true;
                                    if (miniCheck)
                                    {
                                        getContents(getPowerUp(numa) - 18);
                                        miniCheck = false;
                                    }
                                }
                                else
                                {
                                    crafted = false;
                                }

                                // The tooltip image is chosen by item id, so powerUpToolTips needs
                                // an entry for every id a slot can hold.
                                toolTip = powerUpToolTips[getPowerUp(numa)];
                            }
                            else
                            {
                                miniCheck = true;
                                toolTipB = false;
                            }

                            if (Input.GetButtonDown("Shoot"))
                            {
                                // Before deciding anything, clickState jumps to the first gun slot
                                // whose perVar entry is -1, so an equip fills gaps before cycling.
                                if (perVar[0] == -1)
                                    clickState = 0f;
                                else if (perVar[1] == -1)
                                    clickState = 1f;
                                else if (perVar[2] == -1)
                                    clickState = 2f;
                                // When every GunSystem slot is non-zero, clicking an unequipped,
                                // non-empty slot only raises the error effect.
                                if (gunCheck() && getPowerUp(numa) != 0 && perVar[0] != numa &&
                                    perVar[1] != numa && perVar[2] != numa)
                                    NewFxScript.erra = true;
                                else if (perVar[0] != numa && perVar[1] != numa && perVar[2] != numa)
                                {
                                    // Equip path: the clicked slot is not in perVar. A slot
                                    // holding item id 0 does nothing.
                                    if (getPowerUp(numa) != 0)
                                    {
                                        if (clickState == 0)
                                            GunSystem.oneN = getPowerUp(numa);
                                        else if (clickState == 1)
                                            GunSystem.twoN = getPowerUp(numa);
                                        else if (clickState == 2)
                                            GunSystem.threeN = getPowerUp(numa);

                                        // perVar records the inventory slot index, not the item
                                        // id, and the gun slot's current ammo is loaded from that
                                        // slot's ammoN. For example, clickState 1 with numa 4
                                        // holding id 9 and ammo5 of 12 gives twoN 9, perVar[1] 4
                                        // and curAm2 12, then clickState becomes 2.
                                        perVar[(int) clickState] = numa;
                                        if (clickState == 0)
                                            PowerUpCarryRing.curAm1 = (int) getAmmo(numa);
                                        else if (clickState == 1)
                                            PowerUpCarryRing.curAm2 = (int) getAmmo(numa);
                                        else if (clickState == 2)
                                            PowerUpCarryRing.curAm3 = (int) getAmmo(numa);

                                        NewFxScript.gunRing1 = true;
                                        ++clickState;
                                        if (clickState > 2)
                                            clickState = 0f;
                                    }
                                }
                                else if (getPowerUp(numa) != -1)
                                {
                                    // Unequip path: the clicked slot is already in perVar. Its
                                    // entry becomes -1 and moveToLeft closes the gap. For example,
                                    // clicking slot 2 with perVar [2, 5, -1] gives [-1, 5, -1],
                                    // which moveToLeft turns into [5, -1, -1] with oneN taken from
                                    // slot 5.
                                    if (perVar[0] == numa) perVar[0] = -1;
                                    if (perVar[1] == numa) perVar[1] = -1;
                                    if (perVar[2] == numa) perVar[2] = -1;
                                    moveToLeft();
                                }
                            }
                        }
                        else
                        {
                            slot.transform.GetChild(0).GetComponent<Renderer>().enabled = false;
                        }

                        ++numa;
                    }

                    // i2 is incremented before the comparison, so inside the loop it runs from 1
                    // to 5 and matches the OTU numbering; getOTU receives i2 minus 1.
                    int i2 = 0;
                    foreach (GameObject obj in oneTimeSlots)
                    {
                        ++i2;
                        if (hit.transform == obj.transform)
                        {
                            obj.transform.GetChild(0).GetComponent<Renderer>().enabled = true;
                            if (otu != i2)
                            {
                                hoverTimer2 = 0f;
                                otu = i2;
                            }

                            ++hoverTimer2;
                            // The one-time tooltip is picked by the slot's value, not its
                            // position; for example, OTU4 of 2 shows OTUToolTips[2].
                            if (hoverTimer2 > 30f)
                            {
                                toolTipBOTU = true;
                                toolTipOTU = OTUToolTips[(int) getOTU(i2 - 1)];
                            }
                            else
                            {
                                toolTipBOTU = false;
                            }

                            if (Input.GetButtonDown("Shoot"))
                            {
                                // A click selects this slot only if its value is above zero. A
                                // zero or negative slot leaves activeOTU unchanged.
                                switch (i2)
                                {
                                    case 1:
                                        if (!(OTU1 <= 0f))
                                            activeOTU = 1f;
                                        break;
                                    case 2:
                                        if (!(OTU2 <= 0f))
                                            activeOTU = 2f;
                                        break;
                                    case 3:
                                        if (!(OTU3 <= 0f))
                                            activeOTU = 3f;
                                        break;
                                    case 4:
                                        if (!(OTU4 <= 0f))
                                            activeOTU = 4f;
                                        break;
                                    case 5:
                                        if (!(OTU5 <= 0f))
                                            activeOTU = 5f;
                                        break;
                                }
                            }
                        }
                        else
                        {
                            obj.transform.GetChild(0).GetComponent<Renderer>().enabled = false;
                        }
                    }
                }
                else
                {
                    // The pointer is not over an inventory slot, so no slot stays highlighted.
                    DisableAllInventoryHighlights();
                }

                // Stat buttons are recognised by Button in the object's name. Only the hovered
                // entry of statButtons gets its renderer turned on.
                if (hit.transform.name.Contains("Button"))
                {
                    if (hit.transform.gameObject != previousObj)
                    {
                        NewFxScript.mouseOva = true;
                        previousObj = hit.transform.gameObject;
                    }

                    foreach (GameObject button in statButtons)
                    {
                        if (hit.transform == button.transform)
                            button.transform.GetComponent<Renderer>().enabled = true;
                        else
                            button.transform.GetComponent<Renderer>().enabled = false;
                    }
                }
                else
                {
                    DisableAllStatHighlights();
                }
            }

            // Stat clicks cast a fresh ray and are tested separately from the hover logic above. A
            // click on an inventory slot therefore runs both the slot code and this test, which
            // matches no stat button.
            if (Input.GetButtonDown("Shoot"))
            {
                ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                if (Physics.Raycast(ray, out hit))
                {
                    // The sixth button closes the screen by clearing Player.levelUp; the panels
                    // are hidden by Update on the next frame.
                    if (hit.transform == statButtons[5].transform)
                    {
                        NewFxScript.selectButV = true;
                        Player.levelUp = false;
                    }
                    else
                    {
                        for (int i = 0; i < 5; ++i)
                        {
                            if (hit.transform == statButtons[i].transform)
                            {
                                // The point is taken before the case runs. A case whose cap is
                                // already reached gives the point back and raises the error
                                // effect, leaving Player.points unchanged overall.
                                if (Player.points > 0)
                                {
                                    --Player.points;
                                    switch (i)
                                    {
                                        // The cap is tested on maxHP whichever field receives the
                                        // point. The point goes to hii when any of hg1 to hg3 is
                                        // set, otherwise to ADHpa when arrrm is set, otherwise to
                                        // maxHP.
                                        case 0:
                                            if (Player.maxHP < 50)
                                            {
                                                if (Player.hg1 || Player.hg2 || Player.hg3)
                                                    ++Player.hii;
                                                else if (Player.arrrm)
                                                    ++Player.ADHpa;
                                                else
                                                    ++Player.maxHP;
                                            }
                                            else
                                            {
                                                NewFxScript.erra = true;
                                                ++Player.points;
                                            }

                                            break;
                                        // Each point adds 0.025, which is one display unit in
                                        // UpdateStatsPanel (0.025 times 40 equals 1). The cap is
                                        // tested on rangey; at rangey 1.6125 the panel shows
                                        // (int)(64.5 minus 14), which is 50.
                                        case 1:
                                            if (Player.rangey < 1.6125f)
                                            {
                                                if (Player.arrrm)
                                                    Player.ADRan += 0.025f;
                                                else
                                                    Player.rangey += 0.025f;
                                            }
                                            else
                                            {
                                                NewFxScript.erra = true;
                                                ++Player.points;
                                            }

                                            break;
                                        // With any of ret1 to ret3 set, the point goes to ADDam if
                                        // arrrm is set, otherwise to retdm along with an extra
                                        // addStat effect. Without those flags it goes to ADDam or
                                        // to damage. The cap is always tested on damage.
                                        case 2:
                                            if (Player.damage < 50)
                                            {
                                                if (Player.ret1 || Player.ret2 || Player.ret3)
                                                {
                                                    if (Player.arrrm)
                                                        ++Player.ADDam;
                                                    else
                                                    {
                                                        ++Player.retdm;
                                                        NewFxScript.addStat = true;
                                                    }
                                                }
                                                else if (Player.arrrm)
                                                    ++Player.ADDam;
                                                else
                                                    ++Player.damage;
                                            }
                                            else
                                            {
                                                NewFxScript.erra = true;
                                                ++Player.points;
                                            }

                                            break;
                                        // Each point adds 0.05 to ADSp when arrrm is set and to
                                        // speed otherwise, which is one display unit (0.05 times
                                        // 20 equals 1). At speed 5.86 the panel shows (int)(15
                                        // plus 117.2 minus 82), which is 50.
                                        case 3:
                                            if (Player.speed < 5.86f)
                                            {
                                                if (Player.arrrm)
                                                    Player.ADSp += 0.05f;
                                                else if (Player.speed <= 6.4f)
                                                    Player.speed += 0.05f;
                                                else
                                                    Player.speed += 0.05f;
                                            }
                                            else
                                            {
                                                NewFxScript.erra = true;
                                                ++Player.points;
                                            }

                                            break;
                                        // Each point lowers retfr, ADFr or fireRate by 0.01, in
                                        // that order of preference, and each step raises the
                                        // displayed value by one. Points are accepted while
                                        // fireRate stays above 0.02, which displays at about 49.
                                        case 4:
                                            if (Player.fireRate > 0.02f)
                                            {
                                                if (Player.ret1 || Player.ret2 || Player.ret3)
                                                    Player.retfr += -0.01f;
                                                else if (Player.arrrm)
                                                    Player.ADFr += -0.01f;
                                                else
                                                    Player.fireRate += -0.01f;
                                            }
                                            else
                                            {
                                                ++Player.points;
                                                NewFxScript.erra = true;
                                            }

                                            break;
                                    }

                                    // Runs after every case, including a case that refunded the
                                    // point, and then the panel is redrawn from the current Player
                                    // values.
                                    NewFxScript.addStat = true;
                                    UpdateStatsPanel();
                                }
                                else
                                {
                                    NewFxScript.erra = true;
                                }
                            }
                        }
                    }
                }
            }
        }
        else
        {
            // Closed-screen handling. The next open starts with clickState at gun slot 0 until
            // getClickState runs, and no tooltip remains visible.
            clickState = 0f;
            toolTipBOTU = false;
            toolTipB = false;
            // First closed frame after being open: perVar is saved, activeP is rebuilt so the
            // closed-screen ammo copy resumes, and openClose is set back to true.
            if (!openClose)
            {
                setStatic();
                activeSync();
                openClose = true;
            }
            else if (firstTime)
            {
                // Reached only once after Start, because openClose is already true then; it
                // reloads perVar from PlayerPrefs.
                getStatic();
                firstTime = false;
            }
        }

        open = IsShowing();
    }

    /// <summary>
    /// Returns true only when all three GunSystem slots hold a non-zero id; any empty slot makes it
    /// return false.
    /// </summary>
    public virtual bool gunCheck()
    {
        int num;
        if (GunSystem.oneN == 0)
            num = 0;
        else if (GunSystem.twoN == 0)
            num = 0;
        else if (GunSystem.threeN == 0)
            num = 0;
        else
            num = 1;
        return num != 0;
    }

    /// <summary>
    /// Returns the index of the first GunSystem slot holding 0, or 0 when all three are filled. For
    /// example, oneN 5, twoN 0 and threeN 3 give 1.
    /// </summary>
    public virtual int getClickState()
    {
        return GunSystem.oneN != 0 ? (GunSystem.twoN != 0 ? (GunSystem.threeN != 0 ? 0 : 2) : 1) : 0;
    }

    /// <summary>
    /// Shifts equipped entries toward gun slot 0 after an unequip, copying the item id and current
    /// ammo along with each shifted index. An index of -1 reads as item 0 and ammo 0 through the
    /// getPowerUp and getAmmo defaults. For example, [3, -1, 7] becomes [3, 7, -1], with twoN and
    /// curAm2 taken from inventory slot 7. threeN is not written here; Update zeroes it on the next
    /// frame because perVar[2] is -1.
    /// </summary>
    public virtual void moveToLeft()
    {
        if (perVar[1] == -1)
        {
            perVar[1] = perVar[2];
            GunSystem.twoN = getPowerUp((int) perVar[2]);
            PowerUpCarryRing.curAm2 = (int) getAmmo((int) perVar[2]);
            perVar[2] = -1f;
        }

        // Gun slot 0 is already filled, so there is nothing more to shift.
        if (perVar[0] != -1)
            return;
        perVar[0] = perVar[1];
        GunSystem.oneN = getPowerUp((int) perVar[1]);
        PowerUpCarryRing.curAm1 = (int) getAmmo((int) perVar[1]);
        perVar[1] = perVar[2];
        GunSystem.twoN = getPowerUp((int) perVar[2]);
        PowerUpCarryRing.curAm2 = (int) getAmmo((int) perVar[2]);
        perVar[2] = -1f;
    }

    /// <summary>
    /// Zeroes the GunSystem slot whose perVar entry equals inventory index n. It checks slots 0, 1
    /// and 2 in turn and stops at the first match; with no match it does nothing. perVar itself is
    /// left for Update to mark as -1.
    /// </summary>
    public virtual void collectGarbage(int n)
    {
        if (perVar[0] == n)
            GunSystem.oneN = 0;
        else if (perVar[1] == n)
            GunSystem.twoN = 0;
        else if (perVar[2] == n)
            GunSystem.threeN = 0;
    }

    /// <summary>
    /// Maps a 0-based one-time slot index to OTU1 to OTU5; any other index gives 0.
    /// </summary>
    public virtual float getOTU(int n)
    {
        int num = n;
        return num != 0
            ? (num != 1
                ? (num != 2
                    ? (num != 3 ? (num != 4 ? 0.0f : OTU5) : OTU4)
                    : OTU3)
                : OTU2)
            : OTU1;
    }

    /// <summary>
    /// Returns true for item id 6, and for crafted ids 18 to 36 whose sixth recipe entry equals 1,
    /// which is the same entry getContents copies to tempList[6]. Id 18 reads theArr6, id 19 reads
    /// P2theArr6, and so on up to id 36 with P19theArr6. Every other id, including 0, gives false.
    /// </summary>
    public virtual bool checkForShield(int n)
    {
        int num;
        if (n == 6)
            num = 1;
        else
            switch (n)
            {
                case 18:
                    num = PUPCraftingStore.theArr6 != 1 ? 0 : 1;
                    break;
                case 19:
                    num = PUPCraftingStore.P2theArr6 != 1 ? 0 : 1;
                    break;
                case 20:
                    num = PUPCraftingStore.P3theArr6 != 1 ? 0 : 1;
                    break;
                case 21:
                    num = PUPCraftingStore.P4theArr6 != 1 ? 0 : 1;
                    break;
                case 22:
                    num = PUPCraftingStore.P5theArr6 != 1 ? 0 : 1;
                    break;
                case 23:
                    num = PUPCraftingStore.P6theArr6 != 1 ? 0 : 1;
                    break;
                case 24:
                    num = PUPCraftingStore.P7theArr6 != 1 ? 0 : 1;
                    break;
                case 25:
                    num = PUPCraftingStore.P8theArr6 != 1 ? 0 : 1;
                    break;
                case 26:
                    num = PUPCraftingStore.P9theArr6 != 1 ? 0 : 1;
                    break;
                case 27:
                    num = PUPCraftingStore.P10theArr6 != 1 ? 0 : 1;
                    break;
                case 28:
                    num = PUPCraftingStore.P11theArr6 != 1 ? 0 : 1;
                    break;
                case 29:
                    num = PUPCraftingStore.P12theArr6 != 1 ? 0 : 1;
                    break;
                case 30:
                    num = PUPCraftingStore.P13theArr6 != 1 ? 0 : 1;
                    break;
                case 31:
                    num = PUPCraftingStore.P14theArr6 != 1 ? 0 : 1;
                    break;
                case 32:
                    num = PUPCraftingStore.P15theArr6 != 1 ? 0 : 1;
                    break;
                case 33:
                    num = PUPCraftingStore.P16theArr6 != 1 ? 0 : 1;
                    break;
                case 34:
                    num = PUPCraftingStore.P17theArr6 != 1 ? 0 : 1;
                    break;
                case 35:
                    num = PUPCraftingStore.P18theArr6 != 1 ? 0 : 1;
                    break;
                case 36:
                    num = PUPCraftingStore.P19theArr6 != 1 ? 0 : 1;
                    break;
                default:
                    num = 0;
                    break;
            }

        return num != 0;
    }

    /// <summary>
    /// Maps an inventory index from 0 to 19 to the item id in that PowerUpCarryRing slot. Anything
    /// else, including -1 from an empty perVar entry, yields 0.
    /// </summary>
    public virtual int getPowerUp(int n)
    {
        switch (n)
        {
            case 0:
                return PowerUpCarryRing.oneP;
            case 1:
                return PowerUpCarryRing.twoP;
            case 2:
                return PowerUpCarryRing.threeP;
            case 3:
                return PowerUpCarryRing.fourP;
            case 4:
                return PowerUpCarryRing.fiveP;
            case 5:
                return PowerUpCarryRing.sixP;
            case 6:
                return PowerUpCarryRing.sevenP;
            case 7:
                return PowerUpCarryRing.eightP;
            case 8:
                return PowerUpCarryRing.nineP;
            case 9:
                return PowerUpCarryRing.tenP;
            case 10:
                return PowerUpCarryRing.elevenP;
            case 11:
                return PowerUpCarryRing.twelveP;
            case 12:
                return PowerUpCarryRing.thirteenP;
            case 13:
                return PowerUpCarryRing.fourteenP;
            case 14:
                return PowerUpCarryRing.fifteenP;
            case 15:
                return PowerUpCarryRing.sixteenP;
            case 16:
                return PowerUpCarryRing.seventeenP;
            case 17:
                return PowerUpCarryRing.eighteenP;
            case 18:
                return PowerUpCarryRing.nineteenP;
            case 19:
                return PowerUpCarryRing.twentyP;
            default:
                return 0;
        }
    }

    /// <summary>
    /// Same mapping as getPowerUp but for ammo1 to ammo20; out-of-range indices, including -1,
    /// yield 0.
    /// </summary>
    public virtual float getAmmo(int n)
    {
        switch (n)
        {
            case 0:
                return ammo1;
            case 1:
                return ammo2;
            case 2:
                return ammo3;
            case 3:
                return ammo4;
            case 4:
                return ammo5;
            case 5:
                return ammo6;
            case 6:
                return ammo7;
            case 7:
                return ammo8;
            case 8:
                return ammo9;
            case 9:
                return ammo10;
            case 10:
                return ammo11;
            case 11:
                return ammo12;
            case 12:
                return ammo13;
            case 13:
                return ammo14;
            case 14:
                return ammo15;
            case 15:
                return ammo16;
            case 16:
                return ammo17;
            case 17:
                return ammo18;
            case 18:
                return ammo19;
            case 19:
                return ammo20;
            default:
                return 0.0f;
        }
    }

    /// <summary>
    /// Rebuilds activeP from perVar. It clears indices 0 to 19, then flags each index that one of
    /// the three perVar entries equals; a -1 entry flags nothing. activeP needs at least 20
    /// entries.
    /// </summary>
    public virtual void activeSync()
    {
        for (int index = 0; index < 20; ++index)
            activeP[index] = false;
        for (int index1 = 0; index1 < 20; ++index1)
        {
            for (int index2 = 0; index2 < 3; ++index2)
            {
                if (perVar[index2] == index1)
                    activeP[index1] = true;
            }
        }
    }

    /// <summary>
    /// Saves the three perVar entries under the PlayerPrefs keys active1 to active3, which
    /// getStatic reads back.
    /// </summary>
    public virtual void setStatic()
    {
        PlayerPrefs.SetFloat("active1", perVar[0]);
        PlayerPrefs.SetFloat("active2", perVar[1]);
        PlayerPrefs.SetFloat("active3", perVar[2]);
    }

    /// <summary>
    /// Loads perVar from the keys that setStatic writes, then rebuilds activeP.
    /// PlayerPrefs.GetFloat returns 0 for a missing key, so before any save each entry reads as
    /// inventory slot 0 rather than -1.
    /// </summary>
    public virtual void getStatic()
    {
        perVar[0] = PlayerPrefs.GetFloat("active1");
        perVar[1] = PlayerPrefs.GetFloat("active2");
        perVar[2] = PlayerPrefs.GetFloat("active3");
        activeSync();
    }

    /// <summary>
    /// Zeroes the ammo of each inventory slot whose carry id is 0, so Update's ammo checks treat
    /// empty slots as spent. Slots that hold an item keep their ammo.
    /// </summary>
    public virtual void AmmoSync()
    {
        if (PowerUpCarryRing.oneP == 0)
            ammo1 = 0.0f;
        if (PowerUpCarryRing.twoP == 0)
            ammo2 = 0.0f;
        if (PowerUpCarryRing.threeP == 0)
            ammo3 = 0.0f;
        if (PowerUpCarryRing.fourP == 0)
            ammo4 = 0.0f;
        if (PowerUpCarryRing.fiveP == 0)
            ammo5 = 0.0f;
        if (PowerUpCarryRing.sixP == 0)
            ammo6 = 0.0f;
        if (PowerUpCarryRing.sevenP == 0)
            ammo7 = 0.0f;
        if (PowerUpCarryRing.eightP == 0)
            ammo8 = 0.0f;
        if (PowerUpCarryRing.nineP == 0)
            ammo9 = 0.0f;
        if (PowerUpCarryRing.tenP == 0)
            ammo10 = 0.0f;
        if (PowerUpCarryRing.elevenP == 0)
            ammo11 = 0.0f;
        if (PowerUpCarryRing.twelveP == 0)
            ammo12 = 0.0f;
        if (PowerUpCarryRing.thirteenP == 0)
            ammo13 = 0.0f;
        if (PowerUpCarryRing.fourteenP == 0)
            ammo14 = 0.0f;
        if (PowerUpCarryRing.fifteenP == 0)
            ammo15 = 0.0f;
        if (PowerUpCarryRing.sixteenP == 0)
            ammo16 = 0.0f;
        if (PowerUpCarryRing.seventeenP == 0)
            ammo17 = 0.0f;
        if (PowerUpCarryRing.eighteenP == 0)
            ammo18 = 0.0f;
        if (PowerUpCarryRing.nineteenP == 0)
            ammo19 = 0.0f;
        if (PowerUpCarryRing.twentyP == 0)
            ammo20 = 0.0f;
    }

    /// <summary>
    /// Returns the ammo of the gun slot holding inventory index n. It gives curAm1 if perVar[0] is
    /// n, curAm2 if perVar[1] is n, and otherwise curAm3 without checking perVar[2]. Update calls
    /// it only for slots that activeP marks as equipped.
    /// </summary>
    public virtual int curAmmo(int n)
    {
        return perVar[0] != n
            ? (perVar[1] != n ? PowerUpCarryRing.curAm3 : PowerUpCarryRing.curAm2)
            : PowerUpCarryRing.curAm1;
    }

    /// <summary>
    /// Returns true when inventory index n is equipped in any gun slot.
    /// </summary>
    public virtual bool perCheck(int n)
    {
        return perVar[0] == n || perVar[1] == n || perVar[2] == n;
    }

    /// <summary>
    /// Converts Player stats into the whole numbers shown on the panel. Each conversion makes one
    /// stat-button step worth one displayed unit.
    /// </summary>
    public virtual void UpdateStatsPanel()
    {
        statValues[0].text = Player.maxHP.ToString();
        // For example, rangey 1.0 shows (int)(40 minus 14), which is 26.
        int num1 = (int) (Player.rangey * 40 - 14);
        statValues[1].text = num1.ToString();
        statValues[2].text = Player.damage.ToString();
        int num2;
        // Both branches use the same formula, which reduces to speed times 20 minus 67; speed 4.0
        // shows 13.
        if (Player.speed <= 6.4f)
            num2 = (int) (15 + Player.speed * 20 - 82);
        else
            num2 = (int) (15 + Player.speed * 20 - 82);
        statValues[3].text = num2.ToString();
        // For example, fireRate 0.5 shows (int)(-50 plus 51), which is 1. Lower fireRate values
        // show higher numbers.
        int num3 = (int) (Player.fireRate * -100 + 51);
        statValues[4].text = num3.ToString();
        availPoints.text = Player.points.ToString();
        // Shows lvl plus one, so an lvl of 0 appears as 1.
        characterLevel.text = (Player.lvl + 1).ToString();
    }

    /// <summary>
    /// Shows the worn armour's texture and bonuses, or the null texture with blank bonus texts when
    /// ArmourOnPlane.armSet is 0.
    /// </summary>
    public virtual void UpdateArmourDisplayPanel()
    {
        if (ArmourOnPlane.armSet == 0)
        {
            armourDisplayPanel.GetComponent<Renderer>().material.SetTexture("_MainTex", nullArmourTexture);
            foreach (TextMesh armourBonusText in armourBonusTexts)
                armourBonusText.text = string.Empty;
        }
        else
        {
            // The texture index is the colour's enum value times five, plus FlipArmour.tier, minus
            // one. If the colour casts to 2 and the tier is 3, the index is 2 times 5 plus 3 minus
            // 1, which is 12. The tier must be at least 1 for the index to stay in range.
            armourDisplayPanel.GetComponent<Renderer>().material.SetTexture("_MainTex",
                armourTextures[(int) ((int) GetArmourColour() * 5 + FlipArmour.tier - 1)]);
            float armHpA = Player.armHpA;
            // The range, speed and fire rate bonuses are divided by the stat-button step sizes
            // (0.025, 0.05 and -0.01), so they read in the same units as the stats panel; for
            // example, armRan 0.05 reads as 2. Armour and damage bonuses are shown as stored.
            float num1 = Player.armRan / 0.025f;
            float armDam = Player.armDam;
            float num2 = Player.armSp / 0.05f;
            float num3 = -Player.armFr / 0.01f;
            armourBonusTexts[0].text = RuntimeServices.op_Addition(
                RuntimeServices.op_Addition("+ ", armHpA), " ARMOUR");
            armourBonusTexts[1].text = RuntimeServices.op_Addition(
                RuntimeServices.op_Addition("+ ", num1), " RANGE");
            armourBonusTexts[2].text = RuntimeServices.op_Addition(
                RuntimeServices.op_Addition("+ ", armDam), " DAMAGE");
            armourBonusTexts[3].text = RuntimeServices.op_Addition(
                RuntimeServices.op_Addition("+ ", num2), " SPEED");
            armourBonusTexts[4].text = RuntimeServices.op_Addition(
                RuntimeServices.op_Addition("+ ", num3), " FIRE RATE");
        }
    }

    /// <summary>
    /// armSet values 1 to 5 map to Blue, Yellow, Green, Orange and Red; any other value returns
    /// default(ArmourColours).
    /// </summary>
    public virtual ArmourColours GetArmourColour()
    {
        ArmourColours armourColours = default(ArmourColours);
        switch (ArmourOnPlane.armSet)
        {
            case 1:
                armourColours = ArmourColours.Blue;
                break;
            case 2:
                armourColours = ArmourColours.Yellow;
                break;
            case 3:
                armourColours = ArmourColours.Green;
                break;
            case 4:
                armourColours = ArmourColours.Orange;
                break;
            case 5:
                armourColours = ArmourColours.Red;
                break;
        }

        return armourColours;
    }

    /// <summary>
    /// Turns off the child-0 highlight renderer of every power-up slot and every one-time slot.
    /// </summary>
    public virtual void DisableAllInventoryHighlights()
    {
        foreach (GameObject powerUpSlot in powerUpSlots)
            powerUpSlot.transform.GetChild(0).GetComponent<Renderer>().enabled = false;
        foreach (GameObject oneTimeSlot in oneTimeSlots)
            oneTimeSlot.transform.GetChild(0).GetComponent<Renderer>().enabled = false;
    }

    /// <summary>
    /// Hides every stat button, since each button's renderer serves only as its hover highlight.
    /// </summary>
    public virtual void DisableAllStatHighlights()
    {
        foreach (GameObject statButton in statButtons)
            statButton.GetComponent<Renderer>().enabled = false;
    }

    /// <summary>
    /// The screen counts as open whenever Player.levelUp is true, whether or not Show has run yet
    /// this frame.
    /// </summary>
    public virtual bool IsShowing()
    {
        return Player.levelUp;
    }

    /// <summary>
    /// Draws 128-pixel tooltips and, for crafted items, a five-by-four grid of 20-pixel ingredient
    /// icons beside the mouse. GUI coordinates start at the top left while Input.mousePosition
    /// starts at the bottom left, hence Screen.height minus y.
    /// </summary>
    public virtual void OnGUI()
    {
        if (toolTipB)
            GUI.DrawTexture(
                new Rect(Input.mousePosition.x + 10f, Screen.height - Input.mousePosition.y + 10f, 128f, 128f),
                toolTip, ScaleMode.StretchToFill, true, 10f);
        if (toolTipBOTU)
            GUI.DrawTexture(
                new Rect(Input.mousePosition.x + 10f, Screen.height - Input.mousePosition.y + 10f, 128f, 128f),
                toolTipOTU, ScaleMode.StretchToFill, true, 10f);
        // The grid is drawn only while crafted is true; it does not check toolTipB.
        if (!crafted)
            return;
        // Icons sit 24 pixels apart, starting 14 pixels from the pointer. Columns are at x plus
        // 14, 38, 62, 86 and 110, and rows at y plus 14, 38, 62 and 86, filled row by row from
        // cList[0] to cList[19]. Unfilled cList entries are 0 and draw powerUpTextures[0].
        GUI.DrawTexture(
            new Rect(Input.mousePosition.x + 14f, Screen.height - Input.mousePosition.y + 14f, 20f, 20f),
            powerUpTextures[cList[0]], ScaleMode.StretchToFill, true, 10f);
        GUI.DrawTexture(
            new Rect(Input.mousePosition.x + 38f, Screen.height - Input.mousePosition.y + 14f, 20f, 20f),
            powerUpTextures[cList[1]], ScaleMode.StretchToFill, true, 10f);
        GUI.DrawTexture(
            new Rect(Input.mousePosition.x + 62f, Screen.height - Input.mousePosition.y + 14f, 20f, 20f),
            powerUpTextures[cList[2]], ScaleMode.StretchToFill, true, 10f);
        GUI.DrawTexture(
            new Rect(Input.mousePosition.x + 86f, Screen.height - Input.mousePosition.y + 14f, 20f, 20f),
            powerUpTextures[cList[3]], ScaleMode.StretchToFill, true, 10f);
        GUI.DrawTexture(
            new Rect(Input.mousePosition.x + 110f, Screen.height - Input.mousePosition.y + 14f, 20f, 20f),
            powerUpTextures[cList[4]], ScaleMode.StretchToFill, true, 10f);
        GUI.DrawTexture(
            new Rect(Input.mousePosition.x + 14f, Screen.height - Input.mousePosition.y + 38f, 20f, 20f),
            powerUpTextures[cList[5]], ScaleMode.StretchToFill, true, 10f);
        GUI.DrawTexture(
            new Rect(Input.mousePosition.x + 38f, Screen.height - Input.mousePosition.y + 38f, 20f, 20f),
            powerUpTextures[cList[6]], ScaleMode.StretchToFill, true, 10f);
        GUI.DrawTexture(
            new Rect(Input.mousePosition.x + 62f, Screen.height - Input.mousePosition.y + 38f, 20f, 20f),
            powerUpTextures[cList[7]], ScaleMode.StretchToFill, true, 10f);
        GUI.DrawTexture(
            new Rect(Input.mousePosition.x + 86f, Screen.height - Input.mousePosition.y + 38f, 20f, 20f),
            powerUpTextures[cList[8]], ScaleMode.StretchToFill, true, 10f);
        GUI.DrawTexture(
            new Rect(Input.mousePosition.x + 110f, Screen.height - Input.mousePosition.y + 38f, 20f, 20f),
            powerUpTextures[cList[9]], ScaleMode.StretchToFill, true, 10f);
        GUI.DrawTexture(
            new Rect(Input.mousePosition.x + 14f, Screen.height - Input.mousePosition.y + 62f, 20f, 20f),
            powerUpTextures[cList[10]], ScaleMode.StretchToFill, true, 10f);
        GUI.DrawTexture(
            new Rect(Input.mousePosition.x + 38f, Screen.height - Input.mousePosition.y + 62f, 20f, 20f),
            powerUpTextures[cList[11]], ScaleMode.StretchToFill, true, 10f);
        GUI.DrawTexture(
            new Rect(Input.mousePosition.x + 62f, Screen.height - Input.mousePosition.y + 62f, 20f, 20f),
            powerUpTextures[cList[12]], ScaleMode.StretchToFill, true, 10f);
        GUI.DrawTexture(
            new Rect(Input.mousePosition.x + 86f, Screen.height - Input.mousePosition.y + 62f, 20f, 20f),
            powerUpTextures[cList[13]], ScaleMode.StretchToFill, true, 10f);
        GUI.DrawTexture(
            new Rect(Input.mousePosition.x + 110f, Screen.height - Input.mousePosition.y + 62f, 20f, 20f),
            powerUpTextures[cList[14]], ScaleMode.StretchToFill, true, 10f);
        GUI.DrawTexture(
            new Rect(Input.mousePosition.x + 14f, Screen.height - Input.mousePosition.y + 86f, 20f, 20f),
            powerUpTextures[cList[15]], ScaleMode.StretchToFill, true, 10f);
        GUI.DrawTexture(
            new Rect(Input.mousePosition.x + 38f, Screen.height - Input.mousePosition.y + 86f, 20f, 20f),
            powerUpTextures[cList[16]], ScaleMode.StretchToFill, true, 10f);
        GUI.DrawTexture(
            new Rect(Input.mousePosition.x + 62f, Screen.height - Input.mousePosition.y + 86f, 20f, 20f),
            powerUpTextures[cList[17]], ScaleMode.StretchToFill, true, 10f);
        GUI.DrawTexture(
            new Rect(Input.mousePosition.x + 86f, Screen.height - Input.mousePosition.y + 86f, 20f, 20f),
            powerUpTextures[cList[18]], ScaleMode.StretchToFill, true, 10f);
        GUI.DrawTexture(
            new Rect(Input.mousePosition.x + 110f, Screen.height - Input.mousePosition.y + 86f, 20f, 20f),
            powerUpTextures[cList[19]], ScaleMode.StretchToFill, true, 10f);
    }

    /// <summary>
    /// Compacts tempList into cList. It clears 39 entries, then writes each item id whose flag is
    /// exactly 1, in ascending order. For example, flags at 2, 6 and 37 give cList [2, 6, 37, 0,
    /// and so on].
    /// </summary>
    public virtual void plotTable()
    {
        iterator = 0;
        for (int index = 0; index < 39; ++index)
            cList[index] = 0;
        int num = 0;
        // The iterator field doubles as the loop counter and is left at 39 afterwards.
        for (; iterator < 39; ++iterator)
        {
            if (tempList[iterator] == 1)
            {
                cList[num] = iterator;
                ++num;
            }
        }
    }

    /// <summary>
    /// Disables the main camera's BloomAndLensFlares component, which must exist there. It then
    /// attaches the panels to the camera at their offsets, refreshes both panels and activates
    /// them. Update calls it on every frame while the screen is open.
    /// </summary>
    public virtual void Show()
    {
        ((BloomAndLensFlares) Camera.main.GetComponent(typeof(BloomAndLensFlares)))
            .enabled = false;
        // Parenting to the camera makes the panels move with the view. localPosition is set after
        // parenting, so the offsets are relative to the camera.
        statsPanel.transform.parent = Camera.main.transform;
        armourDisplayPanel.transform.parent = Camera.main.transform;
        inventoryPanel.transform.parent = Camera.main.transform;
        statsPanel.transform.localPosition = statsOffset;
        armourDisplayPanel.transform.localPosition = armourDisplayOffset;
        inventoryPanel.transform.localPosition = inventoryOffset;
        UpdateStatsPanel();
        UpdateArmourDisplayPanel();
        statsPanel.active = true;
        armourDisplayPanel.active = true;
        inventoryPanel.active = true;
    }

    /// <summary>
    /// Moves the panels back under this object's parent and deactivates them. It is called by
    /// Start, by Escape and on every closed frame.
    /// </summary>
    public virtual void Hide()
    {
        statsPanel.transform.parent = transform.parent.transform;
        armourDisplayPanel.transform.parent = transform.parent.transform;
        inventoryPanel.transform.parent = transform.parent.transform;
        statsPanel.active = false;
        armourDisplayPanel.active = false;
        inventoryPanel.active = false;
    }

    /// <summary>
    /// Fills tempList from the stored entries of crafted recipe num, from 0 to 18, matching the
    /// PUPCraftingStore prefixes theArr and P2theArr to P19theArr. Entries 1 to 17 go to the same
    /// tempList index, and entries 18 and 19 go to 37 and 38, so ids 18 to 36 are never listed.
    /// plotTable lists only flags equal to 1.
    /// </summary>
    public virtual void getContents(int num)
    {
        // Index 0 is neither cleared nor written here. A num outside 0 to 18 leaves every cleared
        // flag at 0.
        for (int index = 1; index <= 38; ++index)
            tempList[index] = 0;
        switch (num)
        {
            // Each conditional yields the stored value unchanged, zero included, so the copy is
            // direct.
            case 0:
                tempList[1] = PUPCraftingStore.theArr1 != 0 ? PUPCraftingStore.theArr1 : 0;
                tempList[2] = PUPCraftingStore.theArr2 != 0 ? PUPCraftingStore.theArr2 : 0;
                tempList[3] = PUPCraftingStore.theArr3 != 0 ? PUPCraftingStore.theArr3 : 0;
                tempList[4] = PUPCraftingStore.theArr4 != 0 ? PUPCraftingStore.theArr4 : 0;
                tempList[5] = PUPCraftingStore.theArr5 != 0 ? PUPCraftingStore.theArr5 : 0;
                tempList[6] = PUPCraftingStore.theArr6 != 0 ? PUPCraftingStore.theArr6 : 0;
                tempList[7] = PUPCraftingStore.theArr7 != 0 ? PUPCraftingStore.theArr7 : 0;
                tempList[8] = PUPCraftingStore.theArr8 != 0 ? PUPCraftingStore.theArr8 : 0;
                tempList[9] = PUPCraftingStore.theArr9 != 0 ? PUPCraftingStore.theArr9 : 0;
                tempList[10] = PUPCraftingStore.theArr10 != 0 ? PUPCraftingStore.theArr10 : 0;
                tempList[11] = PUPCraftingStore.theArr11 != 0 ? PUPCraftingStore.theArr11 : 0;
                tempList[12] = PUPCraftingStore.theArr12 != 0 ? PUPCraftingStore.theArr12 : 0;
                tempList[13] = PUPCraftingStore.theArr13 != 0 ? PUPCraftingStore.theArr13 : 0;
                tempList[14] = PUPCraftingStore.theArr14 != 0 ? PUPCraftingStore.theArr14 : 0;
                tempList[15] = PUPCraftingStore.theArr15 != 0 ? PUPCraftingStore.theArr15 : 0;
                tempList[16] = PUPCraftingStore.theArr16 != 0 ? PUPCraftingStore.theArr16 : 0;
                tempList[17] = PUPCraftingStore.theArr17 != 0 ? PUPCraftingStore.theArr17 : 0;
                // Entries 18 and 19 skip past the crafted id range to ids 37 and 38.
                tempList[37] = PUPCraftingStore.theArr18 != 0 ? PUPCraftingStore.theArr18 : 0;
                tempList[38] = PUPCraftingStore.theArr19 != 0 ? PUPCraftingStore.theArr19 : 0;
                break;
            // The remaining cases repeat the same layout with the next prefix, P2 through P19.
            case 1:
                tempList[1] = PUPCraftingStore.P2theArr1 != 0 ? PUPCraftingStore.P2theArr1 : 0;
                tempList[2] = PUPCraftingStore.P2theArr2 != 0 ? PUPCraftingStore.P2theArr2 : 0;
                tempList[3] = PUPCraftingStore.P2theArr3 != 0 ? PUPCraftingStore.P2theArr3 : 0;
                tempList[4] = PUPCraftingStore.P2theArr4 != 0 ? PUPCraftingStore.P2theArr4 : 0;
                tempList[5] = PUPCraftingStore.P2theArr5 != 0 ? PUPCraftingStore.P2theArr5 : 0;
                tempList[6] = PUPCraftingStore.P2theArr6 != 0 ? PUPCraftingStore.P2theArr6 : 0;
                tempList[7] = PUPCraftingStore.P2theArr7 != 0 ? PUPCraftingStore.P2theArr7 : 0;
                tempList[8] = PUPCraftingStore.P2theArr8 != 0 ? PUPCraftingStore.P2theArr8 : 0;
                tempList[9] = PUPCraftingStore.P2theArr9 != 0 ? PUPCraftingStore.P2theArr9 : 0;
                tempList[10] = PUPCraftingStore.P2theArr10 != 0 ? PUPCraftingStore.P2theArr10 : 0;
                tempList[11] = PUPCraftingStore.P2theArr11 != 0 ? PUPCraftingStore.P2theArr11 : 0;
                tempList[12] = PUPCraftingStore.P2theArr12 != 0 ? PUPCraftingStore.P2theArr12 : 0;
                tempList[13] = PUPCraftingStore.P2theArr13 != 0 ? PUPCraftingStore.P2theArr13 : 0;
                tempList[14] = PUPCraftingStore.P2theArr14 != 0 ? PUPCraftingStore.P2theArr14 : 0;
                tempList[15] = PUPCraftingStore.P2theArr15 != 0 ? PUPCraftingStore.P2theArr15 : 0;
                tempList[16] = PUPCraftingStore.P2theArr16 != 0 ? PUPCraftingStore.P2theArr16 : 0;
                tempList[17] = PUPCraftingStore.P2theArr17 != 0 ? PUPCraftingStore.P2theArr17 : 0;
                tempList[37] = PUPCraftingStore.P2theArr18 != 0 ? PUPCraftingStore.P2theArr18 : 0;
                tempList[38] = PUPCraftingStore.P2theArr19 != 0 ? PUPCraftingStore.P2theArr19 : 0;
                break;
            case 2:
                tempList[1] = PUPCraftingStore.P3theArr1 != 0 ? PUPCraftingStore.P3theArr1 : 0;
                tempList[2] = PUPCraftingStore.P3theArr2 != 0 ? PUPCraftingStore.P3theArr2 : 0;
                tempList[3] = PUPCraftingStore.P3theArr3 != 0 ? PUPCraftingStore.P3theArr3 : 0;
                tempList[4] = PUPCraftingStore.P3theArr4 != 0 ? PUPCraftingStore.P3theArr4 : 0;
                tempList[5] = PUPCraftingStore.P3theArr5 != 0 ? PUPCraftingStore.P3theArr5 : 0;
                tempList[6] = PUPCraftingStore.P3theArr6 != 0 ? PUPCraftingStore.P3theArr6 : 0;
                tempList[7] = PUPCraftingStore.P3theArr7 != 0 ? PUPCraftingStore.P3theArr7 : 0;
                tempList[8] = PUPCraftingStore.P3theArr8 != 0 ? PUPCraftingStore.P3theArr8 : 0;
                tempList[9] = PUPCraftingStore.P3theArr9 != 0 ? PUPCraftingStore.P3theArr9 : 0;
                tempList[10] = PUPCraftingStore.P3theArr10 != 0 ? PUPCraftingStore.P3theArr10 : 0;
                tempList[11] = PUPCraftingStore.P3theArr11 != 0 ? PUPCraftingStore.P3theArr11 : 0;
                tempList[12] = PUPCraftingStore.P3theArr12 != 0 ? PUPCraftingStore.P3theArr12 : 0;
                tempList[13] = PUPCraftingStore.P3theArr13 != 0 ? PUPCraftingStore.P3theArr13 : 0;
                tempList[14] = PUPCraftingStore.P3theArr14 != 0 ? PUPCraftingStore.P3theArr14 : 0;
                tempList[15] = PUPCraftingStore.P3theArr15 != 0 ? PUPCraftingStore.P3theArr15 : 0;
                tempList[16] = PUPCraftingStore.P3theArr16 != 0 ? PUPCraftingStore.P3theArr16 : 0;
                tempList[17] = PUPCraftingStore.P3theArr17 != 0 ? PUPCraftingStore.P3theArr17 : 0;
                tempList[37] = PUPCraftingStore.P3theArr18 != 0 ? PUPCraftingStore.P3theArr18 : 0;
                tempList[38] = PUPCraftingStore.P3theArr19 != 0 ? PUPCraftingStore.P3theArr19 : 0;
                break;
            case 3:
                tempList[1] = PUPCraftingStore.P4theArr1 != 0 ? PUPCraftingStore.P4theArr1 : 0;
                tempList[2] = PUPCraftingStore.P4theArr2 != 0 ? PUPCraftingStore.P4theArr2 : 0;
                tempList[3] = PUPCraftingStore.P4theArr3 != 0 ? PUPCraftingStore.P4theArr3 : 0;
                tempList[4] = PUPCraftingStore.P4theArr4 != 0 ? PUPCraftingStore.P4theArr4 : 0;
                tempList[5] = PUPCraftingStore.P4theArr5 != 0 ? PUPCraftingStore.P4theArr5 : 0;
                tempList[6] = PUPCraftingStore.P4theArr6 != 0 ? PUPCraftingStore.P4theArr6 : 0;
                tempList[7] = PUPCraftingStore.P4theArr7 != 0 ? PUPCraftingStore.P4theArr7 : 0;
                tempList[8] = PUPCraftingStore.P4theArr8 != 0 ? PUPCraftingStore.P4theArr8 : 0;
                tempList[9] = PUPCraftingStore.P4theArr9 != 0 ? PUPCraftingStore.P4theArr9 : 0;
                tempList[10] = PUPCraftingStore.P4theArr10 != 0 ? PUPCraftingStore.P4theArr10 : 0;
                tempList[11] = PUPCraftingStore.P4theArr11 != 0 ? PUPCraftingStore.P4theArr11 : 0;
                tempList[12] = PUPCraftingStore.P4theArr12 != 0 ? PUPCraftingStore.P4theArr12 : 0;
                tempList[13] = PUPCraftingStore.P4theArr13 != 0 ? PUPCraftingStore.P4theArr13 : 0;
                tempList[14] = PUPCraftingStore.P4theArr14 != 0 ? PUPCraftingStore.P4theArr14 : 0;
                tempList[15] = PUPCraftingStore.P4theArr15 != 0 ? PUPCraftingStore.P4theArr15 : 0;
                tempList[16] = PUPCraftingStore.P4theArr16 != 0 ? PUPCraftingStore.P4theArr16 : 0;
                tempList[17] = PUPCraftingStore.P4theArr17 != 0 ? PUPCraftingStore.P4theArr17 : 0;
                tempList[37] = PUPCraftingStore.P4theArr18 != 0 ? PUPCraftingStore.P4theArr18 : 0;
                tempList[38] = PUPCraftingStore.P4theArr19 != 0 ? PUPCraftingStore.P4theArr19 : 0;
                break;
            case 4:
                tempList[1] = PUPCraftingStore.P5theArr1 != 0 ? PUPCraftingStore.P5theArr1 : 0;
                tempList[2] = PUPCraftingStore.P5theArr2 != 0 ? PUPCraftingStore.P5theArr2 : 0;
                tempList[3] = PUPCraftingStore.P5theArr3 != 0 ? PUPCraftingStore.P5theArr3 : 0;
                tempList[4] = PUPCraftingStore.P5theArr4 != 0 ? PUPCraftingStore.P5theArr4 : 0;
                tempList[5] = PUPCraftingStore.P5theArr5 != 0 ? PUPCraftingStore.P5theArr5 : 0;
                tempList[6] = PUPCraftingStore.P5theArr6 != 0 ? PUPCraftingStore.P5theArr6 : 0;
                tempList[7] = PUPCraftingStore.P5theArr7 != 0 ? PUPCraftingStore.P5theArr7 : 0;
                tempList[8] = PUPCraftingStore.P5theArr8 != 0 ? PUPCraftingStore.P5theArr8 : 0;
                tempList[9] = PUPCraftingStore.P5theArr9 != 0 ? PUPCraftingStore.P5theArr9 : 0;
                tempList[10] = PUPCraftingStore.P5theArr10 != 0 ? PUPCraftingStore.P5theArr10 : 0;
                tempList[11] = PUPCraftingStore.P5theArr11 != 0 ? PUPCraftingStore.P5theArr11 : 0;
                tempList[12] = PUPCraftingStore.P5theArr12 != 0 ? PUPCraftingStore.P5theArr12 : 0;
                tempList[13] = PUPCraftingStore.P5theArr13 != 0 ? PUPCraftingStore.P5theArr13 : 0;
                tempList[14] = PUPCraftingStore.P5theArr14 != 0 ? PUPCraftingStore.P5theArr14 : 0;
                tempList[15] = PUPCraftingStore.P5theArr15 != 0 ? PUPCraftingStore.P5theArr15 : 0;
                tempList[16] = PUPCraftingStore.P5theArr16 != 0 ? PUPCraftingStore.P5theArr16 : 0;
                tempList[17] = PUPCraftingStore.P5theArr17 != 0 ? PUPCraftingStore.P5theArr17 : 0;
                tempList[37] = PUPCraftingStore.P5theArr18 != 0 ? PUPCraftingStore.P5theArr18 : 0;
                tempList[38] = PUPCraftingStore.P5theArr19 != 0 ? PUPCraftingStore.P5theArr19 : 0;
                break;
            case 5:
                tempList[1] = PUPCraftingStore.P6theArr1 != 0 ? PUPCraftingStore.P6theArr1 : 0;
                tempList[2] = PUPCraftingStore.P6theArr2 != 0 ? PUPCraftingStore.P6theArr2 : 0;
                tempList[3] = PUPCraftingStore.P6theArr3 != 0 ? PUPCraftingStore.P6theArr3 : 0;
                tempList[4] = PUPCraftingStore.P6theArr4 != 0 ? PUPCraftingStore.P6theArr4 : 0;
                tempList[5] = PUPCraftingStore.P6theArr5 != 0 ? PUPCraftingStore.P6theArr5 : 0;
                tempList[6] = PUPCraftingStore.P6theArr6 != 0 ? PUPCraftingStore.P6theArr6 : 0;
                tempList[7] = PUPCraftingStore.P6theArr7 != 0 ? PUPCraftingStore.P6theArr7 : 0;
                tempList[8] = PUPCraftingStore.P6theArr8 != 0 ? PUPCraftingStore.P6theArr8 : 0;
                tempList[9] = PUPCraftingStore.P6theArr9 != 0 ? PUPCraftingStore.P6theArr9 : 0;
                tempList[10] = PUPCraftingStore.P6theArr10 != 0 ? PUPCraftingStore.P6theArr10 : 0;
                tempList[11] = PUPCraftingStore.P6theArr11 != 0 ? PUPCraftingStore.P6theArr11 : 0;
                tempList[12] = PUPCraftingStore.P6theArr12 != 0 ? PUPCraftingStore.P6theArr12 : 0;
                tempList[13] = PUPCraftingStore.P6theArr13 != 0 ? PUPCraftingStore.P6theArr13 : 0;
                tempList[14] = PUPCraftingStore.P6theArr14 != 0 ? PUPCraftingStore.P6theArr14 : 0;
                tempList[15] = PUPCraftingStore.P6theArr15 != 0 ? PUPCraftingStore.P6theArr15 : 0;
                tempList[16] = PUPCraftingStore.P6theArr16 != 0 ? PUPCraftingStore.P6theArr16 : 0;
                tempList[17] = PUPCraftingStore.P6theArr17 != 0 ? PUPCraftingStore.P6theArr17 : 0;
                tempList[37] = PUPCraftingStore.P6theArr18 != 0 ? PUPCraftingStore.P6theArr18 : 0;
                tempList[38] = PUPCraftingStore.P6theArr19 != 0 ? PUPCraftingStore.P6theArr19 : 0;
                break;
            case 6:
                tempList[1] = PUPCraftingStore.P7theArr1 != 0 ? PUPCraftingStore.P7theArr1 : 0;
                tempList[2] = PUPCraftingStore.P7theArr2 != 0 ? PUPCraftingStore.P7theArr2 : 0;
                tempList[3] = PUPCraftingStore.P7theArr3 != 0 ? PUPCraftingStore.P7theArr3 : 0;
                tempList[4] = PUPCraftingStore.P7theArr4 != 0 ? PUPCraftingStore.P7theArr4 : 0;
                tempList[5] = PUPCraftingStore.P7theArr5 != 0 ? PUPCraftingStore.P7theArr5 : 0;
                tempList[6] = PUPCraftingStore.P7theArr6 != 0 ? PUPCraftingStore.P7theArr6 : 0;
                tempList[7] = PUPCraftingStore.P7theArr7 != 0 ? PUPCraftingStore.P7theArr7 : 0;
                tempList[8] = PUPCraftingStore.P7theArr8 != 0 ? PUPCraftingStore.P7theArr8 : 0;
                tempList[9] = PUPCraftingStore.P7theArr9 != 0 ? PUPCraftingStore.P7theArr9 : 0;
                tempList[10] = PUPCraftingStore.P7theArr10 != 0 ? PUPCraftingStore.P7theArr10 : 0;
                tempList[11] = PUPCraftingStore.P7theArr11 != 0 ? PUPCraftingStore.P7theArr11 : 0;
                tempList[12] = PUPCraftingStore.P7theArr12 != 0 ? PUPCraftingStore.P7theArr12 : 0;
                tempList[13] = PUPCraftingStore.P7theArr13 != 0 ? PUPCraftingStore.P7theArr13 : 0;
                tempList[14] = PUPCraftingStore.P7theArr14 != 0 ? PUPCraftingStore.P7theArr14 : 0;
                tempList[15] = PUPCraftingStore.P7theArr15 != 0 ? PUPCraftingStore.P7theArr15 : 0;
                tempList[16] = PUPCraftingStore.P7theArr16 != 0 ? PUPCraftingStore.P7theArr16 : 0;
                tempList[17] = PUPCraftingStore.P7theArr17 != 0 ? PUPCraftingStore.P7theArr17 : 0;
                tempList[37] = PUPCraftingStore.P7theArr18 != 0 ? PUPCraftingStore.P7theArr18 : 0;
                tempList[38] = PUPCraftingStore.P7theArr19 != 0 ? PUPCraftingStore.P7theArr19 : 0;
                break;
            case 7:
                tempList[1] = PUPCraftingStore.P8theArr1 != 0 ? PUPCraftingStore.P8theArr1 : 0;
                tempList[2] = PUPCraftingStore.P8theArr2 != 0 ? PUPCraftingStore.P8theArr2 : 0;
                tempList[3] = PUPCraftingStore.P8theArr3 != 0 ? PUPCraftingStore.P8theArr3 : 0;
                tempList[4] = PUPCraftingStore.P8theArr4 != 0 ? PUPCraftingStore.P8theArr4 : 0;
                tempList[5] = PUPCraftingStore.P8theArr5 != 0 ? PUPCraftingStore.P8theArr5 : 0;
                tempList[6] = PUPCraftingStore.P8theArr6 != 0 ? PUPCraftingStore.P8theArr6 : 0;
                tempList[7] = PUPCraftingStore.P8theArr7 != 0 ? PUPCraftingStore.P8theArr7 : 0;
                tempList[8] = PUPCraftingStore.P8theArr8 != 0 ? PUPCraftingStore.P8theArr8 : 0;
                tempList[9] = PUPCraftingStore.P8theArr9 != 0 ? PUPCraftingStore.P8theArr9 : 0;
                tempList[10] = PUPCraftingStore.P8theArr10 != 0 ? PUPCraftingStore.P8theArr10 : 0;
                tempList[11] = PUPCraftingStore.P8theArr11 != 0 ? PUPCraftingStore.P8theArr11 : 0;
                tempList[12] = PUPCraftingStore.P8theArr12 != 0 ? PUPCraftingStore.P8theArr12 : 0;
                tempList[13] = PUPCraftingStore.P8theArr13 != 0 ? PUPCraftingStore.P8theArr13 : 0;
                tempList[14] = PUPCraftingStore.P8theArr14 != 0 ? PUPCraftingStore.P8theArr14 : 0;
                tempList[15] = PUPCraftingStore.P8theArr15 != 0 ? PUPCraftingStore.P8theArr15 : 0;
                tempList[16] = PUPCraftingStore.P8theArr16 != 0 ? PUPCraftingStore.P8theArr16 : 0;
                tempList[17] = PUPCraftingStore.P8theArr17 != 0 ? PUPCraftingStore.P8theArr17 : 0;
                tempList[37] = PUPCraftingStore.P8theArr18 != 0 ? PUPCraftingStore.P8theArr18 : 0;
                tempList[38] = PUPCraftingStore.P8theArr19 != 0 ? PUPCraftingStore.P8theArr19 : 0;
                break;
            case 8:
                tempList[1] = PUPCraftingStore.P9theArr1 != 0 ? PUPCraftingStore.P9theArr1 : 0;
                tempList[2] = PUPCraftingStore.P9theArr2 != 0 ? PUPCraftingStore.P9theArr2 : 0;
                tempList[3] = PUPCraftingStore.P9theArr3 != 0 ? PUPCraftingStore.P9theArr3 : 0;
                tempList[4] = PUPCraftingStore.P9theArr4 != 0 ? PUPCraftingStore.P9theArr4 : 0;
                tempList[5] = PUPCraftingStore.P9theArr5 != 0 ? PUPCraftingStore.P9theArr5 : 0;
                tempList[6] = PUPCraftingStore.P9theArr6 != 0 ? PUPCraftingStore.P9theArr6 : 0;
                tempList[7] = PUPCraftingStore.P9theArr7 != 0 ? PUPCraftingStore.P9theArr7 : 0;
                tempList[8] = PUPCraftingStore.P9theArr8 != 0 ? PUPCraftingStore.P9theArr8 : 0;
                tempList[9] = PUPCraftingStore.P9theArr9 != 0 ? PUPCraftingStore.P9theArr9 : 0;
                tempList[10] = PUPCraftingStore.P9theArr10 != 0 ? PUPCraftingStore.P9theArr10 : 0;
                tempList[11] = PUPCraftingStore.P9theArr11 != 0 ? PUPCraftingStore.P9theArr11 : 0;
                tempList[12] = PUPCraftingStore.P9theArr12 != 0 ? PUPCraftingStore.P9theArr12 : 0;
                tempList[13] = PUPCraftingStore.P9theArr13 != 0 ? PUPCraftingStore.P9theArr13 : 0;
                tempList[14] = PUPCraftingStore.P9theArr14 != 0 ? PUPCraftingStore.P9theArr14 : 0;
                tempList[15] = PUPCraftingStore.P9theArr15 != 0 ? PUPCraftingStore.P9theArr15 : 0;
                tempList[16] = PUPCraftingStore.P9theArr16 != 0 ? PUPCraftingStore.P9theArr16 : 0;
                tempList[17] = PUPCraftingStore.P9theArr17 != 0 ? PUPCraftingStore.P9theArr17 : 0;
                tempList[37] = PUPCraftingStore.P9theArr18 != 0 ? PUPCraftingStore.P9theArr18 : 0;
                tempList[38] = PUPCraftingStore.P9theArr19 != 0 ? PUPCraftingStore.P9theArr19 : 0;
                break;
            case 9:
                tempList[1] = PUPCraftingStore.P10theArr1 != 0 ? PUPCraftingStore.P10theArr1 : 0;
                tempList[2] = PUPCraftingStore.P10theArr2 != 0 ? PUPCraftingStore.P10theArr2 : 0;
                tempList[3] = PUPCraftingStore.P10theArr3 != 0 ? PUPCraftingStore.P10theArr3 : 0;
                tempList[4] = PUPCraftingStore.P10theArr4 != 0 ? PUPCraftingStore.P10theArr4 : 0;
                tempList[5] = PUPCraftingStore.P10theArr5 != 0 ? PUPCraftingStore.P10theArr5 : 0;
                tempList[6] = PUPCraftingStore.P10theArr6 != 0 ? PUPCraftingStore.P10theArr6 : 0;
                tempList[7] = PUPCraftingStore.P10theArr7 != 0 ? PUPCraftingStore.P10theArr7 : 0;
                tempList[8] = PUPCraftingStore.P10theArr8 != 0 ? PUPCraftingStore.P10theArr8 : 0;
                tempList[9] = PUPCraftingStore.P10theArr9 != 0 ? PUPCraftingStore.P10theArr9 : 0;
                tempList[10] = PUPCraftingStore.P10theArr10 != 0 ? PUPCraftingStore.P10theArr10 : 0;
                tempList[11] = PUPCraftingStore.P10theArr11 != 0 ? PUPCraftingStore.P10theArr11 : 0;
                tempList[12] = PUPCraftingStore.P10theArr12 != 0 ? PUPCraftingStore.P10theArr12 : 0;
                tempList[13] = PUPCraftingStore.P10theArr13 != 0 ? PUPCraftingStore.P10theArr13 : 0;
                tempList[14] = PUPCraftingStore.P10theArr14 != 0 ? PUPCraftingStore.P10theArr14 : 0;
                tempList[15] = PUPCraftingStore.P10theArr15 != 0 ? PUPCraftingStore.P10theArr15 : 0;
                tempList[16] = PUPCraftingStore.P10theArr16 != 0 ? PUPCraftingStore.P10theArr16 : 0;
                tempList[17] = PUPCraftingStore.P10theArr17 != 0 ? PUPCraftingStore.P10theArr17 : 0;
                tempList[37] = PUPCraftingStore.P10theArr18 != 0 ? PUPCraftingStore.P10theArr18 : 0;
                tempList[38] = PUPCraftingStore.P10theArr19 != 0 ? PUPCraftingStore.P10theArr19 : 0;
                break;
            case 10:
                tempList[1] = PUPCraftingStore.P11theArr1 != 0 ? PUPCraftingStore.P11theArr1 : 0;
                tempList[2] = PUPCraftingStore.P11theArr2 != 0 ? PUPCraftingStore.P11theArr2 : 0;
                tempList[3] = PUPCraftingStore.P11theArr3 != 0 ? PUPCraftingStore.P11theArr3 : 0;
                tempList[4] = PUPCraftingStore.P11theArr4 != 0 ? PUPCraftingStore.P11theArr4 : 0;
                tempList[5] = PUPCraftingStore.P11theArr5 != 0 ? PUPCraftingStore.P11theArr5 : 0;
                tempList[6] = PUPCraftingStore.P11theArr6 != 0 ? PUPCraftingStore.P11theArr6 : 0;
                tempList[7] = PUPCraftingStore.P11theArr7 != 0 ? PUPCraftingStore.P11theArr7 : 0;
                tempList[8] = PUPCraftingStore.P11theArr8 != 0 ? PUPCraftingStore.P11theArr8 : 0;
                tempList[9] = PUPCraftingStore.P11theArr9 != 0 ? PUPCraftingStore.P11theArr9 : 0;
                tempList[10] = PUPCraftingStore.P11theArr10 != 0 ? PUPCraftingStore.P11theArr10 : 0;
                tempList[11] = PUPCraftingStore.P11theArr11 != 0 ? PUPCraftingStore.P11theArr11 : 0;
                tempList[12] = PUPCraftingStore.P11theArr12 != 0 ? PUPCraftingStore.P11theArr12 : 0;
                tempList[13] = PUPCraftingStore.P11theArr13 != 0 ? PUPCraftingStore.P11theArr13 : 0;
                tempList[14] = PUPCraftingStore.P11theArr14 != 0 ? PUPCraftingStore.P11theArr14 : 0;
                tempList[15] = PUPCraftingStore.P11theArr15 != 0 ? PUPCraftingStore.P11theArr15 : 0;
                tempList[16] = PUPCraftingStore.P11theArr16 != 0 ? PUPCraftingStore.P11theArr16 : 0;
                tempList[17] = PUPCraftingStore.P11theArr17 != 0 ? PUPCraftingStore.P11theArr17 : 0;
                tempList[37] = PUPCraftingStore.P11theArr18 != 0 ? PUPCraftingStore.P11theArr18 : 0;
                tempList[38] = PUPCraftingStore.P11theArr19 != 0 ? PUPCraftingStore.P11theArr19 : 0;
                break;
            case 11:
                tempList[1] = PUPCraftingStore.P12theArr1 != 0 ? PUPCraftingStore.P12theArr1 : 0;
                tempList[2] = PUPCraftingStore.P12theArr2 != 0 ? PUPCraftingStore.P12theArr2 : 0;
                tempList[3] = PUPCraftingStore.P12theArr3 != 0 ? PUPCraftingStore.P12theArr3 : 0;
                tempList[4] = PUPCraftingStore.P12theArr4 != 0 ? PUPCraftingStore.P12theArr4 : 0;
                tempList[5] = PUPCraftingStore.P12theArr5 != 0 ? PUPCraftingStore.P12theArr5 : 0;
                tempList[6] = PUPCraftingStore.P12theArr6 != 0 ? PUPCraftingStore.P12theArr6 : 0;
                tempList[7] = PUPCraftingStore.P12theArr7 != 0 ? PUPCraftingStore.P12theArr7 : 0;
                tempList[8] = PUPCraftingStore.P12theArr8 != 0 ? PUPCraftingStore.P12theArr8 : 0;
                tempList[9] = PUPCraftingStore.P12theArr9 != 0 ? PUPCraftingStore.P12theArr9 : 0;
                tempList[10] = PUPCraftingStore.P12theArr10 != 0 ? PUPCraftingStore.P12theArr10 : 0;
                tempList[11] = PUPCraftingStore.P12theArr11 != 0 ? PUPCraftingStore.P12theArr11 : 0;
                tempList[12] = PUPCraftingStore.P12theArr12 != 0 ? PUPCraftingStore.P12theArr12 : 0;
                tempList[13] = PUPCraftingStore.P12theArr13 != 0 ? PUPCraftingStore.P12theArr13 : 0;
                tempList[14] = PUPCraftingStore.P12theArr14 != 0 ? PUPCraftingStore.P12theArr14 : 0;
                tempList[15] = PUPCraftingStore.P12theArr15 != 0 ? PUPCraftingStore.P12theArr15 : 0;
                tempList[16] = PUPCraftingStore.P12theArr16 != 0 ? PUPCraftingStore.P12theArr16 : 0;
                tempList[17] = PUPCraftingStore.P12theArr17 != 0 ? PUPCraftingStore.P12theArr17 : 0;
                tempList[37] = PUPCraftingStore.P12theArr18 != 0 ? PUPCraftingStore.P12theArr18 : 0;
                tempList[38] = PUPCraftingStore.P12theArr19 != 0 ? PUPCraftingStore.P12theArr19 : 0;
                break;
            case 12:
                tempList[1] = PUPCraftingStore.P13theArr1 != 0 ? PUPCraftingStore.P13theArr1 : 0;
                tempList[2] = PUPCraftingStore.P13theArr2 != 0 ? PUPCraftingStore.P13theArr2 : 0;
                tempList[3] = PUPCraftingStore.P13theArr3 != 0 ? PUPCraftingStore.P13theArr3 : 0;
                tempList[4] = PUPCraftingStore.P13theArr4 != 0 ? PUPCraftingStore.P13theArr4 : 0;
                tempList[5] = PUPCraftingStore.P13theArr5 != 0 ? PUPCraftingStore.P13theArr5 : 0;
                tempList[6] = PUPCraftingStore.P13theArr6 != 0 ? PUPCraftingStore.P13theArr6 : 0;
                tempList[7] = PUPCraftingStore.P13theArr7 != 0 ? PUPCraftingStore.P13theArr7 : 0;
                tempList[8] = PUPCraftingStore.P13theArr8 != 0 ? PUPCraftingStore.P13theArr8 : 0;
                tempList[9] = PUPCraftingStore.P13theArr9 != 0 ? PUPCraftingStore.P13theArr9 : 0;
                tempList[10] = PUPCraftingStore.P13theArr10 != 0 ? PUPCraftingStore.P13theArr10 : 0;
                tempList[11] = PUPCraftingStore.P13theArr11 != 0 ? PUPCraftingStore.P13theArr11 : 0;
                tempList[12] = PUPCraftingStore.P13theArr12 != 0 ? PUPCraftingStore.P13theArr12 : 0;
                tempList[13] = PUPCraftingStore.P13theArr13 != 0 ? PUPCraftingStore.P13theArr13 : 0;
                tempList[14] = PUPCraftingStore.P13theArr14 != 0 ? PUPCraftingStore.P13theArr14 : 0;
                tempList[15] = PUPCraftingStore.P13theArr15 != 0 ? PUPCraftingStore.P13theArr15 : 0;
                tempList[16] = PUPCraftingStore.P13theArr16 != 0 ? PUPCraftingStore.P13theArr16 : 0;
                tempList[17] = PUPCraftingStore.P13theArr17 != 0 ? PUPCraftingStore.P13theArr17 : 0;
                tempList[37] = PUPCraftingStore.P13theArr18 != 0 ? PUPCraftingStore.P13theArr18 : 0;
                tempList[38] = PUPCraftingStore.P13theArr19 != 0 ? PUPCraftingStore.P13theArr19 : 0;
                break;
            case 13:
                tempList[1] = PUPCraftingStore.P14theArr1 != 0 ? PUPCraftingStore.P14theArr1 : 0;
                tempList[2] = PUPCraftingStore.P14theArr2 != 0 ? PUPCraftingStore.P14theArr2 : 0;
                tempList[3] = PUPCraftingStore.P14theArr3 != 0 ? PUPCraftingStore.P14theArr3 : 0;
                tempList[4] = PUPCraftingStore.P14theArr4 != 0 ? PUPCraftingStore.P14theArr4 : 0;
                tempList[5] = PUPCraftingStore.P14theArr5 != 0 ? PUPCraftingStore.P14theArr5 : 0;
                tempList[6] = PUPCraftingStore.P14theArr6 != 0 ? PUPCraftingStore.P14theArr6 : 0;
                tempList[7] = PUPCraftingStore.P14theArr7 != 0 ? PUPCraftingStore.P14theArr7 : 0;
                tempList[8] = PUPCraftingStore.P14theArr8 != 0 ? PUPCraftingStore.P14theArr8 : 0;
                tempList[9] = PUPCraftingStore.P14theArr9 != 0 ? PUPCraftingStore.P14theArr9 : 0;
                tempList[10] = PUPCraftingStore.P14theArr10 != 0 ? PUPCraftingStore.P14theArr10 : 0;
                tempList[11] = PUPCraftingStore.P14theArr11 != 0 ? PUPCraftingStore.P14theArr11 : 0;
                tempList[12] = PUPCraftingStore.P14theArr12 != 0 ? PUPCraftingStore.P14theArr12 : 0;
                tempList[13] = PUPCraftingStore.P14theArr13 != 0 ? PUPCraftingStore.P14theArr13 : 0;
                tempList[14] = PUPCraftingStore.P14theArr14 != 0 ? PUPCraftingStore.P14theArr14 : 0;
                tempList[15] = PUPCraftingStore.P14theArr15 != 0 ? PUPCraftingStore.P14theArr15 : 0;
                tempList[16] = PUPCraftingStore.P14theArr16 != 0 ? PUPCraftingStore.P14theArr16 : 0;
                tempList[17] = PUPCraftingStore.P14theArr17 != 0 ? PUPCraftingStore.P14theArr17 : 0;
                tempList[37] = PUPCraftingStore.P14theArr18 != 0 ? PUPCraftingStore.P14theArr18 : 0;
                tempList[38] = PUPCraftingStore.P14theArr19 != 0 ? PUPCraftingStore.P14theArr19 : 0;
                break;
            case 14:
                tempList[1] = PUPCraftingStore.P15theArr1 != 0 ? PUPCraftingStore.P15theArr1 : 0;
                tempList[2] = PUPCraftingStore.P15theArr2 != 0 ? PUPCraftingStore.P15theArr2 : 0;
                tempList[3] = PUPCraftingStore.P15theArr3 != 0 ? PUPCraftingStore.P15theArr3 : 0;
                tempList[4] = PUPCraftingStore.P15theArr4 != 0 ? PUPCraftingStore.P15theArr4 : 0;
                tempList[5] = PUPCraftingStore.P15theArr5 != 0 ? PUPCraftingStore.P15theArr5 : 0;
                tempList[6] = PUPCraftingStore.P15theArr6 != 0 ? PUPCraftingStore.P15theArr6 : 0;
                tempList[7] = PUPCraftingStore.P15theArr7 != 0 ? PUPCraftingStore.P15theArr7 : 0;
                tempList[8] = PUPCraftingStore.P15theArr8 != 0 ? PUPCraftingStore.P15theArr8 : 0;
                tempList[9] = PUPCraftingStore.P15theArr9 != 0 ? PUPCraftingStore.P15theArr9 : 0;
                tempList[10] = PUPCraftingStore.P15theArr10 != 0 ? PUPCraftingStore.P15theArr10 : 0;
                tempList[11] = PUPCraftingStore.P15theArr11 != 0 ? PUPCraftingStore.P15theArr11 : 0;
                tempList[12] = PUPCraftingStore.P15theArr12 != 0 ? PUPCraftingStore.P15theArr12 : 0;
                tempList[13] = PUPCraftingStore.P15theArr13 != 0 ? PUPCraftingStore.P15theArr13 : 0;
                tempList[14] = PUPCraftingStore.P15theArr14 != 0 ? PUPCraftingStore.P15theArr14 : 0;
                tempList[15] = PUPCraftingStore.P15theArr15 != 0 ? PUPCraftingStore.P15theArr15 : 0;
                tempList[16] = PUPCraftingStore.P15theArr16 != 0 ? PUPCraftingStore.P15theArr16 : 0;
                tempList[17] = PUPCraftingStore.P15theArr17 != 0 ? PUPCraftingStore.P15theArr17 : 0;
                tempList[37] = PUPCraftingStore.P15theArr18 != 0 ? PUPCraftingStore.P15theArr18 : 0;
                tempList[38] = PUPCraftingStore.P15theArr19 != 0 ? PUPCraftingStore.P15theArr19 : 0;
                break;
            case 15:
                tempList[1] = PUPCraftingStore.P16theArr1 != 0 ? PUPCraftingStore.P16theArr1 : 0;
                tempList[2] = PUPCraftingStore.P16theArr2 != 0 ? PUPCraftingStore.P16theArr2 : 0;
                tempList[3] = PUPCraftingStore.P16theArr3 != 0 ? PUPCraftingStore.P16theArr3 : 0;
                tempList[4] = PUPCraftingStore.P16theArr4 != 0 ? PUPCraftingStore.P16theArr4 : 0;
                tempList[5] = PUPCraftingStore.P16theArr5 != 0 ? PUPCraftingStore.P16theArr5 : 0;
                tempList[6] = PUPCraftingStore.P16theArr6 != 0 ? PUPCraftingStore.P16theArr6 : 0;
                tempList[7] = PUPCraftingStore.P16theArr7 != 0 ? PUPCraftingStore.P16theArr7 : 0;
                tempList[8] = PUPCraftingStore.P16theArr8 != 0 ? PUPCraftingStore.P16theArr8 : 0;
                tempList[9] = PUPCraftingStore.P16theArr9 != 0 ? PUPCraftingStore.P16theArr9 : 0;
                tempList[10] = PUPCraftingStore.P16theArr10 != 0 ? PUPCraftingStore.P16theArr10 : 0;
                tempList[11] = PUPCraftingStore.P16theArr11 != 0 ? PUPCraftingStore.P16theArr11 : 0;
                tempList[12] = PUPCraftingStore.P16theArr12 != 0 ? PUPCraftingStore.P16theArr12 : 0;
                tempList[13] = PUPCraftingStore.P16theArr13 != 0 ? PUPCraftingStore.P16theArr13 : 0;
                tempList[14] = PUPCraftingStore.P16theArr14 != 0 ? PUPCraftingStore.P16theArr14 : 0;
                tempList[15] = PUPCraftingStore.P16theArr15 != 0 ? PUPCraftingStore.P16theArr15 : 0;
                tempList[16] = PUPCraftingStore.P16theArr16 != 0 ? PUPCraftingStore.P16theArr16 : 0;
                tempList[17] = PUPCraftingStore.P16theArr17 != 0 ? PUPCraftingStore.P16theArr17 : 0;
                tempList[37] = PUPCraftingStore.P16theArr18 != 0 ? PUPCraftingStore.P16theArr18 : 0;
                tempList[38] = PUPCraftingStore.P16theArr19 != 0 ? PUPCraftingStore.P16theArr19 : 0;
                break;
            case 16:
                tempList[1] = PUPCraftingStore.P17theArr1 != 0 ? PUPCraftingStore.P17theArr1 : 0;
                tempList[2] = PUPCraftingStore.P17theArr2 != 0 ? PUPCraftingStore.P17theArr2 : 0;
                tempList[3] = PUPCraftingStore.P17theArr3 != 0 ? PUPCraftingStore.P17theArr3 : 0;
                tempList[4] = PUPCraftingStore.P17theArr4 != 0 ? PUPCraftingStore.P17theArr4 : 0;
                tempList[5] = PUPCraftingStore.P17theArr5 != 0 ? PUPCraftingStore.P17theArr5 : 0;
                tempList[6] = PUPCraftingStore.P17theArr6 != 0 ? PUPCraftingStore.P17theArr6 : 0;
                tempList[7] = PUPCraftingStore.P17theArr7 != 0 ? PUPCraftingStore.P17theArr7 : 0;
                tempList[8] = PUPCraftingStore.P17theArr8 != 0 ? PUPCraftingStore.P17theArr8 : 0;
                tempList[9] = PUPCraftingStore.P17theArr9 != 0 ? PUPCraftingStore.P17theArr9 : 0;
                tempList[10] = PUPCraftingStore.P17theArr10 != 0 ? PUPCraftingStore.P17theArr10 : 0;
                tempList[11] = PUPCraftingStore.P17theArr11 != 0 ? PUPCraftingStore.P17theArr11 : 0;
                tempList[12] = PUPCraftingStore.P17theArr12 != 0 ? PUPCraftingStore.P17theArr12 : 0;
                tempList[13] = PUPCraftingStore.P17theArr13 != 0 ? PUPCraftingStore.P17theArr13 : 0;
                tempList[14] = PUPCraftingStore.P17theArr14 != 0 ? PUPCraftingStore.P17theArr14 : 0;
                tempList[15] = PUPCraftingStore.P17theArr15 != 0 ? PUPCraftingStore.P17theArr15 : 0;
                tempList[16] = PUPCraftingStore.P17theArr16 != 0 ? PUPCraftingStore.P17theArr16 : 0;
                tempList[17] = PUPCraftingStore.P17theArr17 != 0 ? PUPCraftingStore.P17theArr17 : 0;
                tempList[37] = PUPCraftingStore.P17theArr18 != 0 ? PUPCraftingStore.P17theArr18 : 0;
                tempList[38] = PUPCraftingStore.P17theArr19 != 0 ? PUPCraftingStore.P17theArr19 : 0;
                break;
            case 17:
                tempList[1] = PUPCraftingStore.P18theArr1 != 0 ? PUPCraftingStore.P18theArr1 : 0;
                tempList[2] = PUPCraftingStore.P18theArr2 != 0 ? PUPCraftingStore.P18theArr2 : 0;
                tempList[3] = PUPCraftingStore.P18theArr3 != 0 ? PUPCraftingStore.P18theArr3 : 0;
                tempList[4] = PUPCraftingStore.P18theArr4 != 0 ? PUPCraftingStore.P18theArr4 : 0;
                tempList[5] = PUPCraftingStore.P18theArr5 != 0 ? PUPCraftingStore.P18theArr5 : 0;
                tempList[6] = PUPCraftingStore.P18theArr6 != 0 ? PUPCraftingStore.P18theArr6 : 0;
                tempList[7] = PUPCraftingStore.P18theArr7 != 0 ? PUPCraftingStore.P18theArr7 : 0;
                tempList[8] = PUPCraftingStore.P18theArr8 != 0 ? PUPCraftingStore.P18theArr8 : 0;
                tempList[9] = PUPCraftingStore.P18theArr9 != 0 ? PUPCraftingStore.P18theArr9 : 0;
                tempList[10] = PUPCraftingStore.P18theArr10 != 0 ? PUPCraftingStore.P18theArr10 : 0;
                tempList[11] = PUPCraftingStore.P18theArr11 != 0 ? PUPCraftingStore.P18theArr11 : 0;
                tempList[12] = PUPCraftingStore.P18theArr12 != 0 ? PUPCraftingStore.P18theArr12 : 0;
                tempList[13] = PUPCraftingStore.P18theArr13 != 0 ? PUPCraftingStore.P18theArr13 : 0;
                tempList[14] = PUPCraftingStore.P18theArr14 != 0 ? PUPCraftingStore.P18theArr14 : 0;
                tempList[15] = PUPCraftingStore.P18theArr15 != 0 ? PUPCraftingStore.P18theArr15 : 0;
                tempList[16] = PUPCraftingStore.P18theArr16 != 0 ? PUPCraftingStore.P18theArr16 : 0;
                tempList[17] = PUPCraftingStore.P18theArr17 != 0 ? PUPCraftingStore.P18theArr17 : 0;
                tempList[37] = PUPCraftingStore.P18theArr18 != 0 ? PUPCraftingStore.P18theArr18 : 0;
                tempList[38] = PUPCraftingStore.P18theArr19 != 0 ? PUPCraftingStore.P18theArr19 : 0;
                break;
            case 18:
                tempList[1] = PUPCraftingStore.P19theArr1 != 0 ? PUPCraftingStore.P19theArr1 : 0;
                tempList[2] = PUPCraftingStore.P19theArr2 != 0 ? PUPCraftingStore.P19theArr2 : 0;
                tempList[3] = PUPCraftingStore.P19theArr3 != 0 ? PUPCraftingStore.P19theArr3 : 0;
                tempList[4] = PUPCraftingStore.P19theArr4 != 0 ? PUPCraftingStore.P19theArr4 : 0;
                tempList[5] = PUPCraftingStore.P19theArr5 != 0 ? PUPCraftingStore.P19theArr5 : 0;
                tempList[6] = PUPCraftingStore.P19theArr6 != 0 ? PUPCraftingStore.P19theArr6 : 0;
                tempList[7] = PUPCraftingStore.P19theArr7 != 0 ? PUPCraftingStore.P19theArr7 : 0;
                tempList[8] = PUPCraftingStore.P19theArr8 != 0 ? PUPCraftingStore.P19theArr8 : 0;
                tempList[9] = PUPCraftingStore.P19theArr9 != 0 ? PUPCraftingStore.P19theArr9 : 0;
                tempList[10] = PUPCraftingStore.P19theArr10 != 0 ? PUPCraftingStore.P19theArr10 : 0;
                tempList[11] = PUPCraftingStore.P19theArr11 != 0 ? PUPCraftingStore.P19theArr11 : 0;
                tempList[12] = PUPCraftingStore.P19theArr12 != 0 ? PUPCraftingStore.P19theArr12 : 0;
                tempList[13] = PUPCraftingStore.P19theArr13 != 0 ? PUPCraftingStore.P19theArr13 : 0;
                tempList[14] = PUPCraftingStore.P19theArr14 != 0 ? PUPCraftingStore.P19theArr14 : 0;
                tempList[15] = PUPCraftingStore.P19theArr15 != 0 ? PUPCraftingStore.P19theArr15 : 0;
                tempList[16] = PUPCraftingStore.P19theArr16 != 0 ? PUPCraftingStore.P19theArr16 : 0;
                tempList[17] = PUPCraftingStore.P19theArr17 != 0 ? PUPCraftingStore.P19theArr17 : 0;
                tempList[37] = PUPCraftingStore.P19theArr18 != 0 ? PUPCraftingStore.P19theArr18 : 0;
                tempList[38] = PUPCraftingStore.P19theArr19 != 0 ? PUPCraftingStore.P19theArr19 : 0;
                break;
        }
    }
}
