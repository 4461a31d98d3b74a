/*
 * Lights up progress markers for completed acts. Start keeps the previous static whatsNew in num,
 * then loads the current count from ActComplete.acts. If PlayerPrefs "actLoad" is 1, the lights
 * below whatsNew are lit at once with their bars removed, and light whatsNew flickers between off
 * (tinted c) and on for about 2.83 seconds before staying on. Otherwise lights 0 through whatsNew
 * are lit with no flicker.
 */
using UnityEngine;

[System.Serializable]
public class LightFlicker : MonoBehaviour
{
	public static float whatsNew;
	public float num;
	public GameObject[] lights;
	public Texture on;
	public Texture off;
	public bool check;
	public float timer;
	public Color c;
	public GameObject[] bars;
	
	public virtual void  Start (){
		num = whatsNew;
		whatsNew = ActComplete.acts;
		check = true;
	}
	
	public virtual void  Update (){
		timer += Time.deltaTime;
		if (PlayerPrefs.GetInt("actLoad") == 1)
		{
			if (check)
			{
				for (int i = 0; i < whatsNew; i++)
				{
					lights[i].transform.renderer.material.mainTexture = on;
					Destroy(bars[i]);
					// Both bars[i] and bars[i + 1] are destroyed, so bars needs whatsNew + 1
					// entries; with whatsNew 2 the targets are bars 0, 1, 1 and 2.
					Destroy(bars[i + 1]);
				}
				check = false;
			}
			// Each window is open at both ends, so on an exact boundary such as 1.2 no block runs
			// and the light keeps its last state for that frame. The timeline is off from 0 to
			// 1.2, on to 1.5, off to 1.9, on to 2.1, off to 2.3, then shorter toggles until 2.83,
			// after which the last block holds it on every frame.
			if (!(timer <= 0) && !(timer >= 1.2f))
			{
				lights[(int)whatsNew].transform.renderer.material.mainTexture = off;
				lights[(int)whatsNew].transform.renderer.material.color = c;
			}
			if (!(timer <= 1.2f) && !(timer >= 1.5f))
			{
				lights[(int)whatsNew].transform.renderer.material.mainTexture = on;
				lights[(int)whatsNew].transform.renderer.material.color = Color.white;
			}
			if (!(timer <= 1.5f) && !(timer >= 1.9f))
			{
				lights[(int)whatsNew].transform.renderer.material.mainTexture = off;
				lights[(int)whatsNew].transform.renderer.material.color = c;
			}
			if (!(timer <= 1.9f) && !(timer >= 2.1f))
			{
				lights[(int)whatsNew].transform.renderer.material.mainTexture = on;
				lights[(int)whatsNew].transform.renderer.material.color = Color.white;
			}
			if (!(timer <= 2.1f) && !(timer >= 2.3f))
			{
				lights[(int)whatsNew].transform.renderer.material.mainTexture = off;
				lights[(int)whatsNew].transform.renderer.material.color = c;
			}
			if (!(timer <= 2.3f) && !(timer >= 2.4f))
			{
				lights[(int)whatsNew].transform.renderer.material.mainTexture = on;
				lights[(int)whatsNew].transform.renderer.material.color = Color.white;
			}
			if (!(timer <= 2.4f) && !(timer >= 2.5f))
			{
				lights[(int)whatsNew].transform.renderer.material.mainTexture = off;
				lights[(int)whatsNew].transform.renderer.material.color = c;
			}
			if (!(timer <= 2.5f) && !(timer >= 2.6f))
			{
				lights[(int)whatsNew].transform.renderer.material.mainTexture = on;
				lights[(int)whatsNew].transform.renderer.material.color = Color.white;
			}
			if (!(timer <= 2.6f) && !(timer >= 2.68f))
			{
				lights[(int)whatsNew].transform.renderer.material.mainTexture = off;
				lights[(int)whatsNew].transform.renderer.material.color = c;
			}
			if (!(timer <= 2.68f) && !(timer >= 2.77f))
			{
				lights[(int)whatsNew].transform.renderer.material.mainTexture = on;
				lights[(int)whatsNew].transform.renderer.material.color = Color.white;
			}
			if (!(timer <= 2.77f) && !(timer >= 2.83f))
			{
				lights[(int)whatsNew].transform.renderer.material.mainTexture = off;
				lights[(int)whatsNew].transform.renderer.material.color = c;
			}
			if (!(timer <= 2.83f))
			{
				lights[(int)whatsNew].transform.renderer.material.mainTexture = on;
				lights[(int)whatsNew].transform.renderer.material.color = Color.white;
			}
		} else
		{
			if (check)
			{
				// Here the bound is inclusive, so light whatsNew is lit too, and only bars[i] is
				// destroyed.
				for (int i = 0; i <= whatsNew; i++)
				{
					lights[i].transform.renderer.material.mainTexture = on;
					Destroy(bars[i]);
				}
				check = false;
			}
		}
	}
}
