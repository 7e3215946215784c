/*
 * Deactivates this object when no camera renders it and reactivates it when one does.
 */
using UnityEngine;

public class InfrontOfCamera : MonoBehaviour {

	public InfrontOfCamera (){
	}

	void OnBecameVisible(){
		gameObject.SetActive (true);
	}
	void OnBecameInvisible (){
		gameObject.SetActive (false);
	}
}
