/*
 * Stages a race start. Awake freezes the three opponent cars by disabling their waypoint followers
 * and putting their rigidbodies to sleep, and it hides the player controls and the car camera.
 * Start then launches a coroutine that plays two intro camera animations, hands over to the car
 * camera and runs a beeped 3-2-1 countdown. Only when the countdown ends are the controls shown
 * and the opponents woken and re-enabled, so nothing moves for about eleven seconds (3 + 3 + 1 + 1
 * + 1 + 1 + 1). Awake fills the followers and countdownText that the coroutine uses later, so
 * Awake must run before Start.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class FencyCameraScript : MonoBehaviour {

	public GameObject CarCamera;
	public Transform op1;
	public Transform op2;
	public Transform op3;

	/// <summary>
	/// Cached in Awake so that the coroutine re-enables the same components it disabled.
	/// </summary>
	private WaypointFollow2 op1F;
	private WaypointFollow2 op2F;
	private WaypointFollow2 op3F;

	private Animation camanim;

	private Text countdownText;
    public GameObject TextWindow;
    public GameObject textcountshow;

    public GameObject controll;

    public AudioClip beep;
    public AudioClip tung;
    public AudioClip skid;
    private AudioSource audio;

    void Awake () {
		controll.SetActive(false);
		CarCamera.SetActive (false);
		op1F = op1.GetComponent<WaypointFollow2>();
		op2F = op2.GetComponent<WaypointFollow2>();
		op3F = op3.GetComponent<WaypointFollow2>();
		op1F.enabled = false;
		op2F.enabled = false;
		op3F.enabled = false;
		op1.GetComponent<Rigidbody>().Sleep();
		op2.GetComponent<Rigidbody>().Sleep();
		op3.GetComponent<Rigidbody>().Sleep();
        countdownText = TextWindow.GetComponent<Text>();
    }

	void Start () {
        audio = GetComponent<AudioSource>();
        camanim = transform.GetComponent<Animation>();
		StartCoroutine(CameraMotion());
	}

	IEnumerator CameraMotion(){
		camanim.Play("CameraAni1");
		yield return new WaitForSeconds (3);
		camanim.Play("CameraAni2");
		yield return new WaitForSeconds (3);
		CarCamera.SetActive (true);
		// Turning off this object's Camera leaves the car camera as the view that is rendered.
		transform.GetComponent<Camera>().enabled = false;
        yield return new WaitForSeconds(1f);
        textcountshow.SetActive(true);
        audio.PlayOneShot(beep);
        countdownText.text = "3";
        yield return new WaitForSeconds(1f);
        audio.PlayOneShot(beep);
        countdownText.text = "2";
        yield return new WaitForSeconds(1f);
        audio.PlayOneShot(beep);
        countdownText.text = "1";
        yield return new WaitForSeconds(1f);
        audio.PlayOneShot(tung);
        countdownText.text = "Let's go!";
        yield return new WaitForSeconds(1f);
        textcountshow.SetActive(false);
        controll.SetActive(true);
        audio.PlayOneShot (skid);
		op1.GetComponent<Rigidbody>().WakeUp();
		op2.GetComponent<Rigidbody>().WakeUp();
		op3.GetComponent<Rigidbody>().WakeUp();

		op1F.enabled = true;
		op2F.enabled = true;
		op3F.enabled = true;
	}
}
