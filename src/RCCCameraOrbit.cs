/*
 * Orbits the camera around target using mouse movement in each LateUpdate, keeping a fixed
 * distance and clamping the pitch.
 */
using UnityEngine;

public class RCCCameraOrbit : MonoBehaviour {

	public Transform target;
	private float x = 0;
	private float y = 0;
	public float distance = 10;
	public float xSpeed = 250;
	public float ySpeed = 120;
	public float yMinLimit = -20;
	public float yMaxLimit = 80;

	void  Start (){
		
		Vector3 angles = transform.eulerAngles;
		x = angles.y;
		y = angles.x;

		// Make the rigid body not change rotation
		if (GetComponent<Rigidbody> ())
			GetComponent<Rigidbody>().freezeRotation = true;

	}

	void  LateUpdate (){

		if (target) {

			// The 0.02 factor scales the change per frame: a Mouse X of 1 with xSpeed 250 adds 5
			// degrees of yaw.
			x += Input.GetAxis ("Mouse X") * xSpeed * 0.02f;
			y -= Input.GetAxis ("Mouse Y") * ySpeed * 0.02f;
			y = ClampAngle (y, yMinLimit, yMaxLimit);
			
			Quaternion rotation = Quaternion.Euler (y, x, 0);
			// Rotating (0, 0, -distance) places the camera distance units back along its own view
			// direction from the target, so it always faces the target.
			Vector3 position = rotation * new Vector3 (0.0f, 0.0f, -distance) + target.position;
			
			transform.rotation = rotation;
			transform.position = position;

		}
	}

	static float ClampAngle ( float angle ,   float min ,   float max  ){

		// Only one wrap is applied before the pitch is clamped; for example -370 becomes -10,
		// which already lies inside -20..80.
		if (angle < -360)
			angle += 360;
		if (angle > 360)
			angle -= 360;
		return Mathf.Clamp (angle, min, max);
	}
}
