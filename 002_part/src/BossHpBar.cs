using UnityEngine;

/// <summary>
/// Bar for the ranged boss. Its max HP is fixed at 1500 in Start, which overrides any value set in
/// the inspector.
/// </summary>
[System.Serializable]
public class BossHpBar : MonoBehaviour
{

	//texture for filled in bar
	public	GUITexture health;

	//texture shown above the bar
	public 	GUITexture namer;

	// texture for bar's backdrop
	public GUITexture holder;

	// the white bouncing bar texture
	public GUITexture bar;

	// changes as boss dies, if 0 boss is dead
	public float bossHP;

	// boss max possible hp
	public float bossHHP;

	// toggles whether the bar is updated
	public bool bossBBB = true;

	[System.NonSerialized]
	public static	bool bossRoom;

	// phat lewts
	public GameObject vender;

    public virtual void Start ()
	{
		// Static flag that CameraScript reads to suppress the "Dungeon Cleared!" text in boss
		// rooms.
		bossRoom = true;
// The vendor is spawned at a fixed position, 100,100,100.
GameObject.Instantiate(vender, new Vector3(100,100,100), Quaternion.identity);

	SafeDoorScript.ready = true;	

	//Moby Richard's Hp value
	bossHHP = 1500;

	}
	
    public virtual void Update ()
	{
		// grab boss hp from the ranged ai
		bossHP = AIRanged.bossHPY;

		if(bossBBB){
			// The bar is also hidden in MobyRichard stage 1, even when HP is left.
			if(AIRanged.bossHPY <= 0 ||  MobyRichardFightControl.stage == 1)
			{
				//hide bar
				namer.pixelInset = new Rect(0,0,0,0);
				holder.pixelInset = new Rect(0,0,0,0);
				health.pixelInset = new Rect(0,0,0,0);
				bar.pixelInset = new Rect(0,0,0,0);
			}else{
				//show bar and update values accordingly
				namer.pixelInset = new Rect(Screen.width/2 - 256,156,512,64);
				holder.pixelInset = new Rect(Screen.width/2 - 256,100,512,64);
				health.pixelInset = new Rect(Screen.width/2 - 256,100,512,64);
				// Same negative-width layout; at 750 of 1500 HP the width is -157.
				bar.pixelInset = new Rect(Screen.width/2 + 157,115,bossHP/bossHHP*314 - 314, 33);
			}
		}

	}
}
