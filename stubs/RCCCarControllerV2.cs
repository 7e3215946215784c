// Stand-in for RCCCarControllerV2, the car controller of a bought car-physics asset that is not part
// of this project. No car physics runs here: it holds what the game's scripts set and reports the
// speed of the car's Rigidbody.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
	public bool canControl = true;
	public float motorInput;

	/// <summary>Speed in km/h, from the car's Rigidbody velocity.</summary>
	public float speed
	{
		get { return GetComponent<Rigidbody>().velocity.magnitude * 3.6f; }
	}
}
