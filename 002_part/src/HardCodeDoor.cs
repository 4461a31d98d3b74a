/*
 * Swaps the door's main and normal-map textures every frame: it uses the boss pair while
 * Player.dunglvl equals 3 and the door pair on any other level.
 */
using UnityEngine;

[System.Serializable]
public class HardCodeDoor : MonoBehaviour {
	public Texture doorNorm ;
	public Texture door ;
	public Texture bossNorm;
	public Texture boss;

	public virtual void Start (){
	}
	
	public virtual void Update (){
		if (Player.dunglvl == 3)
		{
			renderer.material.mainTexture = boss;	
			renderer.material.SetTexture ("_BumpMap", bossNorm);
		}
		else
		{
			renderer.material.mainTexture = door;
			renderer.material.SetTexture ("_BumpMap", doorNorm);
		}
	}
}
