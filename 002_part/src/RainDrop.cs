/*
 * Moves this object back and forth along world x, within 5 units of its start point. While moving,
 * it fires copies of a Rigidbody at a random interval and destroys itself after lifeSpan seconds.
 * Start draws the speed and the interval from their ranges and records the origin.
 */
using System;
using UnityEngine;

[Serializable]
public class RainDrop : MonoBehaviour
{
	public float speed = 4f;
	public Vector3 origin;
	public float spawnSpeed = 0.200000003F;
	public Vector2 speedRange;
	public Vector2 atkRange;
	public bool forwar;
	public Rigidbody rainDrop;
	public float timer;
	public float rainSpeed = 6f;
	public float lifeSpan = 2f;
	public float lifeTimer;
	public void Start()
	{
		speed = UnityEngine.Random.Range(speedRange.x, speedRange.y);
		spawnSpeed = UnityEngine.Random.Range(atkRange.x, atkRange.y);
		origin = this.transform.position;
	}
	
	// Update is called once per frame
	public void Update()
	{
		timer += Time.deltaTime;
		lifeTimer += Time.deltaTime;
		// Resetting to zero instead of subtracting drops the excess time, so at most one copy
		// spawns per frame.
		if (timer > spawnSpeed )
		{
			Rigidbody rainy = (Rigidbody)UnityEngine.Object.Instantiate(rainDrop, this.transform.position, this.transform.rotation);
			// The velocity is rainSpeed along this object's local forward axis, converted to world
			// space.
			rainy.velocity = this.transform.TransformDirection(new Vector3(0f, 0f, rainSpeed));
			timer = 0f;
		}
		if (forwar)
		{
			float num = this.transform.position.x + Time.deltaTime * speed;
			Vector3 pos = this.transform.position;
			pos.x = num;
			this.transform.position = pos;
		}
		else
		{
			float num2 = this.transform.position.x - Time.deltaTime * speed;
			Vector3 pos2 = this.transform.position;
			pos2.x = num2;
			this.transform.position = pos2;
		}
		// The direction flips only after the object passes origin ±5, so it can overshoot by up to
		// one frame's step.
		if (this.transform.position.x > origin.x + 5f)
		{
			forwar = false;
		}
		if (this.transform.position.x < origin.x - 5f)
		{
			forwar = true;
		}
		if (lifeTimer > lifeSpan)
		{
			UnityEngine.Object.Destroy(this.gameObject);
		}
	}
	public void Main() {}
}
