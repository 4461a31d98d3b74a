/*
 * Runs a merchant shop: when the player comes within range of an in-game object and presses the
 * use button, a shop panel and an inventory panel open in front of the camera. While they are
 * open, Update raycasts from the mouse each frame to highlight the hovered orb or back button,
 * buys an orb tier with the Shoot button and sells one with the Shield Spin button. Trades change
 * the static tier counters on PowerUpCraftingTwo and Player.coin, save the coin total to
 * PlayerPrefs, then refresh the labels and sync the inventory.
 */
using System;
using UnityEngine;

[Serializable]
public class UIArmourShop : MonoBehaviour
{
	public GameObject armourShopObjectInGame;
	public float activateDistance;
	public GameObject armourShopPanel;
	public GameObject inventoryPanel;
	public Vector3 armourShopOffset;
	public Vector3 inventoryOffset;
	/// <summary>
	/// orbSlots, orbTextures and orbHighlights are indexed in parallel, and slot index 0 to 4 maps
	/// to tier1 to tier5.
	/// </summary>
	public GameObject[] orbSlots;
	public Texture[] orbTextures;
	public Texture[] orbHighlights;
	/// <summary>
	/// Needs at least five entries, because UpdateVisualsToMatchData writes indices 0 to 4.
	/// </summary>
	public TextMesh[] orbTextMeshes;
	public GameObject backButton;
	/// <summary>
	/// Multiplies the first orb's scale: with the default 1.1, a local scale of 1 becomes 1.1 on
	/// hover.
	/// </summary>
	public float hoverScalePercent;
	private Vector3 hoverScale;
	private Vector3 normalScale;
	private GameObject ply;
	public int purchasePrice;
	public int salePrice;
	/// <summary>
	/// The object last under the cursor; the hover sound plays only when this changes.
	/// </summary>
	private GameObject previousObj;
	/// <summary>
	/// Copied from IsShowing at the end of every Update.
	/// </summary>
	[NonSerialized]
	public static bool open;

	public UIArmourShop()
	{
		activateDistance=3f;
		armourShopOffset=new Vector3(-0.16f,0f,0.6f);
		inventoryOffset=new Vector3(0.16f,0f,0.6f);
		hoverScalePercent=1.1f;
		purchasePrice=10;
		salePrice=2;
	}

	static UIArmourShop()
	{
	}

	public virtual void Start()
	{
		ply=GameObject.FindWithTag("Player");
		// Both scales come from orbSlots[0], so every orb is assumed to share one base scale.
		hoverScale=orbSlots[0].transform.localScale*hoverScalePercent;
		normalScale=orbSlots[0].transform.localScale;
		// Runs after normalScale is set, because it resets each orb to that scale.
		DisableAllHighlights();
		UpdateVisualsToMatchData();
		Hide();
	}

