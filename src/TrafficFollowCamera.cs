using UnityEngine;

public class TrafficFollowCamera : MonoBehaviour {
	public Transform target;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Follows the target on X only, pins Z to 0 and keeps Y. Only the target's yaw is copied.
		transform.position = new Vector3(target.position.x, transform.position.y,0);
		transform.eulerAngles = new Vector3 (transform.eulerAngles.x,target.eulerAngles.y,transform.eulerAngles.z);
	}
	void LateUpdate () {

	}
}
