/*
 * Moves the object toward a looping sequence of node transforms. Each frame it faces the current
 * node and steps a fixed amount along x and z separately, then moves on to the next node once it
 * is within 2 units. The index is kept as a float and truncated to an int wherever it is used, and
 * after the last node it wraps back to node 0.
 */
using System;
using UnityEngine;

[Serializable]
public class AlberexSplines : MonoBehaviour
{
	public Transform[] nodes;
	public float speed;
	public float current;
	public float dist;
	
	// Use this for initialization
	public AlberexSplines()
	{
		// The step is applied per frame and is not scaled by Time.deltaTime, so travel speed
		// depends on frame rate.
		speed = 0.02f;
	}
	
	// Use this for initialization
	public virtual void  Start()
	{
		current = 0;
	}
	
	// Update is called once per frame
	public virtual void  Update()
	{
		transform.LookAt(nodes[(int)current]);
		if (transform.position != nodes[(int)current].position) {
			
			// Each axis stops stepping once it is within 0.2 of the node, which stops it jittering
			// around the target; y is never moved, so the advance test below also depends on the
			// height difference.
			if (((transform.position.x - nodes[(int)current].position.x) > -0.2f) && ((transform.position.x - nodes[(int)current].position.x) < 0.2f)) {
				
			} else if (transform.position.x != nodes[(int)current].position.x)
				if (transform.position.x > nodes[(int)current].position.x)
					transform.position = new Vector3(transform.position.x - speed, transform.position.y, transform.position.z);
				else
					transform.position = new Vector3(transform.position.x + speed, transform.position.y, transform.position.z);
			if (((transform.position.z - nodes[(int)current].position.z) > -0.2f) && ((transform.position.z - nodes[(int)current].position.z) < 0.2f)) {
				
			} else if (transform.position.z != nodes[(int)current].position.z)
				if (transform.position.z > nodes[(int)current].position.z)
					transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z - speed);
				else
					transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + speed);
		}
		// For example, with 3 nodes current runs 0, 1, 2 and then (2 + 1) % 3 = 0.
		if (Vector3.Distance(transform.position, nodes[(int)current].position) < 2)
			current = (current + 1) % nodes.Length;
		// Measured after any advance, so dist is the distance to the new target.
		dist = Vector3.Distance(transform.position, nodes[(int)current].position);
	}
}
