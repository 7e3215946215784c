/*
 * Pointer handler that synchronously loads the "level13" scene as soon as the pointer goes down;
 * releasing the pointer does nothing.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class MenuButton01 : MonoBehaviour, IPointerDownHandler,IEventSystemHandler,IPointerUpHandler {

	public float input;
	private bool pressing;   
	public float sensitivity = 3;

	public void OnPointerDown(PointerEventData eventData)
		{
		Application.LoadLevel("level13");
        }
		
	public void OnPointerUp(PointerEventData eventData)
		{
		}
	

	// Update is called once per frame
	void Update () {

        }
}
