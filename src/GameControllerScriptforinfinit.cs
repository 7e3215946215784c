/*
 * Runs an endless-mode round. Awake zeroes the round's PlayerPrefs keys and shows the first
 * canvas, Start gives control to every object tagged Player, and Update polls "InfinitGameOver".
 * Once that key is 1, the game-over coroutine takes control away, swaps the canvases, waits three
 * seconds and loads the loading scene with "gameover" as the next level.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
public class GameControllerScriptforinfinit : MonoBehaviour {
	public GameObject Canvas01;
	public GameObject Canvas02;
	/// <summary>
	/// Stays 0 until the game-over coroutine starts and is then set to 1, so Update launches the
	/// coroutine only once.
	/// </summary>
	int  condition;
	GameObject [] objects;
	void Awake(){
		PlayerPrefs.SetFloat ("DistanceTravlled", 0);
		PlayerPrefs.SetInt ("InfinitCarCounter", 0);
		PlayerPrefs.SetInt ("InfinitScore", 0);
		PlayerPrefs.SetInt ("InfinitGameOver",0);
		condition = 0;
		Canvas01.SetActive (true);
		Canvas02.SetActive (false);
	}
	void Start () {
		objects = GameObject.FindGameObjectsWithTag ("Player");
		foreach(GameObject controller in objects ) {
			controller.GetComponent<RCCCarControllerV2>().canControl = true;

		}
		PlayerPrefs.SetInt ("GUIHider", 0);
	}
	

	void Update () {
		if (PlayerPrefs.GetInt ("InfinitGameOver") == 1 && condition == 0) {
			StartCoroutine (LoadGameOverLevel());	
			condition = 1;
		}


	}
	IEnumerator LoadGameOverLevel(){
		foreach(GameObject controller in objects ) {
			controller.GetComponent<RCCCarControllerV2>().canControl = false;
		}
		PlayerPrefs.SetInt ("GUIHider", 1);
		Canvas01.SetActive (false);
		Canvas02.SetActive (true);
		yield return new WaitForSeconds(3f);
		PlayerPrefs.SetInt ("ShowBanner", 1);
		PlayerPrefs.SetString ("LevelNameToLoad", "gameover");
		Application.LoadLevelAsync ("loadinglevel");
	}
}
