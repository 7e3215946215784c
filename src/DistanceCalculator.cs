using UnityEngine;

public class DistanceCalculator : MonoBehaviour
{

	private float distanceTravelled;
	private Vector3 lastPosition;

	// Use this for initialization
	void Start ()
	{
		lastPosition = transform.position;
	}

	// Update is called once per frame
	void Update ()
	{
		// Adds up the movement of each frame, so the total is the path length and not the
		// straight-line distance from the start.
		distanceTravelled += Vector3.Distance (transform.position, lastPosition);
		lastPosition = transform.position;
		PlayerPrefs.SetFloat ("DistanceTravlled", distanceTravelled);
	}
}
