/*
 * Acts as a weapon-swap pickup: while the player stands within close, it shows a prompt. On the
 * use button it drops the powercube prefab chosen by the shared lastT and removes itself.
 */
using UnityEngine;
using Boo.Lang.Runtime;
using System;

[Serializable]
public class Normaler : MonoBehaviour
{
    public GameObject ply;
    public float dist;
    public float close;
    [NonSerialized]
    public static float lastT;
    public GameObject[] powercubes;

    public Normaler()
    {
        close = 1;
    }
    static Normaler() { }
    public virtual void Update()
    {
        ply = GameObject.FindWithTag("Player");
        dist = Vector3.Distance(ply.transform.position,transform.position);
        if (dist < close)
        {
            Player.eTimer = 1.9f;
            Player.str = "Press 'E' to swap weapons.";
            if (Input.GetButtonDown("Player Use"))
            {
                Player.spready = false;
                Player.biger = false;
                Player.split = false;
                GameObject au;
                au = powercubes[(int)lastT];
                UnityEngine.Object.Instantiate(au,transform.position,Quaternion.identity);
                // The spread, size and split flags are cleared, and the gun in slot one is set to
                // 0 by name before the pickup removes itself.
                RuntimeServices.SetProperty(typeof(GunSystem),"oneN",0);
                UnityEngine.Object.Destroy(gameObject);
            }
        }
    }
    public virtual void Main()
    {
    }
}
