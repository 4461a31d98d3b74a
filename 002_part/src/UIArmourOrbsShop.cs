/*
 * Empty component: Start and Update are called but do nothing.
 */
using UnityEngine;

[System.Serializable]
public class UIArmourOrbsShop : MonoBehaviour
{
	public virtual void Start ()
	{	
	}
	
	public virtual void Update ()
	{	
	}
}
