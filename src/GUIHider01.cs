/*
 * Switches the on-screen UI each frame from the shared GUIHider preference. A value of 0 shows the
 * play canvas and minimap, and 2 shows the pause canvas. A value of 1 shows the end canvas, with
 * the completed or failed panel picked by the static LevelConditionScreen (1 completed, 0 failed).
 * On entering state 1 it takes control away from every Player-tagged car and, after three seconds,
 * loads the rgameover scene. Other scripts drive it by writing these values.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GUIHider01 : MonoBehaviour {

	int GUIHiderCatcher;
	public GameObject Canvas01;
	public GameObject Canvas02;
	public GameObject Canvas03;
	public GameObject miniMap;
	public GameObject LevelCompleted;
	public GameObject LevelFailed;
	public GameObject LoadingBar;
	GameObject[] objects;
	bool gameOverLoading;
	public Camera mainCamera;
	/// <summary>
	/// Static, so it keeps its value across scene loads. The timer writes 0 on timeout and the
	/// finish trigger writes 1.
	/// </summary>
	public static int LevelConditionScreen = 0;

	// Use this for initialization
	void Start () {
		PlayerPrefs.SetInt("GUIHider",0);
		GUIHiderCatcher = PlayerPrefs.GetInt ("GUIHider");
		objects = GameObject.FindGameObjectsWithTag("Player");
	}
	
	// Update is called once per frame
	void Update () {

		GUIHiderCatcher = PlayerPrefs.GetInt ("GUIHider");
		// For LevelComplete Position Management
		if (GUIHiderCatcher == 1 && LevelConditionScreen == 1){
			Canvas01.SetActive(false);
			Canvas02.SetActive(true);
			Canvas03.SetActive(false);
			miniMap.SetActive(false);
			LevelCompleted.SetActive(true);
			LevelFailed.SetActive(false);
			// The flag set inside GameOverScreenLoad stops later frames in state 1 from starting
			// the coroutine again.
			if (!gameOverLoading) StartCoroutine (GameOverScreenLoad());
		}

		// For LevelFailed Position Management
		if (GUIHiderCatcher == 1 && LevelConditionScreen == 0) {
			Canvas01.SetActive(false);
			Canvas02.SetActive(true);
			Canvas03.SetActive(false);
			miniMap.SetActive(false);
			LevelCompleted.SetActive(false);
			LevelFailed.SetActive(true);
			if (!gameOverLoading) StartCoroutine (GameOverScreenLoad());
		}

		// For Pause Menu Position Management
		if (GUIHiderCatcher == 2){
			Canvas01.SetActive(false);
			Canvas02.SetActive(false);
			Canvas03.SetActive(true);
			miniMap.SetActive(false);
			LevelCompleted.SetActive(false);
			LevelFailed.SetActive(false);
		}

		// For Level Play UI Position Management
		if (GUIHiderCatcher == 0){
			Canvas01.SetActive(true);
			Canvas02.SetActive(false);
			Canvas03.SetActive(false);
			miniMap.SetActive(true);
			LevelCompleted.SetActive(false);
			LevelFailed.SetActive(false);
		}

	}
	IEnumerator GameOverScreenLoad () {
	gameOverLoading = true;
	 // Uses the list captured in Start. Each entry needs an RCCCarControllerV2 component, or the
	 // access throws.
	 foreach (GameObject controller in  objects) {
		controller.GetComponent<RCCCarControllerV2>().canControl = false;
       }
    yield return new WaitForSeconds(3);
	SceneManager.LoadSceneAsync("rgameover");
	
	}
}
