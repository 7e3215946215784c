/*
 * Shows the career intro for the saved level and offers two buttons. OK, Start maps the Saved
 * Level pref to a level scene name, and Back goes to levelselect; both store their target in
 * LevelNameToLoad and then open the loadinglevel scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class carreerToLevel : MonoBehaviour {

	public GameObject msg01;
	public GameObject msg02;
	public GUISkin skin;
	public GUIContent okStart;
	public GUIContent back;
	private int GUIHide;

	// Use this for initialization
	void Start () {
	
		// A missing key reads as 0, so a fresh save shows msg01; values other than 0 and 1 show
		// neither message.
		if (PlayerPrefs.GetInt ("Saved Level") == 0) {
		
			msg01.SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Saved Level") == 1) {

			msg02.SetActive (true);
		}

	}

	// Update is called once per frame
	void Update () {
	
	}

	void OnGUI() {

		GUI.skin = skin;
		GUI.skin.button.fontSize = (int)(0.045f * Screen.height);
		GUI.skin.label.fontSize = (int)(0.03f * Screen.height);
		
		Rect rectOkStart = new Rect (0.65f * Screen.width, 0.65f * Screen.height, 0.16f * Screen.width,  0.1f * Screen.height);
		Rect rectLevelBack = new Rect (0.30f * Screen.width, 0.65f * Screen.height, 0.16f * Screen.width,  0.1f * Screen.height);

		// Setting GUIHide to 1 on either click removes both buttons, so a second click cannot
		// start another load.
		if (GUIHide == 0) {
			if (GUI.Button (rectOkStart, "OK, Start")) {
				GUIHide = 1;
				LevelLoad ();
			}

			if (GUI.Button (rectLevelBack, "Back")) {
				GUIHide = 1;
				PlayerPrefs.SetString ("LevelNameToLoad", "levelselect");
				Application.LoadLevelAsync ("loadinglevel");
			}
		}
	}

	IEnumerator StartLevel(string levelName) {


		AsyncOperation async = SceneManager.LoadSceneAsync(levelName);
		yield return async;
		Debug.Log(levelName);


	}


	void LevelLoad(){

		string levelToLoad = string.Empty;

		// Maps 0 to 3 onto level01 to level04, so for example 2 gives level03; any other value
		// leaves the initial string.Empty in place.
		if (PlayerPrefs.GetInt ("Saved Level") == 0) {
			levelToLoad = "level01";
		
		} if (PlayerPrefs.GetInt ("Saved Level") == 1) {
			levelToLoad = "level02";
			
		} if (PlayerPrefs.GetInt ("Saved Level") == 2) {
			levelToLoad = "level03";
			
		} if (PlayerPrefs.GetInt ("Saved Level") == 3) {
			levelToLoad = "level04";
			
		}
	
		PlayerPrefs.SetString("LevelNameToLoad", levelToLoad);
		Application.LoadLevelAsync ("loadinglevel");

	}
}
