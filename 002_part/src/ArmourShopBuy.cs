/*
 * Runs an in-world armour shop with a closed and an open mode. When closed, it hides all products,
 * parks the board and shows an 'E' prompt when the player is within close. When open, it raises
 * the stocked products, shows the chosen item's info and handles mouse-ray clicks to select, buy,
 * invest or exit.
 */
using UnityEngine;

[System.Serializable]
public class ArmourShopBuy : MonoBehaviour
{
	public Transform buy;
	public Transform invest;
	public Transform exit;
	public GameObject[] products;
	public float[] investCost;
	public float[] cost;
	public bool open;
	public GameObject ply;
	public float close = 1.6f;
	public Transform board;
	public float ideal = 7;
	public float desire2 = 7.1f;
	public float choice;
	/// <summary>
	/// Tier 0 to 4, shared by every shop; Update turns it into stock 2, 4, 6, 8 or 10, and
	/// investing raises it by one.
	/// </summary>
	[HideInInspector] public static int shopState = 1;
	public Texture[] info;
	public Transform wind;
	/// <summary>
	/// This flag makes Stock and DeStock run once per open or close change. It starts false, so the
	/// first closed frame runs DeStock.
	/// </summary>
	public bool check;
	public float stock;

	public virtual void Start ()
	{
		ply = GameObject.FindWithTag("Player");
	}
	
	public virtual void Update ()
	{
		if(shopState == 0)
		{
			stock = 2;
		
		}else if(shopState == 1)
		{
			stock = 4;
		}else if(shopState == 2)
		{
			stock = 6;
		}else if(shopState == 3)
		{
			stock = 8;
		}else if(shopState == 4)
		{
		stock = 10;
		}
		
	if(open == true)
	{
		if(check == true)
		{
		Stock();
		check = false;
		}
		wind.renderer.material.mainTexture = info[(int)(choice)];
		board.position = new Vector3(ply.transform.position.x, ideal, ply.transform.position.z);
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		RaycastHit hit = new RaycastHit();
		// Every click tests only the object under the cursor. Clicking products[i] sets choice to
		// i, so products needs at least ten entries.
		if(Physics.Raycast (ray, out hit))
		{
			if(hit.transform == exit && Input.GetButtonDown("Shoot") == true)
			{
				open = false;
			}
			
			if(hit.transform == invest && Input.GetButton("Shoot")== true)
			{
				// The shopState < 4 test caps the tier at 4 and keeps investCost indexes between 0
				// and 3. For example, at tier 1 with investCost[1] = 500 and 800 dollars, the
				// player is left with 300 and reaches tier 2, which shows six products at the next
				// opening.
				if(shopState < 4 && Player.dollars >= investCost[shopState])
				{
				Player.dollars = (int)(Player.dollars - investCost[shopState]);
				shopState = shopState + 1;
				// Shoot is read with GetButton, so closing at once stops a held button from paying
				// again on the next frame.
				open = false;
				}
			}
			
			if(hit.transform == buy && Input.GetButton("Shoot") == true)
			{
				if(Player.dollars >= cost[(int)(choice)])
				{
				Player.dollars = (int)(Player.dollars - cost[(int)(choice)]);
				open = false;
				}
			}
			
				////products
			if(hit.transform == products[0].transform && Input.GetButton("Shoot") == true)
			{
				choice = 0;
			}
			if(hit.transform == products[1].transform && Input.GetButton("Shoot") == true)
			{
				choice = 1;
			}
			if(hit.transform == products[2].transform && Input.GetButton("Shoot") == true)
			{
				choice = 2;
			}
			if(hit.transform == products[3].transform && Input.GetButton("Shoot") == true)
			{
				choice = 3;
			}
			if(hit.transform == products[4].transform && Input.GetButton("Shoot") == true)
			{
				choice = 4;
			}
			if(hit.transform == products[5].transform && Input.GetButton("Shoot") == true)
			{
				choice = 5;
			}
			if(hit.transform == products[6].transform && Input.GetButton("Shoot") == true)
			{
				choice = 6;
			}
			if(hit.transform == products[7].transform && Input.GetButton("Shoot") == true)
			{
				choice = 7;
			}
			if(hit.transform == products[8].transform && Input.GetButton("Shoot") == true)
			{
				choice = 8;
			}
			if(hit.transform == products[9].transform && Input.GetButton("Shoot") == true)
			{
				choice = 9;
			}
		}
	
	
	}else
	{
		if(check == false)
		{
		DeStock();
		check = true;
		}
		board.position = new Vector3(0, 67, 0);
		float btwn = Vector3.Distance(ply.transform.position, transform.position);
		if(btwn < close)
		{
		Player.eTimer = 1.9f;
		Player.str = "Press 'E' to browse wares.";
			if(Input.GetButtonDown("Player Use") == true)
			{
			open = true;
			}
		}	
	}
	
	}
	
	public virtual void Stock ()
	{
		// Lifts the first stock products to height desire2, so products needs at least stock
		// entries.
		for(int i = 0; i < stock; i++)
		{
		Vector3 pos = products[i].transform.position;
		pos.y = desire2;
		products[i].transform.position = pos;
		}
	}
	
	public virtual void DeStock ()
	{
		for(int i = 0; i < products.Length ; i++)
		{
		Vector3 pos = products[i].transform.position;
		pos.y = 53;
		products[i].transform.position = pos;
		}
	}
	
	public virtual void Main ()
	{
	}
}
