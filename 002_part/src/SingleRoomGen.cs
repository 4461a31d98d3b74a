/*
 * Builds a chain of room pieces: each piece, once given a count through SetIteration, spawns one
 * random piece 10 units away in the direction set by direct and hands it the count lowered by 1 to
 * 3. The chain ends at a piece whose count is 0 or less. Start first copies the 24 prefab fields
 * into the four direction arrays, so each array needs at least six slots.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class SingleRoomGen : MonoBehaviour
{
    /// <summary>
    /// Remaining chain length; also the exclusive upper bound of the piece index, so only the first
    /// iteration entries of an array can be picked.
    /// </summary>
    public int iteration = 4;
    public GameObject[] northP;
    public GameObject[] southP;
    public GameObject[] westP;
    public GameObject[] eastP;
    public bool check;
    public GameObject obj;
    /// <summary>
    /// Direction code used as is: 1 north, 2 east, 3 south, 4 west; other values leave director and
    /// obo as they were.
    /// </summary>
    public int direct;
    public Vector3 director;
    public GameObject[] deadPiece;
    public SingleRoomGen script;
    public bool check2;
    public GameObject obo;
    public GameObject np1;
    public GameObject np2;
    public GameObject np3;
    public GameObject np4;
    public GameObject np5;
    public GameObject np6;
    public GameObject sp1;
    public GameObject sp2;
    public GameObject sp3;
    public GameObject sp4;
    public GameObject sp5;
    public GameObject sp6;
    public GameObject wp1;
    public GameObject wp2;
    public GameObject wp3;
    public GameObject wp4;
    public GameObject wp5;
    public GameObject wp6;
    public GameObject ep1;
    public GameObject ep2;
    public GameObject ep3;
    public GameObject ep4;
    public GameObject ep5;
    public GameObject ep6;
    public virtual void Start()
    {
        // A freshly instantiated piece runs Start before its first Update, so these arrays are
        // filled before the request from SetIteration is served.
        this.northP[0] = this.np1;
        this.northP[1] = this.np2;
        this.northP[2] = this.np3;
        this.northP[3] = this.np4;
        this.northP[4] = this.np5;
        this.northP[5] = this.np6;
        this.southP[0] = this.sp1;
        this.southP[1] = this.sp2;
        this.southP[2] = this.sp3;
        this.southP[3] = this.sp4;
        this.southP[4] = this.sp5;
        this.southP[5] = this.sp6;
        this.westP[0] = this.wp1;
        this.westP[1] = this.wp2;
        this.westP[2] = this.wp3;
        this.westP[3] = this.wp4;
        this.westP[4] = this.wp5;
        this.westP[5] = this.wp6;
        this.eastP[0] = this.ep1;
        this.eastP[1] = this.ep2;
        this.eastP[2] = this.ep3;
        this.eastP[3] = this.ep4;
        this.eastP[4] = this.ep5;
        this.eastP[5] = this.ep6;
    }

    public virtual void Update()
    {
        if (this.check2 == true)
        {
            int index;
            // Random.Range on ints excludes the top, and Mathf.Max keeps the bound from going
            // negative. With iteration 4 the index is 0 to 3.
            index = UnityEngine.Random.Range(0, Mathf.Max(this.iteration, 0));
            int dir;
            dir = this.direct;
            // Direction 1 places the next piece at +10 on x with a north piece, 2 at +10 on z with
            // an east piece, 3 at -10 on x with a south piece, 4 at -10 on z with a west piece; y
            // is always 0.
            if (dir == 1)
            {
                this.director = new Vector3((this.transform.position.x + 10), 0, this.transform.position.z);
                this.obo = this.northP[index];
            }
            else
            {
                if (dir == 2)
                {
                    this.director = new Vector3(this.transform.position.x, 0, (this.transform.position.z + 10));
                    this.obo = this.eastP[index];
                }
                else
                {
                    if (dir == 3)
                    {
                        this.director = new Vector3((this.transform.position.x - 10), 0, this.transform.position.z);
                        this.obo = this.southP[index];
                    }
                    else
                    {
                        if (dir == 4)
                        {
                            this.director = new Vector3(this.transform.position.x, 0, (this.transform.position.z - 10));
                            this.obo = this.westP[index];
                        }
                    }
                }
            }
            // Only a positive count spawns, and check2 is cleared only then, so a piece with 0 or
            // less stays flagged and spawns nothing.
            if (this.iteration > 0)
            {
                this.obj = (GameObject)UnityEngine.Object.Instantiate(this.obo, this.director, Quaternion.identity);
                this.check2 = false;
                // The new piece keeps the direct value of its prefab; only the count is passed on.
                this.script = (SingleRoomGen)this.obj.GetComponent("SingleRoomGen");
                int step;
                // step is 1, 2 or 3. From 4, steps of 2 then 3 give the child 2 and the grandchild
                // -1, which ends the chain after two new pieces.
                step = UnityEngine.Random.Range(1, 4);
                this.script.SetIteration((this.iteration - step));
            }
        }
    }

    /// <summary>
    /// Entry point for a parent piece: stores the count and flags this piece to spawn on its next
    /// Update.
    /// </summary>
    public virtual void SetIteration(int num2)
    {
        this.iteration = num2;
        this.check2 = true;
    }

    public virtual void Main()
    {
    }

}
