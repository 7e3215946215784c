/*
 * Runs a timed credits reveal: the title appears after 1 second, the credits after 3 seconds in
 * total, and only then is the Back button drawn, which stores carselect under LevelNameToLoad and
 * opens the loadinglevel scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class CreditScript : MonoBehaviour {

	public GUISkin skin;
	public GUIContent Back;
	public GameObject GameName;
	public GameObject Credit;

	/// <summary>
	/// Stays 0 until TimeCounter finishes, which keeps the Back button hidden.
	/// </summary>
	private int showBack;
	// Use this for initialization
	void Start () {

		GameName.SetActive(false);
		Credit.SetActive(false);

		StartCoroutine(TimeCounter());	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	void OnGUI(){
		
		GUI.skin = skin;
		GUI.skin.button.fontSize = (int)(0.05f * Screen.height);
		GUI.skin.label.fontSize = (int)(0.05f * Screen.height);
		

		Rect rectBack = new Rect (0.01f * Screen.width, 0.84f * Screen.height, 0.17f * Screen.width,  0.14f * Screen.height);
		
		if (showBack == 1) {

			if (GUI.Button (rectBack, Back)) {

			
				PlayerPrefs.SetString("LevelNameToLoad", "carselect");
				Application.LoadLevelAsync ("loadinglevel");
			
			}
		}
	}


	IEnumerator TimeCounter()
	{
		yield return new WaitForSeconds (1);
		GameName.SetActive (true);

		yield return new WaitForSeconds (2);
		Credit.SetActive (true);

		showBack = 1;

	}


}
