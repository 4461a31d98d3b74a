using System;
using UnityEngine;

/// <summary>
/// pase freezes time when ShopScript finds it set. No file sets it; the class holds only what is read.
/// </summary>
[Serializable]
public class PauseTriggerSet : MonoBehaviour
{
	[NonSerialized]
	public static bool pase;
}
