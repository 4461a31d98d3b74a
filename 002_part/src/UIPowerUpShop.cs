/*
 * Runs a paged shop overlay: the shop panel shows one page image, the arrows step through pages
 * and wrap around, and the purchase button adds the current page's item to the inventory or the
 * one-time slots. Pages below powerUpIcons.Length map to power-up ids, and later pages map to
 * one-time ids. Each frame Update pulses the hovered arrow, handles a click by raycast, then
 * relights whatever is hovered. Every data change is followed by UpdateAllVisualsToMatchData,
 * which recomputes the price, whether purchase is allowed, the page image and every slot.
 */
using System;
using UnityEngine;

[Serializable]
public class UIPowerUpShop : MonoBehaviour
{
    public GameObject inventoryPanel;
    public GameObject shopPanel;

    public Vector3 inventoryOffset = new Vector3(0.32f , 0, 0.6f);
    public Vector3 shopOffset = new Vector3(0, 0, 0.6f);

    public GameObject[] powerUpSlots;
    public Texture[] powerUpIcons;

    public GameObject[] oneTimeSlots;
    public Texture[] oneTimeIcons;

    public GameObject[] orbInventorySlots;
    public Texture[] orbInventoryTextures;
    public TextMesh[] orbCountTextMeshes;

    public GameObject purchaseButton;
    public TextMesh coinPrice;
    public GameObject backButton;
    public Texture[] powerUpTextures;

    public GameObject leftArrow;
    public GameObject rightArrow;
    public bool leftArrowActive = false;
    public bool rightArrowActive = false;
    public Vector3 arrowMinScale = new Vector3(1, 1, 1);
    public Vector3 arrowMaxScale = new Vector3(1.4f, 1.4f, 1.4f);
    public float arrowAnimTime = 0.5f;
    /// <summary>
    /// Seconds into the current half of the arrow pulse: it runs from 0 to arrowAnimTime, then
    /// arrowUp flips. One grow-and-shrink cycle therefore lasts twice arrowAnimTime, which is 1
    /// second with the default 0.5.
    /// </summary>
    public float arrowAnimTimer = 0;
    public bool arrowUp = false;
    /// <summary>
    /// Set when hover first lands on an arrow and cleared when it moves to anything else, so the
    /// pulse restarts growing from arrowMinScale only on a fresh hover.
    /// </summary>
    public bool arrowStarted = false;

    /// <summary>
    /// Index into powerUpTextures for the page image. It also decides what the purchase button
    /// buys.
    /// </summary>
    public int curPage = 0;
    public int curPrice = 10;
    public int[] inventoryPowerUps;

    public int userCoins = 100;
    public int[] oneTimePowerUps;
    public int[] orbCounts;

    /// <summary>
    /// Mirrors IsShowing at the end of each Update for code that reads the open state.
    /// </summary>
    [NonSerialized] public static bool open = false;

    public virtual void Start()
    {
        // The writes in Start need at least five orbCounts, six inventoryPowerUps and three
        // oneTimePowerUps entries.
        orbCounts[0] = 2;
        orbCounts[1] = 3;
        orbCounts[2] = 5;
        orbCounts[3] = 8;
        orbCounts[4] = 9;


        for (int i = 0; i < inventoryPowerUps.Length; i++)
            inventoryPowerUps[i] = 0; //empty slot

        int startIndex = 0;
        inventoryPowerUps[startIndex++] = 1;
        inventoryPowerUps[startIndex++] = 2;
        inventoryPowerUps[startIndex++] = 3;
        inventoryPowerUps[startIndex++] = 4;
        inventoryPowerUps[startIndex++] = 5;
        inventoryPowerUps[startIndex++] = 7;

        //used to see whether the user has bought these
        for (int i = 0; i < oneTimePowerUps.Length; i++)
            oneTimePowerUps[i] = 0;

        startIndex = 0;
        oneTimePowerUps[startIndex++] = 1;
        oneTimePowerUps[startIndex++] = 2;
        oneTimePowerUps[startIndex++] = 3;

        // The data is seeded before the redraw, and Hide comes last so the shop starts closed.
        DisableAllHighlights();
        UpdateAllVisualsToMatchData();
        Hide();
    }

