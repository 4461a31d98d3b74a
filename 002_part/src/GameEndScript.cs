/*
 * Runs the end-of-game sequence once the player reaches the trophy. Each frame it sizes a
 * full-screen overlay and sets its colour, shows a prompt when the player is close, and waits for
 * the use button. Once started, it raises and turns the handle toward the goal, spins this object,
 * grows a congratulations object above the goal, and overwrites saved progress in PlayerPrefs. One
 * second before timeStay runs out the overlay fades to black, and at timeStay the main menu scene
 * loads. The flags start, checkap and fade pass the sequence on from one frame to the next.
 */
using System;
using UnityEngine;
using Boo.Lang;
[System.Serializable]
public class GameEndScript : MonoBehaviour
{
	public GameObject ply;
	public float dist;
	/// <summary>
	/// Distance in world units from the player, below which the prompt appears and the use button
	/// can start the ending.
	/// </summary>
	public float close = 2.5f;
	/// <summary>
	/// Seconds since the ending started. The fade begins at timeStay - 1 and the menu loads at
	/// timeStay.
	/// </summary>
	public float timer;
	public bool start;
	/// <summary>
	/// World height the handle climbs to. It stops rising once its y reaches this value.
	/// </summary>
	public float threshold;
	public float speed = 6;
	public float rotSpeed = 20;
	public GameObject goal;
	/// <summary>
	/// Length of the ending in seconds, from the button press to the scene load.
	/// </summary>
	public float timeStay = 15;
	public Transform outerHandle;
	public float rotationSpeed = 6;
	public GUITexture gui;
	/// <summary>
	/// Overlay colour written to gui each frame. Only its alpha changes, and it stays black.
	/// </summary>
	public Color c;
	public bool fade;
	/// <summary>
	/// Seconds since fading began. It is used directly as the overlay alpha.
	/// </summary>
	public float timer2;
	public GameObject congrats;
	/// <summary>
	/// Set when the ending starts. It makes the congratulations object appear and grow each frame.
	/// </summary>
	public bool checkap;
	public float height = 5;
	/// <summary>
	/// Scale at which the congratulations object stops growing. Growth is checked before each step,
	/// so the final scale can pass this by up to speedCon.
	/// </summary>
	public float maxX = 4;
	/// <summary>
	/// Added to each axis of the congratulations scale every frame, not every second, so the growth
	/// speed depends on the frame rate.
	/// </summary>
	public float speedCon = 2;

	public virtual void  Start()
	{
		ply = GameObject.FindWithTag("Player");
		start = false;
		fade = false;
		checkap = false;
	}

