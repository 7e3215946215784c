/*
 * Marks the third checkpoint. When a collider named Car01 or car02 to car11 enters the trigger, it
 * logs the hit and sets the static RCCCarCamera.cubeno and the CheckPost preference to 3.
 */
using UnityEngine;


public class cube03 : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Compares the entering collider's object name exactly and case-sensitively, ignoring every
	/// other name. The two values are simply overwritten, so the last checkpoint touched wins
	/// regardless of earlier ones.
	/// </summary>
	void OnTriggerEnter(Collider hitInfo){
		if (hitInfo.name == "Car01") {
			print ("Cube 03");
			RCCCarCamera.cubeno=3;
			PlayerPrefs.SetInt("CheckPost",3);
		}
		if (hitInfo.name == "car02") {
			print ("Cube 03");
			RCCCarCamera.cubeno=3;
			PlayerPrefs.SetInt("CheckPost",3);
		}
		if (hitInfo.name == "car03") {
			print ("Cube 03");
			RCCCarCamera.cubeno=3;
			PlayerPrefs.SetInt("CheckPost",3);
		}
		if (hitInfo.name == "car04") {
			print ("Cube 03");
			RCCCarCamera.cubeno=3;
			PlayerPrefs.SetInt("CheckPost",3);
		}
		if (hitInfo.name == "car05") {
			print ("Cube 03");
			RCCCarCamera.cubeno=3;
			PlayerPrefs.SetInt("CheckPost",3);
		}
		if (hitInfo.name == "car06") {
			print ("Cube 03");
			RCCCarCamera.cubeno=3;
			PlayerPrefs.SetInt("CheckPost",3);
		}
		if (hitInfo.name == "car07") {
			print ("Cube 03");
			RCCCarCamera.cubeno=3;
			PlayerPrefs.SetInt("CheckPost",3);
		}
		if (hitInfo.name == "car08") {
			print ("Cube 03");
			RCCCarCamera.cubeno=3;
			PlayerPrefs.SetInt("CheckPost",3);
		}
		if (hitInfo.name == "car09") {
			print ("Cube 03");
			RCCCarCamera.cubeno=3;
			PlayerPrefs.SetInt("CheckPost",3);
		}
		if (hitInfo.name == "car10") {
			print ("Cube 03");
			RCCCarCamera.cubeno=3;
			PlayerPrefs.SetInt("CheckPost",3);
		}
		if (hitInfo.name == "car11") {
			print ("Cube 03");
			RCCCarCamera.cubeno=3;
			PlayerPrefs.SetInt("CheckPost",3);
		}
	}
}
