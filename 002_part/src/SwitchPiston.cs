/*
 * One-shot pattern check run during the first second after the object starts. It finds objects
 * tagged "arno" and, for each of the four points in trans, picks the nearest one; a point with an
 * arno closer than 0.9 is marked occupied by clearing its checks entry. On the first frame past
 * 0.05 seconds it reads the pattern of free points. All four free spawns fourDrop. Each of ten
 * two- or three-free patterns spawns its spawns entry and destroys filler and the arnos on the
 * occupied points. check then goes false, so the outcome is decided once.
 */
using System;
using UnityEngine;

[Serializable]
public class SwitchPiston : MonoBehaviour
{
	public float timer = 0f;
	public GameObject filler = (GameObject)null;
	public bool check = true;
	/// <summary>
	/// trans, closestEnemy, dist, dister and checks are indexed 0 to 3 and need at least four
	/// entries each; spawns needs at least ten.
	/// </summary>
	public GameObject[] enemies = (GameObject[])null;
	public GameObject[] closestEnemy = (GameObject[])null;
	public GameObject[] trans = (GameObject[])null;
	public float[] dist = (float[])null;
	public float[] dister = (float[])null;
	/// <summary>
	/// true means the point is still free. After Start, entries are only ever set to false, so an
	/// occupied point stays occupied.
	/// </summary>
	public bool[] checks = (bool[])null;
	public GameObject[] spawns = (GameObject[])null;
	public GameObject fourDrop = (GameObject)null;
	public virtual void Start()
	{
		checks[(int)0] = true;
		checks[(int)1] = true;
		checks[(int)2] = true;
		checks[(int)3] = true;
		check = true;
	}
	
