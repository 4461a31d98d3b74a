/*
 * Copies three saved PlayerPrefs floats into public fields every frame, reading 0 for any key that
 * was never saved.
 */
using UnityEngine;
[System.Serializable]
public class IntoTheGame : MonoBehaviour {
	public float num ;
	public float num2 ;
	public float num3 ;

	public virtual void Start (){
	}
	
	public virtual void Update (){
num = PlayerPrefs.GetFloat ("dung");
		num2 = PlayerPrefs.GetFloat ("level2Bug");
		num3 = PlayerPrefs.GetFloat ("newbb");
	}
}
