/*
 * Drives a press-and-hold boost button whose bar width is the remaining boost. While the pointer
 * is held and the bar has width, it shrinks the bar, sets Booster.BoosterOnOff and
 * RCCCarCamera.distanceChange to 1, forces full throttle on each Player-tagged car and plays a
 * looping sound. When released, the bar regrows toward its starting width and boost and sound are
 * switched off.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class BoosterScript : MonoBehaviour, IPointerDownHandler, IPointerUpHandler {

	public float sensitivity=3f;
	public float input;
	private bool pressing;

	public GameObject nosBar;

	private float nosBarHealth;
	private float nosBarX;
	private GameObject[] objects;
	private float idealFactor = 1;

	private AudioSource boosterSound;

	// Use this for initialization
	void Start () {


		boosterSound = GetComponent<AudioSource> ();

		// The bar's starting x scale is both the full level and the refill cap.
		nosBarX = nosBar.transform.localScale.x;
		nosBarHealth = nosBarX;
		objects = GameObject.FindGameObjectsWithTag ("Player");

	}

	public void OnPointerDown(PointerEventData eventData)
	{
		pressing = true;
	}

	public void OnPointerUp(PointerEventData eventData)
	{
		pressing = false;

	}

	// Update is called once per frame
	void Update () {

		if (pressing) {

			if (nosBarHealth > 0) {
				// Steps are per frame, not scaled by Time.deltaTime: from a width of 1, draining
				// 0.01 per frame empties it in 100 frames, while the 1/4000 refill below takes
				// 4000 frames.
				nosBarHealth -= idealFactor / 100;
				nosBar.transform.localScale = new Vector3 (nosBarHealth, nosBar.transform.localScale.y, nosBar.transform.localScale.z);//update the size wif nos left
				Booster.BoosterOnOff = 1;
				RCCCarCamera.distanceChange = 1;

				// Uses the cars found once in Start, so cars added later are not pushed.
				foreach (GameObject go in objects) {
					go.GetComponent<RCCCarControllerV2> ().motorInput = 1;
				}

	
				boosterSound.enabled = true;
				boosterSound.loop = true;


			} else if (nosBarHealth <= 0) {

				Booster.BoosterOnOff = 0;
				boosterSound.enabled = false;
				boosterSound.loop = false;

			}

		} else if (nosBarHealth <= nosBarX) {
			nosBarHealth += idealFactor / (40*100);//nos will increase it wf fixed amount
			nosBar.transform.localScale = new Vector3 (nosBarHealth, nosBar.transform.localScale.y, nosBar.transform.localScale.z);
			Booster.BoosterOnOff = 0;
			RCCCarCamera.distanceChange = 0;

			boosterSound.enabled = false;
			boosterSound.loop = false;

		}


	}
}
