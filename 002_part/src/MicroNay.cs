/*
 * Each frame, points the navigation agent at the player's position.
 */
using UnityEngine;

public class MicroNay : MonoBehaviour {
	 public NavMeshAgent nav;
     public Transform player;
	 
	 void Start () {
		 
	 }
	 
	 void Update () {
		 nav.destination = player.position;
	 }
	 }
