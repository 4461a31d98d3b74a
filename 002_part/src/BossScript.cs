/*
 * Draws two centred buttons each GUI pass; Continue loads the scene named loading.
 */
using UnityEngine;

[System.Serializable]
public class BossScript : MonoBehaviour
{

public	GUIStyle gui;

    public virtual void Update ()
	{

	}
    public virtual void OnGUI ()
	{
		if (GUI.Button (new Rect (Screen.width/2 -100,Screen.height/2-25, 200, 50), "Save")) {
		}


		if (GUI.Button (new Rect (Screen.width/2 -100,Screen.height/2-100, 200, 50), "Continue")) {
			Application.LoadLevel("loading");
		}
	}
}
