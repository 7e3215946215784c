/*
 * Shows an arrow animation object for five seconds whenever one of eleven named cars collides with
 * this object. Each matching collision sets the shared static collision_with_plane flag to 1,
 * activates arrowAnimation and starts a coroutine that hides it again after five seconds. Update
 * hides the arrow on any frame where the flag is 0, so other code can suppress the arrow by
 * writing 0 to that static.
 */
using UnityEngine;
using System.Collections;

public class PlaneScript : MonoBehaviour {

    /// <summary>
    /// Static, so every PlaneScript instance and any other script share one value; it starts at 1.
    /// </summary>
    public static int collision_with_plane = 1;
    public GameObject arrowAnimation;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if (collision_with_plane == 0)
        {
            arrowAnimation.SetActive(false);
        }

	}
    void OnCollisionEnter(Collision col)
    {
        // Names are compared exactly, case included, so "Car01" and "car02" through "car11" must
        // match the scene objects' names exactly as written.
        if (col.gameObject.name == "Car01")
        {
            PlaneScript.collision_with_plane = 1;
            print("Collided");   
            arrowAnimation.SetActive(true);
            // Each hit starts its own timer, so when hits overlap, the first timer to finish hides
            // the arrow, which can be less than five seconds after the latest hit.
            StartCoroutine(DelayForReset());

        }
        if (col.gameObject.name == "car02")
        {
            PlaneScript.collision_with_plane = 1;
            print("Collided");            
            arrowAnimation.SetActive(true);
            StartCoroutine(DelayForReset());
        }
        if (col.gameObject.name == "car03")
        {
            PlaneScript.collision_with_plane = 1;
            print("Collided");
            arrowAnimation.SetActive(true);
            StartCoroutine(DelayForReset());
        }
        if (col.gameObject.name == "car04")
        {
            PlaneScript.collision_with_plane = 1;
            print("Collided");
            arrowAnimation.SetActive(true);
            StartCoroutine(DelayForReset());
        }
        if (col.gameObject.name == "car05")
        {
            PlaneScript.collision_with_plane = 1;
            print("Collided");
            arrowAnimation.SetActive(true);
            StartCoroutine(DelayForReset());
        }
        if (col.gameObject.name == "car06")
        {
            PlaneScript.collision_with_plane = 1;
            print("Collided");
            arrowAnimation.SetActive(true);
            StartCoroutine(DelayForReset());
        }
        if (col.gameObject.name == "car07")
        {
            PlaneScript.collision_with_plane = 1;
            print("Collided");
            arrowAnimation.SetActive(true);
            StartCoroutine(DelayForReset());
        }
        if (col.gameObject.name == "car08")
        {
            PlaneScript.collision_with_plane = 1;
            print("Collided");
            arrowAnimation.SetActive(true);
            StartCoroutine(DelayForReset());
        }
        if (col.gameObject.name == "car09")
        {
            PlaneScript.collision_with_plane = 1;
            print("Collided");
            arrowAnimation.SetActive(true);
            StartCoroutine(DelayForReset());
        }
        if (col.gameObject.name == "car10")
        {
            PlaneScript.collision_with_plane = 1;
            print("Collided");
            arrowAnimation.SetActive(true);
            StartCoroutine(DelayForReset());
        }
        if (col.gameObject.name == "car11")
        {
            PlaneScript.collision_with_plane = 1;
            print("Collided");
            arrowAnimation.SetActive(true);
            StartCoroutine(DelayForReset());
        }
    }

    /// <summary>
    /// Runs on this MonoBehaviour, so it stops if the object is deactivated or destroyed before the
    /// five seconds are up, and the arrow then stays as it was.
    /// </summary>
    IEnumerator DelayForReset()
    {
        yield return new WaitForSeconds(5);
        arrowAnimation.SetActive(false);
    }
}
