/*
 * Destroys its GameObject on the first frame; when check is set, it first lowers
 * LoadingScript.monsta by one.
 */
using UnityEngine;
using System;

[Serializable]
public class Null : MonoBehaviour
{
    public Boolean check;
    public Null() { }
    public virtual void Start()
    {
        if (check)
        {
            LoadingScript.monsta--;
            UnityEngine.Object.Destroy(gameObject);
        }
        else
        {
            UnityEngine.Object.Destroy(gameObject);
        }
    }
    public virtual void Update()
    {
    }
    public virtual void Main()
    {
    }
}
