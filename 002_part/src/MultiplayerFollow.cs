/*
 * Finds the Player-tagged object once at Start, then copies its world position onto this object
 * every frame. Rotation is not copied.
 */
using System;
using UnityEngine;

[Serializable]
public class MultiplayerFollow : MonoBehaviour
{
    public GameObject ply;

    public MultiplayerFollow()
    {
    }

    public virtual void Start()
    {
        ply = GameObject.FindWithTag("Player");
    }

    public virtual void Update()
    {
        transform.position = ply.transform.position;
    }

    public virtual void Main()
    {
    }
}
