using UnityEngine;

[System.Serializable]
public class AudioFadeOut : MonoBehaviour
{
//this script scans the scene for all audio sources and fades them using delta time over a fadeTime, no FixedUpdate necessary
	public float fadeTime = 1f;
	private float fadeTimer;
	public AudioSource[] audioSources;
	private bool fadeStarted;
	public bool isDoneFade;
	
	public virtual void Start ()
	{
		
	}
	
	public virtual void Update ()
	{

		if (fadeStarted)
		{
			fadeTimer += Time.deltaTime;
			for(int i = 0; i < audioSources.Length; i++)
			{
				// This lerps from the current volume, so the fall compounds. With fadeTime 1 and
				// timer 0.5, volume halves that frame. Once t reaches 1 the volume is 0, and a
				// fadeTime of 0 silences at once.
				audioSources[i].volume = Mathf.Lerp(audioSources[i].volume, 0.0f, fadeTimer/fadeTime);
			}
			if (fadeTimer > fadeTime)
			{
				fadeStarted = false;
				isDoneFade = true;
			}
		}
	}
	
	public virtual void StartFade ()
	{
		// This takes a snapshot, so audio sources created after StartFade are not faded.
		audioSources = (AudioSource[])GameObject.FindObjectsOfType(typeof(AudioSource));
		fadeStarted = true;
	}
	
	public virtual bool IsDoneFade ()
	{
		return isDoneFade;
	}
	
	public virtual void Main ()
	{
	}
}
