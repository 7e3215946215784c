/*
 * Runs a six-minute race countdown and shows it as m:ss in the corner while the GUIHider
 * preference is 0. Start hands control to every Player-tagged car. Once the time reaches zero it
 * marks the level failed and switches the UI to state 1, which GUIHider01 turns into the failed
 * screen.
 */
using UnityEngine;

public class SoulScript01 : MonoBehaviour {

	private float	 timeLeft = 360f;
	public GUISkin	 skin;
	GameObject[] objects;
	// Use this for initialization
	void Start () {
		PlayerPrefs.SetInt("GUIHider",0);

		objects = GameObject.FindGameObjectsWithTag("Player");
			foreach (GameObject controller in  objects) {
				controller.GetComponent<RCCCarControllerV2>().canControl = true;
		
        }
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void FixedUpdate()
    {
        // Inside FixedUpdate, Time.deltaTime returns the fixed step, so the timer drops by that
        // step on each physics tick.
        timeLeft -= Time.deltaTime;
    }
	void OnGUI()
    {
        GUI.skin = skin;
        GUI.skin.button.fontSize = (int)(0.05f * Screen.height);
        GUI.skin.label.fontSize = (int)(0.04f * Screen.height);
		
		int minutes = Mathf.FloorToInt(timeLeft / 60F);
		// For 125.7 seconds left, minutes is 2 and seconds is 5, giving 2:05.
		int seconds = Mathf.FloorToInt(timeLeft - minutes * 60);
		string niceTime = string.Format("{0:0}:{1:00}", minutes, seconds);
		if(timeLeft <= 0){
			GUIHider01.LevelConditionScreen = 0;
			PlayerPrefs.SetInt("GUIHider",1);
			PlayerPrefs.SetFloat("TimeLeft",0);
			PlayerPrefs.SetFloat("LevelBonus",0);
		}
		else{
			PlayerPrefs.SetFloat("TimeLeft",timeLeft);
		}
		
		
		Rect Lapsno = new Rect(0.82f * Screen.width, 0.02f * Screen.height, 0.2f * Screen.width, 0.13f * Screen.height);
		Rect timehandler = new Rect(0.77f * Screen.width, 0.11f * Screen.height, 0.2f * Screen.width, 0.13f * Screen.height);
		Rect timeLeftS = new Rect(0.92f * Screen.width, 0.11f * Screen.height, 0.2f * Screen.width, 0.13f * Screen.height);
		
		
        if(PlayerPrefs.GetInt("GUIHider")==0){
			GUI.Label(Lapsno, "Laps : 0/1");
			GUI.Label(timehandler, "Times Left: ");
			GUI.Label(timeLeftS, niceTime);
		}
		
    }
}
