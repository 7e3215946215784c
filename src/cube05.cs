/*
 * Marks the fifth checkpoint. A trigger entry by a collider named Car01 or car02 to car11 sets
 * RCCCarCamera.cubeno and CheckPost to 5 and also sets lapCompletedStatus to 1. The tollbooth
 * trigger checks that last value before it counts a lap as finished and ends the level.
 */
using UnityEngine;

public class cube05 : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Nothing here checks that checkpoints 1 to 4 were passed first, so entering this trigger
	/// alone is enough to enable the finish. Names are compared exactly, and other colliders are
	/// ignored.
	/// </summary>
	void OnTriggerEnter(Collider hitInfo){
		if (hitInfo.name == "Car01") {
			print ("Cube 05");
			RCCCarCamera.cubeno=5;
			PlayerPrefs.SetInt("lapCompletedStatus",1);
			PlayerPrefs.SetInt("CheckPost",5);
		}
		if (hitInfo.name == "car02") {
			print ("Cube 05");
			RCCCarCamera.cubeno=5;
			PlayerPrefs.SetInt("lapCompletedStatus",1);
			PlayerPrefs.SetInt("CheckPost",5);
		}
		if (hitInfo.name == "car03") {
			print ("Cube 05");
			RCCCarCamera.cubeno=5;
			PlayerPrefs.SetInt("lapCompletedStatus",1);
			PlayerPrefs.SetInt("CheckPost",5);
		}
		if (hitInfo.name == "car04") {
			print ("Cube 05");
			RCCCarCamera.cubeno=5;
			PlayerPrefs.SetInt("lapCompletedStatus",1);
			PlayerPrefs.SetInt("CheckPost",5);
		}
		if (hitInfo.name == "car05") {
			print ("Cube 05");
			RCCCarCamera.cubeno=5;
			PlayerPrefs.SetInt("lapCompletedStatus",1);
			PlayerPrefs.SetInt("CheckPost",5);
		}
		if (hitInfo.name == "car06") {
			print ("Cube 05");
			RCCCarCamera.cubeno=5;
			PlayerPrefs.SetInt("lapCompletedStatus",1);
			PlayerPrefs.SetInt("CheckPost",5);
		}
		if (hitInfo.name == "car07") {
			print ("Cube 05");
			RCCCarCamera.cubeno=5;
			PlayerPrefs.SetInt("lapCompletedStatus",1);
			PlayerPrefs.SetInt("CheckPost",5);
		}
		if (hitInfo.name == "car08") {
			print ("Cube 05");
			RCCCarCamera.cubeno=5;
			PlayerPrefs.SetInt("lapCompletedStatus",1);
			PlayerPrefs.SetInt("CheckPost",5);
		}
		if (hitInfo.name == "car09") {
			print ("Cube 05");
			RCCCarCamera.cubeno=5;
			PlayerPrefs.SetInt("lapCompletedStatus",1);
			PlayerPrefs.SetInt("CheckPost",5);
		}
		if (hitInfo.name == "car10") {
			print ("Cube 05");
			RCCCarCamera.cubeno=5;
			PlayerPrefs.SetInt("lapCompletedStatus",1);
			PlayerPrefs.SetInt("CheckPost",5);
		}
		if (hitInfo.name == "car11") {
			print ("Cube 05");
			RCCCarCamera.cubeno=5;
			PlayerPrefs.SetInt("lapCompletedStatus",1);
			PlayerPrefs.SetInt("CheckPost",5);
		}
	}
}
