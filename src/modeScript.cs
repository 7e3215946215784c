/*
 * Main mode menu. Awake mutes this object's AudioSource according to the GameSoundOff pref. OnGUI
 * draws four buttons that each set mode prefs and load a scene, mostly through loadinglevel with
 * the target stored under LevelNameToLoad.
 */
using UnityEngine;

public class modeScript : MonoBehaviour {

	public GUISkin skin;
	public GUIContent career;
	public GUIContent quickRace;
	public GUIContent multiPlayer;
	public GUIContent Back;
	private AudioSource audio;
	void Awake() {



		audio = GetComponent<AudioSource> ();

		// Only 1 mutes and only 0 unmutes; any other stored value leaves the AudioSource's mute
		// setting as it was.
		if (PlayerPrefs.GetInt ("GameSoundOff") == 1) {
			audio.mute = true;
		}
		
		if (PlayerPrefs.GetInt ("GameSoundOff") == 0) {
			audio.mute = false;
		}



	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnGUI() {
		
		GUI.skin = skin;
		GUI.skin.button.fontSize = (int)(0.05f * Screen.height);
		GUI.skin.label.fontSize = (int)(0.025f * Screen.height);
		
		Rect rectButton1 = new Rect (0.53f * Screen.width, 0.15f* Screen.height, 0.4f * Screen.width,  0.35f* Screen.height);
		Rect rectButton2 = new Rect (0.1f * Screen.width, 0.15f* Screen.height, 0.4f * Screen.width,  0.35f* Screen.height);
		Rect rectButton3 = new Rect (0.32f * Screen.width, 0.53f * Screen.height, 0.4f * Screen.width,  0.35f * Screen.height);
		Rect rectBack = new Rect (0.01f * Screen.width, 0.84f * Screen.height, 0.17f * Screen.width,  0.14f * Screen.height);


		// Career sits on the right and quick race on the left; career records ModeLevel 1 and
		// heads to levelselect.
		if (GUI.Button (rectButton1, career)) {

			PlayerPrefs.SetInt ("ModeLevel", 1);
			PlayerPrefs.SetInt ("InfinitGameOver", 0);
			PlayerPrefs.SetString("LevelNameToLoad", "levelselect");
			Application.LoadLevelAsync ("loadinglevel");

		
		}

		if (GUI.Button (rectButton2, quickRace)) {

			PlayerPrefs.SetInt ("ModeLevel", 2);
			// Quick race records ModeLevel 2 and clears GUIHider to 0 before levelinfinit is
			// loaded.
			PlayerPrefs.SetInt ("GUIHider", 0);
			PlayerPrefs.SetInt ("InfinitGameOver", 0);

			PlayerPrefs.SetString("LevelNameToLoad", "levelinfinit");
			Application.LoadLevelAsync ("loadinglevel");


		}

		if (GUI.Button (rectButton3, multiPlayer)) {

			print ("Multi Mode");

			// Loads comingsoon directly, without the loadinglevel step and without writing any
			// prefs.
			Application.LoadLevelAsync ("comingsoon");


		}

		if (GUI.Button (rectBack, Back)) {

		
			PlayerPrefs.SetString("LevelNameToLoad", "carselect");
			Application.LoadLevelAsync ("loadinglevel");

		}

	}
}