    public virtual void Update()
    {
        if (IsShowing())
        {
            if (Input.GetButtonDown("Escape"))
            {
                Hide();
                EscapeButton.startTimer = 0;
            }

            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit = new RaycastHit();
            GameObject go = null;

            // These arrow flags come from the hover test at the end of the previous frame.
            // DisableAllHighlights clears them later in this frame, before the hover test sets
            // them again.
            if (leftArrowActive)
            {
                arrowAnimTimer += Time.deltaTime;
                if (arrowAnimTimer >= arrowAnimTime)
                {
                    arrowUp = !arrowUp;
                    arrowAnimTimer = 0;
                }

                // The left arrow uses negated scales, which keeps it mirrored while it pulses.
                if (arrowUp)
                    leftArrow.transform.localScale = Vector3.Lerp(-arrowMinScale, -arrowMaxScale, arrowAnimTimer / arrowAnimTime);
                else
                    leftArrow.transform.localScale = Vector3.Lerp(-arrowMaxScale, -arrowMinScale, arrowAnimTimer / arrowAnimTime);

            }
            else if (rightArrowActive)
            {
                arrowAnimTimer += Time.deltaTime;
                if (arrowAnimTimer >= arrowAnimTime)
                {
                    arrowUp = !arrowUp;
                    arrowAnimTimer = 0;
                }

                if (arrowUp)
                    rightArrow.transform.localScale = Vector3.Lerp(arrowMinScale, arrowMaxScale, arrowAnimTimer / arrowAnimTime);
                else
                    rightArrow.transform.localScale = Vector3.Lerp(arrowMaxScale, arrowMinScale, arrowAnimTimer / arrowAnimTime);
            }


            // An arrow that is not hovered snaps back to its resting scale, negated for the left
            // one.
            if (!leftArrowActive)
                leftArrow.transform.localScale = -arrowMinScale;
            if (!rightArrowActive)
                rightArrow.transform.localScale = arrowMinScale;

            if (Input.GetButtonDown("Shoot"))
            {
                ray = Camera.main.ScreenPointToRay(Input.mousePosition);

                if (Physics.Raycast(ray, out hit))
                {
                    go = hit.transform.gameObject;
                    //back button
                    if (GameObjectsEqual(go, backButton))
                    {
                        Debug.Log("Exit.");
                        Hide();
                    }
                    else if (GameObjectsEqual(go, purchaseButton))
                    {
                        Debug.Log("buy.");
                        // If powerUpIcons held 6 entries, page 2 would add inventory id 3 and page
                        // 7 would add one-time id 7 - 6 + 1 = 2.
                        if (curPage < powerUpIcons.Length)
                            inventoryPowerUps[GetEmptyInventorySlot()] = curPage + 1;
                        else
                            oneTimePowerUps[GetEmptyOneTimeSlot()] = curPage - powerUpIcons.Length + 1;

                        UpdateAllVisualsToMatchData();
                    }
                    else if (GameObjectsEqual(go, leftArrow))
                    {
                        // Stepping wraps around, bounded by powerUpTextures.Length: left from page
                        // 0 goes to the last page, and right from the last page goes to 0.
                        curPage--;
                        if (curPage < 0)
                            curPage = powerUpTextures.Length - 1;
                        UpdateAllVisualsToMatchData();
                    }
                    else if (GameObjectsEqual(go, rightArrow))
                    {
                        curPage++;
                        if (curPage > powerUpTextures.Length - 1)
                            curPage = 0;
                        UpdateAllVisualsToMatchData();
                    }
                }
            }//end of shoot

            // Highlights are cleared after the click handling and relit from the same ray, so only
            // the control under the cursor stays lit.
            DisableAllHighlights();

            if (Physics.Raycast(ray, out hit))
            {
                go = hit.transform.gameObject;
                //buy button
                if (GameObjectsEqual(go, purchaseButton))
                    purchaseButton.transform.GetChild(0).renderer.enabled = true;
                else if (GameObjectsEqual(go, backButton))
                    backButton.transform.GetChild(0).renderer.enabled = true;
                else if (GameObjectsEqual(go, leftArrow))
                {
                    if (!arrowStarted)
                    {
                        arrowStarted = true;
                        arrowUp = true;
                        arrowAnimTimer = 0;
                    }
                    leftArrowActive = true;
                }
                else if (GameObjectsEqual(go, rightArrow))
                {
                    if (!arrowStarted)
                    {
                        arrowStarted = true;
                        arrowUp = true;
                        arrowAnimTimer = 0;
                    }
                    rightArrowActive = true;
                }

                // Hovering anything other than an arrow ends the current pulse run, so the next
                // arrow hover starts a fresh one.
                if (!GameObjectsEqual(go, rightArrow) && !GameObjectsEqual(go, leftArrow))
                    arrowStarted = false;
            }//end of raycast highlight
        } //end of isShowing check
        //loading screen thing
        UIPowerUpShop.open = IsShowing();
    }

