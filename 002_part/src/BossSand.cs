/*
 * While this object sits at exactly y 0, it flags boss sand as active and sets the player's sand
 * drift so each axis pulls back toward this object; at any other height it only clears the flag.
 */
using UnityEngine;

[System.Serializable]
public class BossSand : MonoBehaviour
{

//adapted from quicksandscripts for boss

public	 GameObject ply;
public   bool ex;
public   bool zed;
[System.NonSerialized]
public	static  bool bestSand = false;
public  float flowSpeed = 2;

    public virtual void Start ()
	{	ply = GameObject.FindWithTag("Player");
	}
    public virtual void Update ()
	{

		if(	transform.position.y == 0)
		{
			bestSand = true;
			if(transform.position.x <= ply.transform.position.x)
			ex = true;
			else
 			ex = false;

			if(transform.position.z <= ply.transform.position.z)
			zed = true;
			else
			zed = false;

			// Example: sand at x 0 and player at x 5 gives ex true and a -flowSpeed X drift,
			// toward the sand.
			if(zed == true && ex == true)
			{
			Player.moveXsand =  (-flowSpeed);
			Player.moveZsand = -flowSpeed;
			}
			else if(zed == true && ex == false)
			{
			Player.moveXsand = flowSpeed;
			Player.moveZsand = -flowSpeed;
			}
			else if(zed == false && ex == true)
			{
			Player.moveXsand = -flowSpeed;
			Player.moveZsand = flowSpeed;
			}
			else
			{
			Player.moveXsand = flowSpeed;
			Player.moveZsand = flowSpeed;
			
			}
		}

		else
		bestSand = false;
	}
}
