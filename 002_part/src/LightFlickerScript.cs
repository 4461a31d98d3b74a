/*
 * Switches lightObj between maxIntensity and minIntensity, holding each level for just over onTime
 * or offTime seconds. It starts in the off phase, so the first change sets maxIntensity after
 * offTime.
 */
using UnityEngine;

[System.Serializable]
public class LightFlickerScript : MonoBehaviour
{
	public Light lightObj;
	public float maxIntensity = 7;
	public float minIntensity = 2;
	public float onTime = 0.2f;
	public float offTime = 0.2f;
	private float onTimer;
	private float offTimer;
	private bool isOn;

	public virtual void  Start (){
	}
	
	public virtual void  Update (){
		if (isOn)
		{
			onTimer += Time.deltaTime;
			if (!(onTimer <= onTime))
			{
				lightObj.intensity = minIntensity;
				isOn = false;
				offTimer = 0;
			}
		} else
		{
			offTimer += Time.deltaTime;
			if (!(offTimer <= offTime))
			{
				lightObj.intensity = maxIntensity;
				isOn = true;
				onTimer = 0;
			}
		}
	}
}
