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
	/// The store page opens on every frame the pointer is held, not once per press.
	/// </summary>
	void Update(){
		if (pressing) {
			Application.OpenURL ("market://details?id=com.example.racingguide"); 
		}
	}
}
