using UnityEngine;

/// <summary>
/// Each instance raises the shared LoadingScript.monsta count once when it starts.
/// </summary>
[System.Serializable]
public class pinchScript : MonoBehaviour
{

	// Use this for initialization
    public override void Start() { LoadingScript.monsta++; }

    // Update is called once per frame
    public override void Update() { }

    public override void Main() { }
}
