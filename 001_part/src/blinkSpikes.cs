/*
 * Holds the material at StartColor until goRed(true), then fades it toward EndColor as timer rises
 * each frame; only the first goRed after a StartColor frame restarts timer.
 */
using UnityEngine;

public class BlinkSpikes : MonoBehaviour
{
	public Color StartColor;
	public Color EndColor;
	public Color lerpedColor = Color.white;
	public bool goRedB;
	public float timer;
	public float speed = 20;
	public bool chaCha;
	public void Start ()
	{
		goRedB = false;
		// At 0.04 per frame, the fade completes in about 25 frames.
		speed = 0.04f;
	}
	
	public void Update ()
	{
		timer = timer + speed;
		if(goRedB == true)
		{
			lerpedColor = Color.Lerp(StartColor, EndColor, timer);
			renderer.material.color = lerpedColor;
		}
		else
		{
			lerpedColor = StartColor;
			renderer.material.color = lerpedColor;
			chaCha = true;
		}
	}
	
	public void goRed (bool temp)
	{
		goRedB = temp;
		if (chaCha == true)
		{
			timer = 0;
			chaCha = false;
		}
	}
}
