/*
 * Runs a crafting overlay where the player moves power-ups from an inventory grid into ingredient
 * slots, then crafts once two or more are chosen. The data sits in parallel arrays:
 * inventoryPowerUps holds a power-up id per inventory slot, with 0 meaning empty, and
 * selectedPowerUps flags each id (at index id minus one) that sits in the ingredient slots. Moving
 * an item empties one side and sets the other. Update reads hover and clicks by raycast and edits
 * the arrays, and every edit is followed by UpdateAllVisualsToMatchData, which redraws all slots
 * from the data.
 */
using System;
using UnityEngine;

[Serializable]
public class UIPowerUpCrafting : MonoBehaviour
{
    /// <summary>
    /// Found by the "Player" tag in Start, and its distance to powerUpCraftObjectInGame is measured
    /// every frame, so a tagged player must exist before Start runs.
    /// </summary>
    private GameObject ply;

    public GameObject powerUpCraftObjectInGame;
    public float activateDistance = 3.0f;

    public GameObject inventoryPanel;
    public GameObject craftingPanel;

    public Vector3 craftingOffset = new Vector3(-0.16f, 0, 0.6f);
    public Vector3 inventoryOffset = new Vector3(0.16f, 0, 0.6f);

    public GameObject[] powerUpSlots;
    public Texture[] powerUpTextures;
    public Texture[] powerUpGreyTextures;

    public GameObject[] oneTimeSlots;
    public Texture[] oneTimeGreyTextures;

    public GameObject[] orbInventorySlots;
    public Texture[] orbGreyTextures;
    public TextMesh[] orbCountTextMeshes;

    public GameObject comboDisplayObj;
    public GameObject craftButton;
    public GameObject backButton;

    public TextMesh coinPrice;
	public Texture[] comboTextures;
	public GameObject[] ingredientSlots;
	/// <summary>
	/// Start writes five entries here, so this array needs at least five. It also needs at least as
	/// many entries as orbInventorySlots, whose loop indexes it.
	/// </summary>
	public int[] orbCounts;
	
	public int curPrice = 10;
    public int[] inventoryPowerUps;
    /// <summary>
    /// Indexed by power-up id minus one, the same index used for ingredientSlots, powerUpTextures
    /// and powerUpGreyTextures, so id 3 lives in ingredient slot 2.
    /// </summary>
    public bool[] selectedPowerUps;

    public int userCoins = 100;
    /// <summary>
    /// Uses the same id scheme as inventoryPowerUps, with 0 for empty, but is only shown as greyed
    /// one-time slots.
    /// </summary>
    public int[] oneTimePowerUps;

    //for loading screen
    [NonSerialized] public static bool open = false;

    public virtual void Start()
    {
        ply = GameObject.FindWithTag("Player");
		
		orbCounts[0] = 2;
		orbCounts[1] = 3;
		orbCounts[2] = 5;
		orbCounts[3] = 8;
		orbCounts[4] = 9;

        for (int i = 0; i < inventoryPowerUps.Length; i++)
            inventoryPowerUps[i] = 0; //empty slot

        // The first six slots get fixed ids after the clear above, so inventoryPowerUps must hold
        // at least six entries, and any later slots stay empty.
        int startIndex = 0;
        inventoryPowerUps[startIndex++] = 1;
        inventoryPowerUps[startIndex++] = 2;
        inventoryPowerUps[startIndex++] = 3;
        inventoryPowerUps[startIndex++] = 4;
        inventoryPowerUps[startIndex++] = 5;
        inventoryPowerUps[startIndex++] = 7;

        for (startIndex = 0; startIndex < selectedPowerUps.Length; startIndex++)
            selectedPowerUps[startIndex] = false;

        //used to see whether the user has bought these
        for (int i = 0; i < oneTimePowerUps.Length; i++)
            oneTimePowerUps[i] = 0;

        // Four one-time ids are seeded, so oneTimePowerUps needs at least four entries.
        startIndex = 0;
        oneTimePowerUps[startIndex++] = 1;
        oneTimePowerUps[startIndex++] = 2;
        oneTimePowerUps[startIndex++] = 3;
        oneTimePowerUps[startIndex++] = 4;

		// These calls read the arrays, so the data must be filled first. Hide runs last so the
		// panels start closed and sit under this object's parent rather than the camera.
		SetOrbsAndOneTimes ();
		
        DisableAllHighlights();
        UpdateAllVisualsToMatchData();
        Hide();
    }

