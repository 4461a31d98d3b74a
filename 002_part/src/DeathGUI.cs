/*
 * Runs the death screen. Start picks a random message from texy, and OnGUI shows the current score
 * and, once btnTimer runs out, a restart button. Pressing it saves level2Bug, zeroes the saved
 * score, and returns player stats, upgrades and the other static counters to starting values. It
 * then loads the tutorial or the town scene, depending on Player.deathTut.
 */
using System;
using UnityEngine;

[Serializable]
public class DeathGUI : MonoBehaviour
{
	public string[] texy;
	public GUIText texx;
	public GUIStyle gui;
	public GUIText score;
	public int[] hs;
	public float btnTimer = 2f;
	
	public virtual void  Start()
	{
		LoadingScript.newBB = false;
		// The int overload of Range excludes its max, so n is a valid index; an empty texy would
		// throw on the next line.
		int n = UnityEngine.Random.Range(0, this.texy.Length);
		texx.text = this.texy[n];
	}
	
	public virtual void  OnGUI()
	{
		// The button only appears once the 2 second default has counted down, so an early click
		// cannot skip the screen.
		btnTimer -= Time.deltaTime;
		score.text = "" + Player.score;
		GUI.depth = 10;
		if (btnTimer < 0)
			if (GUI.Button(new Rect((Screen.width / 2 - 128), (Screen.height / 2 + 125), 256, 64), "", gui)) {
				// level2Bug is stored before the Player values are reset, so it carries over into
				// the new run.
				PlayerPrefs.SetFloat("level2Bug", Player.level2Bug);
				PlayerPrefs.SetFloat("score", 0);
				// The dungeon level is copied to LoadLevelScript before Player.dunglvl is zeroed
				// below, so these two steps must stay in this order.
				LoadLevelScript.oner = Player.dunglvl;
				Player.maxHP = 10;
				Player.curHP = 10;
				Player.exp = 0;
				Player.lvl = 0;
				Player.speed = 3.41f;
				Player.damage = 1;
				Player.fireRate = 0.4f;
				Player.rangey = 0.3875f;
				Player.dunglvl = 0;
				Player.key = 0;
				Player.coin = 0;
				Player.spready = false;
				Player.biger = false;
				Player.split = false;
				Player.split2 = false;
				Player.split3 = false;
				Player.biger2 = false;
				Player.biger3 = false;
				Player.spreadyl2 = false;
				Player.spreadyl3 = false;
				Player.ls1 = false;
				Player.ls2 = false;
				Player.ls3 = false;
				Player.hg1 = false;
				Player.hg2 = false;
				Player.hg3 = false;
				SpinScript.spin1 = false;
				SpinScript.spin2 = false;
				SpinScript.spin3 = false;
				Player.ret1 = false;
				Player.ret2 = false;
				Player.ret3 = false;
				Player.cc1 = false;
				Player.cc2 = false;
				Player.cc3 = false;
				Player.cc4 = false;
				Player.score = 0;
				GunSystem.oneN = 0;
				GunSystem.twoN = 0;
				GunSystem.threeN = 0;
				Player.rethp = 0;
				Player.retdm = 0;
				Player.retfr = 0;
				Player.score = 0;
				Player.hii = 0;
				Player.points = 0;
				GunSystem.OTP1 = 0;
				GunSystem.OTP2 = 0;
				GunSystem.OTP3 = 0;
				PowerUpCarryRing.oneP = 0;
				PowerUpCarryRing.twoP = 0;
				PowerUpCarryRing.threeP = 0;
				PowerUpCarryRing.fourP = 0;
				PowerUpCarryRing.fiveP = 0;
				LoadingScript.newBB = false;
				PixelBoyVillageSpawn.spawnNum = 7;
				if (Player.deathTut)
					Application.LoadLevel("Tutorial");
				else
					Application.LoadLevel("Town");
			}
	}
}
