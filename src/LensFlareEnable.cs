/*
 * Logs a message when a collider named "car01HeadLights" enters this trigger.
 */
using UnityEngine;


public class LensFlareEnable : MonoBehaviour
{


	void Start () 
	{
	
	}
	
	void Update ()
	{
		
	}


	void OnTriggerEnter(Collider hitInfo)
	{
		if (hitInfo.name == "car01HeadLights" )
		{
			print("Collided");
		}
	}
}
