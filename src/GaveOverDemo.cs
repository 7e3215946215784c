/*
 * Shows two buttons only once more than three seconds have passed since the scene loaded; Play
 * again loads "level13", and the rate button only logs.
 */
using UnityEngine;

public class GaveOverDemo : MonoBehaviour
{
	public GUISkin skin;

	public GUIContent Play_again;
	public GUIContent Rate_button;


	private float loadButtons;


	void Start()
	{
	
	}

	void Update()
	{
		
	}

	void OnGUI()
	{
		GUI.skin = skin;
		GUI.skin.button.fontSize = (int)(0.05f * Screen.height);
		GUI.skin.label.fontSize = (int)(0.025f * Screen.height);

		
		// Time.timeSinceLevelLoad is reread on every GUI pass, so the buttons appear by themselves
		// once the three seconds are up.
		loadButtons = Time.timeSinceLevelLoad;
		
		if(loadButtons>3)
		{

        Rect startWindow = new Rect(0.65f*Screen.width, 0.50f*Screen.height, 0.30f*Screen.width, 0.15f*Screen.height);
		if (GUI.Button(startWindow,Play_again))
		{
			Application.LoadLevel("level13");

		}
			Rect settingsWindow = new Rect(0.75f*Screen.width, 0.7f*Screen.height, 0.15f*Screen.width, 0.1f*Screen.height);
			if (GUI.Button(settingsWindow, Rate_button))
			{
				print ("Rate button pressed!");
				
			}
		}
		
	}


	
}
