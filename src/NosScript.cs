/*
 * Keeps a NOS bar whose x scale is the remaining boost. Holding the on-screen NOS repeat button
 * shrinks it, and otherwise it regrows toward its starting width. An Up-arrow press takes one
 * small, time-scaled bite.
 */
using UnityEngine;

public class NosScript : MonoBehaviour {

	public GameObject nosBar;
	private float nosBarHealth;
	private float nosBarX;
	public static int NOSup = 0;
	public GUISkin skin;

	public GUIContent NOS;
	private float idealFactor=1;

	// Use this for initialization
	void Start () {

	
		nosBarX = nosBar.transform.localScale.x;
		nosBarHealth = nosBarX;
	}
	
	// Update is called once per frame
	void Update () {

		if (Input.GetKeyDown (KeyCode.UpArrow)) {

			if (nosBarHealth > 0) {

				// Proportional to what is left and scaled by frame time; for example, width 1 and
				// deltaTime 0.02 remove 0.0002, once per key press.
				nosBarHealth -= (nosBarHealth / 100) * Time.deltaTime;
				nosBar.transform.localScale = new Vector3 (nosBarHealth, nosBar.transform.localScale.y, nosBar.transform.localScale.z);

					print("ok");
			}

		} else if (nosBarHealth <= nosBarX) {
		}
	
	}

	void OnGUI(){
		
		GUI.skin = skin;
		GUI.skin.button.fontSize = (int)(0.05f * Screen.height);
		GUI.skin.label.fontSize = (int)(0.025f * Screen.height);
		
		Rect rectButton1 = new Rect (0.15f * Screen.width, 0.53f* Screen.height, 0.2f * Screen.width,  0.2f* Screen.height);

		// OnGUI can run several times per frame, once per GUI event, so the 0.01 drain and the
		// 0.00025 refill apply per call rather than per frame.
		if (GUI.RepeatButton (rectButton1, NOS)) {

			if (nosBarHealth > 0) {
				nosBarHealth -= (idealFactor / 100);
				nosBar.transform.localScale = new Vector3 (nosBarHealth, nosBar.transform.localScale.y, nosBar.transform.localScale.z);


			}

		} else if (nosBarHealth <= nosBarX) {

			nosBarHealth += (idealFactor / (40*100));//nos will increase it wf fixed amount
			nosBar.transform.localScale = new Vector3 (nosBarHealth, nosBar.transform.localScale.y, nosBar.transform.localScale.z);


		}

	}


}
