/*
 * Pushes the player while they stay inside this trigger. Each frame that check is set, it writes
 * half of xspeed and zspeed into Player.moveXsand and Player.moveZsand.
 */
using System;
using UnityEngine;

[Serializable]
public class MovableTrigger : MonoBehaviour
{
    public float xspeed;

    public float zspeed;

    public bool check;

    public MovableTrigger()
    {
    }

    public virtual void Update()
    {
        // Nothing here zeroes moveXsand or moveZsand when check goes false.
        if (check)
        {
            Player.moveXsand = xspeed / 2f;
            Player.moveZsand = zspeed / 2f;
        }
    }

    /// <summary>
    /// Every collider that enters or stays sets check from its own tag. A non-player collider
    /// inside the trigger can therefore clear check until the player's next stay event.
    /// </summary>
    public virtual void OnTriggerEnter(Collider hit)
    {
        if (hit.tag == "Player")
        {
            check = true;
        }
        else
        {
            check = false;
        }
    }

    public virtual void OnTriggerStay(Collider hit)
    {
        if (hit.tag == "Player")
        {
            check = true;
        }
        else
        {
            check = false;
        }
    }

    public virtual void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
        {
            check = false;
        }
    }

    /// <summary>
    /// These return the full speeds, not the halved values written to Player.
    /// </summary>
    public virtual float XspeedRet()
    {
        return xspeed;
    }

    public virtual float ZspeedRet()
    {
        return zspeed;
    }

    public virtual void Main()
    {
    }
}
