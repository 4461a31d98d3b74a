/*
 * Runs an end-of-level bonus sequence. The shown score counts up from Player.score, then three
 * bonus checks run in turn; each awards points and a medal texture if its condition holds. After
 * the last check the "loading" scene is loaded. The check array works as a step pointer, and iii
 * selects the medal texture in pix.
 */
using UnityEngine;

[System.Serializable]
public class LevelRewards : MonoBehaviour
{
	public GUIText score;
	public float startscore;
	public bool rew;
	public GameObject[] medals;
	public float rewtime;
	public float rewscore;
	public bool[] check;
	public Texture[] pix;
	public GameObject blocker;
	public float iii;
	public string namer;
	public GUIText bestText;

	public virtual void  Start (){
		startscore = Player.score;
		// check and pix need at least four entries, since indices up to 3 are used.
		check[0] = true;
		namer = "not achieved";
		rew = true;
	}
	
	public virtual void  Update (){
		blocker.renderer.material.mainTexture = pix[(int)iii];
		bestText.text = namer;
		if (rew)
		{
			rewtime += Time.deltaTime;
			// Adds half of rewscore per second for the roughly two seconds rew stays true, so
			// about the whole bonus is counted in; for example, 5000 adds 2500 per second.
			startscore = (startscore + ((rewscore/2) * Time.deltaTime));
		}
		if(rewtime > 2)
		{
			rew = false;
			check[(int)iii] = true;
		}
		score.text = string.Empty + startscore.ToString("n0");
		if ((LoadingScript.monsta == LoadingScript.killd) && check[0])
		{
			rew = true;
			rewtime = 0;
			rewscore = 5000;
			check[0] = false;
			namer = "Unstoppable";
			iii = 1;
		} else
		{
			if ((rewtime > 2) && check[0])
			{
				namer = "not achieved";
				check[0] = false;
				check[1] = true;
			}
			if ((LoadingScript.dmgT == 0) && check[1])
			{
				rew = true;
				rewtime = 0;
				namer = "Balls of steel!";
				rewscore = 15000;
				check[1] = false;
				iii = 2;
			} else
			{
				if ((rewtime > 2) && check[1])
				{
					namer = "not achieved";
					check[1] = false;
					check[2] = true;
				}
				if ((Player.curHP == Player.maxHP) && check[2])
				{
					rew = true;
					rewtime = 0;
					namer = "Health Concious!";
					rewscore = 3000;
					check[2] = false;
					iii = 3;
				} else
				{
					if ((rewtime > 2) && check[2])
					{
						namer = "not achieved";
						check[3] = true;
					}
					if (check[3])
					{
						rew = false;
						Application.LoadLevel("loading");
					}
				}
			}
		}
	}
}
