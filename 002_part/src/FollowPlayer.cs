/*
 * Each frame this looks up the Player-tagged object again and snaps this object's whole position
 * onto it.
 */
using System;
using UnityEngine;

[Serializable]
public class FollowPlayer : MonoBehaviour
{
    public GameObject ply;

    public void Start()
    {
    }

    public void Update()
    {
        ply = GameObject.FindWithTag("Player");
        transform.position = ply.transform.position;
    }
}
