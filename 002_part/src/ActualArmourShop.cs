/*
 * Runs a shop where the player buys and sells five kinds of armour orb for coins, switching modes
 * through the static flag open. While closed, Update clears the basket display and moves the board
 * away. Within close distance, and with no other menu active, it shows a prompt and opens on the
 * use button. While open, it locks player input, refreshes the labels, keeps the board over the
 * player, and raycasts from the mouse to hover, buy, sell or exit. Orb counts live in
 * PowerUpCraftingTwo.tier1–tier5 and coins in Player.coin.
 */
using UnityEngine;

[System.Serializable]
public class ActualArmourShop : MonoBehaviour
{
    /// <summary>
    /// orbs, on and off are indexed together by orb number 0–4, so each needs at least five
    /// entries; hovering orb i swaps its texture from off[i] to on[i].
    /// </summary>
    public GameObject[] orbs;

    /// <summary>
    /// tempObs holds five values shown in labels 0–4; they are zeroed whenever the shop is closed.
    /// </summary>
    public float[] tempObs;

    public new GameObject ply;

    /// <summary>
    /// Being static and NonSerialized, ShopState is shared by every instance and not saved. It
    /// indexes shoplvl and invCos and sets the price multiplier, with 4 as the top level.
    /// </summary>
    [System.NonSerialized]
    public static new int ShopState;

    public float totalPrice;

    public Transform invest;

    public Transform buy;

    /// <summary>
    /// Static, so setting open from any script puts every instance of this shop into open mode on
    /// its next Update.
    /// </summary>
    [System.NonSerialized]
    public static new bool open;

    public float dist;

    public Transform board;

    /// <summary>
    /// desire is the height at which the board is held while the shop is open; the constructor sets
    /// it to 7.
    /// </summary>
    public float desire;

    public Transform exit;

    /// <summary>
    /// close is the distance within which the prompt appears; at 0 no distance is below it, so the
    /// shop can never open.
    /// </summary>
    public float close;

    public float pricMult;

    public TextMesh totPri;

    public TextMesh invPri;

    public float[] invCos;

    public TextMesh[] whatWhat;

    public Texture[] on;

    public Texture[] off;

    public Transform sign;

    public Texture[] shoplvl;

    public int[] howMuch;

    public ActualArmourShop()
    {
        desire = 7;
    }

    public new virtual void Start()
    {
        // Update reads ply.transform every frame in both modes, so an object tagged Player must
        // exist when Start runs.
        ply = GameObject.FindWithTag("Player");
    }

