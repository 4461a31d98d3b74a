/*
 * Counts seconds and, on every frame after timer exceeds lengthy, loads the Village Interior
 * scene.
 */
using UnityEngine;

public class TimedStart_P : MonoBehaviour 
{
	public float timer = 0f;
	public float lengthy;

	public TimedStart_P()
	{

	}
	
	public void Start () 
	{
		
	}
	
	public void Update () 
	{
		timer += Time.deltaTime;
		if(timer > lengthy)
		{
			Application.LoadLevel("Village Interior");
		}
	}
}
