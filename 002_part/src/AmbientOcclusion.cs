/*
 * Each frame, turns the SSAOEffect component on when OptionsMenu.AOB is set and off when it is
 * not.
 */
using UnityEngine;

[System.Serializable]
public class AmbientOcclusion : MonoBehaviour
{
    public SSAOEffect SAOEffect;

    public AmbientOcclusion()
    {
    }

    public new virtual void Start()
    {
    }

    public new virtual void Update()
    {
        if (OptionsMenu.AOB)
        {
            SAOEffect.enabled = true;
        }
        else
        {
            SAOEffect.enabled = false;
        }
    }

    public new virtual void Main()
    {
    }
}