    public virtual void Update()
    {
        // While the player is inside activateDistance, the prompt fields on Player are refreshed
        // every frame. Pressing use opens the overlay only when it is closed.
        if(Vector3.Distance(ply.transform.position, powerUpCraftObjectInGame.transform.position) < activateDistance)
        {
            Player.eTimer = 1.9f;
            Player.str = "Press 'E' to craft Armour";
            if (Input.GetButtonDown("Player Use") && !IsShowing())
            {
				NewFxScript.shopEntry = true;
                Show();
            }
        }

        if (Input.GetButtonDown("Power Up Crafting"))
            Toggle();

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

            // Highlights are cleared before the ray test each frame, so only the object under the
            // cursor ends up lit; without this a highlight would stay on after the cursor leaves.
            DisableAllHighlights();


            if (Physics.Raycast(ray, out hit))
            {
                // Slots are told apart by name: names containing "PowerUpOn_" are inventory slots
                // and "PowerUpOn2" are ingredient slots. GameObjectsEqual matches by name, so
                // every slot needs a unique name.
                go = hit.transform.gameObject;
                //inventory powerup

                if (hit.transform.name.Contains("PowerUpOn_"))
                {
                    //power up in the inventory
                    for (int i = 0; i < powerUpSlots.Length; i++)
                    {
                        if (GameObjectsEqual(go, powerUpSlots[i]))
                        {
                            powerUpSlots[i].transform.GetChild(0).renderer.enabled = true;
                            break;
                        }
                    }

                }
                else if (GameObjectsEqual(go, craftButton))
                    craftButton.transform.GetChild(0).renderer.enabled = true;
                else if (GameObjectsEqual(go, backButton))
                    backButton.transform.GetChild(0).renderer.enabled = true;
                else if (hit.transform.name.Contains("PowerUpOn2"))
                {
                    for (int i = 0; i < ingredientSlots.Length; i++)
                    {
                        // An ingredient slot lights up only when its power-up is selected, because
                        // a grey slot has nothing to send back.
                        if (GameObjectsEqual(go, ingredientSlots[i]) && selectedPowerUps[i] == true)//used up power up objects
                        {
                            go.transform.GetChild(0).renderer.enabled = true;
                            break;
                        }
                    }
                }
            }


            if (Input.GetButtonDown("Shoot"))
            {
                ray = Camera.main.ScreenPointToRay(Input.mousePosition);

                if (Physics.Raycast(ray, out hit))
                {
                    go = hit.transform.gameObject;
                    //inventory powerup
                    if (go.name.Contains("PowerUpOn_"))
                    {
                        for (int i = 0; i < powerUpSlots.Length; i++)
                        {
                            if (GameObjectsEqual(go, powerUpSlots[i]))
                            {
                                // A slot holding id k sets selectedPowerUps[k - 1] and becomes 0.
                                // For example, clicking a slot that holds 3 sets
                                // selectedPowerUps[2] and empties the slot.
                                selectedPowerUps[inventoryPowerUps[i] - 1] = true;
                                inventoryPowerUps[i] = 0;
                                UpdateAllVisualsToMatchData();
                                break;
                            }
                        }
                    }
                    //back
                    else if (GameObjectsEqual(go, backButton))
                    {
                        Debug.Log("Exit.");
                        // Each selected flag i is cleared and id i + 1 goes into the lowest empty
                        // inventory slot before hiding, so leaving by this button undoes the
                        // selection.
                        for (int i = 0; i < ingredientSlots.Length; i++)
                        {
                            if (selectedPowerUps[i] == true)
                            {
                                selectedPowerUps[i] = false;
                                inventoryPowerUps[GetEmptyInventorySlot()] = i + 1;
                            }
                        }

                        UpdateAllVisualsToMatchData();
                        Hide();
                    }
                    //craft
                    else if (GameObjectsEqual(go, craftButton))
                    {
                        Debug.Log("Perform craft.");
                        // Crafting clears all selections without putting them back in the
                        // inventory. Their inventory slots were already emptied when they were
                        // picked, so the chosen power-ups are used up.
                        for (int i = 0; i < selectedPowerUps.Length; i++)
                            selectedPowerUps[i] = false;
                        UpdateAllVisualsToMatchData();
                    }
                    else if (go.name.Contains("PowerUpOn2")) //powerup things in slots
                    {
                        for (int i = 0; i < ingredientSlots.Length; i++)
                        {
                            if (GameObjectsEqual(go, ingredientSlots[i]) && selectedPowerUps[i] == true)
                            {
                                selectedPowerUps[i] = false;
                                // This reverses a selection: flag i goes false and id i + 1 fills
                                // the lowest empty inventory slot, which may not be the slot it
                                // came from.
                                inventoryPowerUps[GetEmptyInventorySlot()] = i + 1;
                                UpdateAllVisualsToMatchData();
                                break;
                            }
                        }
                    }
                }
            }
        } //end of isShowing check



