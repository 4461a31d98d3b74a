using System;
using UnityEngine;

[Serializable]
public class DavesNMapAnimScri : MonoBehaviour
{
	public int uvAnimationTileX = 4;		// Here you can place the number of columns of your sheet.
	// The above value is used to determine the size of a tile.
	public int uvAnimationTileY = 2;		// Here you can place the number of rows of your sheet.
	public float framesPerSecond = 10f;		// Here you can adjust the speed of the animation.
	
	/// <summary>
	/// Steps through a uvAnimationTileX by uvAnimationTileY sheet on the normal map, left to right
	/// and then top to bottom. With 4x2 at 10 fps the 8 frames loop every 0.8 s, and frame 5 gives
	/// offset (0.25, 0).
	/// </summary>
	public virtual void  Update()
	{
		// Calculate index
		int index = (int)(Time.time * framesPerSecond);
		// Repeat when exhausting all frames
		index = index % (uvAnimationTileX * uvAnimationTileY);
		
		// Size of every tile
		Vector2 size = new Vector2(1.0f / uvAnimationTileX, 1.0f / uvAnimationTileY);
		
		// split into horizontal and vertical index
		int uIndex = index % uvAnimationTileX;
		int vIndex = index / uvAnimationTileX;
		
		// build offset
		// v coordinate is the bottom of the image in opengl so we need to invert.
		Vector2 offset = new Vector2(uIndex * size.x, 1.0f - size.y - vIndex * size.y);
		
		// Both tile counts must be above zero, because a zero makes the modulo throw.
		renderer.material.SetTextureOffset("_BumpMap", offset);
		renderer.material.SetTextureScale("_BumpMap", size);
	}
}
