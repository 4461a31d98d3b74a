/*
 * Shows a seconds counter in a GUIText that climbs with elapsed time. Each frame the Move Up
 * button is held, the counter drops back to zero and the object moves up at speed units per
 * second.
 */
using UnityEngine;
using Boo.Lang.Runtime;
using System;

[Serializable]
public class NicsScript : MonoBehaviour
{
    public GUIText gui;
    public float num;
    public float speed;
    public NicsScript()
    {
        speed = 6;
    }
    public virtual void Start()
    {
        transform.renderer.material.color = Color.red;
    }
    public virtual void Update()
    {
        // The Boo runtime addition joins an empty string with num, giving num's text form.
        gui.text = RuntimeServices.op_Addition(string.Empty,num);
        num += 1 * Time.deltaTime;
        if (Input.GetButton("Move Up"))
        {
            Vector3 pos = transform.position;
            pos.y += speed * Time.deltaTime;
            transform.position = pos;
            why();
        }
    }
    public virtual void why()
    {
        num = 0;
    }
    public virtual void Main()
    {
    }
}
