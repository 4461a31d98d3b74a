/*
 * On Start it sets the static flag LoadLevelScript.moby to true. It does nothing else.
 */
using System;
using UnityEngine;

[Serializable]
public class MobyEndScript : MonoBehaviour
{
    public MobyEndScript()
    {
    }

    public virtual void Start()
    {
        LoadLevelScript.moby = true;
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
