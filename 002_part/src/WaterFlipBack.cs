using UnityEngine;

public class WaterFlipBack : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Resets rotation to identity once on start, undoing any rotation it spawned with.
		transform.rotation = Quaternion.identity;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
