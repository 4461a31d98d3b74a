/*
 * Act entrance: when the player stands within close and presses Use, it waits delay seconds, fades
 * a full-screen GUITexture to opaque over one second (light grey when effer, black otherwise),
 * then loads lvl and sets the village spawn index. Distance and input are ignored during a
 * level-up, with the escape menu or gun book open, or with the camera off.
 */
using System;
using UnityEngine;
[Serializable]
public class ActOpen : MonoBehaviour
{
	public GameObject ply;
	public float dist;
	public float close = 1.3f;
	public string saying;
	public string lvl;
	public bool stt = false;
	public float timer;
	public GUITexture gui;
	public Color c;
	public float thing;
	public bool effer = false;
	public float spawnspot;
	public float delay;
	public float timer2;
	public bool st2 = false;
	public bool shake = false;
	public int acta;

	public virtual void Start ()
	{
	LoadingScript.bossbug = true;
	this.c = new Color(0, 0, 0, 0);
	}

	public virtual void Update ()
	{
	gui.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
	gui.color = this.c;
	if (this.shake) {
		var cam = GameObject.FindWithTag("MainCamera");
		CScript2 cs2 = (CScript2) cam.GetComponent("CScript2");
	// Once the door has been used, the camera shakes every frame while shake is set.
	if (this.st2) {
		cs2.Shake();
	}
	}
	this.gui.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
	this.gui.color = this.c;
	if (Player.levelUp || EscapeButton.esc || GunBook.gBook || !CameraScript.camOn) {
	} else {
		this.ply = GameObject.FindWithTag("Player");
		this.dist = Vector3.Distance(this.ply.transform.position, this.transform.position);
		if (this.dist >= this.close) {
		} else {
			Player.eTimer = 1.9f;
			Player.str = this.saying;
			if (Input.GetButtonDown("Player Use")) {
				NarratorFX.skip = true;
				this.st2 = true;
			}
		}
	}
	if (this.st2)
		this.timer2 += Time.deltaTime;
	if (this.timer2 > this.delay)
		this.stt = true;
	// Alpha equals timer, so the fade goes from 0 to 1 in the second after delay has passed.
	if (this.stt) {
		this.timer += Time.deltaTime;
	if (this.effer) {
		this.c = new Color(0.8f, 0.8f, 0.8f, this.timer);
	} else {
		this.c = new Color(0, 0, 0, this.timer);
	}
	} else if (this.effer) {
		this.c = new Color(1, 1, 1, 0);
	} else {
		this.c = new Color(0, 0, 0, 0);
	}
	if (this.timer > 1) {
		// Unless PlayerPrefs actLoad is 1, dunglvl is lowered by one before the load.
		if (PlayerPrefs.GetInt("actLoad") == 1) {
			Application.LoadLevel(this.lvl);
		} else {
			Player.dunglvl -= 1;
			Application.LoadLevel(lvl);
		}
		PixelBoyVillageSpawn.spawnNum = (int) this.spawnspot;
	}
	}

	public virtual bool lolcopter ()
	{
		return this.st2;
	}
}
