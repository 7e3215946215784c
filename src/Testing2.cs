/*
 * Fills the 80 waypoint slots with objects named "R1_0" to "R1_79", in Awake and again on every
 * LateUpdate.
 */
using UnityEngine;

public class Testing2 : MonoBehaviour {
	public Transform[] waypoints = new Transform[80];

	void Awake(){
		FindWayPoints();
	}
	void FindWayPoints(){
		for (int i = 0; i<80; i++) {

			waypoints [i] = GameObject.Find ("R1_" + i).transform;

		}
	}
	void LateUpdate(){
		FindWayPoints();
	}
}
