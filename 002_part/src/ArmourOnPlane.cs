/*
 * Holds eight Inspector-assigned texture arrays and static walk, shoot, armSet and armBBB values
 * shared by every instance. Each frame Update copies armSet into armsetcheck.
 */
using UnityEngine;

[System.Serializable]
public class ArmourOnPlane : MonoBehaviour
{
	[HideInInspector] public static int armSet;
	[HideInInspector] public static bool armBBB;
	public Texture[] armourWa;
	public Texture[] armourNRMWa;
	public Texture[] armourWaS;
	public Texture[] armourNRMWaS;
	public Texture[] armour;
	public Texture[] armourNRM;
	public Texture[] armourS;
	public Texture[] armourNRMS;
	[HideInInspector] public static bool walk;
	[HideInInspector] public static bool shoot;
	public float armsetcheck;


	public virtual void Start ()
	{
	}
	
	public virtual void Update ()
	{
	// armSet is static, so every instance shows the same value here, widened from int to float.
	armsetcheck = armSet;
	
		if(walk == true)
		{
			if(shoot == true)
			{
			}
			else 
			{
			}
		}
	
		if(walk == false)
		{
			if(shoot == true)
			{
			}
			else
			{
			}
		}
	}
	
	public virtual void Main ()
	{
	}
	
	public ArmourOnPlane()
	{
	}
	static ArmourOnPlane()
	{
	}
}
