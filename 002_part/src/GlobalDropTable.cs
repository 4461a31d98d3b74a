/*
 * After a quarter second, places monsters at a share of the scene's EnemyDrop-tagged spawners.
 * Each monster is picked from allLvls using one of the four level picks stored on LoadingScript.
 */
using System;
using UnityEngine;
using Boo.Lang;
[System.Serializable]
public class GlobalDropTable : MonoBehaviour
{
	public GameObject[] allLvls;
	public int[] arr;
	public bool check;
	public bool check2;
	public float[] percReq;
	public float pctSpawners;
	private int enemiesToSpawn;
	public int enemiesSpawned;
	public GameObject[] spawners;
	public float timer;
	public bool check4;

	public virtual void  Start()
	{
		check4 = true;
	}

	public virtual void  Update()
	{
		timer += Time.deltaTime;
		if (timer > 0.25f)
		{
			// check4 makes SpawnMonsters run only once per instance.
			if (check4)
			{
				SpawnMonsters();
				check4 = false;
			}
		}
	}

	public virtual int  findNum()
	{
		// arr must hold at least four entries. The int overload of Range excludes 4, so the index
		// is 0 to 3, and the returned pick indexes allLvls.
		arr[0] = LoadingScript.pick1;
		arr[1] = LoadingScript.pick2;
		arr[2] = LoadingScript.pick3;
		arr[3] = LoadingScript.pick4;
		var random = UnityEngine.Random.Range(0, 4);
		return arr[random];
	}

	public virtual void  spawnMonster(Transform trans)
	{
		var ranch = 0;
		GameObject spawnObject = null;
		// statChance runs from 0 to 99, so a percReq entry of 30 lets a spawn through about 30% of
		// the time. The entry is chosen by the player's dungeon level.
		var statChance = UnityEngine.Random.Range(0, 100);
		if (enemiesToSpawn > 0)
		{
			if (statChance >= percReq[(int)Player.dunglvl])
			{
				return;
			}
			else
			{
				ranch = findNum();
				spawnObject = allLvls[ranch];
				Instantiate(spawnObject, trans.position, Quaternion.identity);
				LoadingScript.monsta++;
				enemiesToSpawn--;
				enemiesSpawned++;
			}
		}
	}

	public virtual void  SpawnMonsters()
	{
		spawners = GameObject.FindGameObjectsWithTag("EnemyDrop");
		// The cast truncates, so 10 spawners at 25% gives 2 monsters, and 3 spawners at 25% gives
		// 0.
		enemiesToSpawn = (int)(spawners.Length * (pctSpawners / 100f));
		var ranch = 0;
		GameObject spawnObject = null;
		var ranNum = UnityEngine.Random.Range(0, spawners.Length);
		for (var i = 0; i < enemiesToSpawn; i++)
		{
			// Used spawners are set to null, so re-rolling here gives each monster a different
			// spawner.
			while (spawners[ranNum] == null)
			{
				ranNum = UnityEngine.Random.Range(0, spawners.Length);
			}
				ranch = findNum();
				spawnObject = allLvls[ranch];
				Instantiate(spawnObject, spawners[ranNum].transform.position, Quaternion.identity);
				spawners[ranNum] = null;
		}
	}
}
