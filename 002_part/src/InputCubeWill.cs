/*
 * Spins this object about its up axis while a mouse button is held, at +speed degrees per second
 * for the left button and -speed for the right, so holding both cancels out.
 */
using UnityEngine;
[System.Serializable]
public class InputCubeWill : MonoBehaviour {
	public InputCubeWill(){speed = 6;}
	
	public float speed ;

	public virtual void Start (){
	}
	
	public virtual void Update ()
	{
	if (Input.GetMouseButton (0))
		{
			transform.Rotate (Vector3.up * Time.deltaTime * speed);
		}
		if (Input.GetMouseButton (1))
		{
			transform.Rotate (Vector3.up * Time.deltaTime * -speed);
		}
	}
}
