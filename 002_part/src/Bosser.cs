/*
 * Raises the shared BigBoss flag when this object starts.
 */
using UnityEngine;

[System.Serializable]
public class Bosser : MonoBehaviour
{

	[System.NonSerialized]
	public	static bool BigBoss = false;
    public virtual void Start ()
	{
		Bosser.BigBoss =true;
	}

    public virtual void Update ()
	{
	}
}
