/*
 * Runs a coin shop that the player opens with Player Use when within close of you, and also
 * decides Time.timeScale every frame and drives a slow-motion effect for the one-time-use button.
 * Update lays out the highlight and board textures, sets prices and the board texture from
 * Player.dunglvl, toggles the shared opent flag, then picks a time scale from other screens'
 * static flags. OnGUI draws the buttons while opent is set, spends coins and records which button
 * is hovered for the next Update. ptimer, checker, pspeed and pfr are static, so every instance
 * advances and acts on one shared slow-motion state.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class ShopScript : MonoBehaviour
{
    /// <summary>
    /// Prefabs for the third purchase; one is picked at random, so the array needs at least one
    /// entry.
    /// </summary>
    public GameObject[] treasure;
    public GameObject key;
    public GameObject ply;
    /// <summary>
    /// Distance from the player to you, recomputed each Update; you, not this transform, is the
    /// point the range check uses.
    /// </summary>
    public float dist;
    public Transform you;
    /// <summary>
    /// Radius within which the prompt shows and Player Use toggles the shop.
    /// </summary>
    public float close = 1.3f;
    /// <summary>
    /// Point 2 units along x and 1 up from this object where bought keys and treasure appear;
    /// rebuilt every Update.
    /// </summary>
    public Vector3 spawn;
    [NonSerialized]
    static public bool opent;
    public GUITexture backBoard;
    /// <summary>
    /// These three prices are overwritten every Update from the level table, so the defaults only
    /// last until the first frame.
    /// </summary>
    public float hpCost = 5;
    public float keyCost = 3;
    public float roomCost = 3;
    public Transform thing;
    public GUIStyle cust;
    public GameObject re;
    [NonSerialized]
    static public float pspeed;
    [NonSerialized]
    static public float pfr;
    [NonSerialized]
    static public float ptimer = 11;
    [NonSerialized]
    static public bool checker;
    /// <summary>
    /// Board textures by level group; indices 0 to 4 are used.
    /// </summary>
    public Texture[] textr;
    public GUITexture boarder;
    public Transform bthing;
    public GUITexture back;
    /// <summary>
    /// Hover flag for the close button; hova holds the same for the three purchase buttons. OnGUI
    /// writes them from GUI.tooltip and the next Update shows or hides the matching highlight
    /// textures.
    /// </summary>
    public bool backB;
    /// <summary>
    /// When set, the one-time-use button is ignored.
    /// </summary>
    public bool town;
    /// <summary>
    /// When set, the prompt is hidden and Player Use does not open the shop.
    /// </summary>
    public bool tut;
    public PowerUpCarryRing script;
    public bool[] hova;
    public GUITexture[] hoverr;
    /// <summary>
    /// Set on each frame that one of several pause states freezes time; the first frame after they
    /// clear is spent resetting InputPlayer.texTimer, so normal speed returns one frame later.
    /// </summary>
    public bool texCheck;
    public virtual void Start()
    {
        // Clears the shared open flag so a newly loaded shop starts closed. ply is looked up only
        // here, so an object tagged Player must exist by Start.
        ShopScript.opent = false;
        this.ply = UnityEngine.GameObject.FindWithTag("Player");
    }

    public virtual void Update()
    {
        // Fetched again from the player on every frame.
        this.script = (PowerUpCarryRing)this.ply.GetComponent(typeof(PowerUpCarryRing));
        // GUITextures anchored at the viewport origin take pixelInset as plain screen-pixel
        // rectangles, and a zero Rect hides one.
        this.back.transform.position = new Vector3(0, 0, 1);
        this.hoverr[0].transform.position = new Vector3(0, 0, 1);
        this.hoverr[1].transform.position = new Vector3(0, 0, 1);
        this.hoverr[2].transform.position = new Vector3(0, 0, 1);
        if (this.backB == true)
        {
            // Close-button highlight, placed in the same bottom-up pixel coordinates as the
            // purchase highlights below.
            this.back.pixelInset = new Rect(Screen.width / 2 - 124, Screen.height / 2 - 216, 256, 64);
        }
        else
        {
            this.back.pixelInset = new Rect(0, 0, 0, 0);
        }
        // pixelInset y counts up from the bottom while GUI.Button y counts down from the top. The
        // first purchase button spans top-down y from Screen.height/2-140 to Screen.height/2-90,
        // which is bottom-up y from Screen.height/2+90, where this highlight starts; the other two
        // sit 68 pixels lower each, near their buttons.
        if (this.hova[0])
        {
            this.hoverr[0].pixelInset = new Rect(Screen.width / 2 - 226, Screen.height / 2 + 90, 256, 64);
        }
        else
        {
            this.hoverr[0].pixelInset = new Rect(0, 0, 0, 0);
        }
        if (this.hova[1])
        {
            this.hoverr[1].pixelInset = new Rect(Screen.width / 2 - 226, Screen.height / 2 + 22, 256, 64);
        }
        else
        {
            this.hoverr[1].pixelInset = new Rect(0, 0, 0, 0);
        }
        if (this.hova[2])
        {
            this.hoverr[2].pixelInset = new Rect(Screen.width / 2 - 226, Screen.height / 2 - 46, 256, 64);
        }
        else
        {
            this.hoverr[2].pixelInset = new Rect(0, 0, 0, 0);
        }
        // Prices and board texture by dungeon level: every level from 0 to 16 costs 30 for all
        // three items, and 17 to 19 cost 9, 7 and 7. The board texture is textr[level / 4] in
        // whole numbers, so level 9 gives textr[2] and 16 to 19 give textr[4]. Any other value,
        // including a fractional one, matches no branch and keeps the previous prices and texture.
        float level;
        level = Player.dunglvl;
        if (level == 0)
        {
            this.hpCost = 30;
            this.keyCost = 30;
            this.roomCost = 30;
            this.backBoard.texture = this.textr[0];
        }
        else
        {
            if (level == 1)
            {
                this.hpCost = 30;
                this.keyCost = 30;
                this.roomCost = 30;
                this.backBoard.texture = this.textr[0];
            }
            else
            {
                if (level == 2)
                {
                    this.hpCost = 30;
                    this.keyCost = 30;
                    this.roomCost = 30;
                    this.backBoard.texture = this.textr[0];
                }
                else
                {
                    if (level == 3)
                    {
                        this.hpCost = 30;
                        this.keyCost = 30;
                        this.roomCost = 30;
                        this.backBoard.texture = this.textr[0];
                    }
                    else
                    {
                        if (level == 4)
                        {
                            this.hpCost = 30;
                            this.keyCost = 30;
                            this.roomCost = 30;
                            this.backBoard.texture = this.textr[1];
                        }
                        else
                        {
                            if (level == 5)
                            {
                                this.hpCost = 30;
                                this.keyCost = 30;
                                this.roomCost = 30;
                                this.backBoard.texture = this.textr[1];
                            }
                            else
                            {
                                if (level == 6)
                                {
                                    this.hpCost = 30;
                                    this.keyCost = 30;
                                    this.roomCost = 30;
                                    this.backBoard.texture = this.textr[1];
                                }
                                else
                                {
                                    if (level == 7)
                                    {
                                        this.hpCost = 30;
                                        this.keyCost = 30;
                                        this.roomCost = 30;
                                        this.backBoard.texture = this.textr[1];
                                    }
                                    else
                                    {
                                        if (level == 8)
                                        {
                                            this.hpCost = 30;
                                            this.keyCost = 30;
                                            this.roomCost = 30;
                                            this.backBoard.texture = this.textr[2];
                                        }
                                        else
                                        {
                                            if (level == 9)
                                            {
                                                this.hpCost = 30;
                                                this.keyCost = 30;
                                                this.roomCost = 30;
                                                this.backBoard.texture = this.textr[2];
                                            }
                                            else
                                            {
                                                if (level == 10)
                                                {
                                                    this.hpCost = 30;
                                                    this.keyCost = 30;
                                                    this.roomCost = 30;
                                                    this.backBoard.texture = this.textr[2];
                                                }
                                                else
                                                {
                                                    if (level == 11)
                                                    {
                                                        this.hpCost = 30;
                                                        this.keyCost = 30;
                                                        this.roomCost = 30;
                                                        this.backBoard.texture = this.textr[2];
                                                    }
                                                    else
                                                    {
                                                        if (level == 12)
                                                        {
                                                            this.hpCost = 30;
                                                            this.keyCost = 30;
                                                            this.roomCost = 30;
                                                            this.backBoard.texture = this.textr[3];
                                                        }
                                                        else
                                                        {
                                                            if (level == 13)
                                                            {
                                                                this.hpCost = 30;
                                                                this.keyCost = 30;
                                                                this.roomCost = 30;
                                                                this.backBoard.texture = this.textr[3];
                                                            }
                                                            else
                                                            {
                                                                if (level == 14)
                                                                {
                                                                    this.hpCost = 30;
                                                                    this.keyCost = 30;
                                                                    this.roomCost = 30;
                                                                    this.backBoard.texture = this.textr[3];
                                                                }
                                                                else
                                                                {
                                                                    if (level == 15)
                                                                    {
                                                                        this.hpCost = 30;
                                                                        this.keyCost = 30;
                                                                        this.roomCost = 30;
                                                                        this.backBoard.texture = this.textr[3];
                                                                    }
                                                                    else
                                                                    {
                                                                        if (level == 16)
                                                                        {
                                                                            this.hpCost = 30;
                                                                            this.keyCost = 30;
                                                                            this.roomCost = 30;
                                                                            this.backBoard.texture = this.textr[4];
                                                                        }
                                                                        else
                                                                        {
                                                                            if (level == 17)
                                                                            {
                                                                                this.hpCost = 9;
                                                                                this.keyCost = 7;
                                                                                this.roomCost = 7;
                                                                                this.backBoard.texture = this.textr[4];
                                                                            }
                                                                            else
                                                                            {
                                                                                if (level == 18)
                                                                                {
                                                                                    this.hpCost = 9;
                                                                                    this.keyCost = 7;
                                                                                    this.roomCost = 7;
                                                                                    this.backBoard.texture = this.textr[4];
                                                                                }
                                                                                else
                                                                                {
                                                                                    if (level == 19)
                                                                                    {
                                                                                        this.hpCost = 9;
                                                                                        this.keyCost = 7;
                                                                                        this.roomCost = 7;
                                                                                        this.backBoard.texture = this.textr[4];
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
        // Advances the slow-motion clock by scaled time. At timeScale 0.05 it gains 2 per real
        // second, so a start at 5 reaches 10 after about 2.5 s, 2.5 after 3.75 s and 0 after 5 s;
        // at timeScale 0 it does not move.
        ShopScript.ptimer += Time.deltaTime * 40;
        // thing and bthing are pinned every frame, at the origin and 13 units back on z.
        this.thing.position = new Vector3(0, 0, 0);
        this.bthing.position = new Vector3(0, 0, -13);
        this.spawn = new Vector3((this.transform.position.x + 2), (this.transform.position.y + 1), this.transform.position.z);
        this.dist = Vector3.Distance(this.ply.transform.position, this.you.position);
        // Unless tut is set, the prompt text and Player.eTimer are refreshed on every frame the
        // player stays in range.
        if (this.dist < this.close)
        {
            if (this.tut == true)
            {
            }
            else
            {
                Player.str = "Press \'E\' to browse shop.";
                Player.eTimer = 1.9f;
            }
            if (Input.GetButtonDown("Player Use"))
            {
                // The shop only toggles when no level-up, gun book, escape menu, ring or character
                // screen is open and CameraScript.camOn is set.
                if (Player.levelUp == false && GunBook.gBook == false && EscapeButton.esc == false && CameraScript.camOn == true && PowerUpCarryRing.ringopen == false && UICharacter.open == false)
                {
                    if (this.tut == false)
                    {
                        if (ShopScript.opent == true)
                        {
                            ShopScript.opent = false;
                        }
                        else
                        {
                            if (ShopScript.opent == false)
                            {
                                ShopScript.opent = true;
                            }
                        }
                    }
                }
            }
        }
        // One-time use: while the button is held, each frame sets ptimer below 10, so slow motion
        // lasts as long as the button is held and then for the time ptimer needs to climb back
        // past 10.
        if (this.town == false)
        {
            if (Input.GetButton("Use One Time Use"))
            {
                // Only the first frame of a use saves the stats, taken from the temporary values
                // when ArmourOnPlane.armSet is above 0 and from the base values otherwise.
                if (ShopScript.checker == false)
                {
                    if (ArmourOnPlane.armSet > 0)
                    {
                        ShopScript.pspeed = Player.tempSP;
                        ShopScript.pfr = Player.tempAFR;
                    }
                    else
                    {
                        ShopScript.pspeed = Player.speed;
                        ShopScript.pfr = Player.fireRate;
                    }
                }
                // Start value from how many of stt1, stt2 and stt3 are set: all three give 0, any
                // two give 2.5, one gives 5, and none leaves ptimer and checker untouched. A lower
                // start gives a longer effect, at the rate traced above.
                if (Player.stt1 == true || Player.stt2 == true || Player.stt3 == true)
                {
                    if ((Player.stt2 == true && Player.stt1 == true) || (Player.stt3 == true && Player.stt2 == true) || (Player.stt1 == true && Player.stt3 == true))
                    {
                        if (Player.stt1 == true && Player.stt2 == true && Player.stt3 == true)
                        {
                            ShopScript.ptimer = 0;
                            ShopScript.checker = true;
                        }
                        else
                        {
                            ShopScript.ptimer = 2.5f;
                            ShopScript.checker = true;
                        }
                    }
                    else
                    {
                        ShopScript.ptimer = 5;
                        ShopScript.checker = true;
                    }
                }
            }
        }
        // While the shop is open, time is frozen and texTimer is held at 0. Escape closes the shop,
        // clears EscapeButton.esc and, as the other screens do, resets its timer so it does not pause.
        if (ShopScript.opent == true)
        {
            InputPlayer.texTimer = 0;
            // Board is a 512-pixel square at screen centre; the border is 4 pixels larger on each
            // side.
            this.backBoard.pixelInset = new Rect(Screen.width / 2 - 256, Screen.height / 2 - 256, 512, 512);
            Time.timeScale = 0;
            this.boarder.pixelInset = new Rect(Screen.width / 2 - 260, Screen.height / 2 - 260, 520, 520);
            if (Input.GetButtonDown("Escape"))
            {
                ShopScript.opent = false;
                EscapeButton.esc = false;
                EscapeButton.startTimer = 0;
            }
        }
        else
        {
            // Shop closed: hide board and border, then choose the time scale. Camera off and
            // PauseTriggerSet.pase freeze time before anything else, so they also hold off slow
            // motion.
            this.boarder.pixelInset = new Rect(0, 0, 0, 0);
            this.backBoard.pixelInset = new Rect(0, 0, 0, 0);
            if (CameraScript.camOn == false)
            {
                Time.timeScale = 0;
                this.texCheck = true;
            }
            else
            {
                if (PauseTriggerSet.pase)
                {
                    Time.timeScale = 0;
                    this.texCheck = true;
                }
                else
                {
                    // Past 10 means no slow motion. The gun book, escape menu, ring, anvil and
                    // armour crafting screens freeze time and set texCheck; level-up, PowerUpShop
                    // and UIArmourCrafting freeze it without texCheck; otherwise the scale returns
                    // to 1.
                    if (ShopScript.ptimer > 10)
                    {
                        if (GunBook.gBook == true)
                        {
                            Time.timeScale = 0;
                            this.texCheck = true;
                        }
                        else
                        {
                            if (EscapeButton.esc == true)
                            {
                                Time.timeScale = 0;
                                this.texCheck = true;
                            }
                            else
                            {
                                if (PowerUpCarryRing.ringopen)
                                {
                                    Time.timeScale = 0;
                                    this.texCheck = true;
                                }
                                else
                                {
                                    if (AnvilScript.open == true)
                                    {
                                        Time.timeScale = 0;
                                        this.texCheck = true;
                                    }
                                    else
                                    {
                                        if (ArmourCraftingFinal.open == true)
                                        {
                                            Time.timeScale = 0;
                                            this.texCheck = true;
                                        }
                                        else
                                        {
                                            // First frame after a texCheck pause ends: texTimer is
                                            // reset and timeScale keeps its previous value until
                                            // the next frame.
                                            if (this.texCheck == true)
                                            {
                                                InputPlayer.texTimer = 0;
                                                this.texCheck = false;
                                            }
                                            else
                                            {
                                                if (Player.levelUp == true)
                                                {
                                                    Time.timeScale = 0;
                                                }
                                                else
                                                {
                                                    if (PowerUpShop.open == true)
                                                    {
                                                        Time.timeScale = 0;
                                                    }
                                                    else
                                                    {
                                                        if (UIArmourCrafting.open == true)
                                                        {
                                                            Time.timeScale = 0;
                                                        }
                                                        else
                                                        {
                                                            Time.timeScale = 1;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    
                                }
                            }
                        }
                        // Cleared on every frame that takes this branch, not only when slow motion
                        // ends.
                        PBAnimationScript.off = false;
                        Player.offer = false;
                    }
                    else
                    {
                        // Slow motion: time runs at 5 percent and the player's speed and fire rate
                        // are set to 130 and 0.004, in the temporary stats when armour is set,
                        // otherwise in the base ones.
                        Time.timeScale = 0.05f;
                        Player.timeStopYel = true;
                        PBAnimationScript.off = true;
                        if (ArmourOnPlane.armSet > 0)
                        {
                            Player.tempSP = 130;
                            Player.tempAFR = 0.004f;
                        }
                        else
                        {
                            Player.speed = 130;
                            Player.fireRate = 0.004f;
                        }
                        Player.offer = true;
                    }
                }
            }
        }
        // End of slow motion, run once because checker is cleared at the end: restores the saved
        // stats, clears GunSystem.OTP1 and the one-time-use slot named by UICharacter.activeOTU,
        // then resets the slot index, checker and Player.timeStopYel.
        float activeSlot;
        if (ShopScript.checker && ShopScript.ptimer > 10)
        {
            // The saved values go into whichever stat set ArmourOnPlane.armSet selects at this
            // moment.
            if (ArmourOnPlane.armSet > 0)
            {
                Player.tempSP = ShopScript.pspeed;
                Player.tempAFR = ShopScript.pfr;
            }
            else
            {
                Player.speed = ShopScript.pspeed;
                Player.fireRate = ShopScript.pfr;
            }
            GunSystem.OTP1 = 0;
            activeSlot = UICharacter.activeOTU;
            // Slots 1 to 5 are cleared by number; 0 or any other value clears none.
            if (activeSlot == 1)
            {
                UICharacter.OTU1 = 0;
            }
            else
            {
                if (activeSlot == 2)
                {
                    UICharacter.OTU2 = 0;
                }
                else
                {
                    if (activeSlot == 3)
                    {
                        UICharacter.OTU3 = 0;
                    }
                    else
                    {
                        if (activeSlot == 4)
                        {
                            UICharacter.OTU4 = 0;
                        }
                        else
                        {
                            if (activeSlot == 5)
                            {
                                UICharacter.OTU5 = 0;
                            }
                        }
                    }
                }
            }
            UICharacter.activeOTU = 0;
            ShopScript.checker = false;
            Player.timeStopYel = false;
        }
    }

    public virtual void OnGUI()
    {
        // The four buttons exist only while the shop is open. Each has empty content drawn with
        // cust and a tooltip id from b1 to b4, which the checks below read. A purchase needs
        // Player.coin of at least the price; it then spends the coins, sets Player.shopPurch,
        // resets InputPlayer.texTimer and closes the shop. With too few coins a click does nothing
        // and the shop stays open.
        if (ShopScript.opent == true)
        {
            if (GUI.Button(new Rect(Screen.width / 2 - 200, Screen.height / 2 - 140, 200, 50), new GUIContent(string.Empty, "b2"), this.cust))
            {
                // The health refill is refused while Player.arrrm is set; otherwise curHP is set
                // to maxHP and NewFxScript.healthPotion is raised.
                if (Player.arrrm == false)
                {
                    if (Player.coin >= this.hpCost)
                    {
                        Player.curHP = Player.maxHP;
                        Player.coin -= this.hpCost;
                        Player.shopPurch = true;
                        InputPlayer.texTimer = 0;
                        NewFxScript.healthPotion = true;
                        ShopScript.opent = false;
                    }
                }
            }
            if (GUI.Button(new Rect(Screen.width / 2 - 200, Screen.height / 2 - 70, 200, 50), new GUIContent(string.Empty, "b3"), this.cust))
            {
                if (Player.coin >= this.keyCost)
                {
                    // The key is created at spawn with no rotation.
                    UnityEngine.Object.Instantiate(this.key, this.spawn, Quaternion.identity);
                    Player.coin -= this.keyCost;
                    Player.shopPurch = true;
                    InputPlayer.texTimer = 0;
                    ShopScript.opent = false;
                }
            }
            if (GUI.Button(new Rect(Screen.width / 2 - 200, Screen.height / 2, 200, 50), new GUIContent(string.Empty, "b4"), this.cust))
            {
                if (Player.coin >= this.roomCost)
                {
                    int index;
                    // Random.Range on ints excludes the top, so any index from 0 to Length-1 can
                    // come up.
                    index = UnityEngine.Random.Range(0, this.treasure.Length);
                    this.re = this.treasure[index];
                    UnityEngine.Object.Instantiate(this.re, this.spawn, Quaternion.identity);
                    Player.coin -= this.roomCost;
                    Player.shopPurch = true;
                    InputPlayer.texTimer = 0;
                    ShopScript.opent = false;
                }
            }
            // Closes the shop without buying.
            if (GUI.Button(new Rect(Screen.width / 2 - 100, Screen.height / 2 + 160, 200, 50), new GUIContent(string.Empty, "b1"), this.cust))
            {
                ShopScript.opent = false;
                InputPlayer.texTimer = 0;
            }
        }
        // GUI.tooltip names the button under the mouse in this pass; with the shop closed no
        // buttons exist, so all four hover flags turn false.
        if (GUI.tooltip == "b1")
        {
            this.backB = true;
        }
        else
        {
            this.backB = false;
        }
        if (GUI.tooltip == "b2")
        {
            this.hova[0] = true;
        }
        else
        {
            this.hova[0] = false;
        }
        if (GUI.tooltip == "b3")
        {
            this.hova[1] = true;
        }
        else
        {
            this.hova[1] = false;
        }
        if (GUI.tooltip == "b4")
        {
            this.hova[2] = true;
        }
        else
        {
            this.hova[2] = false;
        }
    }

    public virtual void Main()
    {
    }

}
