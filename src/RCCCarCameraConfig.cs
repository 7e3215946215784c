/*
 * Copies its distance and height onto the main camera's RCCCarCamera whenever enabled, doing
 * nothing if there is no main camera or no such component.
 */
using UnityEngine;

public class RCCCarCameraConfig : MonoBehaviour {

	public float distance = 10f;
	
	public float height = 5f;

	// Use this for initialization
	void Start () {
	
	}
	
	void OnEnable () {

		Camera mainCamera = Camera.main;
		
		if ( mainCamera == null )
			return;
			
		if ( mainCamera.GetComponent<RCCCarCamera>() ){

			mainCamera.GetComponent<RCCCarCamera>().distance = distance;
			mainCamera.GetComponent<RCCCarCamera>().height = height;
		
		}
	
	}

}
