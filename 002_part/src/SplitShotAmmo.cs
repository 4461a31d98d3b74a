/*
 * Moves a projectile that can grow, fly back toward the Player-tagged object and home on enemies,
 * depending on static Player upgrade flags, and then splits into two shots. Awake schedules its
 * own destruction from Player.rangey. Each Update is skipped while a menu or level-up flag is set.
 * Otherwise it applies growth and the bak return, then after 0.17 s spawns two reg clones and
 * destroys itself. Homing runs while enemyB is false and any hs flag is set.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class SplitShotAmmo : MonoBehaviour
{
	public float lifespan;
	/// <summary>
	/// Prefab that is cloned twice when the shot splits; IP2 and IP3 hold the two clones.
	/// </summary>
	public Rigidbody reg;
	public Rigidbody IP2;
	public Rigidbody IP3;
	public float timer;
	public float speed;
	public float timerd;
	public float fdist;
	public float speedd;
	public float dist;
	public float dister;
	public GameObject closestEnemy;
	public GameObject[] enemies;
	public bool enemyB;
	/// <summary>
	/// timer2 counts toward half the lifespan, and timer3 then counts the lag pause before the
	/// return.
	/// </summary>
	public float timer2;
	public GameObject plya;
	public float timer3;
	public float lag;

	/// <summary>
	/// lifespan is replaced in Awake, and speed and fdist are replaced while any hs flag is set.
	/// </summary>
	public SplitShotAmmo()
	{
		this.lifespan = 10;
		this.speed = 5;
		this.fdist = 0.2f;
		this.speedd = 5;
	}

	public virtual void Awake()
	{
		this.lifespan = Player.rangey;
		// Extra lifetime by number of bak flags: three add 1 s, two add 0.75 s, one adds 0.4 s
		// (1/2.5). For example, rangey 3 with one flag gives 3.4 s.
		if (Player.bak1 || Player.bak2 || Player.bak3)
		{
			if ((Player.bak1 && Player.bak2) || (Player.bak2 && Player.bak3) || (Player.bak1 && Player.bak3))
			{
				if (Player.bak1 && Player.bak2 && Player.bak3)
				{
					UnityEngine.Object.Destroy(this.gameObject, this.lifespan + 1);
				}
				else
				{
					UnityEngine.Object.Destroy(this.gameObject, this.lifespan + (float)0.75f);
				}
			}
			else
			{
				UnityEngine.Object.Destroy(this.gameObject, this.lifespan + 1f / (float)2.5f);
			}
		}
		else
		{
			UnityEngine.Object.Destroy(this.gameObject, this.lifespan);
		}
		this.timerd = 0;
	}

	public virtual void Update()
	{
		if (!(Player.levelUp || GunBook.gBook || EscapeButton.esc || !CameraScript.camOn || PowerUpCarryRing.ringopen))
		{
			// Growth is applied per frame rather than scaled by deltaTime, and only on x and z:
			// 0.025, 0.037 or 0.05 for one, two or three gro flags.
			if (Player.gro1 || Player.gro2 || Player.gro3)
			{
				if ((Player.gro1 && Player.gro2) || (Player.gro2 && Player.gro3) || (Player.gro1 && Player.gro3))
				{
					if (Player.gro1 && Player.gro2 && Player.gro3)
					{
						this.transform.localScale = this.transform.localScale + new Vector3(0.05f, 0f, 0.05f);
					}
					else
					{
						this.transform.localScale = this.transform.localScale + new Vector3(0.037f, 0f, 0.037f);
					}
				}
				else
				{
					this.transform.localScale = this.transform.localScale + new Vector3(0.025f, 0f, 0.025f);
				}
			}
			this.lifespan = Player.rangey;
			// Reduces to: any bak flag is set.
			if (!(!Player.bak1) || Player.bak2 || Player.bak3)
			{
				this.timer2 += Time.deltaTime;
				// The return speed is 15 units per second in every tier; only lag differs.
				float num = 0;
				if ((Player.bak1 && Player.bak2) || (Player.bak2 && Player.bak3) || (Player.bak1 && Player.bak3))
				{
					if (Player.bak1 && Player.bak2 && Player.bak3)
					{
						num = 15;
						this.lag = 1f;
					}
					else
					{
						num = 15;
						this.lag = (float)0.75;
					}
				}
				else
				{
					num = 15;
					this.lag = 1f / (float)2.5;
				}
				// Past half the lifespan the velocity is zeroed every frame, then the shot waits
				// lag seconds. For example, rangey 4 with two bak flags stops at 2 s and starts
				// moving back at 2.75 s.
				if (!(this.timer2 <= this.lifespan / 2f))
				{
					this.transform.rigidbody.velocity = Vector3.zero;
					this.timer3 += Time.deltaTime;
					if (!(this.timer3 <= this.lag))
					{
						this.plya = GameObject.FindGameObjectWithTag("Player");
						// Each axis moves on its own toward the player, and stops moving once it
						// is within 0.2 on that axis.
						if (this.transform.position.x - this.plya.transform.position.x <= -0.2f || this.transform.position.x - this.plya.transform.position.x >= 0.2f)
						{
							if (this.transform.position.x != this.plya.transform.position.x)
							{
								if (!(this.transform.position.x <= this.plya.transform.position.x))
								{
									float x = this.transform.position.x - num * Time.deltaTime;
									Vector3 position = this.transform.position;
									position.x = x;
									this.transform.position = position;
								}
								else
								{
									float num2 = this.transform.position.x + num * Time.deltaTime;
									Vector3 position2 = this.transform.position;
									position2.x = num2;
									this.transform.position = position2;
								}
							}
						}
						if (this.transform.position.z - this.plya.transform.position.z <= -0.2f || this.transform.position.z - this.plya.transform.position.z >= 0.2f)
						{
							if (this.transform.position.z != this.plya.transform.position.z)
							{
								if (!(this.transform.position.z <= this.plya.transform.position.z))
								{
									float z = this.transform.position.z - num * Time.deltaTime;
									Vector3 position3 = this.transform.position;
									position3.z = z;
									this.transform.position = position3;
								}
								else
								{
									float num3 = this.transform.position.z + num * Time.deltaTime;
									Vector3 position4 = this.transform.position;
									position4.z = num3;
									this.transform.position = position4;
								}
							}
						}
					}
				}
			}
			this.lifespan = Player.rangey;
			this.timer += Time.deltaTime;
			this.timerd += Time.deltaTime;
			// Local (±speed, 0, speed) sends the clones along forward diagonals, with speed taken
			// from an earlier frame's hs setup or the default of 5. Destroy waits until the end of
			// the frame, so the homing code below still runs.
			if (!(this.timer <= 0.17f))
			{
				this.IP2 = (Rigidbody)UnityEngine.Object.Instantiate(this.reg, this.transform.position, this.transform.rotation);
				this.IP3 = (Rigidbody)UnityEngine.Object.Instantiate(this.reg, this.transform.position, this.transform.rotation);
				this.IP2.velocity = this.transform.TransformDirection(new Vector3(this.speed, 0f, this.speed));
				this.IP3.velocity = this.transform.TransformDirection(new Vector3(-this.speed, 0f, this.speed));
				UnityEngine.Object.Destroy(this.gameObject);
			}
			if (!this.enemyB)
			{
				if (Player.hs1 || Player.hs2 || Player.hs3)
				{
					// All three hs flags give speed 6 and fdist 0.1. Otherwise hs3, or hs1 with
					// hs2, gives 5 and 0.15; hs1 or hs2 alone gives 4 and 0.2.
					if ((Player.hs1 && Player.hs2) || (Player.hs3 && Player.hs1) || Player.hs3)
					{
						if (Player.hs1 && Player.hs2 && Player.hs3)
						{
							this.speed = 6;
							this.fdist = (float)0.1;
						}
						else
						{
							this.speed = 5;
							this.fdist = (float)0.15;
						}
					}
					else
					{
						this.speed = 4;
						this.fdist = 0.2f;
					}
				}
				if (Player.hs1 || Player.hs2 || Player.hs3)
				{
					this.enemies = GameObject.FindGameObjectsWithTag("enemy");
					this.enemies = (GameObject[])RuntimeServices.AddArrays(typeof(GameObject), this.enemies, GameObject.FindGameObjectsWithTag("lizzy"));
					// With no targets, closestEnemy keeps its earlier value. Unity's == treats a
					// destroyed object as null, so the check below can skip homing.
					if (this.enemies.Length > 0)
					{
						this.closestEnemy = this.enemies[0];
						this.dister = Vector3.Distance(this.transform.position, this.closestEnemy.transform.position);
						// The scan keeps only a strictly nearer object, so a tie keeps the earlier
						// one.
						for (int i = 0; i < this.enemies.Length; i++)
						{
							float num4 = Vector3.Distance(this.transform.position, this.enemies[i].transform.position);
							if (!(num4 >= this.dister))
							{
								this.closestEnemy = this.enemies[i];
							}
							this.dister = Vector3.Distance(this.transform.position, this.closestEnemy.transform.position);
						}
					}
					// After fdist seconds the shot steps toward the target at speedd units per
					// second on x and z. With no dead zone it can step past the target by up to
					// one step.
					if (!(this.timerd <= this.fdist) && this.closestEnemy != null)
					{
						if (this.transform.position.x != this.closestEnemy.transform.position.x)
						{
							if (!(this.transform.position.x <= this.closestEnemy.transform.position.x))
							{
								float x2 = this.transform.position.x - this.speedd * Time.deltaTime;
								Vector3 position5 = this.transform.position;
								position5.x = x2;
								this.transform.position = position5;
							}
							else
							{
								float num5 = this.transform.position.x + this.speedd * Time.deltaTime;
								Vector3 position6 = this.transform.position;
								position6.x = num5;
								this.transform.position = position6;
							}
						}
						if (this.transform.position.z != this.closestEnemy.transform.position.z)
						{
							if (!(this.transform.position.z <= this.closestEnemy.transform.position.z))
							{
								float z2 = this.transform.position.z - this.speedd * Time.deltaTime;
								Vector3 position7 = this.transform.position;
								position7.z = z2;
								this.transform.position = position7;
							}
							else
							{
								float num6 = this.transform.position.z + this.speedd * Time.deltaTime;
								Vector3 position8 = this.transform.position;
								position8.z = num6;
								this.transform.position = position8;
							}
						}
					}
				}
				return;
			}
		}
	}

	/// <summary>
	/// Any collision destroys the shot.
	/// </summary>
	public virtual void OnCollisionEnter(Collision hit)
	{
		UnityEngine.Object.Destroy(this.gameObject);
	}

	public virtual void Main()
	{
	}
}
