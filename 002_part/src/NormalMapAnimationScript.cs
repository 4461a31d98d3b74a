/*
 * Animates the material's normal map across a tile grid like a flipbook. The frame rate follows
 * Player.fireRate while Player.moveshootfr is set, and Player.speed otherwise.
 */
using UnityEngine;
using System;

[Serializable]
public class NormalMapAnimationScript : MonoBehaviour
{
    public int uvAnimationTileX;
    public int uvAnimationTileY;
    public float framesPerSecond;

    public float fri;
    public float spdi;
    public NormalMapAnimationScript()
    {
        uvAnimationTileX = 4;
        uvAnimationTileY = 2;
        framesPerSecond = 10f;
    }
    public virtual void Update()
    {
        // For example, Player.speed 4 gives spdi 4 and 11 frames per second, and Player.fireRate
        // 0.3 gives fri 12 and 13 frames per second.
        spdi = Player.speed * 5 - 16;
        fri = Player.fireRate * -100 + 42;
        if (Player.moveshootfr)
        {
            framesPerSecond = 10 + fri * .25f;
        }
        else
        {
            framesPerSecond = 10 + spdi * .25f;
        }
        int index = (int)(Time.time * framesPerSecond);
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
