// Stand-in for the engine's standard-asset image effect Bloom: a plain camera component that keeps
// what the scripts set. It draws nothing.
using UnityEngine;

public class Bloom : MonoBehaviour
{
}
