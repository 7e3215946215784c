/*
 * Shows or hides eleven booster objects every frame according to the static BoosterOnOff flag. The
 * Up and Down arrow keys set that flag here, and BoosterScript also writes it on each frame it
 * drains or refills its bar, so both inputs drive the same effect.
 */
using UnityEngine;

public class Booster : MonoBehaviour {

	public GameObject car01Booster;
	public GameObject car02Booster;
	public GameObject car03Booster;
	public GameObject car04Booster;
	public GameObject car05Booster;
	public GameObject car06Booster;
	public GameObject car07Booster;
	public GameObject car08Booster;
	public GameObject car09Booster;
	public GameObject car10Booster;
	public GameObject car11Booster;
	/// <summary>
	/// Shared flag: 1 shows every booster and 0 hides them all; any other value leaves them as they
	/// are.
	/// </summary>
	public static int BoosterOnOff = 0;
	public static Rigidbody CarRigidbody;



	// Use this for initialization
	void Start() {

	}

	// Update is called once per frame
	void Update() {

		if (Input.GetKeyDown (KeyCode.UpArrow)) {

			BoosterOnOff = 1;
		
		}

		if (Input.GetKeyDown (KeyCode.DownArrow)) {

			BoosterOnOff = 0;

		}

		// Checked every frame rather than only on change, so a value written by another script
		// takes effect on this script's next Update.
		if (BoosterOnOff == 1) {
			car01Booster.SetActive (true);
			car02Booster.SetActive (true);
			car03Booster.SetActive (true);
			car04Booster.SetActive (true);
			car05Booster.SetActive (true);
			car06Booster.SetActive (true);
			car07Booster.SetActive (true);
			car08Booster.SetActive (true);
			car09Booster.SetActive (true);
			car10Booster.SetActive (true);
			car11Booster.SetActive (true);
		} else if (BoosterOnOff == 0) {
			car01Booster.SetActive (false);
			car02Booster.SetActive (false);
			car03Booster.SetActive (false);
			car04Booster.SetActive (false);
			car05Booster.SetActive (false);
			car06Booster.SetActive (false);
			car07Booster.SetActive (false);
			car08Booster.SetActive (false);
			car09Booster.SetActive (false);
			car10Booster.SetActive (false);
			car11Booster.SetActive (false);
		}

	}
}
