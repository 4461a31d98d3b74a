/*
 * Moves a guide object toward six waypoints in turn, then sinks it through the floor. Each frame
 * it first applies the effects of the previous frame's started flag: a lit light, playing
 * particles and a running timer, or a dark light and paused particles. It then recomputes started
 * from the player's distance to target2 and the scene changer's fading state. While state is below
 * 6, it steps x and z toward pointer[state] and advances when close enough. From 6 on, it only
 * descends and fires its dive effects once. After stimer passes gamess, Update does nothing.
 */
using UnityEngine;

[System.Serializable]
public class pixelMoveScript : MonoBehaviour
{

    //pathn
    public Transform[] pointer;
    //speed its going to move
    public float speed = 5.0f;
    //distance from destination
    public float dist;
    //distance from player
    public float dist2;
    /// <summary>
    /// Distance from target2 to the player, compared each frame against startGame.
    /// </summary>
    public float dist3;
    //player object
    public Transform player;
    //state of ai
    public float state = 0.0f;
    //how close to source before stopping
    public float[] close;
    //how close to start
    public Transform target2;
    public Light li;
    public ParticleSystem part;
    public ParticleSystem part2;
    public ParticleSystem part3;
    public bool started = false;
    public float startGame;
    /// <summary>
    /// Seconds accumulated only on frames where started is true.
    /// </summary>
    public float stimer;
    public float gamess;
    public SceneChangerPro lets;


public GameObject pixelGraveParticleObj;
private ParticleSystem pixelGraveParticles;
/// <summary>
/// Makes sure the dive flag and grave particles start only once.
/// </summary>
private bool oneTime;


    // Use this for initialization
    public override void Start()
    {
        // target2 must carry a SceneChangerPro, because Update calls IsFading on it every frame.
        lets = (SceneChangerPro)target2.GetComponent("SceneChangerPro");
        oneTime = true;
    }

    // Update is called once per frame
    public override void Update() {
        if (stimer <= gamess)
        { 

     if (started == true)
        {
            stimer += Time.deltaTime;
            li.intensity = 3;
            part.Play(true);
            part2.Play(true);
            part3.Play(true);
            Player.nonaa = true;
        }
        else
        {
            li.intensity = 0;
            part.Pause(true);
            part2.Pause(true);
            part3.Pause(true);
        }

        dist3 = Vector3.Distance(target2.position, player.position);

        // Set after the effects above, so a change shows on the next frame; for example, with
        // startGame 2, the player 1.5 away and fading under way, started becomes true.
        if (dist3 >= startGame || !lets.IsFading())
            started = false;
        else
            started = true;

        // state is a float used as an array index; values 0 to 5 index pointer and close, so both
        // need at least six entries.
        if(state >= 6)
        {
                // The descent has no lower bound and continues while Update keeps running.
                Vector3 pos = transform.position;
                pos.y = transform.position.y - (this.speed * Time.deltaTime);
                transform.position = pos;

            if(oneTime)
            {
                NewFxScript.pixelDive = true;
                oneTime = false;
                pixelGraveParticles = (ParticleSystem)pixelGraveParticleObj.GetComponent(typeof(ParticleSystem));
                pixelGraveParticles.Play();
            }
        }



        else
        {
            // Full 3D distance, including y, which the movement below never changes.
            dist2 = Vector3.Distance(transform.position, pointer[(int)state].position);

            if (dist2 < 0.3f)
                state = state + 1;
            // Past the last waypoint, the guide sinks from the next frame on.
            if (state >= 6)
                return;




            // When the player is within close[state] of the guide, it waits in place.
            dist = Vector3.Distance(transform.position, player.position);

        //if player gets close
        if (dist < close[(int)state])
        {
        
        }
        //if not
        else
        {

            //if in a comfortable x zone
            if (transform.position.x - pointer[(int)state].position.x > -0.2f && transform.position.x - pointer[(int)state].position.x < 0.2f)
            {
            }
            
            //start moving x toward that direction
            else
            {
                if (transform.position.x != pointer[(int)state].position.x)
                {
                    if (transform.position.x < pointer[(int)state].position.x)
                    {
                     Vector3 pos = transform.position;
                     // The step is speed times frame time; at speed 5 and 60 frames per second
                     // that is about 0.083, which is smaller than the 0.4-wide dead band, so the
                     // guide settles inside the band rather than jumping across it.
                     pos.x = transform.position.x + (this.speed * Time.deltaTime);
                     transform.position = pos;

                    }

                    else
                    {
                       Vector3 pos = transform.position;
                       pos.x = transform.position.x - (this.speed * Time.deltaTime);
                       transform.position = pos;

                    }
               }
            
            }

            //if arent in a comfortable z zone
            if (transform.position.z - pointer[(int)state].position.z <= -0.2f || transform.position.z - pointer[(int)state].position.z >= 0.2f)
            {
                // z uses the same ±0.2 band as x, which is described from the outside here.
                if (transform.position.z != pointer[(int)state].position.z)
                {
                    if (transform.position.z < pointer[(int)state].position.z)
                    {
                       Vector3 pos = transform.position;
                       pos.z = transform.position.z + (this.speed * Time.deltaTime);
                       transform.position = pos;

                    }

                    else
                    {
                       Vector3 pos = transform.position;
                       pos.z = transform.position.z - (this.speed * Time.deltaTime);
                       transform.position = pos;

                    }
                }
            }
        }

        }
        }
    }

    public override void Main () {}
}
