/*
 * Spawns a random batch of treasure pickups at this object's position when InstantiateTreasure is
 * called. One roll picks how many, and a separate roll for each item picks which prefab, both by
 * searching cumulative thresholds. Each pickup then gets a random upward impulse and a spin.
 */
using UnityEngine;
using System;

[Serializable]
public class NewTreasureScript : MonoBehaviour
{
    public float[] pctNumTreasureSpawn;
    public GameObject[] treasures;
    public float[] pctPerTreasure;
    public NewTreasureScript() { }
    public virtual void Start()
    {
    }
    public virtual void Update()
    {
    }
    public virtual void InstantiateTreasure()
    {

        int rollForNum;
        int numToSpawn;
        int count;
        int rollForType;
        int typeToSpawn;
        GameObject currentBeingSpawned;
        // The roll is 0 to 100 inclusive because the integer Range excludes 101.
        rollForNum = UnityEngine.Random.Range(0,100 + 1);
        numToSpawn = GetNumToSpawnFromDiceRoll(rollForNum);
        for (count = 0; count < numToSpawn; count++)
        {
            rollForType = UnityEngine.Random.Range(0,(int)(1000 + 1));
            typeToSpawn = GetTypeToSpawnFromDiceRoll(rollForType);
            // Items appear at this object's x and z at height 1. Each treasure prefab needs a
            // Rigidbody for the impulses below.
            currentBeingSpawned = (GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object) treasures[typeToSpawn],new Vector3((float) transform.position.x,1f,(float) transform.position.z),Quaternion.identity);
            currentBeingSpawned.rigidbody.AddForce(UnityEngine.Random.Range((float) -.1f,.1f),UnityEngine.Random.Range((float).6f,2.1f),UnityEngine.Random.Range((float) -.1f,.1f),ForceMode.Impulse);
            currentBeingSpawned.rigidbody.AddRelativeTorque(new Vector3(UnityEngine.Random.Range((float) -.8f,.8f),UnityEngine.Random.Range((float) -.8f,.8f),UnityEngine.Random.Range((float) -.8f,.8f)),ForceMode.Impulse);
        }
    }
    /// <summary>
    /// Returns the index of the first threshold greater than the roll, or 0 if there is none. With
    /// thresholds [40, 80, 101], a roll of 55 gives 1 and a roll of 10 gives 0.
    /// </summary>
    public virtual int GetNumToSpawnFromDiceRoll(int diceRoll)
    {
        int retVal;
        retVal = 0;
        int count1;
        for (count1 = 0; count1 < pctNumTreasureSpawn.Length; count1++)
        {
            if (diceRoll < pctNumTreasureSpawn[count1])
            {
                retVal = count1;
                break;
            }
        }
        return retVal;
    }
    /// <summary>
    /// Uses the same search against pctPerTreasure for a roll of 0 to 1000. The index it returns
    /// selects from treasures, so that array needs an entry for it.
    /// </summary>
    public virtual int GetTypeToSpawnFromDiceRoll(int diceRoll)
    {
        int retVal;
        retVal = 0;
        int count1;
        for (count1 = 0; count1 < pctPerTreasure.Length; count1++)
        {
            if (diceRoll < pctPerTreasure[count1])
            {
                retVal = count1;
                break;
            }
        }
        return retVal;
    }
    public virtual void Main()
    {
    }
}