        //loading screen thing
        UIPowerUpCrafting.open = IsShowing();
    }

    /// <summary>
    /// Redraws everything from the arrays, so callers only edit data and then call this. An
    /// inventory slot holding 0 is deactivated; any other slot shows powerUpTextures[id - 1].
    /// </summary>
    public virtual void UpdateAllVisualsToMatchData()
    {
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
                SetObjectTexture(powerUpSlots[i], powerUpTextures[inventoryPowerUps[i] - 1]);
            }
        }

        //scrolls
        int activeCount = 0;
        // Colours each ingredient slot if selected and greys it if not, counting the selected ones
        // for the combo and craft rules below.
        for (int i = 0; i < selectedPowerUps.Length; i++)
        {
            if (selectedPowerUps[i] == true) //selected power up
            {
                SetObjectTexture(ingredientSlots[i], powerUpTextures[i]); //color
                activeCount++;
            }
            else
                SetObjectTexture(ingredientSlots[i], powerUpGreyTextures[i]);//grey
        }

        //combo visual thing
        if (activeCount < 2)
            comboDisplayObj.active = false;
        else
        {
            comboDisplayObj.active = true;
            // The combo image is picked by count minus one, so three selections show
            // comboTextures[2]. Below two the display is hidden, so comboTextures[0] is never
            // used. Crafting also needs curPrice at or below userCoins; with the defaults 10 and
            // 100, only the selection count decides.
            SetObjectTexture(comboDisplayObj, comboTextures[activeCount - 1]);
        }

        //enable create button
		if(activeCount >= 2 && curPrice <= userCoins)
        	craftButton.active = true;
		else
			craftButton.active = false;
		
		//update the price text
		coinPrice.text = curPrice.ToString();

    }

    /// <summary>
    /// Sets the orb slots to their grey textures and their counts, and the one-time
	/// power up slots to their grey textures.
    /// </summary>
    public virtual void SetOrbsAndOneTimes()
    {
        // orbGreyTextures, orbCountTextMeshes and orbCounts each need at least as many entries as
        // orbInventorySlots.
        for(int i = 0; i < orbInventorySlots.Length; i++)
        {
            SetObjectTexture(orbInventorySlots[i], orbGreyTextures[i]);
            orbCountTextMeshes[i].text = orbCounts[i].ToString();
        }

        for(int i = 0; i < oneTimeSlots.Length; i++)
        {
            oneTimeSlots[i].transform.GetChild(0).renderer.enabled = false;
            if (oneTimePowerUps[i] == 0)///default
            {
                oneTimeSlots[i].active = false;
            }
            else
            {
                oneTimeSlots[i].active = true;
                // A non-zero one-time id shows oneTimeGreyTextures[id - 1]. A zero id deactivates
                // the slot.
                SetObjectTexture(oneTimeSlots[i], oneTimeGreyTextures[oneTimePowerUps[i] - 1]);//grey
            }
        }
    }

    /// <summary>
    /// Scans for the first 0 and returns -1 when every slot is taken. For example, [1, 2, 0, 4]
    /// gives 2 and [1, 2, 3, 4] gives -1.
    /// </summary>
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
    /// Each button and slot carries its highlight as the renderer of child 0; this turns all of
    /// them off.
    /// </summary>
    public virtual void DisableAllHighlights()
    {
        craftButton.transform.GetChild(0).renderer.enabled = false;
        backButton.transform.GetChild(0).renderer.enabled = false;

        for (int i = 0; i < powerUpSlots.Length; i++)
            powerUpSlots[i].transform.GetChild(0).renderer.enabled = false;

        for (int i = 0; i < ingredientSlots.Length; i++)
            ingredientSlots[i].transform.GetChild(0).renderer.enabled = false;
    }

    public virtual bool IsShowing()
    {
        return craftingPanel.active;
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
        // Turns off the main camera's BloomAndLensFlares component, then parents both panels to
        // the camera at fixed local offsets so they stay in front of the view.
        BloomAndLensFlares bl = (BloomAndLensFlares)Camera.main.GetComponent(typeof(BloomAndLensFlares));
        bl.enabled = false;

        craftingPanel.transform.parent = Camera.main.transform;
        inventoryPanel.transform.parent = Camera.main.transform;

        craftingPanel.transform.localPosition = craftingOffset;
        inventoryPanel.transform.localPosition = inventoryOffset;

        craftingPanel.active = true;
        inventoryPanel.active = true;
    }

    public virtual void Hide()
    {
        // The panels return under this object's parent before being deactivated, so they stop
        // following the camera; this object must have a parent.
        craftingPanel.transform.parent = transform.parent.transform;
        inventoryPanel.transform.parent = transform.parent.transform;

        inventoryPanel.active = false;
        craftingPanel.active = false;
    }

    public static bool GameObjectsEqual(GameObject obj1, GameObject obj2)
    {
        // Compares names only, so two different objects with the same name count as equal.
        return obj1.name.Equals(obj2.name);
    }

    public static void SetObjectTexture(GameObject obj, Texture tex)
    {
        // Reading renderer.material gives this renderer its own material instance in Unity, so the
        // texture change affects only this object.
        obj.transform.renderer.material.SetTexture("_MainTex", tex);
    }

}
