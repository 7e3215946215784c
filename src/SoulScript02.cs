/*
 * Runs a five-minute countdown for a one-lap race. Start resets the lap and hider prefs and lets
 * every Player-tagged car drive. FixedUpdate lowers the timer, and OnGUI writes the remaining time
 * to prefs and draws laps and time until GUIHider becomes 1.
 */
using UnityEngine;

public class SoulScript02 : MonoBehaviour {
	public GUISkin skin;
	GameObject[] objects;
	private float timeLeft = 300f;

	// Use this for initialization
	void Start () {
		PlayerPrefs.SetInt ("TotalLap", 1);
		PlayerPrefs.SetInt ("FinishedLap", 0);
		PlayerPrefs.SetInt ("GUIHider", 0);



		objects = GameObject.FindGameObjectsWithTag ("Player");
		foreach (GameObject go in objects) {
			go.GetComponent<RCCCarControllerV2> ().canControl = true;
		}

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void FixedUpdate() {
		
		// Inside FixedUpdate, Time.deltaTime returns the fixed step, so the timer follows game
		// time.
		timeLeft -= Time.deltaTime;

	}

	void OnGUI (){

		GUI.skin = skin;
		GUI.skin.button.fontSize = (int)(0.05f * Screen.height);
		GUI.skin.label.fontSize = (int)(0.04f * Screen.height);

		// For example, 125.7 seconds gives minutes 2 and seconds floor(5.7) = 5, shown as 2:05.
		int minutes = Mathf.FloorToInt(timeLeft / 60F);
		int seconds = Mathf.FloorToInt(timeLeft - minutes * 60);
		string niceTimeLeft = string.Format("{0:0}:{1:00}", minutes, seconds);

		// On expiry, GUIHider is set to 1 before the check below, so the labels stop drawing in
		// this same call; TimeLeft and LevelBonus are stored as 0.
		if (timeLeft <= 0) {
			GUIHider01.LevelConditionScreen = 0;
			PlayerPrefs.SetInt ("GUIHider",1);
			PlayerPrefs.SetFloat ("TimeLeft",0);
			PlayerPrefs.SetFloat ("LevelBonus",0);
		} else {
			PlayerPrefs.SetFloat ("TimeLeft",timeLeft);
		}






		Rect rectLabel01 = new Rect (0.82f * Screen.width, 0.02f * Screen.height, 0.2f * Screen.width, 0.13f * Screen.height);
		Rect rectLabel02 = new Rect (0.77f * Screen.width, 0.11f * Screen.height, 0.2f * Screen.width, 0.13f * Screen.height);
		Rect rectLabel03 = new Rect (0.92f * Screen.width, 0.11f * Screen.height, 0.2f * Screen.width, 0.13f * Screen.height);


		if (PlayerPrefs.GetInt ("GUIHider") == 0) {
			GUI.Label (rectLabel01, "Laps : " + PlayerPrefs.GetInt ("FinishedLap").ToString () + "/" + PlayerPrefs.GetInt ("TotalLap").ToString ());
			GUI.Label (rectLabel02, "Times Left: ");
			GUI.Label (rectLabel03, niceTimeLeft);

		}
    }
}
