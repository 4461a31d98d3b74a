/*
 * At scene start, spawns one room prefab picked at random from actualRoom at the world origin with
 * no rotation.
 */
using UnityEngine;
using UnityScript.Lang;
using System;

[Serializable]
public class NewRandomGeneration : MonoBehaviour
{
    [NonSerialized]
    public static float GenNumber = 5;
    [NonSerialized]
    public static float[] enemyPos;
    public GameObject[] actualRoom;
    public virtual void Start()
    {
        int second;
        // The integer Range excludes its upper bound, so the index is 0 to length-1, and
        // actualRoom needs at least one entry.
        second = UnityEngine.Random.Range(0,Extensions.get_length(actualRoom));
        GameObject tests;
        tests = actualRoom[second];
        UnityEngine.Object.Instantiate(tests,new Vector3((float)(0f),(float)(0f),(float)(0f)),Quaternion.identity);
    }
    public virtual void Update()
    {
    }
    public virtual void Main()
    {
    }
}
