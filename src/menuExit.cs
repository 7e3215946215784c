/*
 * Quits the application when a pointer presses this UI element, and calls quit again when the
 * pointer is released.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class menuExit : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
	public float input;
	private bool pressing;
	public float sensitivity = 3.0f;
	void Awake () {
	}
	public void OnPointerDown (PointerEventData eventData) {

		print ("Pressed!");
		Application.Quit ();
	}
	public void OnPointerUp (PointerEventData eventData) {
		Application.Quit ();
	}

	void Update () {

	}
}
