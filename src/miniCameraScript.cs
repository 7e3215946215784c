using UnityEngine;

public class miniCameraScript : MonoBehaviour {
	public  Transform car01, car02,car03, car04, car05, car06, car07, car08, car09, car10, car11;
	private Transform target;//assets target as the objects to be chased after and co-relate with car selection 
	private int vehicle;
	// Use this for initialization
	void Start () {
		// 0–10 selects car01–car11; an unset key reads 0, so car01 is followed.
		vehicle = PlayerPrefs.GetInt ("Saved Car");
		if (vehicle == 0) {
			target = car01;
		}
		if (vehicle == 1) {
			target = car02;
		}
		if (vehicle == 2) {
			target = car03;
		}
		if (vehicle == 3) {
			target = car04;
		}
		if (vehicle == 4) {
			target = car05;
		}
		if (vehicle == 5) {
			target = car06;
		}
		if (vehicle == 6) {
			target = car07;
		}
		if (vehicle == 7) {
			target = car08;
		}
		if (vehicle == 8) {
			target = car09;
		}
		if (vehicle == 9) {
			target = car10;
		}
		if (vehicle == 10) {
			target = car11;
		}

	}
	
	// Update is called once per frame
	void Update () {
	}
	/// <summary>
	/// Runs after the cars have moved this frame, so the minimap shows their current position.
	/// </summary>
	void LateUpdate() {
		// Keeps its own height and pitch/roll and copies only x, z and yaw, so the map turns with
		// the car.
		transform.position = new Vector3 (target.position.x, transform.position.y, target.position.z);
		transform.eulerAngles =  new Vector3 (transform.eulerAngles.x,target.eulerAngles.y, transform.eulerAngles.z);
	}

}
