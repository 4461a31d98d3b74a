/*
 * Handles a locked treasure chest. When the player is within close range it shows a prompt. On the
 * use button, with a key, it consumes the key, counts toward the chest achievements, spawns a
 * random treasure and a second object, then removes itself.
 */
using UnityEngine;

public class ChestAI : MonoBehaviour
{

	public GameObject[] treasure;
	public GameObject re;
	public GameObject ply;
	public float dist;
	public Transform you;
	public float close = 1.3f;
	/// <summary>
	/// true means the chest has not been opened yet; it is set false once the chest is looted.
	/// </summary>
	public bool open = true;
	public GameObject trans;
	public Vector3 spawn;
	public GameObject closs;
	public bool special;
	public GameObject chestNotFuck;
	
	// Use this for initialization
	void Start ()
	{
		open = true;
	}
	
	// Update is called once per frame
	void Update ()
	{
		spawn = new Vector3(transform.position.x + 1, transform.position.y +1, transform.position.z);
		ply = GameObject.FindWithTag("Player");
		dist = Vector3.Distance(ply.transform.position,you.position);
		if (dist < close)
		{
			if(open == true)
			{
				Player.eTimer = 1.9f;
				if(Player.key == 0)
				{
					Player.str = "You need a key to open this.";
				}
				else{
					Player.str = "Press 'E' to open chest.";
				}
			}
			if (Input.GetButtonDown("Player Use"))
				if(Player.key <= 0)
			{}
			else
				if(open == true){
				if(special)
				{TimeStopDoorSystem.oneChest-=1;}
				GonnaDie.dead = true;
				Player.score += 1000;

				int contempt = 0;
				contempt = PlayerPrefs.GetInt("Ach_TotalOpenedChests");
				// PlayerPrefs keeps the lifetime chest count. Below 10 it counts up and unlocks
				// the first achievement on reaching 10, then counts on to 100 for the second; at
				// 100 or more it stops counting.
				if(contempt < 10)
				{
					contempt += 1;
					PlayerPrefs.SetInt("Ach_TotalOpenedChests",contempt);
					if(contempt >= 10)
					{
						Steamworks.SetAchieve("ACH_TREASURETROVE");
					}
				}
				else if(contempt < 100)
				{
					contempt += 1;
					PlayerPrefs.SetInt("Ach_TotalOpenedChests",contempt);
					if(contempt >= 100)
					{
						Steamworks.SetAchieve("ACH_TREASURETRUMP");
					}
				}

				open = false;
				Player.chesO = true;
				Player.key -=1;
				int param1 = Random.Range(0,treasure.Length);
				re = treasure[param1];
				Instantiate(re, spawn, Quaternion.identity);
			Instantiate(closs, transform.position, Quaternion.identity);
				Destroy(chestNotFuck);
				Destroy (gameObject);
			}
		}
		if (open == true)
		{
		}
		else{
						// Once opened, the chest's material is tinted cyan.
						trans.renderer.material.color = Color.cyan;
		}
	}
}
