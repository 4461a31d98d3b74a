/*
 * Spins about the world up axis at SpinScript.speedspin degrees per second, reversed when neg is
 * negative.
 */
using System;
using UnityEngine;

[Serializable]
public class SimpleSpin : MonoBehaviour
{
    public float neg = -1;
    public virtual void Update()
    {
        this.transform.Rotate(((Vector3.up * Time.deltaTime) * SpinScript.speedspin) * this.neg, Space.World);
    }

    public virtual void Main()
    {
    }

}
