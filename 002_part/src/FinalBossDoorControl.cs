/*
 * Runs three doors near the final boss. The third door sinks to lowThresh once the player is
 * within close of trigger. The first opens on a "Player Use" press nearby, and it spawns the boss
 * egg and rises until it passes thresholds, where it is destroyed. The second works the same way
 * but only once the static bossDead is true. The check flags make the door sound and the egg spawn
 * happen just once each.
 */
using UnityEngine;
using UnityScript;

[System.Serializable]
public class FinalBossDoorControl : MonoBehaviour
{
public GameObject firstDoor;

public GameObject secondDoor;

public Transform thirdDoor;

public Transform trigger;

public GameObject ply;

public float dist1 = 0.0f;

public float dist2 = 0.0f;

public float dist3 = 0.0f;

public float close = 2.5f;

public bool open1 = false;

public bool open2 = false;

public bool open3 = false;

public float lowThresh = 0.0f;

public float speed = 0.0f;

[System.NonSerialized]
public static bool bossDead;

public Transform bossSpawn;

public GameObject bossEgg;

public bool check = false;

public bool check2 = false;

public float thresholds = 0.0f;

public ParticleSystem particle1;

public ParticleSystem particle2;

public ParticleSystem particle3;

public bool off1 = false;

public bool off2 = false;

public bool check3 = false;

public bool test = false;

public bool check4;

public bool check5;

public virtual void Start()
{
ply = GameObject.FindWithTag("Player");
check = true;
check2 = true;
open1 = false;
open2 = false;
off1 = false;
off2 = false;
check3 = true;
bossDead = false;
open3 = false;
check4 = true;
// dist3 starts at 1000 so the third door cannot open on the first frame, before any distance has
// been measured.
dist3 = 1000;
check5 = true;
}

public virtual void Update()
{
if(dist3 < close)
{
open3 = true;
// With check5 cleared, dist3 is never updated again and stays below close, so open3 is set again
// every frame. Once the door sits at lowThresh, the else branch just keeps it there.
check5 = false;
}
else
{
if(check5 == true)
dist3 = Vector3.Distance(ply.transform.position, trigger.position);
}
if(open3 == true)
{
if(check4 == true)
{
NewFxScript.doorPlay = true;
check4 = false;
}
if(thirdDoor.position.y > lowThresh)
{
float loweredY = thirdDoor.position.y - (Time.deltaTime * speed);
var thirdPos = thirdDoor.position;
thirdPos.y = loweredY;
thirdDoor.position = thirdPos;
particle3.Play(true);
}
else
{
particle3.Stop(true);
// Snaps the door to exactly lowThresh, undoing any overshoot from the last step.
var floorPos = thirdDoor.position;
floorPos.y = lowThresh;
thirdDoor.position = floorPos;
open3 = false;
}
}
test = bossDead;
if(off1 == true)
particle1.Stop(true);
else
{
if(open1 == true)
{
// Destroy takes effect at the end of the frame, so the lines below still move the door this frame.
// Afterwards off1 stops the destroyed object from being touched.
if(firstDoor.transform.position.y > thresholds)
{
Destroy(firstDoor);
off1 = true;
}
particle1.Play(true);
float raisedFirstY = firstDoor.transform.position.y + (Time.deltaTime * speed);
var firstPos = firstDoor.transform.position;
firstPos.y = raisedFirstY;
firstDoor.transform.position = firstPos;
}
else
{
particle1.Stop(true);
dist1 = Vector3.Distance(firstDoor.transform.position, ply.transform.position);
if(dist1 < close)
{
Player.str = "Press 'E' to open.";
Player.eTimer = 1.9f;
if(Input.GetButtonDown("Player Use"))
{
if(check == true)
{
NewFxScript.doorPlay = true;
check = false;
}
// The egg spawns together with the first door opening. Because open1 then stays true, this branch
// is not reached again.
if(check3 == true)
{
Instantiate(bossEgg, bossSpawn.position, bossSpawn.rotation);
check3 = false;
}
open1 = true;
}
}
}
}
// Until bossDead is true, the second door shows no prompt and ignores input.
if(bossDead == true)
{
if(off2 == true)
particle2.Stop(true);
else
{
if(open2 == true)
{
if(secondDoor.transform.position.y > thresholds)
{
Destroy(secondDoor);
off2 = true;
}
particle2.Play(true);
float raisedSecondY = secondDoor.transform.position.y + (Time.deltaTime * speed);
var secondPos = secondDoor.transform.position;
secondPos.y = raisedSecondY;
secondDoor.transform.position = secondPos;
}
else
{
particle2.Stop(true);
dist2 = Vector3.Distance(secondDoor.transform.position, ply.transform.position);
if(dist2 < close)
{
Player.str = "Press 'E' to open and collect your reward!";
Player.eTimer = 1.9f;
if(Input.GetButtonDown("Player Use"))
{
if(check2 == true)
{
NewFxScript.doorPlay = true;
check2 = false;
}
open2 = true;
}
}
}
}
}
}
}
