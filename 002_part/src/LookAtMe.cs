/*
 * Turns this object smoothly toward the object tagged Player every frame, easing part of the way
 * each frame instead of snapping to face it.
 */
using System;
using UnityEngine;

[Serializable]
public class LookAtMe : MonoBehaviour
{
    public GameObject ply;

    public float rotationSpeed;

    public LookAtMe()
    {
        rotationSpeed = 7f;
    }

    public virtual void Start()
    {
        ply = GameObject.FindWithTag("Player");
    }

    public virtual void Update()
    {
        Quaternion rotation = Quaternion.LookRotation(ply.transform.position - transform.position);
        // The Slerp factor is deltaTime * rotationSpeed, so at 60 fps and speed 7 each frame
        // covers about 12% of the remaining angle.
        transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * rotationSpeed);
    }

    public virtual void Main()
    {
    }
}
