/*
 * Keeps this object above the player car on the horizontal plane. Start picks the car's Transform
 * from eleven slots using "Saved Car", and LateUpdate copies its x and z each frame while keeping
 * this object's own height.
 */
using UnityEngine;
public class FollowCar: MonoBehaviour
{
	public Transform car01;
	public Transform car02;
	public Transform car03;
	public Transform car04;
	public Transform car05;
	public Transform car06;
	public Transform car07;
	public Transform car08;
	public Transform car09;
	public Transform car10;
	public Transform car11;
	Transform target;
	int vehicle;
	void Start(){
		vehicle = PlayerPrefs.GetInt ("Saved Car");

		if (vehicle==0) {
			target = car01;
		}
		if (vehicle==1) {
			target = car02;
		}
		if (vehicle==2) {
			target = car03;
		}
		if (vehicle==3) {
			target = car04;
		}
		if (vehicle==4) {
			target = car05;
		}
		if (vehicle==5) {
			target = car06;
		}
		if (vehicle==6) {
			target = car07;
		}
		if (vehicle==7) {	
			target = car08;
		}
		if (vehicle==8) {
			target = car09;
		}
		if (vehicle==9) {
			target = car10;
		}
		if (vehicle==10) {

			target = car11;
		}

		
	}
	void Update(){
		
	}
	void LateUpdate ()
	{
		// LateUpdate runs after every Update in the frame, so any movement made in Update has
		// already been applied here.
		transform.position = new Vector3(target.position.x,transform.position.y,target.position.z);
	}
}
