/*
 * Swaps this object for one of four prefabs, chosen by the value of Player.dunglvl, when Start
 * runs. The new copy takes this object's position and rotation, and then this object is destroyed.
 * Values 4–7 select actTwoPrefab, 8–11 actThreePrefab, 12–15 actFourPrefab and 16–19
 * actFivePrefab.
 */
using System;
using UnityEngine;

[Serializable]
public class PrefabSwap : MonoBehaviour
{
	/// <summary>
	/// Each prefab field covers four consecutive Player.dunglvl values. This one covers 4 to 7.
	/// </summary>
	public GameObject actTwoPrefab;
	public GameObject actThreePrefab;
	public GameObject actFourPrefab;
	public GameObject actFivePrefab;
	/// <summary>
	/// Unity calls Start once, so a later change to Player.dunglvl has no effect on an object
	/// already in the scene.
	/// </summary>
	public void Start()
	{
		// A float switch matches only exact values. A value such as 3, 20 or 4.5 hits no case, so
		// nothing is spawned and this object stays.
		switch (Player.dunglvl)
		{
		case 4f:
			// The spawn reads this transform before Destroy, while the object is still in the
			// scene. The spawned copy is a separate object and is not removed with it.
			UnityEngine.Object.Instantiate(actTwoPrefab, this.transform.position, this.transform.rotation);
			UnityEngine.Object.Destroy(this.gameObject);
			break;
		case 5f:
			UnityEngine.Object.Instantiate(actTwoPrefab, this.transform.position, this.transform.rotation);
			UnityEngine.Object.Destroy(this.gameObject);
			break;
		case 6f:
			UnityEngine.Object.Instantiate(actTwoPrefab, this.transform.position, this.transform.rotation);
			UnityEngine.Object.Destroy(this.gameObject);
			break;
		case 7f:
			UnityEngine.Object.Instantiate(actTwoPrefab, this.transform.position, this.transform.rotation);
			UnityEngine.Object.Destroy(this.gameObject);
			break;
		// From 8 to 11 the third prefab is used, with the same spawn-then-destroy pair.
		case 8f:
			UnityEngine.Object.Instantiate(actThreePrefab, this.transform.position, this.transform.rotation);
			UnityEngine.Object.Destroy(this.gameObject);
			break;
		case 9f:
			UnityEngine.Object.Instantiate(actThreePrefab, this.transform.position, this.transform.rotation);
			UnityEngine.Object.Destroy(this.gameObject);
			break;
		case 10f:
			UnityEngine.Object.Instantiate(actThreePrefab, this.transform.position, this.transform.rotation);
			UnityEngine.Object.Destroy(this.gameObject);
			break;
		case 11f:
			UnityEngine.Object.Instantiate(actThreePrefab, this.transform.position, this.transform.rotation);
			UnityEngine.Object.Destroy(this.gameObject);
			break;
		case 12f:
			UnityEngine.Object.Instantiate(actFourPrefab, this.transform.position, this.transform.rotation);
			UnityEngine.Object.Destroy(this.gameObject);
			break;
		case 13f:
			UnityEngine.Object.Instantiate(actFourPrefab, this.transform.position, this.transform.rotation);
			UnityEngine.Object.Destroy(this.gameObject);
			break;
		case 14f:
			UnityEngine.Object.Instantiate(actFourPrefab, this.transform.position, this.transform.rotation);
			UnityEngine.Object.Destroy(this.gameObject);
			break;
		case 15f:
			UnityEngine.Object.Instantiate(actFourPrefab, this.transform.position, this.transform.rotation);
			UnityEngine.Object.Destroy(this.gameObject);
			break;
		// 16 to 19 are the highest values handled. Anything above 19 leaves this object unchanged.
		case 16f:
			UnityEngine.Object.Instantiate(actFivePrefab, this.transform.position, this.transform.rotation);
			UnityEngine.Object.Destroy(this.gameObject);
			break;
		case 17f:
			UnityEngine.Object.Instantiate(actFivePrefab, this.transform.position, this.transform.rotation);
			UnityEngine.Object.Destroy(this.gameObject);
			break;
		case 18f:
			UnityEngine.Object.Instantiate(actFivePrefab, this.transform.position, this.transform.rotation);
			UnityEngine.Object.Destroy(this.gameObject);
			break;
		case 19f:
			UnityEngine.Object.Instantiate(actFivePrefab, this.transform.position, this.transform.rotation);
			UnityEngine.Object.Destroy(this.gameObject);
			break;
		}
	}
	public void Main() {}
}
