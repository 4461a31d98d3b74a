/*
 * Fades this object's audio volume. With fadeIn set it waits silentIntroTime seconds, then raises
 * volume up to the static musicVolume and clears fadeIn. fadeOut lowers volume toward zero, but
 * only while fadeIn is off.
 */
using System;
using UnityEngine;
using Boo.Lang;
[System.Serializable]
public class GlobalSound : MonoBehaviour
{
	public float fadeUpSpeed;
	public float fadeDownSpeed;
	public float silentIntroTime;
	private float timer;
	public bool fadeIn;
	public bool fadeOut;
	public static float musicVolume = 1;
	public static float SEVolume = 1;
	public static float NEVolume = 1;

	public virtual void  Start()
	{
		timer = 0;
	}

	public virtual void  Update()
	{
		if (fadeIn)
		{
			if (audio.volume < musicVolume)
			{
				timer += Time.deltaTime;
				if (timer > silentIntroTime)
				{
					audio.volume += Time.deltaTime * fadeUpSpeed;
				}
			}
			else
			{
				fadeIn = false;
			}
		}
		else
		{
			if (fadeOut)
			{
				if (audio.volume > 0)
				{
					audio.volume -= Time.deltaTime * fadeDownSpeed;
				}
			}
		}
	}
}
