/*
 * Removes its own GameObject once more than ten seconds of scaled game time have passed since it
 * started updating.
 */
using System;
using UnityEngine;

[Serializable]
public class ScorpPoof : MonoBehaviour
{
    public float timer;
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        this.timer += Time.deltaTime;
        if (this.timer > 10)
        {
            UnityEngine.Object.Destroy(this.gameObject);
        }
    }

    public virtual void Main()
    {
    }

}
