/*
 * Sets this object's height every frame from Player.dunglvl and leaves x and z untouched. The
 * height is 0.3 when dunglvl is 0, and 0 on any other level.
 */
using System;
using UnityEngine;

[Serializable]
public class Lvl1PlayerThing : MonoBehaviour
{
    public Lvl1PlayerThing()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (Player.dunglvl == 0)
        {
            float x = 0.3f;
            Vector3 position = transform.position;
            position.y = x;
            transform.position = position;
        }
        else
        {
            int num = 0;
            Vector3 position2 = transform.position;
            position2.y = num;
            transform.position = position2;
        }
    }

    public virtual void Main()
    {
    }
}
