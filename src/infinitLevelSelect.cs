/*
 * Draws back, day and night buttons sized to the screen. Each click stores the next scene name in
 * "LevelNameToLoad" and loads the loading scene, and the day and night buttons also store 1 or 2
 * in "NightorDay".
 */
using UnityEngine;

public class infinitLevelSelect : MonoBehaviour {
	public GUISkin skin;
	public GUIContent day;
	public GUIContent night;
	public GUIContent back;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnGUI() { 
		GUI.skin = skin;
		// Font sizes scale with screen height: at 1080 pixels, buttons get size 54 and labels size
		// 27.
		GUI.skin.button.fontSize = (int)(0.05f*Screen.height);
		GUI.skin.label.fontSize = (int)(0.025f*Screen.height);
		Rect backButton = new Rect(0.01f * Screen.width, 0.84f * Screen.height, 0.17f * Screen.width, 0.14f * Screen.height);
		Rect dayButton = new Rect(0.25f * Screen.width, 0.1f * Screen.height, (0.4f * Screen.width), 0.3f * Screen.height); 
		// The day and night buttons share width from 0.4 to 0.65 of the screen but do not overlap
		// vertically: day covers 0.1 to 0.4 of the height and night covers 0.46 to 0.76.
		Rect nightButton = new Rect(0.4f * Screen.width, 0.46f * Screen.height, (0.4f * Screen.width), 0.3f * Screen.height); 

		// GUI.Button returns true only on the OnGUI pass that handles the click, so each click
		// loads one scene.
		if (GUI.Button (backButton, back)) {
			PlayerPrefs.SetString ("LevelNameToLoad", "modeselect");
			Application.LoadLevelAsync ("loadinglevel");
		}
		if (GUI.Button (dayButton, day)) {
			PlayerPrefs.SetInt ("NightorDay", 1);
			PlayerPrefs.SetString ("LevelNameToLoad", "infinit");
			Application.LoadLevelAsync ("loadinglevel");
			print ("Day");
		}
		if (GUI.Button (nightButton, night)) {
			PlayerPrefs.SetInt ("NightorDay", 2);
			PlayerPrefs.SetString ("LevelNameToLoad", "infinitNight");
			Application.LoadLevelAsync ("loadinglevel");
			print ("Night");
		}
	}
}
