/*
 * Draws one Back button with immediate-mode GUI; pressing it stores "carselect" under
 * LevelNameToLoad and asynchronously loads the "loadinglevel" scene.
 */
using UnityEngine;

public class InstructionScript : MonoBehaviour {

	public GUISkin skin;
	public GUIContent Back;

	// Use this for initialization
	void Start () {

	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnGUI () { 
		GUI.skin = skin;
		// Font sizes are 5% and 7% of screen height, so text scales with resolution; at 1080 px
		// they come out as 54 and 75, because the cast truncates.
		GUI.skin.button.fontSize = (int)(0.05f * Screen.height);
		GUI.skin.label.fontSize = (int)(0.07f * Screen.height);
		
		Rect btnBack = new Rect(0.01f * Screen.width, 0.84f * Screen.height, 0.17f * Screen.width, 0.14f * Screen.height);
		
		if (GUI.Button(btnBack, Back)) {
            
			PlayerPrefs.SetString("LevelNameToLoad", "carselect");	
			Application.LoadLevelAsync("loadinglevel");
		}
		
	} 
}