	public virtual void Update()
	{
		timer += Time.deltaTime;
		// Work happens only while timer is below one second; after that Update just advances the
		// timer.
		if (!(timer >= 1))
		{
			enemies = GameObject.FindGameObjectsWithTag("arno");
			// Frames up to 0.05 seconds only reach the else branch, which presets dist[0];
			// evaluation starts on the first later frame.
			if (!(timer <= 0.05f))
			{
				if (enemies.Length > 0)
				{
					// Each point starts with the first arno as its candidate, so the scan always
					// has a real distance to beat.
					closestEnemy[(int)0] = enemies[(int)0];
					closestEnemy[(int)1] = enemies[(int)0];
					closestEnemy[(int)2] = enemies[(int)0];
					closestEnemy[(int)3] = enemies[(int)0];
					dister[(int)0] = Vector3.Distance(trans[(int)0].transform.position, closestEnemy[(int)0].transform.position);
					dister[(int)1] = Vector3.Distance(trans[(int)1].transform.position, closestEnemy[(int)1].transform.position);
					dister[(int)2] = Vector3.Distance(trans[(int)2].transform.position, closestEnemy[(int)2].transform.position);
					dister[(int)3] = Vector3.Distance(trans[(int)3].transform.position, closestEnemy[(int)3].transform.position);
					for (int a = (int)0; a < enemies.Length; a++)
					{
						float distFirst = Vector3.Distance(trans[(int)0].transform.position, enemies[a].transform.position);
						float distSecond = Vector3.Distance(trans[(int)1].transform.position, enemies[a].transform.position);
						float distThird = Vector3.Distance(trans[(int)2].transform.position, enemies[a].transform.position);
						float distFourth = Vector3.Distance(trans[(int)3].transform.position, enemies[a].transform.position);
						// Only a strictly smaller distance replaces the candidate, so on a tie the
						// earlier object in the array wins. dister is refreshed after each object
						// so the next comparison uses the current best.
						if (!(distFirst >= dister[(int)0]))
							closestEnemy[(int)0] = enemies[a];
						if (!(distSecond >= dister[(int)1]))
							closestEnemy[(int)1] = enemies[a];
						if (!(distThird >= dister[(int)2]))
							closestEnemy[(int)2] = enemies[a];
						if (!(distFourth >= dister[(int)3]))
							closestEnemy[(int)3] = enemies[a];
						dister[(int)0] = Vector3.Distance(trans[(int)0].transform.position, closestEnemy[(int)0].transform.position);
						dister[(int)1] = Vector3.Distance(trans[(int)1].transform.position, closestEnemy[(int)1].transform.position);
						dister[(int)2] = Vector3.Distance(trans[(int)2].transform.position, closestEnemy[(int)2].transform.position);
						dister[(int)3] = Vector3.Distance(trans[(int)3].transform.position, closestEnemy[(int)3].transform.position);
					}
					// If no arno exists, this block is skipped and dist keeps its earlier values.
					dist[(int)0] = Vector3.Distance(trans[(int)0].transform.position, closestEnemy[(int)0].transform.position);
					dist[(int)1] = Vector3.Distance(trans[(int)1].transform.position, closestEnemy[(int)1].transform.position);
					dist[(int)2] = Vector3.Distance(trans[(int)2].transform.position, closestEnemy[(int)2].transform.position);
					dist[(int)3] = Vector3.Distance(trans[(int)3].transform.position, closestEnemy[(int)3].transform.position);
				}
				// 0.9 is the occupancy radius: a nearest arno 0.5 from point 2 clears checks[2].
				if (!(dist[(int)0] >= 0.9f))
				{
					checks[(int)0] = false;
				}
				if (!(dist[(int)1] >= 0.9f))
				{
					checks[(int)1] = false;
				}
				if (!(dist[(int)2] >= 0.9f))
				{
					checks[(int)2] = false;
				}
				if (!(dist[(int)3] >= 0.9f))
				{
					checks[(int)3] = false;
				}
				if (!(timer <= 0.05f))
				{
					if (check)
					{
						// All four points free spawns fourDrop and destroys nothing.
						if (checks[(int)0] && checks[(int)1] && checks[(int)2] && checks[(int)3])
						{
							Instantiate(fourDrop, transform.position, transform.rotation);
							check = false;
						}
						else
						{
							// Each branch matches one exact set of free points. Example: arnos on
							// points 1 and 3 leave 0 and 2 free, which spawns spawns[0] and
							// destroys closestEnemy[3], closestEnemy[1] and filler.
							if (checks[(int)0] && checks[(int)2] && !checks[(int)3] && !checks[(int)1])
							{
								Instantiate(spawns[(int)0], transform.position, transform.rotation);
								Destroy(closestEnemy[(int)3]);
								Destroy(closestEnemy[(int)1]);
								Destroy(filler);
							}
							else
							{
								if (checks[(int)1] && checks[(int)3] && !checks[(int)2] && !checks[(int)0])
								{
									Instantiate(spawns[(int)1], transform.position, transform.rotation);
									Destroy(closestEnemy[(int)2]);
									Destroy(closestEnemy[(int)0]);
									Destroy(filler);
								}
								else
								{
									if (checks[(int)0] && checks[(int)1] && checks[(int)2] && !checks[(int)3])
									{
										Instantiate(spawns[(int)2], transform.position, transform.rotation);
										Destroy(closestEnemy[(int)3]);
										Destroy(filler);
									}
									else
									{
										if (checks[(int)1] && checks[(int)2] && checks[(int)3] && !checks[(int)0])
										{
											Instantiate(spawns[(int)3], transform.position, transform.rotation);
											Destroy(closestEnemy[(int)0]);
											Destroy(filler);
										}
										else
										{
											if (checks[(int)2] && checks[(int)3] && checks[(int)0] && !checks[(int)1])
											{
												Instantiate(spawns[(int)4], transform.position, transform.rotation);
												Destroy(closestEnemy[(int)1]);
												Destroy(filler);
											}
											else
											{
												if (checks[(int)3] && checks[(int)0] && checks[(int)1] && !checks[(int)2])
												{
													Instantiate(spawns[(int)5], transform.position, transform.rotation);
													Destroy(closestEnemy[(int)2]);
													Destroy(filler);
												}
												else
												{
													if (checks[(int)0] && checks[(int)1] && !checks[(int)2] && !checks[(int)3])
													{
														Instantiate(spawns[(int)6], transform.position, transform.rotation);
														Destroy(closestEnemy[(int)2]);
														Destroy(closestEnemy[(int)3]);
														Destroy(filler);
													}
													else
													{
														if (checks[(int)1] && checks[(int)2] && !checks[(int)3] && !checks[(int)0])
														{
															Instantiate(spawns[(int)7], transform.position, transform.rotation);
															Destroy(closestEnemy[(int)0]);
															Destroy(closestEnemy[(int)3]);
															Destroy(filler);
														}
														else
														{
															if (checks[(int)2] && checks[(int)3] && !checks[(int)1] && !checks[(int)0])
															{
																Instantiate(spawns[(int)8], transform.position, transform.rotation);
																Destroy(closestEnemy[(int)1]);
																Destroy(closestEnemy[(int)0]);
																Destroy(filler);
															}
															else
															{
																if (checks[(int)0] && checks[(int)3] && !checks[(int)2] && !checks[(int)1])
																{
																	Instantiate(spawns[(int)9], transform.position, transform.rotation);
																	Destroy(closestEnemy[(int)2]);
																	Destroy(closestEnemy[(int)1]);
																	Destroy(filler);
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
							// Reached whether or not a pattern matched, so a single free point, or
							// none, spawns nothing and still ends the check.
							check = false;
						}
					}
				}
			}
			else
			{
				// Only dist[0] is preset; entries 1 to 3 keep their Inspector values until the
				// first scan.
				dist[(int)0] = (int)1000;
			}
		}
	}
}
