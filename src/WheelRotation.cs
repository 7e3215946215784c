using UnityEngine;

public class WheelRotation : MonoBehaviour
{
	float xSpeed=1f;
	// Use this for initialization
	void Start ()
	{
	
	}
	// Update is called once per frame
	void Update ()
	{
		// Turns 8 degrees about X on every frame, so the spin rate depends on the frame rate.
		transform.Rotate(xSpeed*8,0.0f,0.0f);		
	}
}
