using UnityEngine;

[System.Serializable]
public class slideMe : MonoBehaviour
{
    /// <summary>
    /// Static, so one slid flag is shared by every slideMe object.
    /// </summary>
    [System.NonSerializedAttribute]
    public static bool slid = false;

	// Use this for initialization
    public override void Start () {
	
	}
	
	// Update is called once per frame
    public override void Update ()
    {
        // Once any script sets slid, every slideMe in the scene destroys itself on its next
        // Update.
        if (slid == true)
            Destroy(gameObject);
	
	}

    public override void Main() {}
}
