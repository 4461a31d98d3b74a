// Stand-in for the engine's standard-asset image effect MotionBlur: a plain camera component that
// keeps what the scripts set. It draws nothing.
using UnityEngine;

public class MotionBlur : MonoBehaviour
{
	public float blurAmount = 0.8f;
}
