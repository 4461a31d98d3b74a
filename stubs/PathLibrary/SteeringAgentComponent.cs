// Stand-in for the AI path and steering library's steering agent: the top speed that the chase
// steers its body at. It steers nothing by itself.
using UnityEngine;

public class SteeringAgentComponent : MonoBehaviour
{
	public float m_maxSpeed = 1;
}
