// Stand-in for the AI path and steering library's steering agent: the top speed that the chase
// steers its body at. While enabled it holds its body's speed over the ground to that top speed,
// so at 0 the body stands; it steers nothing by itself.
using UnityEngine;

public class SteeringAgentComponent : MonoBehaviour
{
	public float m_maxSpeed = 1;

	public virtual void FixedUpdate()
	{
		Rigidbody body = rigidbody;
		if (body == null)
			return;
		Vector3 ground = new Vector3(body.velocity.x, 0, body.velocity.z);
		if (ground.magnitude <= m_maxSpeed)
			return;
		ground = m_maxSpeed > 0 ? ground.normalized * m_maxSpeed : Vector3.zero;
		body.velocity = new Vector3(ground.x, body.velocity.y, ground.z);
	}
}
