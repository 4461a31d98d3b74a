/*
 * On Awake, plays and loops one clip from sond chosen by Player.dunglvl. Levels 0, 4, 8 and 12
 * play slot 0, and any other level plays a random slot from 0 to sond.Length - 1.
 */
using UnityEngine;

[System.Serializable]
public class AudioSwapScript : MonoBehaviour
{
	public AudioClip[] sond;
	public AudioClip[] customTracks;
	public int id;
	public float testCheck;
	public bool overrid;

	public virtual void Awake ()
	{
		testCheck = Player.dunglvl;
		int k = 0;
			if(Player.dunglvl == 0 || Player.dunglvl == 4 || Player.dunglvl == 8 || Player.dunglvl == 12)
			{
			k = 0;
			}else
			{
			k = Random.Range(0, sond.Length);
			}
		
		if(Player.dunglvl == 0)
		{
		id = 0;
		}else if(Player.dunglvl == 4)
		{
		id = 1;
		}else if(Player.dunglvl == 8)
		{
		id = 2;
		}else if(Player.dunglvl == 12)
		{
		id = 3;
		}
		
		if(overrid == true)
		{
		}else
		{
		// Unless overrid is set, slot 0 is replaced by customTracks[id]. On other levels id keeps
		// its Inspector value.
		sond[0] = customTracks[id];
		}
		audio.loop = true;
		audio.clip = sond[k];
		audio.Play();
	}
	
	public virtual void Main ()
	{
	}
}
