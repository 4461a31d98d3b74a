/*
 * Holds textures, a material and a size; Update does nothing.
 */
using UnityEngine;

public class VenTexScript : MonoBehaviour {
	
	public Texture[] textr;
	public Material mat; 
	public float size;
	
	void Update () {
	}
}
