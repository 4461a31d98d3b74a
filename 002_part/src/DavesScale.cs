/*
 * Makes the object breathe in scale. Local x is compared with maxSize and minSize to set the
 * direction flag, then all three axes grow or shrink by the same step. With tut set, the step is a
 * fixed fluckSpeed / 100 per frame; otherwise it is fluckSpeed per second through Time.deltaTime.
 * Only x is tested, so y and z stay in step only if they start equal to x.
 */
using System;
using UnityEngine;

[Serializable]
public class DavesScale : MonoBehaviour
{
	public float maxSize = 1.5f;
		public float minSize = 0.5f;
		public float fluckSpeed = 0.2f;
		private float locl;
		/// <summary>
		/// Starts false, so a scale that begins between the bounds shrinks first until x drops
		/// below minSize.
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
			// When x is between the bounds neither test fires, so the direction holds until x
			// passes the opposite limit.
			if (locl > maxSize)
				switcha = false;
			if (locl < minSize)
				switcha = true;
			if (switcha)
				if (tut) {
					// Fixed per-frame step: with fluckSpeed 0.2, each axis grows by 0.002 every
					// frame whatever the frame time.
					transform.localScale = new Vector3(transform.localScale.x + fluckSpeed / 100, transform.localScale.y, transform.localScale.z);
					transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y, transform.localScale.z + fluckSpeed / 100);
					transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y + fluckSpeed / 100, transform.localScale.z);
				} else {
					// Time-scaled step: at 0.2 per second and 60 frames per second, each axis
					// grows by about 0.0033 per frame.
					transform.localScale = new Vector3(transform.localScale.x + fluckSpeed * Time.deltaTime, transform.localScale.y, transform.localScale.z);
					transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y, transform.localScale.z + fluckSpeed * Time.deltaTime);
					transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y + fluckSpeed * Time.deltaTime, transform.localScale.z);
				}
			else if (tut) {
				transform.localScale = new Vector3(transform.localScale.x + -fluckSpeed / 100, transform.localScale.y, transform.localScale.z);
				transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y, transform.localScale.z + -fluckSpeed / 100);
				transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y + -fluckSpeed / 100, transform.localScale.z);
			} else {
				transform.localScale = new Vector3(transform.localScale.x + -fluckSpeed * Time.deltaTime, transform.localScale.y, transform.localScale.z);
				transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y, transform.localScale.z + -fluckSpeed * Time.deltaTime);
				transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y + -fluckSpeed * Time.deltaTime, transform.localScale.z);
			}
		}
}
