/*
 * On Start it places 15 monsters by dungeon level. Entries with an index up to Player.dunglvl + 1
 * take their height from desire[i], and the rest are parked at y 50. For example, dunglvl 0 shows
 * indices 0 and 1. Both arrays need at least 15 entries.
 */
using System;
using UnityEngine;

[Serializable]
public class MonsterMos : MonoBehaviour
{
    public Transform[] monsters;

    public float[] desire;

    public float test;

    public MonsterMos()
    {
    }

    public virtual void Start()
    {
        for (int i = 0; i < 15; i++)
        {
            if (i > Player.dunglvl + 1)
            {
                int num = 50;
                Vector3 position = monsters[i].position;
                position.y = num;
                monsters[i].position = position;
            }
            else
            {
                float y = desire[i];
                Vector3 position2 = monsters[i].position;
                position2.y = y;
                monsters[i].position = position2;
            }
        }
    }

    public virtual void Update()
    {
        // test copies dunglvl every frame. The placement is not redone when dunglvl changes.
        test = Player.dunglvl;
    }

    public virtual void Main()
    {
    }
}
