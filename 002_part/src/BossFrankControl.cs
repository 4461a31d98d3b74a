using UnityEngine;

[System.Serializable]
public class BossFrankControl : MonoBehaviour
{
public	 float hp;		// boss hp
public	 float hpMax = 2000;	// boss hp max



//Boss bar stuff needs several textures
public	GUITexture bar;
public	GUITexture health;
public	GUITexture holder;
public	GUITexture nameq;
    public virtual void Start ()
	{
	}
    /// <summary>
    /// Mirrors AIBossFrank.enemyHP into a top-centre health bar. The bar width is hp/hpMax*314 -
    /// 314, so it is negative and shrinks from the right edge.
    /// </summary>
    public virtual void Update ()
	{

	hp = AIBossFrank.enemyHP;


	// only display hp bar if boss isn't dead
	if(hp > 0){
	// enable hp bar
  	   nameq.pixelInset =   new Rect (Screen.width/2 - 256,156,512,64);
  	   holder.pixelInset =  new Rect (Screen.width/2 - 256,100,512,64);
 	   health.pixelInset =  new Rect (Screen.width/2 - 256,100,512,64);
	   // With 1000 of 2000 HP, the width is -157.
	   bar.pixelInset = new Rect(Screen.width/2 + 157,115, hp/hpMax*314 - 314,33);
	}else{
	// disable
  	   nameq.pixelInset =   new Rect (0,0,0,0);
  	   holder.pixelInset =  new Rect (0,0,0,0);
  	   health.pixelInset =  new Rect (0,0,0,0);
	  bar.pixelInset =  new Rect (0,0,0,0);
	}
	}
}
