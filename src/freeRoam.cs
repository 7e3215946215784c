/*
 * Draws an exit button in the top-left corner that stores "modeselect" under LevelNameToLoad and
 * asynchronously loads the "loadinglevel" scene.
 */
using UnityEngine;

public class freeRoam : MonoBehaviour {

	public GUISkin skin;
	public GUIContent exit_race;




	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnGUI () { 
		GUI.skin = skin;
		GUI.skin.button.fontSize = (int)(0.05f * Screen.height);
		GUI.skin.label.fontSize = (int)(0.025f * Screen.height);
		// The x of -2% of the screen width pushes the button's left edge slightly off screen.
		Rect btnBack = new Rect(-0.02f * Screen.width, 0.01f * Screen.height, 0.15f * Screen.width, 0.1f * Screen.height);

		if (GUI.Button(btnBack, exit_race)) {
			PlayerPrefs.SetString("LevelNameToLoad", "modeselect");	
			Application.LoadLevelAsync("loadinglevel");
		}
		
	} 
}
