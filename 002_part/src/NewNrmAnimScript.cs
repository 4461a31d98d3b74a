/*
 * Animates the normal map of this object's material through a grid of frames at a fixed rate,
 * choosing each frame's offset and scale from the elapsed game time.
 */
using UnityEngine;
using System;

[Serializable]
public class NewNrmAnimScript : MonoBehaviour
{
    public int uvAnimationTileX;
    public int uvAnimationTileY;
    public float framesPerSecond;

    public NewNrmAnimScript()
    {
        uvAnimationTileX = 4;
        uvAnimationTileY = 2;
        framesPerSecond = 10f;
    }
    public virtual void Update()
    {
        int index = (int)(Time.time * framesPerSecond);
        // With the default 4 by 2 grid at 10 frames per second, time 1.25 s gives frame 12, which
        // wraps to 4. Rows count down from the top, so frame 4 is column 0, row 1, and its offset
        // is (0, 1 - 0.5 - 0.5) = (0, 0).
        index = index % (uvAnimationTileX * uvAnimationTileY);
        Vector2 size = new Vector2(1f / uvAnimationTileX, 1f / uvAnimationTileY);
        int uIndex = index % uvAnimationTileX;
        int vIndex = index / uvAnimationTileX;
        Vector2 offset = new Vector2(uIndex * size.x, 1f - size.y - vIndex * size.y);
        renderer.material.SetTextureOffset("_BumpMap", offset);
        renderer.material.SetTextureScale("_BumpMap", size);
    }
    public virtual void Main()
    {
    }
}
