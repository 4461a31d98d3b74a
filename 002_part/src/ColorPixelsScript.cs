using System;
using UnityEngine;

/// <summary>
/// A component of the player that MultiplayerActivatePlayer enables for the local player. No file
/// uses anything else of it, so it holds nothing more.
/// </summary>
[Serializable]
public class ColorPixelsScript : MonoBehaviour
{
}
