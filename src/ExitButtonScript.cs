/*
 * Quits the application on both the press and the release of a pointer on this UI element,
 * whichever of the two arrives first.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class ExitButtonScript : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
	public float input;
	bool pressing = false;
	public float sensitivity = 3.0f;
	
	
	

	void Awake()
	{
		
	}


	public void OnPointerDown (PointerEventData eventData)
		
	{
	        
		Application.Quit();
		
	}

	
	public void OnPointerUp(PointerEventData eventData)
	{
		Application.Quit();
	}

	
	
	void Update()
	{
		
		
		

	}
}
