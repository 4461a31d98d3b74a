/*
 * Holds a Light reference; Start and Update are empty.
 */
using UnityEngine;

[System.Serializable]
public class LevelLightScript : MonoBehaviour
{
	public Light direc;
	
	public virtual void  Start (){
	}
	
	public virtual void  Update (){}
}
