/*
 * Each frame this copies playa's x and z onto this object's position and leaves its own height
 * unchanged, so it tracks the target across the ground only.
 */
using System;
using UnityEngine;

[Serializable]
public class FollowPlay : MonoBehaviour
{
    public Transform playa;

    public void Start()
    {
    }

    public void Update()
    {
        float posX = playa.position.x;
        Vector3 copy = transform.position;
        copy.x = posX;
        transform.position = copy;

        float posZ = playa.position.z;
        Vector3 copy2 = transform.position;
        copy2.z = posZ;
        transform.position = copy2;
    }
}
