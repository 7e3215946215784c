/*
 * Acts as the finish line by counting opponent cars op1 to op3 as they enter the trigger. When a
 * player car named Car01 or car02 to car05 enters after lapCompletedStatus has been set to 1, it
 * stores how many opponents arrived first as PlayerPosition. It then ends the level as completed.
 * Setting GUIHider to 1 with LevelConditionScreen at 1 makes GUIHider01 show the completed panel
 * and load the game-over scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class tollbooth : MonoBehaviour {
	/// <summary>
	/// Count of opponent trigger entries so far. Each entry adds one, including repeat entries by
	/// the same opponent.
	/// </summary>
	private int playerpos;
	// Use this for initialization
	void Start () {
		PlayerPrefs.SetInt("lapCompletedStatus",0);
		PlayerPrefs.SetInt("PlayerPosition",0);

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider hitInfo){
		if (hitInfo.name == "Car01") {
			if (PlayerPrefs.GetInt ("lapCompletedStatus") == 1) {
				// If op2 and op1 entered before the player, playerpos is 2 and that value is
				// stored.
				PlayerPrefs.SetInt("PlayerPosition",playerpos);
				print ("Lap Completed!");
				StartCoroutine(updateCarPosition());
				GUIHider01.LevelConditionScreen=1;
				PlayerPrefs.SetInt("GUIHider",1);
			}
		}
		if (hitInfo.name == "car02") {
			if (PlayerPrefs.GetInt ("lapCompletedStatus") == 1) {
				PlayerPrefs.SetInt("PlayerPosition",playerpos);
				print ("Lap Completed!");
				StartCoroutine(updateCarPosition());
				GUIHider01.LevelConditionScreen=1;
				PlayerPrefs.SetInt("GUIHider",1);
			}
		}
		if (hitInfo.name == "car03") {
			if (PlayerPrefs.GetInt ("lapCompletedStatus") == 1) {
				PlayerPrefs.SetInt("PlayerPosition",playerpos);
				print ("Lap Completed!");
				StartCoroutine(updateCarPosition());
				GUIHider01.LevelConditionScreen=1;
				PlayerPrefs.SetInt("GUIHider",1);
			}
		}
		if (hitInfo.name == "car04") {
			if (PlayerPrefs.GetInt ("lapCompletedStatus") == 1) {
				PlayerPrefs.SetInt("PlayerPosition",playerpos);
				print ("Lap Completed!");
				StartCoroutine(updateCarPosition());
				GUIHider01.LevelConditionScreen=1;
				PlayerPrefs.SetInt("GUIHider",1);
			}
		}
		if (hitInfo.name == "car05") {
			if (PlayerPrefs.GetInt ("lapCompletedStatus") == 1) {
				PlayerPrefs.SetInt("PlayerPosition",playerpos);
				print ("Lap Completed!");
				StartCoroutine(updateCarPosition());
				GUIHider01.LevelConditionScreen=1;
				PlayerPrefs.SetInt("GUIHider",1);
			}
		}
		if (hitInfo.name == "op1") {
			print ("Car 1 arrived!");
			playerpos++;
		}
		if (hitInfo.name == "op2") {
			print ("Car 2 arrived!");
			playerpos++;
		}
		if (hitInfo.name == "op3") {
			print ("Car 3 arrived!");
			playerpos++;
		}
	
	}
	/// <summary>
	/// After one second, sets RCCCarCamera.cubeno to 6, the value following the five checkpoint
	/// triggers.
	/// </summary>
	IEnumerator updateCarPosition(){
		yield return new WaitForSeconds (1);
		RCCCarCamera.cubeno=6;
	}
	void Position(){
		if (PlayerPrefs.GetInt ("op1") == 1) {
			print ("Car 1 arrived!");
		}
		if (PlayerPrefs.GetInt ("op2") == 1) {
			print ("Car 2 arrived!");
		}
		if (PlayerPrefs.GetInt ("op3") == 1) {
			print ("Car 3 arrived!");
		}
	}
	void gameOverloading(){

	}
}
