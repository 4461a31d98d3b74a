using System;
using UnityEngine;

/// <summary>
/// open is read by seven screens as "the anvil's screen is open". No file sets it; the class holds
/// only what is read.
/// </summary>
[Serializable]
public class AnvilScript : MonoBehaviour
{
	[NonSerialized]
	public static bool open;
}
