/*
 * Holds a reference to a vender object; its methods have empty bodies.
 */
using System;
using UnityEngine;

[Serializable]
public class SpawnVender : MonoBehaviour
{
    public GameObject vender;
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }

}
