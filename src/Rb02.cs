/*
 * Closes the rating window: while the pointer is held, each frame hides canvas03 and stores 0 in
 * "RatingWindow".
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Rb02 : MonoBehaviour, IPointerDownHandler,IPointerUpHandler{
	public float input;
	public GameObject canvas03;
	public float sensitivity = 3f;
	bool pressing = false;

	public void OnPointerDown ( PointerEventData eventData) {
		pressing = true;
	}
	public void OnPointerUp ( PointerEventData eventData) {
		pressing = false;
	}
	void Update(){
		if (pressing) {
			canvas03.SetActive (false);
			PlayerPrefs.SetInt ("RatingWindow", 0);
		}
	}
}
