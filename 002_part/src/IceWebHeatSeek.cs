/*
 * Chases the object tagged Player by stepping x, z and y separately toward the player's
 * coordinates at speed units per second, so it moves diagonally until one of the axes lines up.
 */
using UnityEngine;

[System.Serializable]
public class IceWebHeatSeek : MonoBehaviour {
	public IceWebHeatSeek (){speed = 5;}
	
	public float speed = 5 ;
	public GameObject ply ;
	
	public virtual void Start (){
	}	
	public virtual void Awake (){
// The player is looked up only once, in Awake, rather than being searched for by tag every frame.
ply = GameObject.FindWithTag ("Player");
	}
	
	public virtual void Update ()
	{
	  // Exact float equality is rarely reached, so on an axis already at the player the object
	  // steps past and back by up to speed * deltaTime each frame, which at speed 5 and 60 fps is
	  // about 0.083 units. Moving on all three axes at once gives a diagonal speed of up to speed
	  // times the square root of 3.
	  if (!(transform.position.x == ply.transform.position.x))
		{
			if (!(transform.position.x <= ply.transform.position.x))
			{
				float num1;
				num1 = (transform.position.x -
				(speed *Time.deltaTime));
				Vector3 vec3 = transform.position;
				vec3.x = num1;
				transform.position = vec3;
			}
			else
			{
				float num2;
				num2 = (transform.position.x + 
				(speed *Time.deltaTime));
				Vector3 vec4 = transform.position;
				vec4.x = num2;
				transform.position = vec4;
			}
		}
		if (!(transform.position.z == ply.transform.position.z))
		{
			if (!(transform.position.z <= ply.transform.position.z))
			{
				float num3;
				num3 = (transform.position.z - 
				(speed *Time.deltaTime));
				Vector3 vec5 = transform.position;
				vec5.z = num3;
				transform.position = vec5;
			}
			else
			{
				float num4;
				num4 = (transform.position.z + 
				(speed *Time.deltaTime));
				Vector3 vec6 = transform.position;
				vec6.z = num4;
				transform.position = vec6;
			}
		}
		  if (!(transform.position.y == ply.transform.position.y))
		{
			if (!(transform.position.y <= ply.transform.position.y))
			{
				float num5;
				num5 = (transform.position.y - 
				(speed *Time.deltaTime));
				Vector3 vec7 = transform.position;
				vec7.y = num5;
				transform.position = vec7;
			}
			else
			{
				float num6;
				num6 = (transform.position.y + 
				(speed *Time.deltaTime));
				Vector3 vec8 = transform.position;
				vec8.y = num6;
				transform.position = vec8;
			}
		}
	}
}
