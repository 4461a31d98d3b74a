/*
 * Spins this object about its local up axis at -3 × spinSpeed degrees per second, which is -6 with
 * the default of 2.
 */
using System;
using UnityEngine;

[Serializable]
public class FountainSwirl : MonoBehaviour
{
    public float spinSpeed;

    public FountainSwirl()
    {
        spinSpeed = 2;
    }

    public void Start()
    {
    }

    public void Update()
    {
        transform.Rotate(Vector3.up * Time.deltaTime * spinSpeed * -3, Space.Self);
    }
}
