/*
 * Animates a sprite-sheet material by picking one tile of a grid from elapsed time, with the frame
 * rate tied to Player.fireRate while moveshootfr is set and to Player.speed otherwise; the static
 * off flag makes playback twenty times faster.
 */
using UnityEngine;

[System.Serializable]
public class PBAnimationScript : MonoBehaviour
{
	// change these in the editor
	public int uvAnimationTileX = 4;
	public int uvAnimationTileY = 2;
	public float framesPerSecond = 10.0f;
	
	public static bool off;
	public float dothis = 1;
	public float fri;
	public float spdi;
	public float defaultSpeed = 10;
	
	public virtual void Update()
	{
		// Example: speed 4 gives spdi 4 and 10 + 4 * 0.25 = 11 fps; fireRate 0.2 gives fri 22 and
		// 15.5 fps.
		spdi = ((Player.speed * 5) - 16);
		fri = (Player.fireRate * -(100)) + 42;
		if(Player.moveshootfr)
		{
			framesPerSecond = defaultSpeed + (fri * 0.25f);
		}
		else
		{
			framesPerSecond = defaultSpeed + (spdi * 0.25f);
		}
		if(off)
		{
			dothis = 20;
		}
		else
		{
			dothis = 1;
		}
		// Calculate index
		int index = (int)(Time.time * framesPerSecond * dothis);
		// repeat when exhausting all frames
		index = index % (uvAnimationTileX * uvAnimationTileY);
		
		Vector2 size = new Vector2(1.0f / uvAnimationTileX,/*@*/ 1.0f / uvAnimationTileY);
		
		// split into horizontal and vertical index
		int uIndex = index % uvAnimationTileX;
		int vIndex = index / uvAnimationTileX;
		
		// build offset
		Vector2 offset = new Vector2(uIndex * size.x,/*@*/ 1.0f - size.y - vIndex * size.y);
		
		renderer.material.SetTextureOffset("_MainTex",/*@*/ offset);
		renderer.material.SetTextureScale("_MainTex",/*@*/ size);
	}
}
