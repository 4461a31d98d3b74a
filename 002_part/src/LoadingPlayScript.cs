/*
 * Start and Update are empty, so this component does nothing at runtime.
 */
using UnityEngine;

[System.Serializable]
public class LoadingPlayScript : MonoBehaviour
{
	public virtual void  Start (){
	}
	
	public virtual void  Update (){
	}
}
