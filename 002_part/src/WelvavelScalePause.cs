/*
 * Pulses the object's scale between minSize and maxSize, judged on local x, by adding or
 * subtracting fluckSpeed / 100 on all three axes each frame. Both values of tut take the same
 * fixed per-frame step. Because nothing reads Time.deltaTime, the pulse keeps going when
 * Time.timeScale is 0. The direction flag flips only when x leaves the range.
 */
using System;
using UnityEngine;

[Serializable]
public class WelvavelScalePause : MonoBehaviour
{
	public float maxSize = 1.5f;
		public float minSize = 0.5f;
		public float fluckSpeed = 0.2f;
		private float locl;
		/// <summary>
		/// Starts false, so the first movement is a shrink.
		/// </summary>
		private bool switcha;
		public bool tut = false;

		// Use this for initialization
		public virtual void  Start()
		{
		
		}
	
		// Update is called once per frame
		public virtual void  Update()
		{
			locl = transform.localScale.x;
			// Between the bounds neither test fires, so the current direction holds.
			if (locl > maxSize)
				switcha = false;
			if (locl < minSize)
				switcha = true;
			if (switcha)
				if (tut) {
					// With the default 0.2, each axis changes by 0.002 per frame, so a full swing
					// from 0.5 to 1.5 takes about 500 frames.
					transform.localScale = new Vector3(transform.localScale.x + fluckSpeed / 100, transform.localScale.y, transform.localScale.z);
					transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y, transform.localScale.z + fluckSpeed / 100);
					transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y + fluckSpeed / 100, transform.localScale.z);
				} else {
					transform.localScale = new Vector3(transform.localScale.x + fluckSpeed / 100, transform.localScale.y, transform.localScale.z);
					transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y, transform.localScale.z + fluckSpeed / 100);
					transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y + fluckSpeed / 100, transform.localScale.z);
				}
			else if (tut) {
				transform.localScale = new Vector3(transform.localScale.x + -fluckSpeed / 100, transform.localScale.y, transform.localScale.z);
				transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y, transform.localScale.z + -fluckSpeed / 100);
				transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y + -fluckSpeed / 100, transform.localScale.z);
			} else {
				// This is the same step as the tut branch above.
				transform.localScale = new Vector3(transform.localScale.x + -fluckSpeed / 100, transform.localScale.y, transform.localScale.z);
				transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y, transform.localScale.z + -fluckSpeed / 100);
				transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y + -fluckSpeed / 100, transform.localScale.z);
			}
		}
}
