/*
 * Colours this renderer's material with on while source is farther away than activ, and with off
 * when it is at or within that distance. For example, activ 5 and a distance of exactly 5 give
 * off.
 */
using UnityEngine;
[System.Serializable]
public class k : MonoBehaviour {
	public k(){}
	
	public Transform source ;
	public float dist ;
	public float activ ;
	public Color on ;
	public Color off ;

	public virtual void Start (){
	}
	
	public virtual void Update ()
	{
		dist = Vector3.Distance (transform.position, source.position);
		if (!(dist <= activ))
		{
			renderer.material.color = on;
		}
		else
		{
			renderer.material.color = off;

		}
	}
}
