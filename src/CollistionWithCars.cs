/*
 * Rewards the player for driving through this trigger fast enough. GetCarName uses the "Saved Car"
 * preference to pick the player car and caches its RCCCarControllerV2. OnTriggerEnter matches the
 * entering collider's name against eleven car names. On a match, if the cached speed is above 90,
 * it places a copy of bonusPrefab here, adds 20 to "InfinitScore" and 1 to "InfinitCarCounter" in
 * PlayerPrefs, and starts StopShowing to remove the copy after a second. The score is kept only in
 * PlayerPrefs, and GameControllerScriptforinfinit zeroes it in its Awake.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
public class CollistionWithCars : MonoBehaviour
{
	int score;
	/// <summary>
	/// GetCarName caches this and every branch of OnTriggerEnter reads it. It is the saved car's
	/// controller, so the speed tested is that car's even when a different listed name entered.
	/// </summary>
	RCCCarControllerV2 carController;
	GameObject car;
	/// <summary>
	/// Each rewarded pass creates one copy at this trigger's position, turned the same way as the
	/// entering car.
	/// </summary>
	public GameObject bonusPrefab;
	// Use this for initialization
	void Start ()
	{
		// The player car is looked up one second after Start, so carController stays null until then.
		StartCoroutine( GetCarName ());
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	/// <summary>
	/// Each name block is a separate if, and the names all differ, so at most one block runs per
	/// entry. The name comparison is exact and case-sensitive.
	/// </summary>
	void OnTriggerEnter (Collider hitInfo) {
		if (hitInfo.name == "Car01" ) {

			// The test is strict: a speed of 91 earns the reward and 90 does not.
			if (carController.speed>90) {
				
				// StopShowing destroys this copy; the prefab stays for the next pass.
				GameObject bonus=Instantiate(bonusPrefab,transform.position,hitInfo.transform.rotation);
				StartCoroutine( StopShowing (bonus));
				// The value is read, increased and written back, so a stored score of 40 becomes
				// 60.
				PlayerPrefs.SetInt ("InfinitScore", PlayerPrefs.GetInt ("InfinitScore") + 20);
				// This counts rewarded passes: one per pass, whatever the score added.
				PlayerPrefs.SetInt ("InfinitCarCounter", PlayerPrefs.GetInt ("InfinitCarCounter") + 1);
				// Logs the two values just written, reading them back from PlayerPrefs.
				Debug.Log ("Current score : " + PlayerPrefs.GetInt ("InfinitScore")+"      "+PlayerPrefs.GetInt ("InfinitCarCounter") );
			} else {
				Debug.Log ("Not enogh speed!");
			}
		}
		// The blocks for car02 to car11 repeat the Car01 block, so a change to the reward or the
		// threshold has to be made in all eleven.
		if (hitInfo.name == "car02" ) {
			
			if (carController.speed>90) {
				GameObject bonus=Instantiate(bonusPrefab,transform.position,hitInfo.transform.rotation);
				StartCoroutine( StopShowing (bonus));
				PlayerPrefs.SetInt ("InfinitScore", PlayerPrefs.GetInt ("InfinitScore") + 20);
				PlayerPrefs.SetInt ("InfinitCarCounter", PlayerPrefs.GetInt ("InfinitCarCounter") + 1);
				Debug.Log ("Current score : " + PlayerPrefs.GetInt ("InfinitScore")+"      "+PlayerPrefs.GetInt ("InfinitCarCounter") );
			} else {
				Debug.Log ("Not enogh speed!");
			}
		}
		// GetCarName uses car03 when "Saved Car" is 2.
		if (hitInfo.name == "car03" ) {
			
			if (carController.speed>90) {
				GameObject bonus=Instantiate(bonusPrefab,transform.position,hitInfo.transform.rotation);
				StartCoroutine( StopShowing (bonus));
				PlayerPrefs.SetInt ("InfinitScore", PlayerPrefs.GetInt ("InfinitScore") + 20);
				PlayerPrefs.SetInt ("InfinitCarCounter", PlayerPrefs.GetInt ("InfinitCarCounter") + 1);
				Debug.Log ("Current score : " + PlayerPrefs.GetInt ("InfinitScore")+"      "+PlayerPrefs.GetInt ("InfinitCarCounter") );
			} else {
				Debug.Log ("Not enogh speed!");
			}
		}
		if (hitInfo.name == "car04" ) {
			
			if (carController.speed>90) {
				GameObject bonus=Instantiate(bonusPrefab,transform.position,hitInfo.transform.rotation);
				StartCoroutine( StopShowing (bonus));
				PlayerPrefs.SetInt ("InfinitScore", PlayerPrefs.GetInt ("InfinitScore") + 20);
				PlayerPrefs.SetInt ("InfinitCarCounter", PlayerPrefs.GetInt ("InfinitCarCounter") + 1);
				Debug.Log ("Current score : " + PlayerPrefs.GetInt ("InfinitScore")+"      "+PlayerPrefs.GetInt ("InfinitCarCounter") );
			} else {
				Debug.Log ("Not enogh speed!");
			}
		}
		if (hitInfo.name == "car05" ) {
			
			if (carController.speed>90) {
				GameObject bonus=Instantiate(bonusPrefab,transform.position,hitInfo.transform.rotation);
				StartCoroutine( StopShowing (bonus));
				PlayerPrefs.SetInt ("InfinitScore", PlayerPrefs.GetInt ("InfinitScore") + 20);
				PlayerPrefs.SetInt ("InfinitCarCounter", PlayerPrefs.GetInt ("InfinitCarCounter") + 1);
				Debug.Log ("Current score : " + PlayerPrefs.GetInt ("InfinitScore")+"      "+PlayerPrefs.GetInt ("InfinitCarCounter") );
			} else {
				Debug.Log ("Not enogh speed!");
			}
		}
		// GetCarName uses car06 when "Saved Car" is 5.
		if (hitInfo.name == "car06" ) {
			
			if (carController.speed>90) {
				GameObject bonus=Instantiate(bonusPrefab,transform.position,hitInfo.transform.rotation);
				StartCoroutine( StopShowing (bonus));
				PlayerPrefs.SetInt ("InfinitScore", PlayerPrefs.GetInt ("InfinitScore") + 20);
				PlayerPrefs.SetInt ("InfinitCarCounter", PlayerPrefs.GetInt ("InfinitCarCounter") + 1);
				Debug.Log ("Current score : " + PlayerPrefs.GetInt ("InfinitScore")+"      "+PlayerPrefs.GetInt ("InfinitCarCounter") );
			} else {
				Debug.Log ("Not enogh speed!");
			}
		}

		if (hitInfo.name == "car07" ) {
			
			if (carController.speed>90) {
				GameObject bonus=Instantiate(bonusPrefab,transform.position,hitInfo.transform.rotation);
				StartCoroutine( StopShowing (bonus));
				PlayerPrefs.SetInt ("InfinitScore", PlayerPrefs.GetInt ("InfinitScore") + 20);
				PlayerPrefs.SetInt ("InfinitCarCounter", PlayerPrefs.GetInt ("InfinitCarCounter") + 1);
				Debug.Log ("Current score : " + PlayerPrefs.GetInt ("InfinitScore")+"      "+PlayerPrefs.GetInt ("InfinitCarCounter") );
			} else {
				Debug.Log ("Not enogh speed!");
			}
		}
		if (hitInfo.name == "car08" ) {
			
			if (carController.speed>90) {
				GameObject bonus=Instantiate(bonusPrefab,transform.position,hitInfo.transform.rotation);
				StartCoroutine( StopShowing (bonus));
				PlayerPrefs.SetInt ("InfinitScore", PlayerPrefs.GetInt ("InfinitScore") + 20);
				PlayerPrefs.SetInt ("InfinitCarCounter", PlayerPrefs.GetInt ("InfinitCarCounter") + 1);
				Debug.Log ("Current score : " + PlayerPrefs.GetInt ("InfinitScore")+"      "+PlayerPrefs.GetInt ("InfinitCarCounter") );
			} else {
				Debug.Log ("Not enogh speed!");
			}
		}
		// GetCarName uses car09 when "Saved Car" is 8.
		if (hitInfo.name == "car09" ) {
			
			if (carController.speed>90) {
				GameObject bonus=Instantiate(bonusPrefab,transform.position,hitInfo.transform.rotation);
				StartCoroutine( StopShowing (bonus));
				PlayerPrefs.SetInt ("InfinitScore", PlayerPrefs.GetInt ("InfinitScore") + 20);
				PlayerPrefs.SetInt ("InfinitCarCounter", PlayerPrefs.GetInt ("InfinitCarCounter") + 1);
				Debug.Log ("Current score : " + PlayerPrefs.GetInt ("InfinitScore")+"      "+PlayerPrefs.GetInt ("InfinitCarCounter") );
			} else {
				Debug.Log ("Not enogh speed!");
			}
		}

		if (hitInfo.name == "car10" ) {
			
			if (carController.speed>90) {
				GameObject bonus=Instantiate(bonusPrefab,transform.position,hitInfo.transform.rotation);
				StartCoroutine( StopShowing (bonus));
				PlayerPrefs.SetInt ("InfinitScore", PlayerPrefs.GetInt ("InfinitScore") + 20);
				PlayerPrefs.SetInt ("InfinitCarCounter", PlayerPrefs.GetInt ("InfinitCarCounter") + 1);
				Debug.Log ("Current score : " + PlayerPrefs.GetInt ("InfinitScore")+"      "+PlayerPrefs.GetInt ("InfinitCarCounter") );
			} else {
				Debug.Log ("Not enogh speed!");
			}
		}
		// GetCarName uses car11 when "Saved Car" is 10, the highest index mapped.
		if (hitInfo.name == "car11" ) {
			
			if (carController.speed>90) {
				GameObject bonus=Instantiate(bonusPrefab,transform.position,hitInfo.transform.rotation);
				StartCoroutine( StopShowing (bonus));
				PlayerPrefs.SetInt ("InfinitScore", PlayerPrefs.GetInt ("InfinitScore") + 20);
				PlayerPrefs.SetInt ("InfinitCarCounter", PlayerPrefs.GetInt ("InfinitCarCounter") + 1);
				Debug.Log ("Current score : " + PlayerPrefs.GetInt ("InfinitScore")+"      "+PlayerPrefs.GetInt ("InfinitCarCounter") );
			} else {
				Debug.Log ("Not enogh speed!");
			}
		}

	}
	/// <summary>
	/// Maps "Saved Car" 0..10 to Car01, car02 .. car11, and the first name is capitalized
	/// differently. Any other value leaves carController null.
	/// </summary>
	IEnumerator GetCarName(){
		yield return new WaitForSeconds (1.0f);
		// Each check reads "Saved Car" again. The ifs are not chained with else, but only the one
		// equal to the stored value runs.
		if (PlayerPrefs.GetInt("Saved Car") == 0 ) {
			// GameObject.Find only finds active objects with exactly this name, so the car must be
			// active and named as written here when the wait ends.
			car = GameObject.Find ("Car01");
			// Cached for the speed test in OnTriggerEnter.
			carController = car.GetComponent<RCCCarControllerV2> ();
		}  if (PlayerPrefs.GetInt("Saved Car") == 1 ) {
			car = GameObject.Find ("car02");
			carController = car.GetComponent<RCCCarControllerV2> ();
		} if (PlayerPrefs.GetInt("Saved Car") == 2 ) {
			car = GameObject.Find ("car03");
			carController = car.GetComponent<RCCCarControllerV2> ();
		}if (PlayerPrefs.GetInt("Saved Car") == 3 ) {
			car = GameObject.Find ("car04");
			carController = car.GetComponent<RCCCarControllerV2> ();
		}if (PlayerPrefs.GetInt("Saved Car") == 4 ) {
			car = GameObject.Find ("car05");
			carController = car.GetComponent<RCCCarControllerV2> ();
		}if (PlayerPrefs.GetInt("Saved Car") == 5 ) {
			car = GameObject.Find ("car06");
			carController = car.GetComponent<RCCCarControllerV2> ();
		}if (PlayerPrefs.GetInt("Saved Car") == 6 ) {
			car = GameObject.Find ("car07");
			carController = car.GetComponent<RCCCarControllerV2> ();
		}if (PlayerPrefs.GetInt("Saved Car") == 7 ) {
			car = GameObject.Find ("car08");
			carController = car.GetComponent<RCCCarControllerV2> ();
		}if (PlayerPrefs.GetInt("Saved Car") == 8 ) {
			car = GameObject.Find ("car09");
			carController = car.GetComponent<RCCCarControllerV2> ();
		}if (PlayerPrefs.GetInt("Saved Car") == 9 ) {
			car = GameObject.Find ("car10");
			carController = car.GetComponent<RCCCarControllerV2> ();
		}if (PlayerPrefs.GetInt("Saved Car") == 10 ) {
			car = GameObject.Find ("car11");
			carController = car.GetComponent<RCCCarControllerV2> ();
		}
	}
	/// <summary>
	/// Waits one second, then destroys the bonus copy that it was given.
	/// </summary>
	IEnumerator StopShowing (GameObject bonus) {
			// If this object is deactivated or destroyed during the wait, the coroutine stops and
			// this copy is not destroyed.
			yield return new WaitForSeconds(1.0f);
		Destroy (bonus);
		}
}
