/*
 * Shrinks this object uniformly as it moves away from target, using maxShadow - distance / multi
 * as the scale on every axis.
 */
using UnityEngine;
[System.Serializable]
public class IceWebShadow : MonoBehaviour {
	public IceWebShadow (){multi = 100; maxShadow = 0.2f;}
	
	public Transform target ;
	public float dist ;
	public float multi = 100 ;
	public float maxShadow = 0.2f ;

	public virtual void Start (){
	}
	
	public virtual void Update (){
		dist = Vector3.Distance (transform.position, target.position);
		// With the defaults, a distance of 10 gives 0.2 - 0.1 = 0.1. At 20 the scale reaches 0,
		// and past that it turns negative.
		float distan = ((dist / multi));
		float colour = (maxShadow - distan);
		
		float num1;
		num1 = colour;
		Vector3 scale = transform.localScale;
		scale.x = num1;
		transform.localScale = scale;

		float num2;
		num2 = (maxShadow -distan);
		Vector3 scale2 = transform.localScale;
		scale2.z = num2;
		transform.localScale = scale2;

		float num3;
		num3 = (maxShadow -distan);
		Vector3 scale3 = transform.localScale;
		scale3.y = num3;
		transform.localScale = scale3;
	}
}