	public virtual void  Update()
	{
		// Re-stretches the overlay every frame so it still covers the whole screen if the
		// resolution changes.
		gui.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
		gui.color = c;
		dist = Vector3.Distance(ply.transform.position, transform.position);
		if (dist < close)
		{
			Player.str = "Press 'E' to touch the trophy";
			Player.eTimer = 1.9f;
			// Pressing use starts the ending. Nothing in this class sets start back to false after
			// Start, so the sequence runs to the scene load.
			if (Input.GetButtonDown("Player Use"))
			{
				start = true;
				InputPlayer.death = true;
				NewFxScript.finalBossWin = true;
			}
		}
		// Alpha equals the seconds spent fading, and Unity treats an alpha of 1 as opaque. After
		// 0.5 s the overlay is half black, and after about 1 s it is fully black.
		if (fade)
		{
			timer2 += Time.deltaTime;
			c = new Color(0, 0, 0, timer2);
		}
		else
		{
			// Resetting here means any later fade starts from a transparent overlay.
			timer2 = 0;
			c = new Color(0, 0, 0, 0);
		}
		Quaternion targetRotation;
		if (checkap)
		{
			// Keeps the object over the goal at a fixed height. With speedCon 2 and maxX 4, a
			// scale starting at 0 becomes 2 on one frame and 4 on the next, then stops.
			Vector3 congratsPos = congrats.transform.position;
			congratsPos.x = goal.transform.position.x;
			congratsPos.z = goal.transform.position.z;
			congratsPos.y = height;
			congrats.transform.position = congratsPos;
			if (congrats.transform.localScale.x < maxX)
			{
				congrats.transform.localScale += new Vector3(speedCon, speedCon, speedCon);
			}
		}
		else
		{
			// A zero scale hides the congratulations object until the ending starts.
			congrats.transform.localScale = new Vector3(0, 0, 0);
		}
		if (start)
		{
			timer += Time.deltaTime;
			// The handle rises at speed units per second until it reaches threshold.
			if (outerHandle.position.y < threshold)
			{
				Vector3 handlePos = outerHandle.position;
				handlePos.y += speed * Time.deltaTime;
				outerHandle.position = handlePos;
			}
			transform.Rotate(Vector3.forward * Time.deltaTime * rotSpeed, Space.World);
			// The Slerp factor deltaTime * rotationSpeed closes a share of the remaining angle
			// each frame, so the handle eases toward the goal instead of turning at a constant
			// rate.
			targetRotation = Quaternion.LookRotation(goal.transform.position - outerHandle.position);
			checkap = true;
			outerHandle.rotation = Quaternion.Slerp(outerHandle.rotation, targetRotation, Time.deltaTime * rotationSpeed);
			// Writes saved progress back to fixed starting values on every frame while the ending
			// runs. Most keys get 0, but MaxHP and curHP get 10, PStr gets 1, and the three active
			// slots get -1.
			PlayerPrefs.SetInt("a1l1", 0);
			PlayerPrefs.SetInt("a1l2", 0);
			PlayerPrefs.SetInt("a1l3", 0);
			PlayerPrefs.SetInt("a1l4", 0);
			PlayerPrefs.SetInt("PU0", 0);
			PlayerPrefs.SetInt("PU1", 0);
			PlayerPrefs.SetInt("PU2", 0);
			PlayerPrefs.SetInt("PU3", 0);
			PlayerPrefs.SetInt("PU4", 0);
			PlayerPrefs.SetInt("PU5", 0);
			PlayerPrefs.SetInt("PU6", 0);
			PlayerPrefs.SetInt("PU7", 0);
			PlayerPrefs.SetInt("PU8", 0);
			PlayerPrefs.SetInt("PU9", 0);
			PlayerPrefs.SetInt("PU10", 0);
			PlayerPrefs.SetInt("PU11", 0);
			PlayerPrefs.SetInt("PU12", 0);
			PlayerPrefs.SetInt("PU13", 0);
			PlayerPrefs.SetInt("PU14", 0);
			PlayerPrefs.SetInt("PU15", 0);
			PlayerPrefs.SetInt("PU16", 0);
			PlayerPrefs.SetInt("PU17", 0);
			PlayerPrefs.SetInt("PU18", 0);
			PlayerPrefs.SetInt("Start", 0);
			PlayerPrefs.SetInt("MON0", 0);
			PlayerPrefs.SetInt("MON1", 0);
			PlayerPrefs.SetInt("MON2", 0);
			PlayerPrefs.SetInt("MON3", 0);
			PlayerPrefs.SetInt("MON4", 0);
			PlayerPrefs.SetInt("MON5", 0);
			PlayerPrefs.SetInt("MON6", 0);
			PlayerPrefs.SetInt("MON7", 0);
			PlayerPrefs.SetInt("MON8", 0);
			PlayerPrefs.SetInt("MON9", 0);
			PlayerPrefs.SetInt("MON10", 0);
			PlayerPrefs.SetInt("MON11", 0);
			PlayerPrefs.SetInt("MON12", 0);
			PlayerPrefs.SetInt("MON13", 0);
			PlayerPrefs.SetInt("MON14", 0);
			PlayerPrefs.SetInt("actLoad", 0);

			PlayerPrefs.SetFloat("MaxHP", 10);
			PlayerPrefs.SetFloat("curHP", 10);
			PlayerPrefs.SetFloat("exp", 0.1f);
			PlayerPrefs.SetFloat("lvl", 0);
			PlayerPrefs.SetFloat("speed", 3.41f);
			PlayerPrefs.SetFloat("damage", 1);
			PlayerPrefs.SetFloat("fireRate", 0.499f);
			PlayerPrefs.SetFloat("rangey", 0.3875f);
			PlayerPrefs.SetFloat("dung", 0);
			PlayerPrefs.SetFloat("key", 0);
			PlayerPrefs.SetFloat("coin", 0);
			PlayerPrefs.SetFloat("score", 0);
			PlayerPrefs.SetFloat("gun1", 0);
			PlayerPrefs.SetFloat("gun2", 0);
			PlayerPrefs.SetFloat("gun3", 0);
			PlayerPrefs.SetFloat("rethp", 0);
			PlayerPrefs.SetFloat("retdm", 0);
			PlayerPrefs.SetFloat("score", 0);
			PlayerPrefs.SetFloat("retfr", 0);
			PlayerPrefs.SetFloat("hii", 0);
			PlayerPrefs.SetFloat("stats", 0);
			PlayerPrefs.SetFloat("lifesteal", 0);
			PlayerPrefs.SetFloat("spi", 0);
			PlayerPrefs.SetFloat("hgs", 0);
			PlayerPrefs.SetFloat("OTP1", 0);
			PlayerPrefs.SetFloat("OTP2", 0);
			PlayerPrefs.SetFloat("OTP3", 0);
			PlayerPrefs.SetFloat("newbb", 0);

			PlayerPrefs.SetFloat("oneP", 0);
			PlayerPrefs.SetFloat("twoP", 0);
			PlayerPrefs.SetFloat("threeP", 0);
			PlayerPrefs.SetFloat("fourP", 0);
			PlayerPrefs.SetFloat("fiveP", 0);
			PlayerPrefs.SetFloat("curAm1", 0);
			PlayerPrefs.SetFloat("curAm2", 0);
			PlayerPrefs.SetFloat("curAm3", 0);

			PlayerPrefs.SetFloat("oneA", 0);
			PlayerPrefs.SetFloat("twoA", 0);
			PlayerPrefs.SetFloat("threeA", 0);
			PlayerPrefs.SetFloat("fourA", 0);
			PlayerPrefs.SetFloat("fiveA", 0);

			PlayerPrefs.SetInt("tier1", 0);
			PlayerPrefs.SetInt("tier2", 0);
			PlayerPrefs.SetInt("tier3", 0);
			PlayerPrefs.SetInt("tier4", 0);
			PlayerPrefs.SetInt("tier5", 0);

			PlayerPrefs.SetInt("armSet", 0);
			PlayerPrefs.SetFloat("armHP", 0);
			PlayerPrefs.SetFloat("armMHP", 0);

			PlayerPrefs.SetFloat("tempAD", 0);
			PlayerPrefs.SetFloat("tempAHP", 0);
			PlayerPrefs.SetFloat("tempAR", 0);
			PlayerPrefs.SetFloat("tempAFR", 0);
			PlayerPrefs.SetFloat("tempSP", 0);

			PlayerPrefs.SetFloat("ADDam", 0);
			PlayerPrefs.SetFloat("ADHpa", 0);
			PlayerPrefs.SetFloat("ADSp", 0);
			PlayerPrefs.SetFloat("ADFr", 0);
			PlayerPrefs.SetFloat("ADRan", 0);

			PlayerPrefs.SetFloat("PCrStr", 0);
			PlayerPrefs.SetInt("PStr", 1);
			PlayerPrefs.SetFloat("ACrStr", 0);
			PlayerPrefs.SetFloat("AStr", 0);
			PlayerPrefs.SetInt("nar", 0);

			PlayerPrefs.SetFloat("armDam", 0);
			PlayerPrefs.SetFloat("armHpA", 0);
			PlayerPrefs.SetFloat("armSp", 0);
			PlayerPrefs.SetFloat("armRan", 0);
			PlayerPrefs.SetFloat("armFr", 0);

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

			PlayerPrefs.SetFloat("activeOTU", 0);
			PlayerPrefs.SetFloat("OTU1", 0);
			PlayerPrefs.SetFloat("OTU2", 0);
			PlayerPrefs.SetFloat("OTU3", 0);
			PlayerPrefs.SetFloat("OTU4", 0);
			PlayerPrefs.SetFloat("OTU5", 0);

			//spent stat points
			PlayerPrefs.SetInt("PSSpent",0);

			PlayerPrefs.SetInt("Comp",0);
			PlayerPrefs.SetInt("sample",0);
			PlayerPrefs.SetInt("oneTime",0);

			PlayerPrefs.SetInt("narP",0);
			PlayerPrefs.SetInt("narC",0);
			PlayerPrefs.SetInt("narM",0);

			PlayerPrefs.SetFloat("pup1", 0);
			PlayerPrefs.SetFloat("pup2", 0);
			PlayerPrefs.SetFloat("pup3", 0);
			PlayerPrefs.SetFloat("pup4", 0);
			PlayerPrefs.SetFloat("pup5", 0);
			PlayerPrefs.SetFloat("pup6", 0);
			PlayerPrefs.SetFloat("pup7", 0);
			PlayerPrefs.SetFloat("pup8", 0);
			PlayerPrefs.SetFloat("pup9", 0);
			PlayerPrefs.SetFloat("pup10", 0);
			PlayerPrefs.SetFloat("pup11", 0);
			PlayerPrefs.SetFloat("pup12", 0);
			PlayerPrefs.SetFloat("pup13", 0);
			PlayerPrefs.SetFloat("pup14", 0);
			PlayerPrefs.SetFloat("pup15", 0);
			PlayerPrefs.SetFloat("pup16", 0);
			PlayerPrefs.SetFloat("pup17", 0);
			PlayerPrefs.SetFloat("pup18", 0);
			PlayerPrefs.SetFloat("pup19", 0);
			PlayerPrefs.SetInt("AC", 0);
			// With timeStay at 15, fading starts at 14 s and the menu loads at 15 s, so the
			// one-second fade reaches full black as the scene changes.
			if (timer > timeStay - 1)
			{
				fade = true;
			}
			if (timer > timeStay)
			{
				Application.LoadLevel("MainMenuUI");
			}
		}
	}
}
