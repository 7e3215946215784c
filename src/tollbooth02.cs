/*
 * Counts laps at a trigger. Start resets lapCompletedStatus to 0, and OnTriggerEnter adds one to
 * FinishedLap for a collider named Car01 or car02 to car11, but only while lapCompletedStatus is
 * 1. Reaching exactly one finished lap sets GUIHider01.LevelConditionScreen to 1, hides the HUD
 * through the GUIHider pref and adds 300 to LevelBonus. Any other count starts updateCarPosition,
 * which sets RCCCarCamera.cubeno to 6 after one second. State lives in PlayerPrefs shared with the
 * race timer and HUD.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class tollbooth02 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Until something sets lapCompletedStatus to 1, every crossing of this trigger is ignored.
		PlayerPrefs.SetInt ("lapCompletedStatus", 0);
	}
	
	// Update is called once per frame
	void Update () {
	


	}

	/// <summary>
	/// Each branch compares the collider's GameObject name exactly, so casing matters: the first
	/// car must be named Car01, while the rest use a lowercase c.
	/// </summary>
	void OnTriggerEnter(Collider hitInfo){


		// Both the name and the lapCompletedStatus gate must hold; a matching car crossing while
		// the gate is 0 changes nothing.
		if (hitInfo.name == "Car01" && PlayerPrefs.GetInt ("lapCompletedStatus") == 1) {




			// Read-modify-write on the pref: starting from the FinishedLap value of 0 that
			// SoulScript02 writes in Start, the first counted crossing stores 1.
			PlayerPrefs.SetInt ("FinishedLap", PlayerPrefs.GetInt ("FinishedLap") + 1);

			print (PlayerPrefs.GetInt("FinishedLap"));


			// Re-reads the value just written; only the crossing that brings the count to exactly
			// 1 opens the condition screen, and a count of 2 or more goes to the else branch.
			if (PlayerPrefs.GetInt("FinishedLap") == 1) {
				print ("Lap Completed!");
				GUIHider01.LevelConditionScreen = 1;
				PlayerPrefs.SetInt ("GUIHider",1);
				// Adds to whatever LevelBonus already holds, so 0 becomes 300 and 300 would become
				// 600.
				PlayerPrefs.SetFloat ("LevelBonus",(PlayerPrefs.GetFloat ("LevelBonus"))+300);
			}

			else {
				// Each later counted crossing starts its own delayed camera update, so several
				// crossings within one second queue several coroutines.
				StartCoroutine (updateCarPosition ());

			}

		}

		// The branches for car02 to car11 repeat the Car01 steps unchanged, so a change to the
		// counting or the reward must be made in every branch.
		if (hitInfo.name == "car02" && PlayerPrefs.GetInt ("lapCompletedStatus") == 1) {
			PlayerPrefs.SetInt ("FinishedLap", PlayerPrefs.GetInt ("FinishedLap") + 1);

			print (PlayerPrefs.GetInt("FinishedLap"));


			if (PlayerPrefs.GetInt("FinishedLap") == 1) {
				print ("Lap Completed!");
				GUIHider01.LevelConditionScreen = 1;
				PlayerPrefs.SetInt ("GUIHider",1);
				PlayerPrefs.SetFloat ("LevelBonus",(PlayerPrefs.GetFloat ("LevelBonus"))+300);
			}
			else {
				StartCoroutine (updateCarPosition ());
			}
		}

		if (hitInfo.name == "car03" && PlayerPrefs.GetInt ("lapCompletedStatus") == 1) {
			

			PlayerPrefs.SetInt ("FinishedLap", PlayerPrefs.GetInt ("FinishedLap") + 1);

			print (PlayerPrefs.GetInt("FinishedLap"));


			if (PlayerPrefs.GetInt("FinishedLap") == 1) {
				print ("Lap Completed!");
				GUIHider01.LevelConditionScreen = 1;
				PlayerPrefs.SetInt ("GUIHider",1);
				PlayerPrefs.SetFloat ("LevelBonus",(PlayerPrefs.GetFloat ("LevelBonus"))+300);
			}
			else {
				StartCoroutine (updateCarPosition ());
			}

		}

		if (hitInfo.name == "car04" && PlayerPrefs.GetInt ("lapCompletedStatus") == 1) {
			

			PlayerPrefs.SetInt ("FinishedLap", PlayerPrefs.GetInt ("FinishedLap") + 1);

			print (PlayerPrefs.GetInt("FinishedLap"));


			if (PlayerPrefs.GetInt("FinishedLap") == 1) {
				print ("Lap Completed!");
				GUIHider01.LevelConditionScreen = 1;
				PlayerPrefs.SetInt ("GUIHider",1);
				PlayerPrefs.SetFloat ("LevelBonus",(PlayerPrefs.GetFloat ("LevelBonus"))+300);
			}
			else {
				StartCoroutine (updateCarPosition ());
			}

		}

		if (hitInfo.name == "car05" && PlayerPrefs.GetInt ("lapCompletedStatus") == 1) {
			

			PlayerPrefs.SetInt ("FinishedLap", PlayerPrefs.GetInt ("FinishedLap") + 1);

			print (PlayerPrefs.GetInt("FinishedLap"));


			if (PlayerPrefs.GetInt("FinishedLap") == 1) {
				print ("Lap Completed!");
				GUIHider01.LevelConditionScreen = 1;
				PlayerPrefs.SetInt ("GUIHider",1);
				PlayerPrefs.SetFloat ("LevelBonus",(PlayerPrefs.GetFloat ("LevelBonus"))+300);
			}
			else {
				StartCoroutine (updateCarPosition ());
			}

		}

		if (hitInfo.name == "car06" && PlayerPrefs.GetInt ("lapCompletedStatus") == 1) {
		

			PlayerPrefs.SetInt ("FinishedLap", PlayerPrefs.GetInt ("FinishedLap") + 1);

			print (PlayerPrefs.GetInt("FinishedLap"));


			if (PlayerPrefs.GetInt("FinishedLap") == 1) {
				print ("Lap Completed!");
				GUIHider01.LevelConditionScreen = 1;
				PlayerPrefs.SetInt ("GUIHider",1);
				PlayerPrefs.SetFloat ("LevelBonus",(PlayerPrefs.GetFloat ("LevelBonus"))+300);
			}
			else {
				StartCoroutine (updateCarPosition ());
			}

		}

		if (hitInfo.name == "car07" && PlayerPrefs.GetInt ("lapCompletedStatus") == 1) {
		
			PlayerPrefs.SetInt ("FinishedLap", PlayerPrefs.GetInt ("FinishedLap") + 1);

			print (PlayerPrefs.GetInt("FinishedLap"));


			if (PlayerPrefs.GetInt("FinishedLap") == 1) {
				print ("Lap Completed!");
				GUIHider01.LevelConditionScreen = 1;
				PlayerPrefs.SetInt ("GUIHider",1);
				PlayerPrefs.SetFloat ("LevelBonus",(PlayerPrefs.GetFloat ("LevelBonus"))+300);
			}
			else {
				StartCoroutine (updateCarPosition ());
			}

		}

		if (hitInfo.name == "car08" && PlayerPrefs.GetInt ("lapCompletedStatus") == 1) {
	
			PlayerPrefs.SetInt ("FinishedLap", PlayerPrefs.GetInt ("FinishedLap") + 1);

			print (PlayerPrefs.GetInt("FinishedLap"));


			if (PlayerPrefs.GetInt("FinishedLap") == 1) {
				print ("Lap Completed!");
				GUIHider01.LevelConditionScreen = 1;
				PlayerPrefs.SetInt ("GUIHider",1);
				PlayerPrefs.SetFloat ("LevelBonus",(PlayerPrefs.GetFloat ("LevelBonus"))+300);
			}
			else {
				StartCoroutine (updateCarPosition ());
			}


		}

		if (hitInfo.name == "car09" && PlayerPrefs.GetInt ("lapCompletedStatus") == 1) {
	
			PlayerPrefs.SetInt ("FinishedLap", PlayerPrefs.GetInt ("FinishedLap") + 1);

			print (PlayerPrefs.GetInt("FinishedLap"));


			if (PlayerPrefs.GetInt("FinishedLap") == 1) {
				print ("Lap Completed!");
				GUIHider01.LevelConditionScreen = 1;
				PlayerPrefs.SetInt ("GUIHider",1);
				PlayerPrefs.SetFloat ("LevelBonus",(PlayerPrefs.GetFloat ("LevelBonus"))+300);
			}
			else {
				StartCoroutine (updateCarPosition ());
			}

		}

		if (hitInfo.name == "car10" && PlayerPrefs.GetInt ("lapCompletedStatus") == 1) {

			PlayerPrefs.SetInt ("FinishedLap", PlayerPrefs.GetInt ("FinishedLap") + 1);

			print (PlayerPrefs.GetInt("FinishedLap"));


			if (PlayerPrefs.GetInt("FinishedLap") == 1) {
				print ("Lap Completed!");
				GUIHider01.LevelConditionScreen = 1;
				PlayerPrefs.SetInt ("GUIHider",1);
				PlayerPrefs.SetFloat ("LevelBonus",(PlayerPrefs.GetFloat ("LevelBonus"))+300);
			}
			else {
				StartCoroutine (updateCarPosition ());
			}


		}

		// Last of the eleven name checks; a collider with any other name, including other objects
		// on the track, falls through all branches untouched.
		if (hitInfo.name == "car11" && PlayerPrefs.GetInt ("lapCompletedStatus") == 1) {


			PlayerPrefs.SetInt ("FinishedLap", PlayerPrefs.GetInt ("FinishedLap") + 1);

			print (PlayerPrefs.GetInt("FinishedLap"));


			if (PlayerPrefs.GetInt("FinishedLap") == 1) {
				print ("Lap Completed!");
				GUIHider01.LevelConditionScreen = 1;
				PlayerPrefs.SetInt ("GUIHider",1);
				PlayerPrefs.SetFloat ("LevelBonus",(PlayerPrefs.GetFloat ("LevelBonus"))+300);
			}
			else {
				StartCoroutine (updateCarPosition ());

			}

		}

	}


	/// <summary>
	/// Waits one second of scaled game time, then writes 6 to the camera's static cubeno field and
	/// does nothing else.
	/// </summary>
	IEnumerator updateCarPosition(){

		yield return new WaitForSeconds(1.0f);
		RCCCarCamera.cubeno = 6;

	}
}
