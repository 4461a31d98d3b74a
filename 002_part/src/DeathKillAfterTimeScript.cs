using System;
using UnityEngine;

[Serializable]
public class DeathKillAfterTimeScript : MonoBehaviour
{
	public float timer = 0f;
	public float kill = 0.6f;
	
	// Use this for initialization
	public virtual void  Start()
	{
	}
	
	// Update is called once per frame
	public virtual void  Update()
	{
		// kill is checked every frame, so changing it at runtime still takes effect.
		timer += Time.deltaTime;
		if (timer > kill)
			UnityEngine.Object.Destroy(gameObject);
	}
}