    public new virtual void Update()
    {
        if (open)
        {
            // Escape closes the shop, but the rest of this frame's open-mode work still runs; the
            // closed branch takes over on the next frame.
            if (Input.GetButtonDown("Escape"))
            {
                open = false;
                EscapeButton.startTimer = 0;
            }
            
            // Indexing shoplvl by ShopState means it needs an entry for every level in use, 0–4.
            sign.renderer.material.mainTexture = shoplvl[ShopState];
            // The input lock is set on every open frame and cleared by the closed branch, so
            // player input is locked only while the shop is open.
            InputPlayer.nop = true;
            // Adding each number to string.Empty produces its text for the label. whatWhat needs
            // at least ten entries: 0–4 for tempObs and 5–9 for the owned counts of tier1–tier5.
            whatWhat[0].text = Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, tempObs[0]);
            whatWhat[1].text = Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, tempObs[1]);
            whatWhat[2].text = Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, tempObs[2]);
            whatWhat[3].text = Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, tempObs[3]);
            whatWhat[4].text = Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, tempObs[4]);
            whatWhat[5].text = Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, PowerUpCraftingTwo.tier1);
            whatWhat[6].text = Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, PowerUpCraftingTwo.tier2);
            whatWhat[7].text = Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, PowerUpCraftingTwo.tier3);
            whatWhat[8].text = Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, PowerUpCraftingTwo.tier4);
            whatWhat[9].text = Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, PowerUpCraftingTwo.tier5);
            totPri.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, totalPrice);
            
            // At ShopState 4 the label shows Max instead of a cost, so invCos is only read at
            // indices 0–3.
            if (ShopState == 4)
            {
                invPri.text = "Max";
            }
            else
            {
                invPri.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, invCos[ShopState]);
            }
            
            // The multiplier falls as the level rises and equals 5 minus ShopState, for example 5
            // at level 0 and 2 at level 3; any other level keeps the previous value.
            switch (ShopState)
            {
                case 0:
                    pricMult = 5;
                    break;
                case 1:
                    pricMult = 4;
                    break;
                case 2:
                    pricMult = 3;
                    break;
                case 3:
                    pricMult = 2;
                    break;
                case 4:
                    pricMult = 1;
                    break;
                default:
                    break;
            }
            
            // The board follows the player's x and z while staying at height desire.
            board.position = new Vector3(ply.transform.position.x, desire, ply.transform.position.z);
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit = default(RaycastHit);
            
            // All hover and click handling lies inside this hit test; when the ray hits nothing,
            // the exit and orbs keep the scale and texture from the last frame that did hit.
            if (Physics.Raycast(ray, out hit))
            {
                if (hit.transform == exit)
                {
                    exit.localScale = new Vector3(1.1f, 1.1f, 1.1f);
                    
                    // Clicking the exit closes the shop as Escape does, but it resets
                    // InputPlayer.texTimer instead of EscapeButton.startTimer.
                    if (Input.GetButtonDown("Shoot"))
                    {
                        InputPlayer.texTimer = 0;
                        open = false;
                    }
                }
                else
                {
                    exit.localScale = new Vector3(1, 1, 1);
                }
                
                if (hit.transform == orbs[0].transform)
                {
                    if (Input.GetButtonDown("Shoot"))
                    {
                        // Each purchase costs 10 coins per click, checked against the integer part
                        // of the coin value; for example, 25 coins allows two buys and leaves 5.
                        if ((int)(Player.coin) >= 10)
                        {
                            PowerUpCraftingTwo.tier1++;
                            Player.coin -= 10;
                            Player.shopPurch = true;
                        }
                    }
                    
                    // Selling with Shield Spin refunds 2 of the 10 paid and is blocked at a count
                    // of 0, so counts cannot go negative here; with 5 coins, selling one orb
                    // leaves 7.
                    if (PowerUpCraftingTwo.tier1 > 0)
                    {
                        if (Input.GetButtonDown("Shield Spin"))
                        {
                            PowerUpCraftingTwo.tier1--;
                            Player.coin += 2;
                            Player.shopPurch = true;
                        }
                    }
                    
                    // The hovered orb is enlarged to 1.1 and shown with its on texture, while
                    // every orb that is not hit is reset below.
                    orbs[0].transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
                    orbs[0].transform.renderer.material.mainTexture = on[0];
                }
                else
                {
                    orbs[0].transform.localScale = new Vector3(1, 1, 1);
                    orbs[0].transform.renderer.material.mainTexture = off[0];
                }
                
                // Orbs 1 to 4 repeat orb 0's logic, using tier2 to tier5 and the matching on and
                // off entries.
                if (hit.transform == orbs[1].transform)
                {
                    if (Input.GetButtonDown("Shoot"))
                    {
                        if ((int)(Player.coin) >= 10)
                        {
                            PowerUpCraftingTwo.tier2++;
                            Player.coin -= 10;
                            Player.shopPurch = true;
                        }
                    }
                    
                    if (PowerUpCraftingTwo.tier2 > 0)
                    {
                        if (Input.GetButtonDown("Shield Spin"))
                        {
                            PowerUpCraftingTwo.tier2--;
                            Player.coin += 2;
                            Player.shopPurch = true;
                        }
                    }
                    
                    orbs[1].transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
                    orbs[1].transform.renderer.material.mainTexture = on[1];
                }
                else
                {
                    orbs[1].transform.localScale = new Vector3(1, 1, 1);
                    orbs[1].transform.renderer.material.mainTexture = off[1];
                }
                
                if (hit.transform == orbs[2].transform)
                {
                    if (Input.GetButtonDown("Shoot"))
                    {
                        if ((int)(Player.coin) >= 10)
                        {
                            PowerUpCraftingTwo.tier3++;
                            Player.coin -= 10;
                            Player.shopPurch = true;
                        }
                    }
                    
                    if (PowerUpCraftingTwo.tier3 > 0)
                    {
                        if (Input.GetButtonDown("Shield Spin"))
                        {
                            PowerUpCraftingTwo.tier3--;
                            Player.coin += 2;
                            Player.shopPurch = true;
                        }
                    }
                    
                    orbs[2].transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
                    orbs[2].transform.renderer.material.mainTexture = on[2];
                }
                else
                {
                    orbs[2].transform.localScale = new Vector3(1, 1, 1);
                    orbs[2].transform.renderer.material.mainTexture = off[2];
                }
                
                if (hit.transform == orbs[3].transform)
                {
                    if (Input.GetButtonDown("Shoot"))
                    {
                        if ((int)(Player.coin) >= 10)
                        {
                            PowerUpCraftingTwo.tier4++;
                            Player.coin -= 10;
                            Player.shopPurch = true;
                        }
                    }
                    
                    if (PowerUpCraftingTwo.tier4 > 0)
                    {
                        if (Input.GetButtonDown("Shield Spin"))
                        {
                            PowerUpCraftingTwo.tier4--;
                            Player.coin += 2;
                            Player.shopPurch = true;
                        }
                    }
                    
                    orbs[3].transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
                    orbs[3].transform.renderer.material.mainTexture = on[3];
                }
                else
                {
                    orbs[3].transform.localScale = new Vector3(1, 1, 1);
                    orbs[3].transform.renderer.material.mainTexture = off[3];
                }
                
                if (hit.transform == orbs[4].transform)
                {
                    if (Input.GetButtonDown("Shoot"))
                    {
                        if ((int)(Player.coin) >= 10)
                        {
                            PowerUpCraftingTwo.tier5++;
                            Player.coin -= 10;
                            Player.shopPurch = true;
                        }
                    }
                    
                    if (PowerUpCraftingTwo.tier5 > 0)
                    {
                        if (Input.GetButtonDown("Shield Spin"))
                        {
                            PowerUpCraftingTwo.tier5--;
                            Player.coin += 2;
                            Player.shopPurch = true;
                        }
                    }
                    
                    orbs[4].transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
                    orbs[4].transform.renderer.material.mainTexture = on[4];
                }
                else
                {
                    orbs[4].transform.localScale = new Vector3(1, 1, 1);
                    orbs[4].transform.renderer.material.mainTexture = off[4];
                }
            }
        }
        else
        {
            // Releases the input lock held by the open branch.
            if (InputPlayer.nop)
            {
                InputPlayer.nop = false;
            }
            
            // The basket values and total price are cleared whenever the shop is closed, so each
            // visit starts from zero, and the board is moved to (0, 48, 0).
            tempObs[0] = 0;
            tempObs[1] = 0;
            tempObs[2] = 0;
            tempObs[3] = 0;
            tempObs[4] = 0;
            totalPrice = 0;
            board.position = new Vector3(0, 48, 0);
            dist = Vector3.Distance(ply.transform.position, transform.position);
            
            if (dist < close)
            {
                // eTimer is set as soon as the player is in range, even when another menu blocks
                // the prompt below.
                Player.eTimer = 1.9f;
                
                // Any level-up screen, open menu, disabled camera or other open shop skips the
                // prompt and the opening for this frame.
                if (Player.levelUp || GunBook.gBook || EscapeButton.esc || !CameraScript.camOn || ShopScript.opent || AnvilScript.open || PowerUpShop.open || PUPCraftingStore.open || ArmourCraftingFinal.open || PowerUpCarryRing.ringopen)
                {
                    return;
                }
                
                Player.str = "Press \'E\' to buy Armour Orbs";
                
                if (Input.GetButtonDown("Player Use"))
                {
                    if (!open)
                    {
                        // shopEntry is raised only on the change from closed to open, before open
                        // is set.
                        NewFxScript.shopEntry = true;
                    }
                    
                    open = true;
                }
            }
        }
    }

    public new virtual void Main()
    {
    }
}
