/*
 * Settings screen drawn with immediate-mode GUI that reads and writes five PlayerPrefs keys:
 * TiltOn, QualityS, SoundEffectOff, EngineSoundOff and GameSoundOff. Start turns each stored int
 * into the label text shown between its pair of arrow buttons. OnGUI writes new values back as
 * soon as a button is pressed, so there is no separate save step. The quality field holds the
 * current level, and the arrow buttons step it between 0 and 2 before qualitySettings stores it
 * and applies the matching Unity quality level.
 */
using UnityEngine;

public class SettingsScript : MonoBehaviour {

	public GUISkin skin;
	public GUIContent Back;
	public GUIContent cDown;
	public GUIContent cUP;
	public GUIContent qDown;
	public GUIContent qUP;
	public GUIContent efDown;
	public GUIContent efUP;
	public GUIContent eDown;
	public GUIContent eUP;
	public GUIContent gDown;
	public GUIContent gUP;
	/// <summary>
	/// Mirrors QualityS, where 0 is HIGH, 1 is MEDIUM and 2 is LOW; it stays 0 unless Start reads 1
	/// or 2.
	/// </summary>
	private int quality;
	private string ControlName = "UI BUTTONS";
	private string QualityName = "HIGH";
	private string EffectName = "ON";
	private string EngineSoundName = "ON";
	private string GameSoundName = "ON";
	// Use this for initialization
	void Start () {
		// GetInt returns 0 for a missing key, so a fresh install shows UI BUTTONS, HIGH and all
		// sounds ON; a stored value other than those tested leaves the field's initial text.
		if (PlayerPrefs.GetInt ("TiltOn") == 1) {
			ControlName = "TILT";
		} else if (PlayerPrefs.GetInt ("TiltOn") == 0) {
			ControlName = "UI BUTTONS";
		}
		print ("Tilt : "+PlayerPrefs.GetInt ("TiltOn"));

		// Start only sets the label and the quality field here; it does not apply a quality level
		// itself.
		if (PlayerPrefs.GetInt ("QualityS") == 0) {
			QualityName = "HIGH";
		} else if (PlayerPrefs.GetInt ("QualityS") == 1) {
			QualityName = "MEDIUM";
			quality = 1;
		} else if (PlayerPrefs.GetInt ("QualityS") == 2) {
			QualityName = "LOW";
			quality = 2;
		}
		print ("Quality : "+PlayerPrefs.GetInt ("QualityS"));

		if (PlayerPrefs.GetInt ("SoundEffectOff") == 0) {
			EffectName = "ON";
		} else if (PlayerPrefs.GetInt ("SoundEffectOff") == 1) {
			EffectName = "OFF";
		}
		print ("Sound : "+PlayerPrefs.GetInt ("SoundEffectOff"));

		if (PlayerPrefs.GetInt ("EngineSoundOff") == 0) {
			EngineSoundName = "ON";
		} else if (PlayerPrefs.GetInt ("EngineSoundOff") == 1) {
			EngineSoundName = "OFF";
		}
		print ("Engine Sound : "+PlayerPrefs.GetInt ("EngineSoundOff"));

		if (PlayerPrefs.GetInt ("GameSoundOff") == 0) {
			GameSoundName = "ON";
		} else if (PlayerPrefs.GetInt ("GameSoundOff") == 1) {
			GameSoundName = "OFF";
		}
		print ("Game Sound : "+PlayerPrefs.GetInt ("GameSoundOff"));
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnGUI () { 
		GUI.skin = skin;
		GUI.skin.button.fontSize = (int)(0.05f * Screen.height);
		GUI.skin.label.fontSize = (int)(0.05f * Screen.height);
		
		Rect btnBack = new Rect(0.01f * Screen.width, 0.84f * Screen.height, 0.17f * Screen.width, 0.14f * Screen.height);
		// The rows sit 12% of screen height apart, with label tops at 0.12, 0.24, 0.36, 0.48 and
		// 0.60; each down button sits left of its label and each up button right of it.
		Rect btnLabel1 = new Rect(0.45f * Screen.width, 0.12f * Screen.height, 0.3f * Screen.width, 0.12f * Screen.height);
		Rect btn1 = new Rect(0.4f * Screen.width, 0.13f * Screen.height, 0.08f * Screen.width, 0.1f * Screen.height);
		Rect btn1b = new Rect(0.75f * Screen.width, 0.13f * Screen.height, 0.08f * Screen.width, 0.1f * Screen.height);
		
			GUI.Label(btnLabel1,ControlName);
		// Both arrows call the same toggle, because there are only two control modes.
		if (GUI.Button(btn1, cDown)) {
				controllSettings();
		}
		if (GUI.Button(btn1b, cUP)) {
				controllSettings();
		}
		
		Rect btnLabel2 = new Rect(0.45f * Screen.width, 0.24f * Screen.height, 0.3f * Screen.width, 0.12f * Screen.height);
		Rect btn2 = new Rect(0.4f * Screen.width, 0.25f * Screen.height, 0.08f * Screen.width, 0.1f * Screen.height);
		Rect btn2b = new Rect(0.75f * Screen.width, 0.25f * Screen.height, 0.08f * Screen.width, 0.1f * Screen.height);
		
		GUI.Label (btnLabel2, QualityName);
		if (GUI.Button(btn2, qDown)) {
			// These bounds keep quality within 0..2; pressing down at 0 or up at 2 does nothing,
			// and nothing is saved.
			if(quality > 0){
				quality--;
				qualitySettings();
				print(quality);
			}
		}
		if (GUI.Button(btn2b, qUP)) {
			if(quality < 2){
				quality++;
				qualitySettings();
				print(quality);
			}
		}
		
		Rect btnLabel3 = new Rect(0.45f * Screen.width, 0.36f * Screen.height, 0.3f * Screen.width, 0.12f * Screen.height);
		Rect btn3 = new Rect(0.4f * Screen.width, 0.37f * Screen.height, 0.08f * Screen.width, 0.1f * Screen.height);
		Rect btn3b = new Rect(0.75f * Screen.width, 0.37f * Screen.height, 0.08f * Screen.width, 0.1f * Screen.height);
		
		GUI.Label (btnLabel3, EffectName);
		// In all three sound rows the down arrow always sets ON (0) and the up arrow always sets
		// OFF (1), rather than stepping through values.
		if (GUI.Button(btn3, efDown)) {
			PlayerPrefs.SetInt ("SoundEffectOff", 0);
			EffectName = "ON";
			print(PlayerPrefs.GetInt ("SoundEffectOff"));
		}
		if (GUI.Button(btn3b, efUP)) {
			PlayerPrefs.SetInt ("SoundEffectOff", 1);
			EffectName = "OFF";
			print(PlayerPrefs.GetInt ("SoundEffectOff"));
		}
		
		
		Rect btnLabel4 = new Rect(0.45f * Screen.width, 0.48f * Screen.height, 0.3f * Screen.width, 0.12f * Screen.height);
		Rect btn4 = new Rect(0.4f * Screen.width, 0.49f * Screen.height, 0.08f * Screen.width, 0.1f * Screen.height);
		Rect btn4b = new Rect(0.75f * Screen.width, 0.49f * Screen.height, 0.08f * Screen.width, 0.1f * Screen.height);
		
		GUI.Label (btnLabel4, EngineSoundName);
		if (GUI.Button(btn4, eDown)) {
			PlayerPrefs.SetInt ("EngineSoundOff", 0);
			EngineSoundName = "ON";
			print(PlayerPrefs.GetInt ("EngineSoundOff"));
		}
		if (GUI.Button(btn4b, eUP)) {
			PlayerPrefs.SetInt ("EngineSoundOff", 1);
			EngineSoundName = "OFF";
			print(PlayerPrefs.GetInt ("EngineSoundOff"));
		}
		
		
		Rect btnLabel5 = new Rect(0.45f * Screen.width, 0.6f * Screen.height, 0.3f * Screen.width, 0.12f * Screen.height);
		Rect btn5 = new Rect(0.4f * Screen.width, 0.61f * Screen.height, 0.08f * Screen.width, 0.1f * Screen.height);
		Rect btn5b = new Rect(0.75f * Screen.width, 0.61f * Screen.height, 0.08f * Screen.width, 0.1f * Screen.height);
		
		GUI.Label (btnLabel5, GameSoundName);
		if (GUI.Button(btn5, gDown)) {
			PlayerPrefs.SetInt ("GameSoundOff", 0);
			GameSoundName = "ON";
			print(PlayerPrefs.GetInt ("GameSoundOff"));
		}
		if (GUI.Button(btn5b, gUP)) {
			PlayerPrefs.SetInt ("GameSoundOff", 1);
			GameSoundName = "OFF";
			print(PlayerPrefs.GetInt ("GameSoundOff"));
		}
		
		
		
		
		if (GUI.Button(btnBack, Back)) {
			PlayerPrefs.SetString("LevelNameToLoad", "carselect");	
			Application.LoadLevelAsync("loadinglevel");
		}
		
	} //End OnGUI

	/// <summary>
	/// Flips TiltOn between 0 and 1 based on the stored value, not on the label, and updates
	/// ControlName to match; any other stored value is left unchanged.
	/// </summary>
	void controllSettings(){

		if (PlayerPrefs.GetInt ("TiltOn") == 1) {
			PlayerPrefs.SetInt ("TiltOn", 0);
			ControlName = "UI BUTTONS";
		} else if (PlayerPrefs.GetInt ("TiltOn") == 0) {
			PlayerPrefs.SetInt ("TiltOn", 1);
			ControlName = "TILT";
		}
		print (PlayerPrefs.GetInt ("TiltOn"));
	}

	/// <summary>
	/// Runs after quality has changed; it saves the value and sets QualitySettings.currentLevel, so
	/// for example quality 1 stores 1, shows MEDIUM and applies Beautiful.
	/// </summary>
	void qualitySettings(){

		if (quality == 0) {
			PlayerPrefs.SetInt ("QualityS", 0);
			QualityName = "HIGH";
			QualitySettings.currentLevel = QualityLevel.Fantastic;
		} else if (quality == 1) {
			PlayerPrefs.SetInt ("QualityS", 1);
			QualityName = "MEDIUM";
			QualitySettings.currentLevel = QualityLevel.Beautiful;
		} else if (quality == 2) {
			PlayerPrefs.SetInt ("QualityS", 2);
			QualityName = "LOW";
			QualitySettings.currentLevel = QualityLevel.Fast;
		}

	}
}