	public virtual void Update()
	{
		// While in range, the prompt is rewritten every frame.
		if(Vector3.Distance(ply.transform.position,armourShopObjectInGame.transform.position)<activateDistance)
		{
			Player.eTimer=1.9f;
			Player.str="Press 'E' to trade with the merchant.";
			if(Input.GetButtonDown("Player Use") && !IsShowing())
			{
				NewFxScript.shopEntry=true;
				Show();
			}
		}
		if(IsShowing())
		{
		}
		if(IsShowing())
		{
			InputPlayer.texTimer=0;
			if(Input.GetButtonDown("Escape"))
			{
				NewFxScript.selectButV=true;
				EscapeButton.startTimer=0;
				Hide();
			}
			Ray ray=((Ray)(Camera.main.ScreenPointToRay(Input.mousePosition)));
			RaycastHit hit;
			hit=new RaycastHit();
			GameObject obj=null;
			if(Physics.Raycast(ray,out hit))
			{
				obj=((GameObject)(((Component)(hit.transform)).gameObject));
				// Highlights are cleared only when the ray hits something, so a miss leaves the
				// last highlight in place.
				DisableAllHighlights();
				if(((UnityEngine.Object)(hit.transform)).name.Contains("HUD_Orb"))
				{
					if((UnityEngine.Object)obj!=(UnityEngine.Object)previousObj)
					{
						NewFxScript.mouseOva=true;
						previousObj=obj;
					}
					for(int i=0;i<((Array)(orbSlots)).Length;i++)
					{
						// The match is by name, so each orb slot needs a distinct name.
						if(GameObjectsEqual(obj,orbSlots[i]))
						{
							SetObjectTexture(orbSlots[i],orbHighlights[i]);
							orbSlots[i].transform.localScale=hoverScale;
						}
						else
						{
							SetObjectTexture(orbSlots[i],orbTextures[i]);
							orbSlots[i].transform.localScale=normalScale;
						}
					}
				}
				else if(GameObjectsEqual(obj,backButton))
				{
					if((UnityEngine.Object)obj!=(UnityEngine.Object)previousObj)
					{
						NewFxScript.mouseOva=true;
						previousObj=obj;
					}
					backButton.transform.GetChild(0).renderer.enabled=true;
				}
			}
		// Still inside the IsShowing block, so clicks trade only while the shop is open.
		if(Input.GetButtonDown("Shoot"))
		{
				ray=((Ray)(Camera.main.ScreenPointToRay(Input.mousePosition)));
				if(Physics.Raycast(ray,out hit))
				{
					obj=((GameObject)(((Component)(hit.transform)).gameObject));
					if(GameObjectsEqual(obj,backButton))
					{
						NewFxScript.selectButV=true;
						InputPlayer.texTimer=0;
						Hide();
					}
					if(((UnityEngine.Object)(obj)).name.Contains("HUD_Orb"))
					{
						for(int j=0;j<((Array)(orbSlots)).Length;j++)
						{
							if(GameObjectsEqual(obj,orbSlots[j]))
							{
								// A coin total equal to the price is enough: with 10 coins and the
								// default price of 10, the purchase leaves 0.
								if(purchasePrice<=Player.coin)
								{
									Player.shopPurch=true;
									Player.coin-=purchasePrice;
									PlayerPrefs.SetFloat("coin",(float)(Player.coin));
									if(j==0)
									{
										PowerUpCraftingTwo.tier1++;
									}
									if(j==1)
									{
										PowerUpCraftingTwo.tier2++;
									}
									if(j==2)
									{
										PowerUpCraftingTwo.tier3++;
									}
									if(j==3)
									{
										PowerUpCraftingTwo.tier4++;
									}
									if(j==4)
									{
										PowerUpCraftingTwo.tier5++;
									}
									UpdateVisualsToMatchData();
								}
								else
								{
									NewFxScript.erra=true;
								}
								// Stops after the first slot whose name matches.
								break;
							}
						}
					}
				}
			}
		// Selling returns salePrice (default 2) for one item of the clicked tier, only if that
		// tier's count is above zero.
		if(Input.GetButtonDown("Shield Spin"))
		{
				ray=((Ray)(Camera.main.ScreenPointToRay(Input.mousePosition)));
				if(Physics.Raycast(ray,out hit))
				{
					obj=((GameObject)(((Component)(hit.transform)).gameObject));
					if(((UnityEngine.Object)(obj)).name.Contains("HUD_Orb"))
					{
						for(int j=0;j<((Array)(orbSlots)).Length;j++)
						{
							if(GameObjectsEqual(obj,orbSlots[j]))
							{
								if(j==0 && PowerUpCraftingTwo.tier1>0)
								{
									PowerUpCraftingTwo.tier1--;
									Player.coin+=salePrice;
									Player.shopPurch=true;
									PlayerPrefs.SetFloat("coin",(float)(Player.coin));
								}
								else if(j==1 && PowerUpCraftingTwo.tier2>0)
								{
									PowerUpCraftingTwo.tier2--;
									Player.coin+=salePrice;
									Player.shopPurch=true;
									PlayerPrefs.SetFloat("coin",(float)(Player.coin));
								}
								else if(j==2 && PowerUpCraftingTwo.tier3>0)
								{
									PowerUpCraftingTwo.tier3--;
									Player.coin+=salePrice;
									Player.shopPurch=true;
									PlayerPrefs.SetFloat("coin",(float)(Player.coin));
								}
								else if(j==3 && PowerUpCraftingTwo.tier4>0)
								{
									PowerUpCraftingTwo.tier4--;
									Player.coin+=salePrice;
									Player.shopPurch=true;
									PlayerPrefs.SetFloat("coin",(float)(Player.coin));
								}
								else if(j==4 && PowerUpCraftingTwo.tier5>0)
								{
									PowerUpCraftingTwo.tier5--;
									Player.coin+=salePrice;
									Player.shopPurch=true;
									PlayerPrefs.SetFloat("coin",(float)(Player.coin));
								}
								else
								{
									NewFxScript.erra=true;
								}
								// Runs after failed sales too, so labels and inventory always
								// resync.
								UpdateVisualsToMatchData();
								break;
							}
						}
					}
				}
			}
		}
		open=IsShowing();
	}

