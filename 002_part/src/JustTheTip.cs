/*
 * On start, copies every property of mat2[0], mat2[1] and mat2[2] into mat[0], mat[1] and mat[2],
 * so both arrays need at least three entries.
 */
using UnityEngine;
[System.Serializable]
public class JustTheTip : MonoBehaviour {
	public JustTheTip(){}
	
	public Material[] mat ;
	public Material[] mat2 ;

	public virtual void Start (){
		mat[0].CopyPropertiesFromMaterial (mat2 [0]);
		mat[1].CopyPropertiesFromMaterial (mat2 [1]);
		mat[2].CopyPropertiesFromMaterial (mat2 [2]);
	}
}
