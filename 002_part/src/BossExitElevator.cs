/*
 * Hides the object at y = -20 until all three dungeon keys are held, then returns it to its
 * starting height and lowers it at dropSpeed units per second until it rests at bottomY.
 */
using UnityEngine;

public class BossExitElevator : MonoBehaviour {

    public float bottomY = 0;
    public float dropSpeed = 3;
    private bool isDropping = false;
    private float origY;

    public void Start () {
        origY = transform.position.y;
        Vector3 pos = transform.position;
        pos.y = -20;
        transform.position = pos;
    }

    public void Update () {
    
        // isDropping makes the return to origY happen once.
        if(!isDropping && Player.dungeonKey == true && Player.dungeonKey2 == true && Player.dungeonKey3 == true){
            Vector3 startPos = transform.position;
            startPos.y = origY;
            transform.position = startPos;
            isDropping = true;
        }
    
        if(isDropping) {
            Vector3 pos = transform.position;
            pos.y -= dropSpeed * Time.deltaTime;
            transform.position = pos;
            if(transform.position.y < bottomY) {
                pos = transform.position;
                pos.y = bottomY;
                transform.position = pos;
            }
        }
    }
    
    /// <summary>
    /// Starts the drop without restoring origY; from y = -20 with bottomY 0, the first frame clamps
    /// it up to 0.
    /// </summary>
    public void DropElevator() {
        isDropping = true;
    }

}
