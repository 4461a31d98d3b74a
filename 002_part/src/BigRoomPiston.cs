/*
 * At the end of the first frame, finds the nearest object tagged room or specialRoom and, if it
 * lies within 0.66 units, destroys it, or for a filler piston defers the decision one more frame.
 * By then the three pistons in other have run their own search, so if any of the four found a
 * special room the bigRoom is destroyed, and only a piston that found one spawns filler18 in its
 * place; otherwise the nearby room is destroyed as usual.
 */
using UnityEngine;
using System.Collections;
using System.Linq;

public class BigRoomPiston : MonoBehaviour {

	public GameObject thisG;
	public GameObject[] enemies;
	public GameObject closestEnemy;
	public float dister = 1000;
	public float dist;
	public float destroyer = .25f;
	public float timer;
	public bool filla;
	public GameObject bigRoom;
	public GameObject filler18;
	public GameObject[] other;
	
	public float specTime;
	private bool chick;
	public bool specRm;
	
	public void Awake(){
		specTime = 0.29f;
		chick = true;
		specRm = false;
	}

    public void Start () {
    	StartCoroutine(bigPistons());
    }
    
    public bool getSpecRm(){
    	return specRm;
    }
    
    public IEnumerator bigPistons(){
   
		 yield return new WaitForEndOfFrame();

		 thisG = gameObject;
		 
		 enemies = GameObject.FindGameObjectsWithTag("room");
		 
		 enemies = enemies.Concat(GameObject.FindGameObjectsWithTag("specialRoom")).ToArray();
		 
		 if(enemies.Length > 0){
		 
			// dister is refreshed each iteration, so closestEnemy ends as the nearest; on ties the
			// earlier element stays.
			closestEnemy = enemies[0];
			
			dister = Vector3.Distance(thisG.transform.position, closestEnemy.transform.position);
			
			for(int i = 0; i < enemies.Length; i++){
			
				float additionalDist = Vector3.Distance(thisG.transform.position, enemies[i].transform.position);
				
				if(additionalDist < dister) closestEnemy = enemies[i];
				
				dister = Vector3.Distance(thisG.transform.position, closestEnemy.transform.position);
			}
		
			dist = Vector3.Distance(thisG.transform.position, closestEnemy.transform.position);
		
		}
		
		dist = Vector3.Distance(thisG.transform.position, closestEnemy.transform.position);

		if(dist < .66f){
			if(closestEnemy.tag == "specialRoom"){
				specRm = true;
			}
		}
		
		if(filla == true) StartCoroutine(destroyFiller(closestEnemy, dist));
			
		else{
			if(dist < .66f) Destroy(closestEnemy);
		}
		
    }
    
    public IEnumerator destroyFiller(GameObject obj, float dist2){
    	// This extra wait lets the other pistons' coroutines set specRm before getSpecRm is read.
    	yield return new WaitForEndOfFrame();
    	// other needs at least three entries, each with a BigRoomPiston.
    	BigRoomPiston pist1 = (BigRoomPiston)other[0].GetComponent(typeof(BigRoomPiston));
    	BigRoomPiston pist2 = (BigRoomPiston)other[1].GetComponent(typeof(BigRoomPiston));
    	BigRoomPiston pist3 = (BigRoomPiston)other[2].GetComponent(typeof(BigRoomPiston));
    	if(pist1.getSpecRm() == true || pist2.getSpecRm() == true || pist3.getSpecRm() == true || specRm == true){
    	
    		if(specRm == true) Instantiate(filler18, bigRoom.transform.position, bigRoom.transform.rotation);
    	
    		Destroy(bigRoom);
    	}
    	else{
    		if(dist2 < .66f) Destroy(obj);
    	}
    }
    
    public void Update () {

    }
    
    public void OnCollisionEnter(Collision hit){

    }
    
}
