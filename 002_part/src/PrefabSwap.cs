using System;
using UnityEngine;

[Serializable]
public class PrefabSwap : MonoBehaviour
{
	public GameObject actTwoPrefab;
	public GameObject actThreePrefab;
	public GameObject actFourPrefab;
	public GameObject actFivePrefab;
	/// <summary>
	/// Replaces this placeholder with the prefab for the act matching Player.dunglvl, keeping its
	/// position and rotation, then destroys the placeholder.
	/// </summary>
	public void Start()
	{
		// Levels map to acts in blocks of four: 4-7 act two, 8-11 act three, 12-15 act four, 16-19
		// act five. Any other value, including fractional ones, matches no case, so the
		// placeholder stays in the scene unchanged.
		switch (Player.dunglvl)
		{
		// Case labels are floats because dunglvl is compared as a float; a level must equal the
		// whole number exactly to match.
		case (float)4:
			// Instantiate runs before Destroy, and Destroy only takes effect at the end of the
			// frame, so reading this transform on the next line is still valid.
			UnityEngine.Object.Instantiate(actTwoPrefab, this.transform.position, this.transform.rotation);
			UnityEngine.Object.Destroy(this.gameObject);
			break;
		case (float)5:
			UnityEngine.Object.Instantiate(actTwoPrefab, this.transform.position, this.transform.rotation);
			UnityEngine.Object.Destroy(this.gameObject);
			break;
		case (float)6:
			UnityEngine.Object.Instantiate(actTwoPrefab, this.transform.position, this.transform.rotation);
			UnityEngine.Object.Destroy(this.gameObject);
			break;
		case (float)7:
			UnityEngine.Object.Instantiate(actTwoPrefab, this.transform.position, this.transform.rotation);
			UnityEngine.Object.Destroy(this.gameObject);
			break;
		case (float)8:
			UnityEngine.Object.Instantiate(actThreePrefab, this.transform.position, this.transform.rotation);
			UnityEngine.Object.Destroy(this.gameObject);
			break;
		case (float)9:
			UnityEngine.Object.Instantiate(actThreePrefab, this.transform.position, this.transform.rotation);
			UnityEngine.Object.Destroy(this.gameObject);
			break;
		case (float)10:
			UnityEngine.Object.Instantiate(actThreePrefab, this.transform.position, this.transform.rotation);
			UnityEngine.Object.Destroy(this.gameObject);
			break;
		case (float)11:
			UnityEngine.Object.Instantiate(actThreePrefab, this.transform.position, this.transform.rotation);
			UnityEngine.Object.Destroy(this.gameObject);
			break;
		case (float)12:
			UnityEngine.Object.Instantiate(actFourPrefab, this.transform.position, this.transform.rotation);
			UnityEngine.Object.Destroy(this.gameObject);
			break;
		case (float)13:
			UnityEngine.Object.Instantiate(actFourPrefab, this.transform.position, this.transform.rotation);
			UnityEngine.Object.Destroy(this.gameObject);
			break;
		case (float)14:
			UnityEngine.Object.Instantiate(actFourPrefab, this.transform.position, this.transform.rotation);
			UnityEngine.Object.Destroy(this.gameObject);
			break;
		case (float)15:
			UnityEngine.Object.Instantiate(actFourPrefab, this.transform.position, this.transform.rotation);
			UnityEngine.Object.Destroy(this.gameObject);
			break;
		case (float)16:
			UnityEngine.Object.Instantiate(actFivePrefab, this.transform.position, this.transform.rotation);
			UnityEngine.Object.Destroy(this.gameObject);
			break;
		case (float)17:
			UnityEngine.Object.Instantiate(actFivePrefab, this.transform.position, this.transform.rotation);
			UnityEngine.Object.Destroy(this.gameObject);
			break;
		case (float)18:
			UnityEngine.Object.Instantiate(actFivePrefab, this.transform.position, this.transform.rotation);
			UnityEngine.Object.Destroy(this.gameObject);
			break;
		case (float)19:
			UnityEngine.Object.Instantiate(actFivePrefab, this.transform.position, this.transform.rotation);
			UnityEngine.Object.Destroy(this.gameObject);
			break;
		}
	}
	public void Main() {}
}
