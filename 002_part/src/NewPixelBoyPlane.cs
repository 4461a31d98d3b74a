/*
 * Keeps this plane over the player in x and z at its own height and copies the player's rotation.
 * Each frame it sets the main texture and normal map to one of four pairs, chosen by whether any
 * movement input is held and whether the player is shooting.
 */
using UnityEngine;
using System;

[Serializable]
public class NewPixelBoyPlane : MonoBehaviour
{
    public GameObject player;
    public Texture shooting;
    public Texture shootingnrm;
    public Texture walking;
    public Texture nrmWalk;
    public Texture shootidle;
    public Texture shootidlenrm;
    public Texture nwalking;
    public Texture nrmIdle;

    public NewPixelBoyPlane() { }
    public virtual void Update()
    {
        // The player is looked up by tag every frame, so a Player-tagged object must exist for the
        // reads below.
        player = GameObject.FindWithTag("Player");
        Vector3 pos = transform.position;
        pos.x = player.transform.position.x;
        transform.position = pos;
        pos = transform.position;
        pos.z = player.transform.position.z;
        transform.position = pos;
        transform.rotation = player.transform.rotation;
        // Any of the four movement inputs selects the moving pair, and InputPlayer.shooter then
        // picks the shooting or plain variant, each with its matching normal map.
        if (InputPlayer.in1 || InputPlayer.in2 || InputPlayer.in3 || InputPlayer.in4)
        {
            if (InputPlayer.shooter)
            {
                renderer.material.mainTexture = shooting;
                renderer.material.SetTexture("_BumpMap",shootingnrm);
            }
            else
            {
                renderer.material.mainTexture = walking;
                renderer.material.SetTexture("_BumpMap", nrmWalk);
            }
        }
        else
        {
            if (InputPlayer.shooter)
            {
                renderer.material.mainTexture = shootidle ;
                renderer.material.SetTexture("_BumpMap",shootidlenrm);
            }
            else
            {
                renderer.material.mainTexture = nwalking;
                renderer.material.SetTexture("_BumpMap", nrmIdle);
            }
        }
    }
    public virtual void Main() { }
    
}
