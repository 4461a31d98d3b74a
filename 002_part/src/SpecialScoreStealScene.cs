/*
 * Takes the player's whole score on entry, zeroes Player.score, and shows the taken amount
 * counting down to zero over about 2.5 seconds, with a centred button that loads SceneOne.
 */
using System;
using UnityEngine;

[Serializable]
public class SpecialScoreStealScene : MonoBehaviour
{
    public GUIText score;

    public float losss;

    public float fiver;

    public GUIStyle cont;

    public virtual void Start()
    {
        losss = Player.score;
        // The drain rate is a fixed share of the starting score, so the countdown always lasts 2.5
        // s; for example, 1000 drains at 400 per second.
        fiver = Player.score / 2.5f;
        Player.score = 0;
    }

    public virtual void Update()
    {
        if (losss > 0)
            losss -= Time.deltaTime * fiver;
        else
            losss = 0;
        score.text = string.Empty + losss.ToString("n0");
    }

    public virtual void OnGUI()
    {
        if (GUI.Button(
                new Rect(Screen.width / 2 - 128, Screen.height / 2 + 200,
                    256, 64),
                new GUIContent(string.Empty, "b1"),
                cont)) Application.LoadLevel("SceneOne");
    }

    public virtual void Main()
    {
    }
}
