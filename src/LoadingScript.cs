using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Script of the "loadinglevel" scene: it opens the scene that the previous scene stored under
/// LevelNameToLoad.
/// </summary>
public class LoadingScript : MonoBehaviour {

	void Start () {
		SceneManager.LoadSceneAsync (PlayerPrefs.GetString ("LevelNameToLoad"));
	}
}
