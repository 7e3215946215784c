/*
 * Marks the first checkpoint. When a collider named Car01 or car02 to car11 enters the trigger, it
 * sets the static RCCCarCamera.cubeno and the CheckPost preference to 1 and logs the hit.
 */
using UnityEngine;

public class cube01 : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// The name tested is that of the entering collider's object, matched exactly and
	/// case-sensitively; any other name does nothing. Later checkpoints overwrite the same two
	/// values, so only the latest one entered is kept.
	/// </summary>
	void OnTriggerEnter(Collider hitInfo){
		if (hitInfo.name == "Car01") {
			print ("Cube 01");
			RCCCarCamera.cubeno=1;
			PlayerPrefs.SetInt("CheckPost",1);
		}
		if (hitInfo.name == "car02") {
			print ("Cube 01");
			RCCCarCamera.cubeno=1;
			PlayerPrefs.SetInt("CheckPost",1);
		}
		if (hitInfo.name == "car03") {
			print ("Cube 01");
			RCCCarCamera.cubeno=1;
			PlayerPrefs.SetInt("CheckPost",1);
		}
		if (hitInfo.name == "car04") {
			print ("Cube 01");
			RCCCarCamera.cubeno=1;
			PlayerPrefs.SetInt("CheckPost",1);
		}
		if (hitInfo.name == "car05") {
			print ("Cube 01");
			RCCCarCamera.cubeno=1;
			PlayerPrefs.SetInt("CheckPost",1);
		}
		if (hitInfo.name == "car06") {
			print ("Cube 01");
			RCCCarCamera.cubeno=1;
			PlayerPrefs.SetInt("CheckPost",1);
		}
		if (hitInfo.name == "car07") {
			print ("Cube 01");
			RCCCarCamera.cubeno=1;
			PlayerPrefs.SetInt("CheckPost",1);
		}
		if (hitInfo.name == "car08") {
			print ("Cube 01");
			RCCCarCamera.cubeno=1;
			PlayerPrefs.SetInt("CheckPost",1);
		}
		if (hitInfo.name == "car09") {
			print ("Cube 01");
			RCCCarCamera.cubeno=1;
			PlayerPrefs.SetInt("CheckPost",1);
		}
		if (hitInfo.name == "car10") {
			print ("Cube 01");
			RCCCarCamera.cubeno=1;
			PlayerPrefs.SetInt("CheckPost",1);
		}
		if (hitInfo.name == "car11") {
			print ("Cube 01");
			RCCCarCamera.cubeno=1;
			PlayerPrefs.SetInt("CheckPost",1);
		}
	}
}
