using System;
using UnityEngine;

/// <summary>
/// The pause menu's switch, one in each playing level. esc is set while the game is paused from
/// the menu; ShopScript then stops time. startTimer counts up, and the screens that close with
/// Escape set it back to 0, so the press that closed a screen does not also pause.
/// </summary>
[Serializable]
public class EscapeButton : MonoBehaviour
{
	[NonSerialized]
	public static bool esc;
	[NonSerialized]
	public static float startTimer;
	public float wait = 0.3f;

	public virtual void Update()
	{
		startTimer += Time.deltaTime;
	}

	// After every Update, so a screen that closed with this same press has already reset startTimer.
	public virtual void LateUpdate()
	{
		if (Input.GetButtonDown("Escape") && startTimer > wait)
		{
			esc = !esc;
		}
	}
}