    /// <summary>
    /// The text is refreshed first, then the purchase button, page image and slots are rebuilt from
    /// the data.
    /// </summary>
    public virtual void UpdateAllVisualsToMatchData()
    {
        //update text stuff
        SetOrbCountsText();
        UpdatePrice();

        //check if should disable button
        bool shouldEnable = true;
        // Purchase is allowed only if the price fits userCoins and the array the current page buys
        // into has an empty slot. With price 25 and 100 coins, the coin test passes.
        if (curPrice > userCoins)
            shouldEnable = false;

        if(curPage < powerUpIcons.Length)
        {
            if (GetEmptyInventorySlot() == -1)
                shouldEnable = false;
        }
        else
        {
            if (GetEmptyOneTimeSlot() == -1)
                shouldEnable = false;
        }

        purchaseButton.active = shouldEnable;

        // powerUpTextures needs an entry for every page, including the one-time pages.
        SetObjectTexture(shopPanel, powerUpTextures[curPage]);
        //banklist
        for (int i = 0; i < inventoryPowerUps.Length; i++)
        {
            if (inventoryPowerUps[i] == 0) //empty power up
            {
                powerUpSlots[i].active = false;
            }
            else
            {
                powerUpSlots[i].active = true;
                // A non-empty slot shows powerUpIcons[id - 1]; the one-time slots below use
                // oneTimeIcons with the same id minus one rule.
                SetObjectTexture(powerUpSlots[i], powerUpIcons[inventoryPowerUps[i] - 1]);
            }
        }

        for(int i = 0; i < oneTimeSlots.Length; i++)
        {
            oneTimeSlots[i].transform.GetChild(0).renderer.enabled = false;
            if (oneTimePowerUps[i] == 0) //empty power up
            {
                oneTimeSlots[i].active = false;
            }
            else
            {
                oneTimeSlots[i].active = true;
                SetObjectTexture(oneTimeSlots[i], oneTimeIcons[oneTimePowerUps[i] - 1]);
            }
        }
    }

    public virtual int GetEmptyInventorySlot()
    {
        int emptySlot = 0;
        for (; emptySlot < inventoryPowerUps.Length && inventoryPowerUps[emptySlot] != 0; emptySlot++)
            continue;

        if (emptySlot == inventoryPowerUps.Length)
            emptySlot = -1;

        return emptySlot;
    }

    /// <summary>
    /// Same first-zero scan as GetEmptyInventorySlot, run over oneTimePowerUps, returning -1 when
    /// full.
    /// </summary>
    public virtual int GetEmptyOneTimeSlot()
    {
        int emptySlot = 0;
        for (; emptySlot < oneTimePowerUps.Length && oneTimePowerUps[emptySlot] != 0; emptySlot++)
            continue;

        if (emptySlot == oneTimePowerUps.Length)
            emptySlot = -1;

        return emptySlot;
    }

    public virtual void UpdatePrice()
    {
		// The price is set to 25 on every redraw, overwriting the field's default of 10.
		curPrice = 25;
		
        coinPrice.text = curPrice.ToString();
    }

    public virtual void SetOrbCountsText()
    {
        for (int i = 0; i < orbCounts.Length; i++)
        {
            orbCountTextMeshes[i].text = orbCounts[i].ToString();
        }
    }

    /// <summary>
    /// Also clears both arrow hover flags; the hover test sets them again only while the cursor is
    /// over an arrow.
    /// </summary>
    public virtual void DisableAllHighlights()
    {
        purchaseButton.transform.GetChild(0).renderer.enabled = false;
        backButton.transform.GetChild(0).renderer.enabled = false;
        leftArrowActive = false;
        rightArrowActive = false;

        for (int i = 0; i < powerUpSlots.Length; i++)
            powerUpSlots[i].transform.GetChild(0).renderer.enabled = false;

        for (int i = 0; i < oneTimeSlots.Length; i++)
            oneTimeSlots[i].transform.GetChild(0).renderer.enabled = false;
    }

    public virtual bool IsShowing()
    {
        return shopPanel.active;
    }

    public virtual void Toggle()
    {
        if (IsShowing())
            Hide();
        else
            Show();
    }

    public virtual void Show()
    {
        // Turns off the main camera's BloomAndLensFlares component, then pins both panels to the
        // camera at their offsets.
        BloomAndLensFlares bl = (BloomAndLensFlares)Camera.main.GetComponent(typeof(BloomAndLensFlares));
        bl.enabled = false;

        inventoryPanel.transform.parent = Camera.main.transform;
        shopPanel.transform.parent = Camera.main.transform;

        inventoryPanel.transform.localPosition = inventoryOffset;
        shopPanel.transform.localPosition = shopOffset;

        inventoryPanel.active = true;
        shopPanel.active = true;
    }

    public virtual void Hide()
    {
        // The panels go back under this object's parent, which must exist, before they are
        // deactivated.
        inventoryPanel.transform.parent = transform.parent.transform;
        shopPanel.transform.parent = transform.parent.transform;

        inventoryPanel.active = false;
        shopPanel.active = false;
    }

    public static bool GameObjectsEqual(GameObject obj1, GameObject obj2)
    {
        // Compares names only, so every control needs a unique name.
        return obj1.name.Equals(obj2.name);
    }

    public static void SetObjectTexture(GameObject obj, Texture tex)
    {
        // Reading renderer.material gives this renderer its own material instance, so only this
        // object's texture changes.
        obj.transform.renderer.material.SetTexture("_MainTex", tex);
    }
}
