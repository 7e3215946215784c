/*
 * Ends the endless round when a car named Car01 or car02 to car11 enters this trigger, by setting
 * "InfinitGameOver" to 1. GameControllerScriptforinfinit polls that key in Update to start its
 * game-over sequence.
 */
using UnityEngine;

public class infinitPlane : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
	}

	// Update is called once per frame
	void Update ()
	{
	}

	void OnTriggerEnter (Collider hitInfo)
	{


		// Names are matched exactly, including case, and any other collider is ignored. A second
		// entry just writes 1 again.
		if (hitInfo.name == "Car01") {
		print ( "collodedSDFDSDS");
			PlayerPrefs.SetInt ("InfinitGameOver", 1);
		}
		if (hitInfo.name == "car02") {
			PlayerPrefs.SetInt ("InfinitGameOver", 1);
		}
		if (hitInfo.name == "car03") {
			PlayerPrefs.SetInt ("InfinitGameOver", 1);
		}
		if (hitInfo.name == "car04") {
			PlayerPrefs.SetInt ("InfinitGameOver", 1);
		}
		if (hitInfo.name == "car05") {
			PlayerPrefs.SetInt ("InfinitGameOver", 1);
		}
		if (hitInfo.name == "car06") {
			PlayerPrefs.SetInt ("InfinitGameOver", 1);
		}
		if (hitInfo.name == "car07") {
			PlayerPrefs.SetInt ("InfinitGameOver", 1);
		}
		if (hitInfo.name == "car08") {
			PlayerPrefs.SetInt ("InfinitGameOver", 1);
		}
		if (hitInfo.name == "car09") {

			PlayerPrefs.SetInt ("InfinitGameOver", 1);
		}
		if (hitInfo.name == "car10") {
			PlayerPrefs.SetInt ("InfinitGameOver", 1);
		}
		if (hitInfo.name == "car11") {
			PlayerPrefs.SetInt ("InfinitGameOver", 1);
		}
	}
}
