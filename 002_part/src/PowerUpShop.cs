/*
 * Runs an in-world power-up shop. When the player stands close enough, a key press opens a board
 * that floats above them. Each frame the mouse is then raycast against an exit button, a buy
 * button and two arrows, which browse and purchase items. The list of items that can be browsed is
 * reloaded from the PlayerPrefs keys PU0 to PU19 by getList on every frame, and the selected index
 * skips locked entries in the direction of the last arrow pressed. A purchase takes coins and puts
 * the item into the first empty slot of twenty static slots on PowerUpCarryRing through addToBelt,
 * after hasSpace has confirmed a free slot. It then adds to a spending tally kept for an
 * achievement and calls Save, which writes a large set of static game state from several classes
 * into PlayerPrefs. The static open flag switches Update between its browsing branch and its idle
 * proximity branch.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

/// <summary>
/// Unity component that does all of its work in Update, once per frame, and in the purchase helpers
/// Update calls. It keeps no per-frame state apart from the inspector fields below and the shared
/// statics.
/// </summary>
[Serializable]
public class PowerUpShop : MonoBehaviour
{
    /// <summary>
    /// Display board for the shop. Update moves it over the player at height desire while the shop
    /// is open and sets it back to (0, 48, 0) on every closed frame.
    /// </summary>
    public Transform board;

    /// <summary>
    /// Textures indexed by current and shown on powerUp's material. It needs an entry for every
    /// index current can hold once the skip loop in Update has settled.
    /// </summary>
    public Texture[] tex;

    /// <summary>
    /// Price for each shop index. It is shown in costa, compared against Player.coin, subtracted on
    /// purchase and added to the PSSpent tally. A fractional price is truncated only in that tally.
    /// </summary>
    public float[] pupPrice;

    public Transform wind;

    /// <summary>
    /// True while the shop is being browsed. Because it is static, every PowerUpShop instance and
    /// any other script see the same flag. Escape, the exit button and the use key are the only
    /// places here that change it.
    /// </summary>
    [NonSerialized]
    public static bool open;

    [NonSerialized]
    public static int shopState;

    /// <summary>
    /// Distance threshold in world units for showing the prompt and accepting the use key. The test
    /// is strict, so a player at exactly this distance gets no prompt.
    /// </summary>
    public float close = 1.3f;

    /// <summary>
    /// World Y coordinate given to the board while the shop is open. The board's X and Z follow the
    /// player each frame, but its height stays at this value.
    /// </summary>
    public float desire = 7.0f;

    /// <summary>
    /// Target that buys the selected item when the ray hits it and Shoot is pressed. Its first
    /// child's renderer acts as the hover highlight.
    /// </summary>
    public Transform buy;

    /// <summary>
    /// Target that closes the shop on Shoot. Like buy, it shows its first child's renderer only
    /// while hovered.
    /// </summary>
    public Transform exit;

    /// <summary>
    /// Player object, found by tag in Start. It is used for the board position and the proximity
    /// distance, so a scene without a Player-tagged object leaves it null and Update cannot use it.
    /// </summary>
    public GameObject ply;

    /// <summary>
    /// Distance from the player to this shop. It is recomputed on every closed frame and compared
    /// with close.
    /// </summary>
    public float dist;

    /// <summary>
    /// Text that shows the price of the currently selected item. It is rewritten every frame.
    /// </summary>
    public TextMesh costa;

    /// <summary>
    /// Unlock flags by index, copied from PlayerPrefs by getList. Only the value 1 counts as
    /// available, both to the skip loop and to end.
    /// </summary>
    public int[] lista;

    /// <summary>
    /// Browse arrows. Element 0 steps back and element 1 steps forward. Each grows to scale 1.1
    /// while hovered and returns to 1 when the ray hits something else.
    /// </summary>
    public Transform[] arrows;

    /// <summary>
    /// Selected shop index. It indexes lista, tex, pupPrice and conversion together, so those
    /// arrays must line up entry for entry.
    /// </summary>
    public int current;

    /// <summary>
    /// One flag per target: 0 is exit, 1 is buy, 2 is the back arrow, 3 is the forward arrow. True
    /// means the pointer was off that target when it was last checked, so the next hover raises
    /// NewFxScript.mouseOva once and clears the flag.
    /// </summary>
    public bool[] mouseOver;

    /// <summary>
    /// Object whose material shows the selected item's texture from tex.
    /// </summary>
    public Transform powerUp;

    /// <summary>
    /// Maps a shop index to the value addToBelt stores in a carry slot. Because a slot holding 0
    /// counts as empty in addToBelt and hasSpace, an entry of 0 here would leave the bought slot
    /// reading as empty.
    /// </summary>
    public int[] conversion;

    public int num;

    /// <summary>
    /// Highest index whose unlock flag is 1, set by getList. The back arrow jumps here when it is
    /// pressed at index 0.
    /// </summary>
    public int end;

    /// <summary>
    /// Direction for the skip loop in Update: true steps forward and false steps back. Only the
    /// arrows change it, so it keeps the direction of the last press.
    /// </summary>
    public bool iterate = true;

    public int soFar;

    /// <summary>
    /// Caches the player and marks index 0 as unlocked. A backward search therefore always stops at
    /// 0 at the latest, and getList always finds at least one entry for end.
    /// </summary>
    public void Start()
    {
        // Looked up once. If the player object is replaced later, ply keeps pointing at the old
        // one.
        ply = GameObject.FindWithTag("Player");
        // Written on every Start, so index 0 stays unlocked even if something else cleared it.
        PlayerPrefs.SetInt("PU0", 1);
    }

    public void Update()
    {
        // Reloaded every frame so that unlocks written to PlayerPrefs elsewhere show up without
        // reopening the shop. This also refreshes end before the arrows use it.
        getList();
        // Moves current to an unlocked entry before anything is drawn. For example, with only 0
        // and 3 unlocked and iterate true, a current of 1 steps to 2, then 3, and stops. With
        // iterate false, a current of 2 steps to 1, then 0. This runs even while the shop is
        // closed.
        while (lista[current] != 1)
        {
            if (iterate)
            {
                current++;
            }
            else
            {
                current--;
            }
            // Wraps only in the forward direction: once current passes 20 it restarts at 0. A
            // backward search needs no wrap because it is stopped by index 0, which Start unlocks.
            if (current > 20)
            {
                current = 0;
            }
        }
        // Runs after the skip loop, so the texture and the price always belong to an unlocked
        // entry, even on the frame right after an arrow press lands on a locked index.
        powerUp.renderer.material.mainTexture = tex[current];
        // Adding the float to an empty string converts it with the default float formatting. A
        // price of 25 shows as "25".
        costa.text = string.Empty + pupPrice[current];
        // Browsing branch. It runs on every frame the shared open flag is set.
        if (open)
        {
            // Held at 0 on every open frame, and reset again at each close and purchase below.
            InputPlayer.texTimer = 0;
            // Closing here does not leave this branch. The board placement and the raycast
            // handling below still run for the rest of this frame, and the idle branch takes over
            // from the next frame.
            if (Input.GetButtonDown("Escape"))
            {
                NewFxScript.selectButV = true;
                InputPlayer.texTimer = 0;
                EscapeButton.startTimer = 0;
                open = false;
            }
            // Keeps the board over the player's current X and Z at the fixed height desire, so it
            // follows them while they move with the shop open.
            board.position = new Vector3(ply.transform.position.x, desire, ply.transform.position.z);
            // Casts from the main camera through the mouse position. Only the nearest collider
            // counts, so at most one of the four targets can be hovered on a frame.
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hitInfo = default(RaycastHit);
            // The un-hover branches below run only when the ray hits something. If it hits
            // nothing, every highlight, scale and mouseOver flag keeps the value it had on the
            // last frame that hit something.
            if (Physics.Raycast(ray, out hitInfo))
            {
                // Exit button. Shoot closes the shop and raises the selection cue.
                if (hitInfo.transform == exit)
                {
                    if (Input.GetButtonDown("Shoot"))
                    {
                        open = false;
                        NewFxScript.selectButV = true;
                        InputPlayer.texTimer = 0;
                    }
                    // Turned on every frame the exit is hovered, and off again as soon as the ray
                    // hits something else.
                    exit.GetChild(0).renderer.enabled = true;
                    // Gives one hover cue per entry: the flag is cleared here and only set again
                    // once the pointer leaves, so a held hover does not repeat the cue.
                    if (mouseOver[0])
                    {
                        NewFxScript.mouseOva = true;
                        mouseOver[0] = false;
                    }
                }
                else
                {
                    // Re-arms the exit hover cue and hides its highlight.
                    mouseOver[0] = true;
                    exit.GetChild(0).renderer.enabled = false;
                }
                // Buy button. A purchase needs a hover on this frame, a free carry slot and a
                // Shoot press.
                if (hitInfo.transform == buy)
                {
                    // Coins must be strictly more than the price. With a price of 50, 50 coins is
                    // refused and 51 is accepted. hasSpace runs before the button check, so it is
                    // evaluated on every hovered frame, not only on a press.
                    if (!(Player.coin <= pupPrice[current]) && hasSpace() && Input.GetButtonDown("Shoot"))
                    {
                        // Fills the first empty carry slot with the mapped value before coins are
                        // taken. hasSpace above guarantees that a slot exists.
                        addToBelt(conversion[current]);
                        // Deducts the full float price, so fractional prices leave a fractional
                        // coin balance.
                        Player.coin -= pupPrice[current];
                        // The spending tally grows only while it is below 500. Once it reaches 500
                        // it is never updated again, so the achievement call below fires at most
                        // once through this path.
                        if (!(PlayerPrefs.GetInt("PSSpent") >= 500))
                        {
                            // The float sum is truncated to an int, so a price of 12.5 adds 12.
                            // For example, a tally of 480 plus a price of 30 becomes 510, which
                            // reaches the threshold just below.
                            int num = (int)(PlayerPrefs.GetInt("PSSpent") + pupPrice[current]);
                            PlayerPrefs.SetInt("PSSpent", num);
                            // Re-reads the key just written and compares it with the same 500 used
                            // above. This catches the purchase that crosses the line.
                            if (PlayerPrefs.GetInt("PSSpent") >= 500)
                            {
                                Steamworks.SetAchieve("ACH_TREATYOSELF");
                            }
                        }
                        // Coin is stored at once here and written again inside Save.
                        PlayerPrefs.SetFloat("coin", Player.coin);
                        // Raised for other scripts on every successful purchase. Nothing here
                        // clears it.
                        Player.shopPurch = true;
                        InputPlayer.texTimer = 0;
                        // Writes the whole snapshot in Save after the slot, coins and tally have
                        // changed, so the new belt slot and its ammo are stored with the balance.
                        Save();
                    }
                    // Buy highlight, shown only while the buy button is the nearest hit.
                    buy.GetChild(0).renderer.enabled = true;
                    // One-shot hover cue for buy, using the same arm-and-clear pattern as exit.
                    if (mouseOver[1])
                    {
                        NewFxScript.mouseOva = true;
                        mouseOver[1] = false;
                    }
                }
                else
                {
                    // Re-arms the buy cue and hides its highlight when the ray hits something
                    // else.
                    mouseOver[1] = true;
                    buy.GetChild(0).renderer.enabled = false;
                }
                // Back arrow. It steps current down, or jumps to end when current is 0. Setting
                // iterate to false makes the next frame's skip loop search downward. For example,
                // with 0, 3 and 7 unlocked and current at 3, a press gives 2, and the next frame
                // settles on 0.
                if (hitInfo.transform == arrows[0])
                {
                    if (Input.GetButtonDown("Shoot"))
                    {
                        if (current > 0)
                        {
                            current--;
                        }
                        else
                        {
                            // Jumps to the highest unlocked index from getList, so going back from
                            // the first entry continues at the last unlocked one.
                            current = end;
                        }
                        iterate = false;
                        NewFxScript.selectButV = true;
                    }
                    // Enlarged while hovered. Unlike the buttons, the arrows use scale rather than
                    // a child renderer as their highlight.
                    arrows[0].localScale = new Vector3(1.1f, 1.1f, 1.1f);
                    if (mouseOver[2])
                    {
                        NewFxScript.mouseOva = true;
                        mouseOver[2] = false;
                    }
                }
                else
                {
                    // Re-arms the back-arrow cue and restores its normal scale.
                    mouseOver[2] = true;
                    arrows[0].localScale = new Vector3(1, 1, 1);
                }
                // Forward arrow. It steps current up only while current is below 19, so at 19 a
                // press changes nothing apart from setting the direction. For example, with 0, 3
                // and 7 unlocked and current at 3, a press gives 4, and the next frame steps
                // through 5 and 6 to 7.
                if (hitInfo.transform == arrows[1])
                {
                    if (Input.GetButtonDown("Shoot"))
                    {
                        if (current < 19)
                        {
                            current++;
                        }
                        // Points the next frame's skip loop forward, so a locked landing spot is
                        // resolved upward through the wrap at 20.
                        iterate = true;
                        NewFxScript.selectButV = true;
                    }
                    // Same hover scaling as the back arrow.
                    arrows[1].localScale = new Vector3(1.1f, 1.1f, 1.1f);
                    if (mouseOver[3])
                    {
                        NewFxScript.mouseOva = true;
                        mouseOver[3] = false;
                    }
                }
                else
                {
                    // Re-arms the forward-arrow cue and restores its normal scale.
                    mouseOver[3] = true;
                    arrows[1].localScale = new Vector3(1, 1, 1);
                }
            }
        }
        else
        {
            // Idle branch. The board is moved to a fixed position away from the player while the
            // shop is closed.
            board.position = new Vector3(0, 48, 0);
            // Measures from the player to this component's own transform, so the shop's trigger
            // point is wherever this object sits.
            dist = Vector3.Distance(ply.transform.position, transform.position);
            // Shows the prompt only when the player is strictly inside close and the carry ring is
            // not open, so the two screens do not both accept input. Player.eTimer and Player.str
            // are rewritten every frame while both conditions hold.
            if (!(dist >= close) && !PowerUpCarryRing.ringopen)
            {
                Player.eTimer = 1.9f;
                Player.str = "Press \'E\' to browse wares.";
                // Opens the shop and raises the entry cue. The browsing branch starts on the next
                // frame, since this frame has already passed the open check.
                if (Input.GetButtonDown("Player Use"))
                {
                    if (!open)
                    {
                        NewFxScript.shopEntry = true;
                    }
                    open = true;
                }
            }
        }
    }

    /// <summary>
    /// Puts n into the first carry slot that holds 0, checking oneP through twentyP in that order,
    /// and sets that slot's ammo counter to 250. For example, with oneP and twoP filled and threeP
    /// at 0, n goes into threeP and ammo3 becomes 250. If all twenty slots are nonzero, the call
    /// returns with nothing changed. Update avoids that case by checking hasSpace first.
    /// </summary>
    public virtual void addToBelt(int n)
    {
        if (PowerUpCarryRing.oneP == 0)
        {
            PowerUpCarryRing.oneP = n;
            // Every slot filled here starts with the same ammo of 250, whatever the value of n.
            UICharacter.ammo1 = 250;
        }
        else
        {
            if (PowerUpCarryRing.twoP == 0)
            {
                PowerUpCarryRing.twoP = n;
                UICharacter.ammo2 = 250;
            }
            else
            {
                if (PowerUpCarryRing.threeP == 0)
                {
                    PowerUpCarryRing.threeP = n;
                    UICharacter.ammo3 = 250;
                }
                else
                {
                    // Each deeper level repeats the same test for the next slot, and the slot
                    // order here must match the order used by hasSpace.
                    if (PowerUpCarryRing.fourP == 0)
                    {
                        PowerUpCarryRing.fourP = n;
                        UICharacter.ammo4 = 250;
                    }
                    else
                    {
                        if (PowerUpCarryRing.fiveP == 0)
                        {
                            PowerUpCarryRing.fiveP = n;
                            UICharacter.ammo5 = 250;
                        }
                        else
                        {
                            if (PowerUpCarryRing.sixP == 0)
                            {
                                PowerUpCarryRing.sixP = n;
                                UICharacter.ammo6 = 250;
                            }
                            else
                            {
                                if (PowerUpCarryRing.sevenP == 0)
                                {
                                    PowerUpCarryRing.sevenP = n;
                                    UICharacter.ammo7 = 250;
                                }
                                else
                                {
                                    if (PowerUpCarryRing.eightP == 0)
                                    {
                                        PowerUpCarryRing.eightP = n;
                                        UICharacter.ammo8 = 250;
                                    }
                                    else
                                    {
                                        if (PowerUpCarryRing.nineP == 0)
                                        {
                                            PowerUpCarryRing.nineP = n;
                                            UICharacter.ammo9 = 250;
                                        }
                                        else
                                        {
                                            if (PowerUpCarryRing.tenP == 0)
                                            {
                                                PowerUpCarryRing.tenP = n;
                                                UICharacter.ammo10 = 250;
                                            }
                                            else
                                            {
                                                if (PowerUpCarryRing.elevenP == 0)
                                                {
                                                    PowerUpCarryRing.elevenP = n;
                                                    UICharacter.ammo11 = 250;
                                                }
                                                else
                                                {
                                                    // From here down the pattern continues unchanged,
                                                    // pairing each slot with the ammo counter of the
                                                    // same number.
                                                    if (PowerUpCarryRing.twelveP == 0)
                                                    {
                                                        PowerUpCarryRing.twelveP = n;
                                                        UICharacter.ammo12 = 250;
                                                    }
                                                    else
                                                    {
                                                        if (PowerUpCarryRing.thirteenP == 0)
                                                        {
                                                            PowerUpCarryRing.thirteenP = n;
                                                            UICharacter.ammo13 = 250;
                                                        }
                                                        else
                                                        {
                                                            if (PowerUpCarryRing.fourteenP == 0)
                                                            {
                                                                PowerUpCarryRing.fourteenP = n;
                                                                UICharacter.ammo14 = 250;
                                                            }
                                                            else
                                                            {
                                                                if (PowerUpCarryRing.fifteenP == 0)
                                                                {
                                                                    PowerUpCarryRing.fifteenP = n;
                                                                    UICharacter.ammo15 = 250;
                                                                }
                                                                else
                                                                {
                                                                    if (PowerUpCarryRing.sixteenP == 0)
                                                                    {
                                                                        PowerUpCarryRing.sixteenP = n;
                                                                        UICharacter.ammo16 = 250;
                                                                    }
                                                                    else
                                                                    {
                                                                        if (PowerUpCarryRing.seventeenP == 0)
                                                                        {
                                                                            PowerUpCarryRing.seventeenP = n;
                                                                            UICharacter.ammo17 = 250;
                                                                        }
                                                                        else
                                                                        {
                                                                            if (PowerUpCarryRing.eighteenP == 0)
                                                                            {
                                                                                PowerUpCarryRing.eighteenP = n;
                                                                                UICharacter.ammo18 = 250;
                                                                            }
                                                                            else
                                                                            {
                                                                                if (PowerUpCarryRing.nineteenP == 0)
                                                                                {
                                                                                    PowerUpCarryRing.nineteenP = n;
                                                                                    UICharacter.ammo19 = 250;
                                                                                }
                                                                                else
                                                                                {
                                                                                    // Last slot. If it is also nonzero, none of the
                                                                                    // branches assign anything and the purchase adds no
                                                                                    // item.
                                                                                    if (PowerUpCarryRing.twentyP == 0)
                                                                                    {
                                                                                        PowerUpCarryRing.twentyP = n;
                                                                                        UICharacter.ammo20 = 250;
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Returns true when at least one of the twenty carry slots holds 0. It checks the slots in the
    /// same order addToBelt fills them, so a true result means addToBelt will find a slot.
    /// </summary>
    public virtual bool hasSpace()
    {
        // Each nonzero slot defers to the next test and the first zero slot yields 1. Only a run
        // in which all twenty are nonzero reaches the innermost 0, and comparing with 0 turns the
        // result into a bool. For example, with the first five filled and sixP at 0, the sixth
        // test yields 1 and the method returns true.
        return ((PowerUpCarryRing.oneP != 0 ? PowerUpCarryRing.twoP != 0 ? PowerUpCarryRing.threeP != 0 ? PowerUpCarryRing.fourP != 0 ? PowerUpCarryRing.fiveP != 0 ? PowerUpCarryRing.sixP != 0 ? PowerUpCarryRing.sevenP != 0 ? PowerUpCarryRing.eightP != 0 ? PowerUpCarryRing.nineP != 0 ? PowerUpCarryRing.tenP != 0 ? PowerUpCarryRing.elevenP != 0 ? PowerUpCarryRing.twelveP != 0 ? PowerUpCarryRing.thirteenP != 0 ? PowerUpCarryRing.fourteenP != 0 ? PowerUpCarryRing.fifteenP != 0 ? PowerUpCarryRing.sixteenP != 0 ? PowerUpCarryRing.seventeenP != 0 ? PowerUpCarryRing.eighteenP != 0 ? PowerUpCarryRing.nineteenP != 0 ? PowerUpCarryRing.twentyP != 0 ? 0 : 1 : 1 : 1 : 1 : 1 : 1 : 1 : 1 : 1 : 1 : 1 : 1 : 1 : 1 : 1 : 1 : 1 : 1 : 1 : 1) != 0);
    }

    /// <summary>
    /// Copies PU0 through PU19 into lista[0] through lista[19] and leaves end at the last index
    /// whose value is 1. For example, if PU0, PU4 and PU9 are 1, then end is 9. lista must hold at
    /// least twenty entries for this loop.
    /// </summary>
    public virtual void getList()
    {
        for (int i = 0; i < 20; i++)
        {
            // Joins the prefix and the loop index, giving keys such as "PU7". These are the same
            // names Start uses for PU0.
            string text = RuntimeServices.op_Addition("PU", i);
            // Keys that were never written read as 0 through the PlayerPrefs default, so they
            // count as locked. Any value other than 1 is also treated as locked.
            lista[i] = PlayerPrefs.GetInt(text);
            if (lista[i] == 1)
            {
                // Assigned only on a hit, and the loop runs upward, so the final value is the
                // highest unlocked index. PU0 from Start ensures at least one hit.
                end = i;
            }
        }
    }

    /// <summary>
    /// Writes a snapshot of static state from Player, GunSystem, PowerUpCarryRing, ArmourOnPlane,
    /// FlipArmour, PowerUpCraftingTwo, PUPCraftingStore and UICharacter into PlayerPrefs, one key
    /// per value. Most keys are written as floats, including integer-valued fields. Only armSet and
    /// tier1 through tier5 use SetInt. Update calls it after each purchase.
    /// </summary>
    public virtual void Save()
    {
        // Player stats come first. Each key is independent of the others, so the order of the
        // writes carries no meaning.
        PlayerPrefs.SetFloat("hpp", Player.hpp);
        PlayerPrefs.SetFloat("MaxHP", Player.maxHP);
        // The curHP key is written from Player.maxHP, so the saved current health always equals
        // the maximum at the time of the save.
        PlayerPrefs.SetFloat("curHP", Player.maxHP);
        PlayerPrefs.SetFloat("exp", Player.exp);
        PlayerPrefs.SetFloat("lvl", Player.lvl);
        PlayerPrefs.SetFloat("speed", Player.speed);
        // If any of the three ret flags is set, the ret damage and fire-rate values are stored
        // under the plain damage and fireRate keys. Those same ret values are stored again under
        // retdm and retfr below.
        if (Player.ret1 || Player.ret2 || Player.ret3)
        {
            PlayerPrefs.SetFloat("damage", Player.retdm);
            PlayerPrefs.SetFloat("fireRate", Player.retfr);
        }
        else
        {
            PlayerPrefs.SetFloat("damage", Player.damage);
            PlayerPrefs.SetFloat("fireRate", Player.fireRate);
        }
        // Remaining player values, including the coin balance that the purchase path has already
        // written once.
        PlayerPrefs.SetFloat("rangey", Player.rangey);
        PlayerPrefs.SetFloat("dung", Player.dunglvl);
        PlayerPrefs.SetFloat("key", Player.key);
        PlayerPrefs.SetFloat("coin", Player.coin);
        PlayerPrefs.SetFloat("score", Player.score);
        // Gun selections from GunSystem, stored as floats under gun1 to gun3.
        PlayerPrefs.SetFloat("gun1", GunSystem.oneN);
        PlayerPrefs.SetFloat("gun2", GunSystem.twoN);
        PlayerPrefs.SetFloat("gun3", GunSystem.threeN);
        PlayerPrefs.SetFloat("rethp", Player.rethp);
        PlayerPrefs.SetFloat("retdm", Player.retdm);
        PlayerPrefs.SetFloat("retfr", Player.retfr);
        PlayerPrefs.SetFloat("hii", Player.hii);
        PlayerPrefs.SetFloat("stats", Player.points);
        PlayerPrefs.SetFloat("lifesteal", Player.lifesteal);
        PlayerPrefs.SetFloat("spi", Player.spi);
        PlayerPrefs.SetFloat("hgs", Player.hgs);
        // Three further GunSystem values, named like the fields they come from.
        PlayerPrefs.SetFloat("OTP1", GunSystem.OTP1);
        PlayerPrefs.SetFloat("OTP2", GunSystem.OTP2);
        PlayerPrefs.SetFloat("OTP3", GunSystem.OTP3);
        // All twenty carry slots are stored in the order addToBelt fills them, with 0 for an empty
        // slot. The slot just bought is included.
        PlayerPrefs.SetFloat("oneP", PowerUpCarryRing.oneP);
        PlayerPrefs.SetFloat("twoP", PowerUpCarryRing.twoP);
        PlayerPrefs.SetFloat("threeP", PowerUpCarryRing.threeP);
        PlayerPrefs.SetFloat("fourP", PowerUpCarryRing.fourP);
        PlayerPrefs.SetFloat("fiveP", PowerUpCarryRing.fiveP);
        PlayerPrefs.SetFloat("sixP", PowerUpCarryRing.sixP);
        PlayerPrefs.SetFloat("sevenP", PowerUpCarryRing.sevenP);
        PlayerPrefs.SetFloat("eightP", PowerUpCarryRing.eightP);
        PlayerPrefs.SetFloat("nineP", PowerUpCarryRing.nineP);
        PlayerPrefs.SetFloat("tenP", PowerUpCarryRing.tenP);
        PlayerPrefs.SetFloat("elevenP", PowerUpCarryRing.elevenP);
        PlayerPrefs.SetFloat("twelveP", PowerUpCarryRing.twelveP);
        PlayerPrefs.SetFloat("thirteenP", PowerUpCarryRing.thirteenP);
        PlayerPrefs.SetFloat("fourteenP", PowerUpCarryRing.fourteenP);
        PlayerPrefs.SetFloat("fifteenP", PowerUpCarryRing.fifteenP);
        PlayerPrefs.SetFloat("sixteenP", PowerUpCarryRing.sixteenP);
        PlayerPrefs.SetFloat("seventeenP", PowerUpCarryRing.seventeenP);
        PlayerPrefs.SetFloat("eighteenP", PowerUpCarryRing.eighteenP);
        PlayerPrefs.SetFloat("nineteenP", PowerUpCarryRing.nineteenP);
        PlayerPrefs.SetFloat("twentyP", PowerUpCarryRing.twentyP);
        // Written in the order 1, 3, 2. Since each key is separate, the order does not affect what
        // is stored.
        PlayerPrefs.SetFloat("curAm1", PowerUpCarryRing.curAm1);
        PlayerPrefs.SetFloat("curAm3", PowerUpCarryRing.curAm3);
        PlayerPrefs.SetFloat("curAm2", PowerUpCarryRing.curAm2);
        // Stored with SetInt, unlike most keys here, so any code that reads it needs the matching
        // integer getter.
        PlayerPrefs.SetInt("armSet", ArmourOnPlane.armSet);
        // Armour values from Player, each kept under a key named like its field.
        PlayerPrefs.SetFloat("armHP", Player.armHP);
        PlayerPrefs.SetFloat("armMHP", Player.armMHP);
        PlayerPrefs.SetFloat("tempAD", Player.tempAD);
        PlayerPrefs.SetFloat("tempAHP", Player.tempAHP);
        PlayerPrefs.SetFloat("tempAR", Player.tempAR);
        PlayerPrefs.SetFloat("tempAFR", Player.tempAFR);
        PlayerPrefs.SetFloat("ADDam", Player.ADDam);
        PlayerPrefs.SetFloat("ADHpa", Player.ADHpa);
        PlayerPrefs.SetFloat("ADSp", Player.ADSp);
        PlayerPrefs.SetFloat("ADRan", Player.ADRan);
        PlayerPrefs.SetFloat("ADFr", Player.ADFr);
        PlayerPrefs.SetFloat("ArmTier", FlipArmour.tier);
        // Five integer tiers from PowerUpCraftingTwo, also stored with SetInt.
        PlayerPrefs.SetInt("tier1", PowerUpCraftingTwo.tier1);
        PlayerPrefs.SetInt("tier2", PowerUpCraftingTwo.tier2);
        PlayerPrefs.SetInt("tier3", PowerUpCraftingTwo.tier3);
        PlayerPrefs.SetInt("tier4", PowerUpCraftingTwo.tier4);
        PlayerPrefs.SetInt("tier5", PowerUpCraftingTwo.tier5);
        // Nineteen PUPCraftingStore values. The keys use a lowercase "pup" while the fields start
        // with "Pup", so a loader must use the key spelling shown here.
        PlayerPrefs.SetFloat("pup1", PUPCraftingStore.Pup1);
        PlayerPrefs.SetFloat("pup2", PUPCraftingStore.Pup2);
        PlayerPrefs.SetFloat("pup3", PUPCraftingStore.Pup3);
        PlayerPrefs.SetFloat("pup4", PUPCraftingStore.Pup4);
        PlayerPrefs.SetFloat("pup5", PUPCraftingStore.Pup5);
        PlayerPrefs.SetFloat("pup6", PUPCraftingStore.Pup6);
        PlayerPrefs.SetFloat("pup7", PUPCraftingStore.Pup7);
        PlayerPrefs.SetFloat("pup8", PUPCraftingStore.Pup8);
        PlayerPrefs.SetFloat("pup9", PUPCraftingStore.Pup9);
        PlayerPrefs.SetFloat("pup10", PUPCraftingStore.Pup10);
        PlayerPrefs.SetFloat("pup11", PUPCraftingStore.Pup11);
        PlayerPrefs.SetFloat("pup12", PUPCraftingStore.Pup12);
        PlayerPrefs.SetFloat("pup13", PUPCraftingStore.Pup13);
        PlayerPrefs.SetFloat("pup14", PUPCraftingStore.Pup14);
        PlayerPrefs.SetFloat("pup15", PUPCraftingStore.Pup15);
        PlayerPrefs.SetFloat("pup16", PUPCraftingStore.Pup16);
        PlayerPrefs.SetFloat("pup17", PUPCraftingStore.Pup17);
        PlayerPrefs.SetFloat("pup18", PUPCraftingStore.Pup18);
        PlayerPrefs.SetFloat("pup19", PUPCraftingStore.Pup19);
        // Start of 361 writes, running through P19theArr19. These are one unprefixed group and
        // eighteen groups prefixed P2 to P19, with nineteen entries each and the key text
        // identical to the field name.
        PlayerPrefs.SetFloat("theArr1", PUPCraftingStore.theArr1);
        PlayerPrefs.SetFloat("theArr2", PUPCraftingStore.theArr2);
        PlayerPrefs.SetFloat("theArr3", PUPCraftingStore.theArr3);
        PlayerPrefs.SetFloat("theArr4", PUPCraftingStore.theArr4);
        PlayerPrefs.SetFloat("theArr5", PUPCraftingStore.theArr5);
        PlayerPrefs.SetFloat("theArr6", PUPCraftingStore.theArr6);
        PlayerPrefs.SetFloat("theArr7", PUPCraftingStore.theArr7);
        PlayerPrefs.SetFloat("theArr8", PUPCraftingStore.theArr8);
        PlayerPrefs.SetFloat("theArr9", PUPCraftingStore.theArr9);
        PlayerPrefs.SetFloat("theArr10", PUPCraftingStore.theArr10);
        PlayerPrefs.SetFloat("theArr11", PUPCraftingStore.theArr11);
        PlayerPrefs.SetFloat("theArr12", PUPCraftingStore.theArr12);
        PlayerPrefs.SetFloat("theArr13", PUPCraftingStore.theArr13);
        PlayerPrefs.SetFloat("theArr14", PUPCraftingStore.theArr14);
        PlayerPrefs.SetFloat("theArr15", PUPCraftingStore.theArr15);
        PlayerPrefs.SetFloat("theArr16", PUPCraftingStore.theArr16);
        PlayerPrefs.SetFloat("theArr17", PUPCraftingStore.theArr17);
        PlayerPrefs.SetFloat("theArr18", PUPCraftingStore.theArr18);
        PlayerPrefs.SetFloat("theArr19", PUPCraftingStore.theArr19);
        // Second group of nineteen. The prefix P2 is part of both the key and the field name.
        PlayerPrefs.SetFloat("P2theArr1", PUPCraftingStore.P2theArr1);
        PlayerPrefs.SetFloat("P2theArr2", PUPCraftingStore.P2theArr2);
        PlayerPrefs.SetFloat("P2theArr3", PUPCraftingStore.P2theArr3);
        PlayerPrefs.SetFloat("P2theArr4", PUPCraftingStore.P2theArr4);
        PlayerPrefs.SetFloat("P2theArr5", PUPCraftingStore.P2theArr5);
        PlayerPrefs.SetFloat("P2theArr6", PUPCraftingStore.P2theArr6);
        PlayerPrefs.SetFloat("P2theArr7", PUPCraftingStore.P2theArr7);
        PlayerPrefs.SetFloat("P2theArr8", PUPCraftingStore.P2theArr8);
        PlayerPrefs.SetFloat("P2theArr9", PUPCraftingStore.P2theArr9);
        PlayerPrefs.SetFloat("P2theArr10", PUPCraftingStore.P2theArr10);
        PlayerPrefs.SetFloat("P2theArr11", PUPCraftingStore.P2theArr11);
        PlayerPrefs.SetFloat("P2theArr12", PUPCraftingStore.P2theArr12);
        PlayerPrefs.SetFloat("P2theArr13", PUPCraftingStore.P2theArr13);
        PlayerPrefs.SetFloat("P2theArr14", PUPCraftingStore.P2theArr14);
        PlayerPrefs.SetFloat("P2theArr15", PUPCraftingStore.P2theArr15);
        PlayerPrefs.SetFloat("P2theArr16", PUPCraftingStore.P2theArr16);
        PlayerPrefs.SetFloat("P2theArr17", PUPCraftingStore.P2theArr17);
        PlayerPrefs.SetFloat("P2theArr18", PUPCraftingStore.P2theArr18);
        PlayerPrefs.SetFloat("P2theArr19", PUPCraftingStore.P2theArr19);
        PlayerPrefs.SetFloat("P3theArr1", PUPCraftingStore.P3theArr1);
        PlayerPrefs.SetFloat("P3theArr2", PUPCraftingStore.P3theArr2);
        PlayerPrefs.SetFloat("P3theArr3", PUPCraftingStore.P3theArr3);
        PlayerPrefs.SetFloat("P3theArr4", PUPCraftingStore.P3theArr4);
        PlayerPrefs.SetFloat("P3theArr5", PUPCraftingStore.P3theArr5);
        PlayerPrefs.SetFloat("P3theArr6", PUPCraftingStore.P3theArr6);
        PlayerPrefs.SetFloat("P3theArr7", PUPCraftingStore.P3theArr7);
        PlayerPrefs.SetFloat("P3theArr8", PUPCraftingStore.P3theArr8);
        PlayerPrefs.SetFloat("P3theArr9", PUPCraftingStore.P3theArr9);
        PlayerPrefs.SetFloat("P3theArr10", PUPCraftingStore.P3theArr10);
        PlayerPrefs.SetFloat("P3theArr11", PUPCraftingStore.P3theArr11);
        PlayerPrefs.SetFloat("P3theArr12", PUPCraftingStore.P3theArr12);
        PlayerPrefs.SetFloat("P3theArr13", PUPCraftingStore.P3theArr13);
        PlayerPrefs.SetFloat("P3theArr14", PUPCraftingStore.P3theArr14);
        PlayerPrefs.SetFloat("P3theArr15", PUPCraftingStore.P3theArr15);
        PlayerPrefs.SetFloat("P3theArr16", PUPCraftingStore.P3theArr16);
        PlayerPrefs.SetFloat("P3theArr17", PUPCraftingStore.P3theArr17);
        PlayerPrefs.SetFloat("P3theArr18", PUPCraftingStore.P3theArr18);
        PlayerPrefs.SetFloat("P3theArr19", PUPCraftingStore.P3theArr19);
        PlayerPrefs.SetFloat("P4theArr1", PUPCraftingStore.P4theArr1);
        PlayerPrefs.SetFloat("P4theArr2", PUPCraftingStore.P4theArr2);
        PlayerPrefs.SetFloat("P4theArr3", PUPCraftingStore.P4theArr3);
        PlayerPrefs.SetFloat("P4theArr4", PUPCraftingStore.P4theArr4);
        PlayerPrefs.SetFloat("P4theArr5", PUPCraftingStore.P4theArr5);
        PlayerPrefs.SetFloat("P4theArr6", PUPCraftingStore.P4theArr6);
        PlayerPrefs.SetFloat("P4theArr7", PUPCraftingStore.P4theArr7);
        PlayerPrefs.SetFloat("P4theArr8", PUPCraftingStore.P4theArr8);
        PlayerPrefs.SetFloat("P4theArr9", PUPCraftingStore.P4theArr9);
        PlayerPrefs.SetFloat("P4theArr10", PUPCraftingStore.P4theArr10);
        PlayerPrefs.SetFloat("P4theArr11", PUPCraftingStore.P4theArr11);
        PlayerPrefs.SetFloat("P4theArr12", PUPCraftingStore.P4theArr12);
        PlayerPrefs.SetFloat("P4theArr13", PUPCraftingStore.P4theArr13);
        PlayerPrefs.SetFloat("P4theArr14", PUPCraftingStore.P4theArr14);
        PlayerPrefs.SetFloat("P4theArr15", PUPCraftingStore.P4theArr15);
        PlayerPrefs.SetFloat("P4theArr16", PUPCraftingStore.P4theArr16);
        PlayerPrefs.SetFloat("P4theArr17", PUPCraftingStore.P4theArr17);
        PlayerPrefs.SetFloat("P4theArr18", PUPCraftingStore.P4theArr18);
        PlayerPrefs.SetFloat("P4theArr19", PUPCraftingStore.P4theArr19);
        // P5 group, following the same nineteen-entry pattern as the groups before it.
        PlayerPrefs.SetFloat("P5theArr1", PUPCraftingStore.P5theArr1);
        PlayerPrefs.SetFloat("P5theArr2", PUPCraftingStore.P5theArr2);
        PlayerPrefs.SetFloat("P5theArr3", PUPCraftingStore.P5theArr3);
        PlayerPrefs.SetFloat("P5theArr4", PUPCraftingStore.P5theArr4);
        PlayerPrefs.SetFloat("P5theArr5", PUPCraftingStore.P5theArr5);
        PlayerPrefs.SetFloat("P5theArr6", PUPCraftingStore.P5theArr6);
        PlayerPrefs.SetFloat("P5theArr7", PUPCraftingStore.P5theArr7);
        PlayerPrefs.SetFloat("P5theArr8", PUPCraftingStore.P5theArr8);
        PlayerPrefs.SetFloat("P5theArr9", PUPCraftingStore.P5theArr9);
        PlayerPrefs.SetFloat("P5theArr10", PUPCraftingStore.P5theArr10);
        PlayerPrefs.SetFloat("P5theArr11", PUPCraftingStore.P5theArr11);
        PlayerPrefs.SetFloat("P5theArr12", PUPCraftingStore.P5theArr12);
        PlayerPrefs.SetFloat("P5theArr13", PUPCraftingStore.P5theArr13);
        PlayerPrefs.SetFloat("P5theArr14", PUPCraftingStore.P5theArr14);
        PlayerPrefs.SetFloat("P5theArr15", PUPCraftingStore.P5theArr15);
        PlayerPrefs.SetFloat("P5theArr16", PUPCraftingStore.P5theArr16);
        PlayerPrefs.SetFloat("P5theArr17", PUPCraftingStore.P5theArr17);
        PlayerPrefs.SetFloat("P5theArr18", PUPCraftingStore.P5theArr18);
        PlayerPrefs.SetFloat("P5theArr19", PUPCraftingStore.P5theArr19);
        PlayerPrefs.SetFloat("P6theArr1", PUPCraftingStore.P6theArr1);
        PlayerPrefs.SetFloat("P6theArr2", PUPCraftingStore.P6theArr2);
        PlayerPrefs.SetFloat("P6theArr3", PUPCraftingStore.P6theArr3);
        PlayerPrefs.SetFloat("P6theArr4", PUPCraftingStore.P6theArr4);
        PlayerPrefs.SetFloat("P6theArr5", PUPCraftingStore.P6theArr5);
        PlayerPrefs.SetFloat("P6theArr6", PUPCraftingStore.P6theArr6);
        PlayerPrefs.SetFloat("P6theArr7", PUPCraftingStore.P6theArr7);
        PlayerPrefs.SetFloat("P6theArr8", PUPCraftingStore.P6theArr8);
        PlayerPrefs.SetFloat("P6theArr9", PUPCraftingStore.P6theArr9);
        PlayerPrefs.SetFloat("P6theArr10", PUPCraftingStore.P6theArr10);
        PlayerPrefs.SetFloat("P6theArr11", PUPCraftingStore.P6theArr11);
        PlayerPrefs.SetFloat("P6theArr12", PUPCraftingStore.P6theArr12);
        PlayerPrefs.SetFloat("P6theArr13", PUPCraftingStore.P6theArr13);
        PlayerPrefs.SetFloat("P6theArr14", PUPCraftingStore.P6theArr14);
        PlayerPrefs.SetFloat("P6theArr15", PUPCraftingStore.P6theArr15);
        PlayerPrefs.SetFloat("P6theArr16", PUPCraftingStore.P6theArr16);
        PlayerPrefs.SetFloat("P6theArr17", PUPCraftingStore.P6theArr17);
        PlayerPrefs.SetFloat("P6theArr18", PUPCraftingStore.P6theArr18);
        PlayerPrefs.SetFloat("P6theArr19", PUPCraftingStore.P6theArr19);
        PlayerPrefs.SetFloat("P7theArr1", PUPCraftingStore.P7theArr1);
        PlayerPrefs.SetFloat("P7theArr2", PUPCraftingStore.P7theArr2);
        PlayerPrefs.SetFloat("P7theArr3", PUPCraftingStore.P7theArr3);
        PlayerPrefs.SetFloat("P7theArr4", PUPCraftingStore.P7theArr4);
        PlayerPrefs.SetFloat("P7theArr5", PUPCraftingStore.P7theArr5);
        PlayerPrefs.SetFloat("P7theArr6", PUPCraftingStore.P7theArr6);
        PlayerPrefs.SetFloat("P7theArr7", PUPCraftingStore.P7theArr7);
        PlayerPrefs.SetFloat("P7theArr8", PUPCraftingStore.P7theArr8);
        PlayerPrefs.SetFloat("P7theArr9", PUPCraftingStore.P7theArr9);
        PlayerPrefs.SetFloat("P7theArr10", PUPCraftingStore.P7theArr10);
        PlayerPrefs.SetFloat("P7theArr11", PUPCraftingStore.P7theArr11);
        PlayerPrefs.SetFloat("P7theArr12", PUPCraftingStore.P7theArr12);
        PlayerPrefs.SetFloat("P7theArr13", PUPCraftingStore.P7theArr13);
        PlayerPrefs.SetFloat("P7theArr14", PUPCraftingStore.P7theArr14);
        PlayerPrefs.SetFloat("P7theArr15", PUPCraftingStore.P7theArr15);
        PlayerPrefs.SetFloat("P7theArr16", PUPCraftingStore.P7theArr16);
        PlayerPrefs.SetFloat("P7theArr17", PUPCraftingStore.P7theArr17);
        PlayerPrefs.SetFloat("P7theArr18", PUPCraftingStore.P7theArr18);
        PlayerPrefs.SetFloat("P7theArr19", PUPCraftingStore.P7theArr19);
        PlayerPrefs.SetFloat("P8theArr1", PUPCraftingStore.P8theArr1);
        PlayerPrefs.SetFloat("P8theArr2", PUPCraftingStore.P8theArr2);
        PlayerPrefs.SetFloat("P8theArr3", PUPCraftingStore.P8theArr3);
        PlayerPrefs.SetFloat("P8theArr4", PUPCraftingStore.P8theArr4);
        PlayerPrefs.SetFloat("P8theArr5", PUPCraftingStore.P8theArr5);
        PlayerPrefs.SetFloat("P8theArr6", PUPCraftingStore.P8theArr6);
        PlayerPrefs.SetFloat("P8theArr7", PUPCraftingStore.P8theArr7);
        PlayerPrefs.SetFloat("P8theArr8", PUPCraftingStore.P8theArr8);
        PlayerPrefs.SetFloat("P8theArr9", PUPCraftingStore.P8theArr9);
        PlayerPrefs.SetFloat("P8theArr10", PUPCraftingStore.P8theArr10);
        PlayerPrefs.SetFloat("P8theArr11", PUPCraftingStore.P8theArr11);
        PlayerPrefs.SetFloat("P8theArr12", PUPCraftingStore.P8theArr12);
        PlayerPrefs.SetFloat("P8theArr13", PUPCraftingStore.P8theArr13);
        PlayerPrefs.SetFloat("P8theArr14", PUPCraftingStore.P8theArr14);
        PlayerPrefs.SetFloat("P8theArr15", PUPCraftingStore.P8theArr15);
        PlayerPrefs.SetFloat("P8theArr16", PUPCraftingStore.P8theArr16);
        PlayerPrefs.SetFloat("P8theArr17", PUPCraftingStore.P8theArr17);
        PlayerPrefs.SetFloat("P8theArr18", PUPCraftingStore.P8theArr18);
        PlayerPrefs.SetFloat("P8theArr19", PUPCraftingStore.P8theArr19);
        // P9 group. Every group numbers its entries 1 to 19, not from 0.
        PlayerPrefs.SetFloat("P9theArr1", PUPCraftingStore.P9theArr1);
        PlayerPrefs.SetFloat("P9theArr2", PUPCraftingStore.P9theArr2);
        PlayerPrefs.SetFloat("P9theArr3", PUPCraftingStore.P9theArr3);
        PlayerPrefs.SetFloat("P9theArr4", PUPCraftingStore.P9theArr4);
        PlayerPrefs.SetFloat("P9theArr5", PUPCraftingStore.P9theArr5);
        PlayerPrefs.SetFloat("P9theArr6", PUPCraftingStore.P9theArr6);
        PlayerPrefs.SetFloat("P9theArr7", PUPCraftingStore.P9theArr7);
        PlayerPrefs.SetFloat("P9theArr8", PUPCraftingStore.P9theArr8);
        PlayerPrefs.SetFloat("P9theArr9", PUPCraftingStore.P9theArr9);
        PlayerPrefs.SetFloat("P9theArr10", PUPCraftingStore.P9theArr10);
        PlayerPrefs.SetFloat("P9theArr11", PUPCraftingStore.P9theArr11);
        PlayerPrefs.SetFloat("P9theArr12", PUPCraftingStore.P9theArr12);
        PlayerPrefs.SetFloat("P9theArr13", PUPCraftingStore.P9theArr13);
        PlayerPrefs.SetFloat("P9theArr14", PUPCraftingStore.P9theArr14);
        PlayerPrefs.SetFloat("P9theArr15", PUPCraftingStore.P9theArr15);
        PlayerPrefs.SetFloat("P9theArr16", PUPCraftingStore.P9theArr16);
        PlayerPrefs.SetFloat("P9theArr17", PUPCraftingStore.P9theArr17);
        PlayerPrefs.SetFloat("P9theArr18", PUPCraftingStore.P9theArr18);
        PlayerPrefs.SetFloat("P9theArr19", PUPCraftingStore.P9theArr19);
        PlayerPrefs.SetFloat("P10theArr1", PUPCraftingStore.P10theArr1);
        PlayerPrefs.SetFloat("P10theArr2", PUPCraftingStore.P10theArr2);
        PlayerPrefs.SetFloat("P10theArr3", PUPCraftingStore.P10theArr3);
        PlayerPrefs.SetFloat("P10theArr4", PUPCraftingStore.P10theArr4);
        PlayerPrefs.SetFloat("P10theArr5", PUPCraftingStore.P10theArr5);
        PlayerPrefs.SetFloat("P10theArr6", PUPCraftingStore.P10theArr6);
        PlayerPrefs.SetFloat("P10theArr7", PUPCraftingStore.P10theArr7);
        PlayerPrefs.SetFloat("P10theArr8", PUPCraftingStore.P10theArr8);
        PlayerPrefs.SetFloat("P10theArr9", PUPCraftingStore.P10theArr9);
        PlayerPrefs.SetFloat("P10theArr10", PUPCraftingStore.P10theArr10);
        PlayerPrefs.SetFloat("P10theArr11", PUPCraftingStore.P10theArr11);
        PlayerPrefs.SetFloat("P10theArr12", PUPCraftingStore.P10theArr12);
        PlayerPrefs.SetFloat("P10theArr13", PUPCraftingStore.P10theArr13);
        PlayerPrefs.SetFloat("P10theArr14", PUPCraftingStore.P10theArr14);
        PlayerPrefs.SetFloat("P10theArr15", PUPCraftingStore.P10theArr15);
        PlayerPrefs.SetFloat("P10theArr16", PUPCraftingStore.P10theArr16);
        PlayerPrefs.SetFloat("P10theArr17", PUPCraftingStore.P10theArr17);
        PlayerPrefs.SetFloat("P10theArr18", PUPCraftingStore.P10theArr18);
        PlayerPrefs.SetFloat("P10theArr19", PUPCraftingStore.P10theArr19);
        PlayerPrefs.SetFloat("P11theArr1", PUPCraftingStore.P11theArr1);
        PlayerPrefs.SetFloat("P11theArr2", PUPCraftingStore.P11theArr2);
        PlayerPrefs.SetFloat("P11theArr3", PUPCraftingStore.P11theArr3);
        PlayerPrefs.SetFloat("P11theArr4", PUPCraftingStore.P11theArr4);
        PlayerPrefs.SetFloat("P11theArr5", PUPCraftingStore.P11theArr5);
        PlayerPrefs.SetFloat("P11theArr6", PUPCraftingStore.P11theArr6);
        PlayerPrefs.SetFloat("P11theArr7", PUPCraftingStore.P11theArr7);
        PlayerPrefs.SetFloat("P11theArr8", PUPCraftingStore.P11theArr8);
        PlayerPrefs.SetFloat("P11theArr9", PUPCraftingStore.P11theArr9);
        PlayerPrefs.SetFloat("P11theArr10", PUPCraftingStore.P11theArr10);
        PlayerPrefs.SetFloat("P11theArr11", PUPCraftingStore.P11theArr11);
        PlayerPrefs.SetFloat("P11theArr12", PUPCraftingStore.P11theArr12);
        PlayerPrefs.SetFloat("P11theArr13", PUPCraftingStore.P11theArr13);
        PlayerPrefs.SetFloat("P11theArr14", PUPCraftingStore.P11theArr14);
        PlayerPrefs.SetFloat("P11theArr15", PUPCraftingStore.P11theArr15);
        PlayerPrefs.SetFloat("P11theArr16", PUPCraftingStore.P11theArr16);
        PlayerPrefs.SetFloat("P11theArr17", PUPCraftingStore.P11theArr17);
        PlayerPrefs.SetFloat("P11theArr18", PUPCraftingStore.P11theArr18);
        PlayerPrefs.SetFloat("P11theArr19", PUPCraftingStore.P11theArr19);
        PlayerPrefs.SetFloat("P12theArr1", PUPCraftingStore.P12theArr1);
        PlayerPrefs.SetFloat("P12theArr2", PUPCraftingStore.P12theArr2);
        PlayerPrefs.SetFloat("P12theArr3", PUPCraftingStore.P12theArr3);
        PlayerPrefs.SetFloat("P12theArr4", PUPCraftingStore.P12theArr4);
        PlayerPrefs.SetFloat("P12theArr5", PUPCraftingStore.P12theArr5);
        PlayerPrefs.SetFloat("P12theArr6", PUPCraftingStore.P12theArr6);
        PlayerPrefs.SetFloat("P12theArr7", PUPCraftingStore.P12theArr7);
        PlayerPrefs.SetFloat("P12theArr8", PUPCraftingStore.P12theArr8);
        PlayerPrefs.SetFloat("P12theArr9", PUPCraftingStore.P12theArr9);
        PlayerPrefs.SetFloat("P12theArr10", PUPCraftingStore.P12theArr10);
        PlayerPrefs.SetFloat("P12theArr11", PUPCraftingStore.P12theArr11);
        PlayerPrefs.SetFloat("P12theArr12", PUPCraftingStore.P12theArr12);
        PlayerPrefs.SetFloat("P12theArr13", PUPCraftingStore.P12theArr13);
        PlayerPrefs.SetFloat("P12theArr14", PUPCraftingStore.P12theArr14);
        PlayerPrefs.SetFloat("P12theArr15", PUPCraftingStore.P12theArr15);
        PlayerPrefs.SetFloat("P12theArr16", PUPCraftingStore.P12theArr16);
        PlayerPrefs.SetFloat("P12theArr17", PUPCraftingStore.P12theArr17);
        PlayerPrefs.SetFloat("P12theArr18", PUPCraftingStore.P12theArr18);
        PlayerPrefs.SetFloat("P12theArr19", PUPCraftingStore.P12theArr19);
        // P13 group, following the same pattern.
        PlayerPrefs.SetFloat("P13theArr1", PUPCraftingStore.P13theArr1);
        PlayerPrefs.SetFloat("P13theArr2", PUPCraftingStore.P13theArr2);
        PlayerPrefs.SetFloat("P13theArr3", PUPCraftingStore.P13theArr3);
        PlayerPrefs.SetFloat("P13theArr4", PUPCraftingStore.P13theArr4);
        PlayerPrefs.SetFloat("P13theArr5", PUPCraftingStore.P13theArr5);
        PlayerPrefs.SetFloat("P13theArr6", PUPCraftingStore.P13theArr6);
        PlayerPrefs.SetFloat("P13theArr7", PUPCraftingStore.P13theArr7);
        PlayerPrefs.SetFloat("P13theArr8", PUPCraftingStore.P13theArr8);
        PlayerPrefs.SetFloat("P13theArr9", PUPCraftingStore.P13theArr9);
        PlayerPrefs.SetFloat("P13theArr10", PUPCraftingStore.P13theArr10);
        PlayerPrefs.SetFloat("P13theArr11", PUPCraftingStore.P13theArr11);
        PlayerPrefs.SetFloat("P13theArr12", PUPCraftingStore.P13theArr12);
        PlayerPrefs.SetFloat("P13theArr13", PUPCraftingStore.P13theArr13);
        PlayerPrefs.SetFloat("P13theArr14", PUPCraftingStore.P13theArr14);
        PlayerPrefs.SetFloat("P13theArr15", PUPCraftingStore.P13theArr15);
        PlayerPrefs.SetFloat("P13theArr16", PUPCraftingStore.P13theArr16);
        PlayerPrefs.SetFloat("P13theArr17", PUPCraftingStore.P13theArr17);
        PlayerPrefs.SetFloat("P13theArr18", PUPCraftingStore.P13theArr18);
        PlayerPrefs.SetFloat("P13theArr19", PUPCraftingStore.P13theArr19);
        PlayerPrefs.SetFloat("P14theArr1", PUPCraftingStore.P14theArr1);
        PlayerPrefs.SetFloat("P14theArr2", PUPCraftingStore.P14theArr2);
        PlayerPrefs.SetFloat("P14theArr3", PUPCraftingStore.P14theArr3);
        PlayerPrefs.SetFloat("P14theArr4", PUPCraftingStore.P14theArr4);
        PlayerPrefs.SetFloat("P14theArr5", PUPCraftingStore.P14theArr5);
        PlayerPrefs.SetFloat("P14theArr6", PUPCraftingStore.P14theArr6);
        PlayerPrefs.SetFloat("P14theArr7", PUPCraftingStore.P14theArr7);
        PlayerPrefs.SetFloat("P14theArr8", PUPCraftingStore.P14theArr8);
        PlayerPrefs.SetFloat("P14theArr9", PUPCraftingStore.P14theArr9);
        PlayerPrefs.SetFloat("P14theArr10", PUPCraftingStore.P14theArr10);
        PlayerPrefs.SetFloat("P14theArr11", PUPCraftingStore.P14theArr11);
        PlayerPrefs.SetFloat("P14theArr12", PUPCraftingStore.P14theArr12);
        PlayerPrefs.SetFloat("P14theArr13", PUPCraftingStore.P14theArr13);
        PlayerPrefs.SetFloat("P14theArr14", PUPCraftingStore.P14theArr14);
        PlayerPrefs.SetFloat("P14theArr15", PUPCraftingStore.P14theArr15);
        PlayerPrefs.SetFloat("P14theArr16", PUPCraftingStore.P14theArr16);
        PlayerPrefs.SetFloat("P14theArr17", PUPCraftingStore.P14theArr17);
        PlayerPrefs.SetFloat("P14theArr18", PUPCraftingStore.P14theArr18);
        PlayerPrefs.SetFloat("P14theArr19", PUPCraftingStore.P14theArr19);
        PlayerPrefs.SetFloat("P15theArr1", PUPCraftingStore.P15theArr1);
        PlayerPrefs.SetFloat("P15theArr2", PUPCraftingStore.P15theArr2);
        PlayerPrefs.SetFloat("P15theArr3", PUPCraftingStore.P15theArr3);
        PlayerPrefs.SetFloat("P15theArr4", PUPCraftingStore.P15theArr4);
        PlayerPrefs.SetFloat("P15theArr5", PUPCraftingStore.P15theArr5);
        PlayerPrefs.SetFloat("P15theArr6", PUPCraftingStore.P15theArr6);
        PlayerPrefs.SetFloat("P15theArr7", PUPCraftingStore.P15theArr7);
        PlayerPrefs.SetFloat("P15theArr8", PUPCraftingStore.P15theArr8);
        PlayerPrefs.SetFloat("P15theArr9", PUPCraftingStore.P15theArr9);
        PlayerPrefs.SetFloat("P15theArr10", PUPCraftingStore.P15theArr10);
        PlayerPrefs.SetFloat("P15theArr11", PUPCraftingStore.P15theArr11);
        PlayerPrefs.SetFloat("P15theArr12", PUPCraftingStore.P15theArr12);
        PlayerPrefs.SetFloat("P15theArr13", PUPCraftingStore.P15theArr13);
        PlayerPrefs.SetFloat("P15theArr14", PUPCraftingStore.P15theArr14);
        PlayerPrefs.SetFloat("P15theArr15", PUPCraftingStore.P15theArr15);
        PlayerPrefs.SetFloat("P15theArr16", PUPCraftingStore.P15theArr16);
        PlayerPrefs.SetFloat("P15theArr17", PUPCraftingStore.P15theArr17);
        PlayerPrefs.SetFloat("P15theArr18", PUPCraftingStore.P15theArr18);
        PlayerPrefs.SetFloat("P15theArr19", PUPCraftingStore.P15theArr19);
        PlayerPrefs.SetFloat("P16theArr1", PUPCraftingStore.P16theArr1);
        PlayerPrefs.SetFloat("P16theArr2", PUPCraftingStore.P16theArr2);
        PlayerPrefs.SetFloat("P16theArr3", PUPCraftingStore.P16theArr3);
        PlayerPrefs.SetFloat("P16theArr4", PUPCraftingStore.P16theArr4);
        PlayerPrefs.SetFloat("P16theArr5", PUPCraftingStore.P16theArr5);
        PlayerPrefs.SetFloat("P16theArr6", PUPCraftingStore.P16theArr6);
        PlayerPrefs.SetFloat("P16theArr7", PUPCraftingStore.P16theArr7);
        PlayerPrefs.SetFloat("P16theArr8", PUPCraftingStore.P16theArr8);
        PlayerPrefs.SetFloat("P16theArr9", PUPCraftingStore.P16theArr9);
        PlayerPrefs.SetFloat("P16theArr10", PUPCraftingStore.P16theArr10);
        PlayerPrefs.SetFloat("P16theArr11", PUPCraftingStore.P16theArr11);
        PlayerPrefs.SetFloat("P16theArr12", PUPCraftingStore.P16theArr12);
        PlayerPrefs.SetFloat("P16theArr13", PUPCraftingStore.P16theArr13);
        PlayerPrefs.SetFloat("P16theArr14", PUPCraftingStore.P16theArr14);
        PlayerPrefs.SetFloat("P16theArr15", PUPCraftingStore.P16theArr15);
        PlayerPrefs.SetFloat("P16theArr16", PUPCraftingStore.P16theArr16);
        PlayerPrefs.SetFloat("P16theArr17", PUPCraftingStore.P16theArr17);
        PlayerPrefs.SetFloat("P16theArr18", PUPCraftingStore.P16theArr18);
        PlayerPrefs.SetFloat("P16theArr19", PUPCraftingStore.P16theArr19);
        PlayerPrefs.SetFloat("P17theArr1", PUPCraftingStore.P17theArr1);
        PlayerPrefs.SetFloat("P17theArr2", PUPCraftingStore.P17theArr2);
        PlayerPrefs.SetFloat("P17theArr3", PUPCraftingStore.P17theArr3);
        PlayerPrefs.SetFloat("P17theArr4", PUPCraftingStore.P17theArr4);
        PlayerPrefs.SetFloat("P17theArr5", PUPCraftingStore.P17theArr5);
        PlayerPrefs.SetFloat("P17theArr6", PUPCraftingStore.P17theArr6);
        PlayerPrefs.SetFloat("P17theArr7", PUPCraftingStore.P17theArr7);
        PlayerPrefs.SetFloat("P17theArr8", PUPCraftingStore.P17theArr8);
        PlayerPrefs.SetFloat("P17theArr9", PUPCraftingStore.P17theArr9);
        PlayerPrefs.SetFloat("P17theArr10", PUPCraftingStore.P17theArr10);
        PlayerPrefs.SetFloat("P17theArr11", PUPCraftingStore.P17theArr11);
        PlayerPrefs.SetFloat("P17theArr12", PUPCraftingStore.P17theArr12);
        PlayerPrefs.SetFloat("P17theArr13", PUPCraftingStore.P17theArr13);
        PlayerPrefs.SetFloat("P17theArr14", PUPCraftingStore.P17theArr14);
        PlayerPrefs.SetFloat("P17theArr15", PUPCraftingStore.P17theArr15);
        PlayerPrefs.SetFloat("P17theArr16", PUPCraftingStore.P17theArr16);
        PlayerPrefs.SetFloat("P17theArr17", PUPCraftingStore.P17theArr17);
        PlayerPrefs.SetFloat("P17theArr18", PUPCraftingStore.P17theArr18);
        PlayerPrefs.SetFloat("P17theArr19", PUPCraftingStore.P17theArr19);
        PlayerPrefs.SetFloat("P18theArr1", PUPCraftingStore.P18theArr1);
        PlayerPrefs.SetFloat("P18theArr2", PUPCraftingStore.P18theArr2);
        PlayerPrefs.SetFloat("P18theArr3", PUPCraftingStore.P18theArr3);
        PlayerPrefs.SetFloat("P18theArr4", PUPCraftingStore.P18theArr4);
        PlayerPrefs.SetFloat("P18theArr5", PUPCraftingStore.P18theArr5);
        PlayerPrefs.SetFloat("P18theArr6", PUPCraftingStore.P18theArr6);
        PlayerPrefs.SetFloat("P18theArr7", PUPCraftingStore.P18theArr7);
        PlayerPrefs.SetFloat("P18theArr8", PUPCraftingStore.P18theArr8);
        PlayerPrefs.SetFloat("P18theArr9", PUPCraftingStore.P18theArr9);
        PlayerPrefs.SetFloat("P18theArr10", PUPCraftingStore.P18theArr10);
        PlayerPrefs.SetFloat("P18theArr11", PUPCraftingStore.P18theArr11);
        PlayerPrefs.SetFloat("P18theArr12", PUPCraftingStore.P18theArr12);
        PlayerPrefs.SetFloat("P18theArr13", PUPCraftingStore.P18theArr13);
        PlayerPrefs.SetFloat("P18theArr14", PUPCraftingStore.P18theArr14);
        PlayerPrefs.SetFloat("P18theArr15", PUPCraftingStore.P18theArr15);
        PlayerPrefs.SetFloat("P18theArr16", PUPCraftingStore.P18theArr16);
        PlayerPrefs.SetFloat("P18theArr17", PUPCraftingStore.P18theArr17);
        PlayerPrefs.SetFloat("P18theArr18", PUPCraftingStore.P18theArr18);
        PlayerPrefs.SetFloat("P18theArr19", PUPCraftingStore.P18theArr19);
        // Last prefixed group. Adding another group here would take nineteen more keys in the same
        // form.
        PlayerPrefs.SetFloat("P19theArr1", PUPCraftingStore.P19theArr1);
        PlayerPrefs.SetFloat("P19theArr2", PUPCraftingStore.P19theArr2);
        PlayerPrefs.SetFloat("P19theArr3", PUPCraftingStore.P19theArr3);
        PlayerPrefs.SetFloat("P19theArr4", PUPCraftingStore.P19theArr4);
        PlayerPrefs.SetFloat("P19theArr5", PUPCraftingStore.P19theArr5);
        PlayerPrefs.SetFloat("P19theArr6", PUPCraftingStore.P19theArr6);
        PlayerPrefs.SetFloat("P19theArr7", PUPCraftingStore.P19theArr7);
        PlayerPrefs.SetFloat("P19theArr8", PUPCraftingStore.P19theArr8);
        PlayerPrefs.SetFloat("P19theArr9", PUPCraftingStore.P19theArr9);
        PlayerPrefs.SetFloat("P19theArr10", PUPCraftingStore.P19theArr10);
        PlayerPrefs.SetFloat("P19theArr11", PUPCraftingStore.P19theArr11);
        PlayerPrefs.SetFloat("P19theArr12", PUPCraftingStore.P19theArr12);
        PlayerPrefs.SetFloat("P19theArr13", PUPCraftingStore.P19theArr13);
        PlayerPrefs.SetFloat("P19theArr14", PUPCraftingStore.P19theArr14);
        PlayerPrefs.SetFloat("P19theArr15", PUPCraftingStore.P19theArr15);
        PlayerPrefs.SetFloat("P19theArr16", PUPCraftingStore.P19theArr16);
        PlayerPrefs.SetFloat("P19theArr17", PUPCraftingStore.P19theArr17);
        PlayerPrefs.SetFloat("P19theArr18", PUPCraftingStore.P19theArr18);
        PlayerPrefs.SetFloat("P19theArr19", PUPCraftingStore.P19theArr19);
        // Ammo counters for the twenty carry slots, matching oneP through twentyP by number. A
        // slot just filled by addToBelt is saved with its starting 250.
        PlayerPrefs.SetFloat("ammo1", UICharacter.ammo1);
        PlayerPrefs.SetFloat("ammo2", UICharacter.ammo2);
        PlayerPrefs.SetFloat("ammo3", UICharacter.ammo3);
        PlayerPrefs.SetFloat("ammo4", UICharacter.ammo4);
        PlayerPrefs.SetFloat("ammo5", UICharacter.ammo5);
        PlayerPrefs.SetFloat("ammo6", UICharacter.ammo6);
        PlayerPrefs.SetFloat("ammo7", UICharacter.ammo7);
        PlayerPrefs.SetFloat("ammo8", UICharacter.ammo8);
        PlayerPrefs.SetFloat("ammo9", UICharacter.ammo9);
        PlayerPrefs.SetFloat("ammo10", UICharacter.ammo10);
        PlayerPrefs.SetFloat("ammo11", UICharacter.ammo11);
        PlayerPrefs.SetFloat("ammo12", UICharacter.ammo12);
        PlayerPrefs.SetFloat("ammo13", UICharacter.ammo13);
        PlayerPrefs.SetFloat("ammo14", UICharacter.ammo14);
        PlayerPrefs.SetFloat("ammo15", UICharacter.ammo15);
        PlayerPrefs.SetFloat("ammo16", UICharacter.ammo16);
        PlayerPrefs.SetFloat("ammo17", UICharacter.ammo17);
        PlayerPrefs.SetFloat("ammo18", UICharacter.ammo18);
        PlayerPrefs.SetFloat("ammo19", UICharacter.ammo19);
        PlayerPrefs.SetFloat("ammo20", UICharacter.ammo20);
        // Final UICharacter values: activeOTU and OTU1 through OTU5, each stored as a float under
        // its field name.
        PlayerPrefs.SetFloat("activeOTU", UICharacter.activeOTU);
        PlayerPrefs.SetFloat("OTU1", UICharacter.OTU1);
        PlayerPrefs.SetFloat("OTU2", UICharacter.OTU2);
        PlayerPrefs.SetFloat("OTU3", UICharacter.OTU3);
        PlayerPrefs.SetFloat("OTU4", UICharacter.OTU4);
        PlayerPrefs.SetFloat("OTU5", UICharacter.OTU5);
    }
}
