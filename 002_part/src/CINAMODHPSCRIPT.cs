using UnityEngine;

[System.Serializable]
public class CINAMODHPSCRIPT : MonoBehaviour
{

	//boss bar attaining to text and name
	public string bossName;
	public GUIText bossText;	//place in boss board
	public GUITexture bossBar;	//backdrop
	public GUITexture bossHP;	//bouncy green line
    public virtual void Start ()
	{
	}

    public virtual void Update ()
	{
		if(CinamodCustomCode.alive == true)
		{
		// Max HP is hardcoded at 100000 in both the label and the bar width.
		bossText.text = "Cinimod the troll king " + CinamodCustomCode.cinaHP + "/100000";
		//place name above bar
		bossText.pixelOffset = new Vector2 (Screen.width/2, 145);
		//show bar
		bossBar.pixelInset = new Rect(Screen.width/2 - 256,110,512,64);
		//green line bounces as boss is hit	
		bossHP.pixelInset = new Rect(Screen.width/2-246,118,494*(CinamodCustomCode.cinaHP/100000),49);
		}

		else
		{
		//hide everything
		bossText.text = string.Empty;
		bossText.pixelOffset = new Vector2 (Screen.width/2, 145);
		bossBar.pixelInset = new Rect(0,0,0,0);
		bossHP.pixelInset = new Rect(0,0,0,0);
		}
	}
}
