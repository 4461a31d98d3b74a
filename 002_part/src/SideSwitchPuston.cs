/*
 * Runs a one-shot check during the first second after start: it finds the object tagged "arno"
 * nearest to trans, and if that came within 0.9 units on any frame from 0.05 s to the first frame
 * past 0.45 s, it spawns spawns here and destroys filler and that object. After one second Update
 * does nothing.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class SideSwitchPuston : MonoBehaviour
{
    public float timer;
    public GameObject filler;
    public bool check;
    public GameObject[] enemies;
    public GameObject closestEnemy;
    public GameObject trans;
    public float dist;
    public float dister;
    public bool checks;
    public GameObject spawns;
    public GameObject fourDrop;
    public virtual void Start()
    {
        this.checks = true;
        this.check = true;
        this.timer = 0;
    }

    public virtual void Update()
    {
        this.timer += Time.deltaTime;
        if (this.timer < 1)
        {
            this.enemies = UnityEngine.GameObject.FindGameObjectsWithTag("arno");
            if (this.timer > 0.05f)
            {
                if (this.enemies.Length > 0)
                {
                    this.closestEnemy = this.enemies[0];
                    this.dister = Vector3.Distance(this.trans.transform.position, this.closestEnemy.transform.position);
                    // dister always holds the distance to the current closest, so each candidate
                    // is compared against the best so far.
                    int i;
                    for (i = 0; i < this.enemies.Length; i++)
                    {
                        float enemyDist;
                        enemyDist = Vector3.Distance(this.trans.transform.position, this.enemies[i].transform.position);
                        if (enemyDist < this.dister)
                        {
                            this.closestEnemy = this.enemies[i];
                        }
                        this.dister = Vector3.Distance(this.trans.transform.position, this.closestEnemy.transform.position);
                    }
                    this.dist = Vector3.Distance(this.trans.transform.position, this.closestEnemy.transform.position);
                }
                // Once false, checks stays false until the spawn, so a single close frame is
                // enough. With no tagged objects, dist keeps its last value.
                if (this.dist < 0.9f)
                {
                    this.checks = false;
                }
                // check makes this decision happen only on the first frame past 0.45 s.
                if (this.timer > 0.45f)
                {
                    if (this.check == true)
                    {
                        if (this.checks == false)
                        {
                            UnityEngine.Object.Instantiate(this.spawns, this.transform.position, this.transform.rotation);
                            UnityEngine.Object.Destroy(this.filler);
                            UnityEngine.Object.Destroy(this.closestEnemy);
                            this.checks = true;
                        }
                        this.check = false;
                    }
                }
            }
            else
            {
                // For the first 0.05 s dist is held at 1000 so no match is reported before the
                // search runs.
                this.dist = 1000;
            }
        }
    }

    public virtual void Main()
    {
    }

}
