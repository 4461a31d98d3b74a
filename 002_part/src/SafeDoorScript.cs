using System;
using UnityEngine;

/// <summary>
/// ready is set once the doors of a room have finished opening; the enemies act only while it is set.
/// </summary>
[Serializable]
public class SafeDoorScript : MonoBehaviour
{
	[NonSerialized]
	public static bool ready;
}
