using System;
using UnityEngine;

/// <summary>
/// Fades the screen to black: FadeOut(seconds) darkens it from clear to black over that time.
/// fadeTexture is the full-screen texture drawn with the fade's alpha.
/// </summary>
[Serializable]
public class FadeInScriptNew : MonoBehaviour
{
	public Texture fadeTexture;
	public float alpha;
	private float fadeSpeed;

	public virtual void FadeOut(float seconds)
	{
		fadeSpeed = 1 / seconds;
	}

	public virtual void Update()
	{
		alpha = Mathf.Clamp01(alpha + fadeSpeed * Time.deltaTime);
	}

	public virtual void OnGUI()
	{
		if (alpha > 0)
		{
			GUI.depth = -1000;
			GUI.color = new Color(0, 0, 0, alpha);
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fadeTexture);
		}
	}
}