	public virtual void UpdateVisualsToMatchData()
	{
		orbTextMeshes[0].text=((int)(PowerUpCraftingTwo.tier1)).ToString();
		orbTextMeshes[1].text=((int)(PowerUpCraftingTwo.tier2)).ToString();
		orbTextMeshes[2].text=((int)(PowerUpCraftingTwo.tier3)).ToString();
		orbTextMeshes[3].text=((int)(PowerUpCraftingTwo.tier4)).ToString();
		orbTextMeshes[4].text=((int)(PowerUpCraftingTwo.tier5)).ToString();
		// Assumes inventoryPanel carries a UIInventory component.
		UIInventory component=((UIInventory)inventoryPanel.GetComponent(typeof(UIInventory)));
		component.Sync();
	}

	public virtual void Toggle()
	{
		if(IsShowing())
		{
			Hide();
		}
		else
		{
			Show();
		}
	}

	/// <summary>
	/// Clears the prompt text and previousObj, so the first hover after opening plays its sound.
	/// </summary>
	public virtual void Show()
	{
		Player.str=string.Empty;
		previousObj=null;
		BloomAndLensFlares component=((BloomAndLensFlares)(((Component)(Camera.main)).GetComponent(typeof(BloomAndLensFlares))));
		((Behaviour)(component)).enabled=false;
		// Parenting to the main camera keeps the panels in view: the shop sits 0.16 left and the
		// inventory 0.16 right, both 0.6 ahead in camera space.
		armourShopPanel.transform.parent=((Component)(Camera.main)).transform;
		inventoryPanel.transform.parent=((Component)(Camera.main)).transform;
		armourShopPanel.transform.localPosition=armourShopOffset;
		inventoryPanel.transform.localPosition=inventoryOffset;
		armourShopPanel.active=true;
		inventoryPanel.active=true;
	}

	public virtual void Hide()
	{
		// Moves both panels back under this object's parent before they are deactivated.
		armourShopPanel.transform.parent=((Component)(((Component)(this)).transform.parent)).transform;
		inventoryPanel.transform.parent=((Component)(((Component)(this)).transform.parent)).transform;
		armourShopPanel.active=false;
		inventoryPanel.active=false;
	}

	public virtual bool IsShowing()
	{
		// Visibility is judged by the shop panel alone.
		return (bool)armourShopPanel.active;
	}

	public virtual void DisableAllHighlights()
	{
		for(int i=0;i<((Array)(orbSlots)).Length;i++)
		{
			SetObjectTexture(orbSlots[i],orbTextures[i]);
			orbSlots[i].transform.localScale=normalScale;
		}
		backButton.transform.GetChild(0).renderer.enabled=false;
	}

	public static bool GameObjectsEqual(GameObject obj1,GameObject obj2)
	{
		// Compares names, not identity, so two different objects with the same name count as
		// equal.
		return ((UnityEngine.Object)obj1).name.Equals(((UnityEngine.Object)obj2).name);
	}

	/// <summary>
	/// Replaces the "_MainTex" texture on the object's own renderer material.
	/// </summary>
	public static void SetObjectTexture(GameObject obj,Texture tex)
	{
		((Component)(obj.transform)).renderer.material.SetTexture("_MainTex",tex);
	}

	public virtual void Main()
	{
	}
}
