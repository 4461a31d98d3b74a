using UnityEngine;

/// <summary>
/// Holds references for cheats; Update does nothing.
/// </summary>
public class Cheats : MonoBehaviour
{
	public GameObject[] gun;
	public bool on;
	public GameObject ply;
	public PowerUpCarryRing sci;
	public GameObject[] powerUps;
	
	// Update is called once per frame
	void Update () 
	{
		
		
		
		
		
	}
}
