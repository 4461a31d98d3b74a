/*
 * Plays explodeSound once through a new AudioSource added to the main camera at the global effects
 * volume, then after lightKillAfterTime seconds destroys the GameObject of each light in lights.
 */
using UnityEngine;

public class BossExplodeSoundScript : MonoBehaviour {

    public AudioClip explodeSound;
    public AudioSource audioSrc;
    public Light[] lights;
    public float lightKillAfterTime = 10;
    private float lightTimer = 0;
    private bool doneDestroy = false;

    public void Start () {
    
        audioSrc = Camera.main.gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
        audioSrc.volume = GlobalSound.SEVolume;
    
        audioSrc.PlayOneShot(explodeSound);
    
    }

    public void Update () {
    
        if(!doneDestroy) {
            lightTimer += Time.deltaTime;
            if(lightTimer > lightKillAfterTime) {
                foreach(Light light in lights) {
                    Destroy(light.gameObject);
                    // Set inside the loop, so with an empty lights array the flag stays false and
                    // the timer keeps running.
                    doneDestroy = true;
                }
            }
        }
    
    }
}
