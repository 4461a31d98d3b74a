/*
 * Parks this object at height 100 while AIBossFrank.enemyHP is above zero. Once that value is zero
 * or less, it drops the object to y -0.16, keeping x and z.
 */
using System;
using UnityEngine;

[Serializable]
public class FrankElevator : MonoBehaviour
{
    public void Start()
    {
    }

    public void Update()
    {
        if (!(AIBossFrank.enemyHP <= 0))
        {
            int num = 100;
            Vector3 position = transform.position;
            position.y = num;
            transform.position = position;
        }
        else
        {
            Vector3 position2 = transform.position;
            position2.y = -0.16f;
            transform.position = position2;
        }
    }
}
