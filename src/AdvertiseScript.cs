/*
 * Public handlers that open store pages for other games, or go back to car selection by way of a
 * loading scene.
 */
using UnityEngine;

public class AdvertiseScript : MonoBehaviour {
	
	void Start () {
	}
	
	void Update () {
	}
	
	public void Archery(){
		Application.OpenURL ("market://details?id=com.example.archerygame");
	}
	
	public void Crazy(){
		Application.OpenURL ("market://details?id=com.example.rhinogame");
	}
	
	public void TRex(){
		Application.OpenURL ("market://details?id=com.example.dinogame");
	}
	
	public void Bamboo(){
		Application.OpenURL ("market://details?id=com.example.climbergame");
	}
	
	public void YooBro(){
		Application.OpenURL ("market://details?id=com.example.runnergame");
	}
	
	public void BackButton(){
		// Only loadinglevel is loaded here; carselect is only saved under this key.
		PlayerPrefs.SetString ("LevelNameToLoad", "carselect");
		Application.LoadLevelAsync ("loadinglevel");
	}
		
}
