/*
 * Makes the renderer's material pulse in opacity. A timer flips check every fluckSpeed seconds,
 * and curOp rises or falls at OpGain per second between roughly minOp and maxOp.
 */
using System;
using UnityEngine;

[Serializable]
public class DavesColor : MonoBehaviour
{
	public bool check = false;
	public float timer = 0f;
	public float fluckSpeed = 0.4f;
	public float minOp = 0.2f;
	public float maxOp = 1;
	public Color thisColor;
	public float curOp = 0f;
	public float OpGain = 4;
	public Material mat;
	
	// Use this for initialization
	public virtual void  Start()
	{
	}
	
	// Update is called once per frame
	public virtual void  Update()
	{
		timer += Time.deltaTime;
		Color color = transform.renderer.material.color;
		// The alpha written here is last frame's curOp, because curOp is updated later in this
		// method.
		color.a = curOp;
		transform.renderer.material.color = color;
		if (timer > fluckSpeed) {
			if (check)
				check = false;
			else
				check = true;
			timer = 0;
		}
		if (check) {
			// The bound is tested before the step, so curOp can overshoot maxOp or minOp by up to
			// one frame's OpGain * deltaTime.
			if (curOp <= maxOp)
				curOp += OpGain * Time.deltaTime;
		} else {
			if (curOp >= minOp)
				curOp += -1 * OpGain * Time.deltaTime;
		}
	}
}
