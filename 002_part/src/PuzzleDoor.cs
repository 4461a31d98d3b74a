using System;
using UnityEngine;

[Serializable]
public class PuzzleDoor : MonoBehaviour
{
	/// <summary>
	/// Fields are exposed for the inspector; Start and Update do nothing yet.
	/// </summary>
	public float handicap;
	public bool open;
	// Use this for initialization
	public void Start() {
	}
	
	// Update is called once per frame
	public void Update() {
	}
	public void Main() {}
}
