// Attach this script to a GameObject that has a GUIText component
// It will update the GUIText with the current frames per second in a specified time interval
using UnityEngine;

public class FramesPerSecond : MonoBehaviour {
	public float updateInterval = 0.5F;
	
	private float accum   = 0; // FPS accumulated over the interval
	private int   frames  = 0; // Frames drawn over the interval
	private float timeleft; // Left time for current interval
	
	public void Start()
	{
		// Disabling stops Update, which would otherwise write to a missing guiText.
		if( !guiText )
		{
			print ("FramesPerSecond needs a GUIText component!");
			enabled = false;
			return;
		}
		timeleft = updateInterval;
	}
	
	public void Update()
	{
		timeleft -= Time.deltaTime;
		// Averages per-frame rates, e.g. frames of 0.02s and 0.03s show 41.67.
		accum += Time.timeScale/Time.deltaTime;
		++frames;
		
		if( timeleft <= 0.0f )
		{
			guiText.text = "" + (accum/frames).ToString("f2");
			timeleft = updateInterval;
			accum = 0.0f;
			frames = 0;
		}
	}
}
