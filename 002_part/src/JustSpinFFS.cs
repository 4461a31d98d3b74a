/*
 * Spins this object about its local up axis at speedspin degrees per second, which the constructor
 * sets to 100.
 */
using UnityEngine;
[System.Serializable]
public class JustSpinFFS : MonoBehaviour {
	public JustSpinFFS(){speedspin = 100;}
	
	public float speedspin ;

	public virtual void Start (){
	}
	
	public virtual void Update (){transform.Rotate (Vector3.up * Time.deltaTime * speedspin);}
}
