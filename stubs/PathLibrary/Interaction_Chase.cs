// Stand-in for the AI path and steering library's chase behaviour: while it and the steering agent
// beside it are enabled, it drives the body's velocity over the ground toward the object tagged
// "Player" at the agent's top speed; at speed 0 it holds the body still; after deadPlayer() it stops.
using UnityEngine;

public class Interaction_Chase : MonoBehaviour
{
	private bool playerDead;

	public virtual void deadPlayer()
	{
		playerDead = true;
	}

	public virtual void FixedUpdate()
	{
		SteeringAgentComponent agent = GetComponent<SteeringAgentComponent>();
		Rigidbody body = rigidbody;
		if (playerDead || agent == null || !agent.enabled || body == null)
			return;
		GameObject target = GameObject.FindWithTag("Player");
		if (target == null)
			return;
		Vector3 toward = target.transform.position - transform.position;
		toward.y = 0;
		if (agent.m_maxSpeed <= 0 || toward.magnitude < 0.01f) {
			body.velocity = new Vector3(0, body.velocity.y, 0);
			return;
		}
		Vector3 v = toward.normalized * agent.m_maxSpeed;
		body.velocity = new Vector3(v.x, body.velocity.y, v.z);
	}
}
