/*
 * Keeps this object at the camera's x and z and 0.1 units below its y each frame.
 */
using System;
using UnityEngine;

[Serializable]
public class SimpleFollow : MonoBehaviour
{
    public Transform cam;
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        Vector3 pos;
        // Vector3 is a struct, so each axis is edited on a copy and written back through
        // transform.position.
        pos = this.transform.position;
        pos.x = this.cam.position.x;
        this.transform.position = pos;
        pos = this.transform.position;
        pos.z = this.cam.position.z;
        this.transform.position = pos;
        pos = this.transform.position;
        pos.y = this.cam.position.y - 0.1f;
        this.transform.position = pos;
    }

    public virtual void Main()
    {
    }

}
