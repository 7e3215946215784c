/*
 * Turns this object's WaypointFollow2 on only while the player car is closer than 130 units. Awake
 * picks the car's Transform from eleven inspector slots using "Saved Car". Update measures the
 * distance each frame, and LateUpdate enables or disables the follower from it.
 */
using UnityEngine;

public class DistanceFromCar : MonoBehaviour {
	WaypointFollow2 waypointFollow;
	public Transform other;
	public Transform car01;
	public Transform car02;
	public Transform car03;
	public Transform car04;
	public Transform car05;
	public Transform car06;
	public Transform car07;
	public Transform car08;
	public Transform car09;
	public Transform car10;
	public Transform car11;
	/// <summary>
	/// Written in Update and read in LateUpdate, so the switch uses this frame's distance.
	/// </summary>
	float dist;

	void Awake(){
		waypointFollow = GetComponent<WaypointFollow2>();

		if (PlayerPrefs.GetInt ("Saved Car") == 0) {
			other = car01;
		}
		if (PlayerPrefs.GetInt ("Saved Car") == 1) {
			other = car02;
		}
		if (PlayerPrefs.GetInt ("Saved Car") == 2) {
			other = car03;
		}
		if (PlayerPrefs.GetInt ("Saved Car") == 3) {
			other = car04;
		}
		if (PlayerPrefs.GetInt ("Saved Car") == 4) {
			other = car05;
		}
		if (PlayerPrefs.GetInt ("Saved Car") == 5) {
			other = car06;
		}
		if (PlayerPrefs.GetInt ("Saved Car") == 6) {
			other = car07;
		}
		if (PlayerPrefs.GetInt ("Saved Car") == 7) {
			other = car08;
		}
		if (PlayerPrefs.GetInt ("Saved Car") == 8) {
			other = car09;
		}
		if (PlayerPrefs.GetInt ("Saved Car") == 9) {
			other = car10;
		}
		if (PlayerPrefs.GetInt ("Saved Car") == 10) {
			other = car11;
		}
	}
	

	void Start () {

	}
	void Update(){
		 dist = Vector3.Distance(other.position, transform.position);
	}
	void LateUpdate () {
		// For example, a distance of 129.9 enables the follower and exactly 130 disables it.
		if (dist < 130) {
			waypointFollow.enabled = true;
		} else {
			waypointFollow .enabled = false;
		}
	}
}
