using UnityEngine;
using UnityEngine.EventSystems;

public class Rb01 : MonoBehaviour, IPointerDownHandler,IPointerUpHandler{
	public float input;
	public float sensitivity = 3f;
	bool pressing = false;

	public void OnPointerDown ( PointerEventData eventData) {
		pressing = true;
	}
	public void OnPointerUp ( PointerEventData eventData) {
		pressing = false;
	}
	/// <summary>
	/// The store page opens once per press, on the first frame the pointer is held.
	/// </summary>
	void Update(){
		if (pressing) {
			Application.OpenURL ("market://details?id=com.example.racingguide"); 
			pressing = false;
		}
	}
}
