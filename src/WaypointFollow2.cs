/*
 * Moves this object around the waypoint array in a loop. Each LateUpdate steps toward the current
 * waypoint at speed units per second and turns toward it, then moves on to the next waypoint once
 * within 1 unit, returning to 0 after the last. Awake adds 20 or 40 to speed when "Rlevel" is 2 or
 * 3.
 */
using UnityEngine;

public class WaypointFollow2 : MonoBehaviour {
	public Transform[] waypoint = new Transform[45];
	int cwaypoint;
	public int startNode ;
	int endNode = 69;
	public float speed = 1f;
	int addition=0;
	public float rotateSpeed=1f;

	public Quaternion Rot;
	void Awake(){
		if (PlayerPrefs.GetInt ("Rlevel") == 1) {
			speed = speed;
		} 
		if (PlayerPrefs.GetInt ("Rlevel") == 2) {
			speed = speed + 20;
		} 
		if (PlayerPrefs.GetInt ("Rlevel") == 3) {
			speed = speed + 40;
		} 
	}
	void start () {
	}
	void FindWayPoints(){
		for (int i = 0; i<=44; i++) {

			waypoint [i] = GameObject.Find ("No " + i).transform;

		}
	}
	void LateUpdate(){
		if (cwaypoint<waypoint.Length) {
			Vector3 target = waypoint[cwaypoint].position;
			Vector3 moveDirection = target - transform.position;
			if(moveDirection.magnitude < 1)
			{
				// The frame that reaches a waypoint does not move the object; movement toward the
				// next one starts in the following frame.
				cwaypoint++;
			}
			else
			{
				Vector3 velocity = target - transform.position;
				velocity.Normalize();
				float translation = speed * Time.deltaTime;
				transform.position += velocity * translation;
				Rot = Quaternion.LookRotation(target - transform.position, Vector3.up);
				transform.rotation = Quaternion.Slerp (transform.rotation,Rot,Time.deltaTime*rotateSpeed);
			}
		} 
		if (cwaypoint>=waypoint.Length) {
			cwaypoint = 0;
		}
	}
}
