/*
 * Runs the level select menu around one index kept in PlayerPrefs under "Saved Level": each arrow
 * press updates it, then LevelChange shows the matching preview photo and infoChanges sets the
 * label text. Start and Back hide the menu, show the loading bar, store a scene name and load the
 * loading scene asynchronously.
 */
using UnityEngine;

public class levelSelect : MonoBehaviour {
	public GameObject photo01, photo02, photo03, photo04;
	public GUISkin skin;
	public GUIContent levelPrev, levelNext;
	private int savedLevel;
	public GUIContent Back, StartRace;
	public GameObject bgHide,canvasHide, buttonsHide, loadingBarWindow, loadingBar;
	int HideUIButtons;
	private string level_info = string.Empty;
	private string mode_info = string.Empty;
	private string lap_info = string.Empty;
	AudioSource audio;
	// Use this for initialization
	void Start () {
		loadingBarWindow.SetActive(false);
		loadingBar.SetActive(false);
		// PlayerPrefs returns 0 for a missing key, so a first visit starts at index 0 and shows
		// level 1.
		savedLevel = PlayerPrefs.GetInt ("Saved Level");
		LevelChange ();
		infoChanges ();
	}
	void Awake() {
		audio = GetComponent<AudioSource> ();
		// Only 0 and 1 set the mute flag; any other stored value leaves the AudioSource as
		// configured, and a missing key counts as 0, so sound is on.
		if (PlayerPrefs.GetInt ("GameSoundOff") == 1) {
			audio.mute = true;
		}
		if (PlayerPrefs.GetInt ("GameSoundOff") == 0) {
			audio.mute = false;
		}
	}
	// Update is called once per frame
	void Update () {
		
	}
	void OnGUI() {		
		GUI.skin = skin;
		// Fonts scale with screen height: at 1080 pixels buttons get 54 and labels 41 (0.038 ×
		// 1080 = 41.04, truncated).
		GUI.skin.button.fontSize = (int)((0.05f) * Screen.height);
		GUI.skin.label.fontSize = (int)((0.038f) * Screen.height);

		Rect prevButton = new Rect (0.0001f * Screen.width, 0.40f*Screen.height, 0.1f*Screen.width , 0.15f*Screen.height);
		Rect nextButton = new Rect (0.9f * Screen.width, 0.40f*Screen.height,0.1f*Screen.width , 0.15f*Screen.height);


		// Set to 1 once Start or Back is pressed, which stops every control here from drawing
		// again, so the load cannot be requested twice.
		if(HideUIButtons==0){

		// The arrows keep the index between 0 and 1: previous shows only above 0, next only below
		// 1.
		if(savedLevel > 0){
			if (GUI.Button (prevButton, levelPrev)) {
				print (savedLevel);
				savedLevel -= 1;
				LevelChange ();
				infoChanges ();
				PlayerPrefs.SetInt ("Saved Level", savedLevel);
				print ("Level :  " + PlayerPrefs.GetInt ("Saved Level"));
			}
		}
		if(savedLevel < 1){


			if (GUI.Button (nextButton, levelNext)) {
					print(savedLevel);
					savedLevel += 1;
					LevelChange ();
					infoChanges ();
					PlayerPrefs.SetInt ("Saved Level", savedLevel);
					print ("Level :  " + PlayerPrefs.GetInt ("Saved Level"));
				}
			}		

		Rect infoLevelName = new Rect (0.27f*Screen.width , 0.77f * Screen.height , 0.2f*Screen.width , 0.13f*Screen.height );
		Rect infoLevelMode = new Rect (0.55f*Screen.width , 0.77f * Screen.height , 0.2f*Screen.width , 0.13f*Screen.height );
		Rect infoLevelLap = new Rect (0.40f*Screen.width , 0.865f * Screen.height , 0.2f*Screen.width , 0.13f*Screen.height );

		GUI.Label (infoLevelName, "Level : " + level_info);
		GUI.Label (infoLevelMode, "Mode : " + mode_info);
		GUI.Label (infoLevelLap, "Laps : " + lap_info);

		Rect BackButton = new Rect (0.01f*Screen.width, 0.84f*Screen.height,0.17f*Screen.width , 0.14f*Screen.height);
		Rect StartButton = new Rect (0.82f*Screen.width, 0.84f*Screen.height,0.17f*Screen.width , 0.14f*Screen.height);

		if (GUI.Button (StartButton, StartRace)) {
				bgHide.SetActive(false);
				canvasHide.SetActive(false);
			buttonsHide.SetActive(false);
				HideUIButtons = 1;
			loadingBarWindow.SetActive(true);
			loadingBar.SetActive(true);
				PlayerPrefs.SetString ("LevelNameToLoad", "carrierIntro");
				Application.LoadLevelAsync ("loadinglevel");
			}
		if (GUI.Button (BackButton, Back)) {
				bgHide.SetActive(false);
				canvasHide.SetActive(false);
			buttonsHide.SetActive(false);
				HideUIButtons = 1;
			loadingBarWindow.SetActive(true);
			loadingBar.SetActive(true);
				PlayerPrefs.SetString ("LevelNameToLoad", "modeSelect");
				Application.LoadLevelAsync ("loadinglevel");		
			}
		}
	}
	/// <summary>
	/// Maps the index to label text, e.g. index 2 gives level "3", mode "Night", laps "2"; values
	/// outside 0–3 leave the previous text, which starts empty.
	/// </summary>
	void infoChanges() {
		if (savedLevel == 0) {
			level_info = "1";
			mode_info = "Day";
			lap_info = "1";
		}
		else if(savedLevel == 1){
			level_info = "2";
			mode_info = "Day";
			lap_info = "2";
		}
		else if(savedLevel == 2){
			level_info = "3";
			mode_info = "Night";
			lap_info = "2";
		}
		else if(savedLevel == 3){
			level_info = "4";
			mode_info = "Night";
			lap_info = "3";
		}
		}
	/// <summary>
	/// Activates exactly one preview photo for indices 0–3; any other index leaves all four as they
	/// are.
	/// </summary>
	void LevelChange() {
		if (savedLevel == 0) {
			photo01.SetActive (true);
			photo02.SetActive (false);
			photo03.SetActive (false);
			photo04.SetActive (false);
		} else if (savedLevel == 1) {
			photo01.SetActive (false);
			photo02.SetActive (true);
			photo03.SetActive (false);
			photo04.SetActive (false);
		} else if (savedLevel == 2) {
			photo01.SetActive (false);
			photo02.SetActive (false);
			photo03.SetActive (true);
			photo04.SetActive (false);
		} else if (savedLevel == 3) {
			photo01.SetActive (false);
			photo02.SetActive (false);
			photo03.SetActive (false);
			photo04.SetActive (true);
		}
	}
}
