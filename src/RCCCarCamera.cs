/*
 * Follows the selected car with a chase camera and runs the in-race pause and reset buttons. Awake
 * applies saved tilt-steering and sound settings. Start reads the saved car index, activates and
 * gives control to one of eleven cars, then records its pose and passes its Rigidbody to Booster.
 * Update eases a roll angle, widens field of view with speed, and polls static flags set elsewhere
 * to record or restore the car's pose. LateUpdate places the camera behind the car, and OnGUI
 * draws immediate-mode buttons that pause, restart or leave the level through a loading scene.
 */
using UnityEngine;
using UnityEngine.UI;





public class RCCCarCamera:MonoBehaviour {
    /// <summary>
    /// Filled once in Start with the active objects tagged Player; the pause and resume buttons
    /// toggle canControl on each entry's RCCCarControllerV2.
    /// </summary>
    private GameObject[] objects;
    /// <summary>
    /// The followed car, overwritten in Start from the saved index; Update and LateUpdate return
    /// early while it is null.
    /// </summary>
    public Transform playerCar;
    public Rigidbody playerRigid;
    private Camera cam;
	/// <summary>
	/// Indexed by the saved car number plus one: index 0 selects car01 and 10 selects car11, and
	/// each carNN pairs with carNNRigid and DestroyCarNN.
	/// </summary>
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
	public Rigidbody car01Rigid;
	public Rigidbody car02Rigid;
	public Rigidbody car03Rigid;
	public Rigidbody car04Rigid;
	public Rigidbody car05Rigid;
	public Rigidbody car06Rigid;
	public Rigidbody car07Rigid;
	public Rigidbody car08Rigid;
	public Rigidbody car09Rigid;
	public Rigidbody car10Rigid;
	public Rigidbody car11Rigid;
	/// <summary>
	/// Root objects of the eleven cars; Start activates only the selected one and gives only it
	/// control through its RCCCarControllerV2.
	/// </summary>
	public GameObject DestroyCar01;
	public GameObject DestroyCar02;
	public GameObject DestroyCar03;
	public GameObject DestroyCar04;
	public GameObject DestroyCar05;
	public GameObject DestroyCar06;
	public GameObject DestroyCar07;
	public GameObject DestroyCar08;
	public GameObject DestroyCar09;
	public GameObject DestroyCar10;
	public GameObject DestroyCar11;
	public float Tempdistance;
	static public int distanceChange = 0;
    /// <summary>
    /// distance is how far behind the car the camera sits along its smoothed yaw; height is added
    /// to the car's y to get the target camera height. RCCCarCameraConfig overwrites both when it
    /// is enabled.
    /// </summary>
    public float distance = 10f;
    public float height = 5f;
    public float heightOffset = 0.75f;
    /// <summary>
    /// Multiplied by Time.deltaTime to give the per-frame Lerp fraction; with 3 at 60 fps each step
    /// closes about 5% of the remaining gap.
    /// </summary>
    public float heightDamping = 3f;
    public float rotationDamping = 3f;
    private float defaultHeight;
    /// <summary>
    /// Field of view is blended between these two by the car's speed in Update.
    /// </summary>
    public float minimumFOV = 50f;
    public float maximumFOV = 70f;
    public float maximumTilt = 15f;
    /// <summary>
    /// Eased roll taken from the car's sideways velocity, kept within ±35 and applied to the camera
    /// clamped to ±10 degrees.
    /// </summary>
    private float tiltAngle;
	/// <summary>
	/// Saved car index read in Start; values 0 to 10 each pick one car.
	/// </summary>
	public int vehicle; 
	/// <summary>
	/// Pose recorded by takeCurrentPosition and restored by the reset button and
	/// ResetToRecentPosition, acting as a single checkpoint.
	/// </summary>
	public Vector3 initialPosition;
    public Quaternion initialRotation;
    public GUISkin skin;
    public GUIContent reset_Button;
    public GUIContent pause_Button;
    public GUIContent resume_Button;
    public GUIContent restart_Button;
    public GUIContent exit_Button;
    /// <summary>
    /// 1 while the pause menu is open and 0 otherwise; set by the pause and resume buttons.
    /// </summary>
    private int pauseMenuHider = 0;
    /// <summary>
    /// Static flags shared by all instances and set by other scripts; Update consumes them: cubeno
    /// 1 to 6 records the car's pose, ResetCarGlobally 1 restores it, and each is cleared back to 0
    /// afterwards.
    /// </summary>
    static public int cubeno;
    static public int ResetCarGlobally;
    public GameObject SteeringButton01;
    public GameObject SteeringButton02;

    private AudioSource audio;

    public GameObject showPauseBackground;

    void Awake()
    {
        audio = GetComponent<AudioSource>();

        // PlayerPrefs.GetInt returns 0 for a missing key, so the on-screen steering buttons show
        // by default; any value other than 0 or 1 leaves them as placed in the scene.
        if (PlayerPrefs.GetInt("TiltOn") == 1)
        {

            SteeringButton01.SetActive(false);
            SteeringButton02.SetActive(false);
        
        }
        if (PlayerPrefs.GetInt("TiltOn") == 0)
        {

            SteeringButton01.SetActive(true);
            SteeringButton02.SetActive(true);

        }

        // Same pattern for sound: 1 mutes this object's AudioSource, 0 unmutes it, and other
        // values keep its current state.
        if (PlayerPrefs.GetInt("GameSoundOff") == 1)
        {

            audio.mute = true;

        }

        if (PlayerPrefs.GetInt("GameSoundOff") == 0)
        {

            audio.mute = false;

        }
    }
    // Use this for initialization
    void Start() {


        // Gathered before the unselected cars are deactivated below; FindGameObjectsWithTag
        // returns only active objects, so which cars land in the array depends on what is active
        // at this moment.
        objects = GameObject.FindGameObjectsWithTag("Player");
        Tempdistance = distance;
		// Each branch below makes exactly one car active and controllable and every other car
		// inactive and uncontrollable. An index outside 0 to 10 matches no branch, leaving
		// playerCar and the cars as set in the scene.
		vehicle = PlayerPrefs.GetInt ("Saved Car");
		if (vehicle == 0) {
			playerCar = car01;
			playerRigid = car01Rigid.GetComponent<Rigidbody>();
			DestroyCar01.GetComponent<RCCCarControllerV2>().canControl = true;
			DestroyCar02.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar03.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar04.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar05.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar06.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar07.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar08.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar09.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar10.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar11.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar01.SetActive(true);
			DestroyCar02.SetActive(false);
			DestroyCar03.SetActive(false);
			DestroyCar04.SetActive(false);
			DestroyCar05.SetActive(false);
			DestroyCar06.SetActive(false);
			DestroyCar07.SetActive(false);
			DestroyCar08.SetActive(false);
			DestroyCar09.SetActive(false);
			DestroyCar10.SetActive(false);
			DestroyCar11.SetActive(false);

		}
		else if (vehicle == 1) {
			playerCar = car02;
			playerRigid = car02Rigid.GetComponent<Rigidbody>();
			DestroyCar01.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar02.GetComponent<RCCCarControllerV2>().canControl = true;
			DestroyCar03.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar04.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar05.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar06.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar07.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar08.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar09.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar10.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar11.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar01.SetActive(false);
			DestroyCar02.SetActive(true);
			DestroyCar03.SetActive(false);
			DestroyCar04.SetActive(false);
			DestroyCar05.SetActive(false);
			DestroyCar06.SetActive(false);
			DestroyCar07.SetActive(false);
			DestroyCar08.SetActive(false);
			DestroyCar09.SetActive(false);
			DestroyCar10.SetActive(false);
			DestroyCar11.SetActive(false);
		}
		else if (vehicle == 2) {
			playerCar = car03;
			playerRigid = car03Rigid.GetComponent<Rigidbody>();
			DestroyCar01.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar02.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar03.GetComponent<RCCCarControllerV2>().canControl = true;
			DestroyCar04.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar05.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar06.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar07.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar08.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar09.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar10.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar11.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar01.SetActive(false);
			DestroyCar02.SetActive(false);
			DestroyCar03.SetActive(true);
			DestroyCar04.SetActive(false);
			DestroyCar05.SetActive(false);
			DestroyCar06.SetActive(false);
			DestroyCar07.SetActive(false);
			DestroyCar08.SetActive(false);
			DestroyCar09.SetActive(false);
			DestroyCar10.SetActive(false);
			DestroyCar11.SetActive(false);
		}
		else if (vehicle == 3) {
			playerCar = car04;
			playerRigid = car04Rigid.GetComponent<Rigidbody>();
			DestroyCar01.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar02.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar03.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar04.GetComponent<RCCCarControllerV2>().canControl = true;
			DestroyCar05.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar06.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar07.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar08.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar09.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar10.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar11.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar01.SetActive(false);
			DestroyCar02.SetActive(false);
			DestroyCar03.SetActive(false);
			DestroyCar04.SetActive(true);
			DestroyCar05.SetActive(false);
			DestroyCar06.SetActive(false);
			DestroyCar07.SetActive(false);
			DestroyCar08.SetActive(false);
			DestroyCar09.SetActive(false);
			DestroyCar10.SetActive(false);
			DestroyCar11.SetActive(false);
		}
		else if (vehicle == 4) {
			playerCar = car05;
			playerRigid = car05Rigid.GetComponent<Rigidbody>();
			DestroyCar01.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar02.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar03.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar04.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar05.GetComponent<RCCCarControllerV2>().canControl = true;
			DestroyCar06.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar07.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar08.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar09.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar10.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar11.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar01.SetActive(false);
			DestroyCar02.SetActive(false);
			DestroyCar03.SetActive(false);
			DestroyCar04.SetActive(false);
			DestroyCar05.SetActive(true);
			DestroyCar06.SetActive(false);
			DestroyCar07.SetActive(false);
			DestroyCar08.SetActive(false);
			DestroyCar09.SetActive(false);
			DestroyCar10.SetActive(false);
			DestroyCar11.SetActive(false);
		}
		else if (vehicle == 5) {
			playerCar = car06;
			playerRigid = car06Rigid.GetComponent<Rigidbody>();
			DestroyCar01.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar02.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar03.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar04.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar05.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar06.GetComponent<RCCCarControllerV2>().canControl = true;
			DestroyCar07.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar08.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar09.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar10.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar11.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar01.SetActive(false);
			DestroyCar02.SetActive(false);
			DestroyCar03.SetActive(false);
			DestroyCar04.SetActive(false);
			DestroyCar05.SetActive(false);
			DestroyCar06.SetActive(true);
			DestroyCar07.SetActive(false);
			DestroyCar08.SetActive(false);
			DestroyCar09.SetActive(false);
			DestroyCar10.SetActive(false);
			DestroyCar11.SetActive(false);
		}
		else if (vehicle == 6) {
			playerCar = car07;
			playerRigid = car07Rigid.GetComponent<Rigidbody>();
			DestroyCar01.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar02.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar03.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar04.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar05.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar06.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar07.GetComponent<RCCCarControllerV2>().canControl = true;
			DestroyCar08.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar09.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar10.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar11.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar01.SetActive(false);
			DestroyCar02.SetActive(false);
			DestroyCar03.SetActive(false);
			DestroyCar04.SetActive(false);
			DestroyCar05.SetActive(false);
			DestroyCar06.SetActive(false);
			DestroyCar07.SetActive(true);
			DestroyCar08.SetActive(false);
			DestroyCar09.SetActive(false);
			DestroyCar10.SetActive(false);
			DestroyCar11.SetActive(false);
		}
		else if (vehicle == 7) {
			playerCar = car08;
			playerRigid = car08Rigid.GetComponent<Rigidbody>();
			DestroyCar01.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar02.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar03.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar04.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar05.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar06.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar07.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar08.GetComponent<RCCCarControllerV2>().canControl = true;
			DestroyCar09.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar10.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar11.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar01.SetActive(false);
			DestroyCar02.SetActive(false);
			DestroyCar03.SetActive(false);
			DestroyCar04.SetActive(false);
			DestroyCar05.SetActive(false);
			DestroyCar06.SetActive(false);
			DestroyCar07.SetActive(false);
			DestroyCar08.SetActive(true);
			DestroyCar09.SetActive(false);
			DestroyCar10.SetActive(false);
			DestroyCar11.SetActive(false);
		}
		else if (vehicle == 8) {
			playerCar = car09;
			playerRigid = car09Rigid.GetComponent<Rigidbody>();
			DestroyCar01.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar02.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar03.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar04.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar05.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar06.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar07.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar08.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar09.GetComponent<RCCCarControllerV2>().canControl = true;
			DestroyCar10.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar11.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar01.SetActive(false);
			DestroyCar02.SetActive(false);
			DestroyCar03.SetActive(false);
			DestroyCar04.SetActive(false);
			DestroyCar05.SetActive(false);
			DestroyCar06.SetActive(false);
			DestroyCar07.SetActive(false);
			DestroyCar08.SetActive(false);
			DestroyCar09.SetActive(true);
			DestroyCar10.SetActive(false);
			DestroyCar11.SetActive(false);
		}
		else if (vehicle == 9) {
			playerCar = car10;
			playerRigid = car10Rigid.GetComponent<Rigidbody>();
			DestroyCar01.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar02.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar03.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar04.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar05.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar06.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar07.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar08.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar09.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar10.GetComponent<RCCCarControllerV2>().canControl = true;
			DestroyCar11.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar01.SetActive(false);
			DestroyCar02.SetActive(false);
			DestroyCar03.SetActive(false);
			DestroyCar04.SetActive(false);
			DestroyCar05.SetActive(false);
			DestroyCar06.SetActive(false);
			DestroyCar07.SetActive(false);
			DestroyCar08.SetActive(false);
			DestroyCar09.SetActive(false);
			DestroyCar10.SetActive(true);
			DestroyCar11.SetActive(false);
		}
		else if (vehicle == 10) {
			playerCar = car11;
			playerRigid = car11Rigid.GetComponent<Rigidbody>();
			DestroyCar01.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar02.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar03.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar04.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar05.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar06.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar07.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar08.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar09.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar10.GetComponent<RCCCarControllerV2>().canControl = false;
			DestroyCar11.GetComponent<RCCCarControllerV2>().canControl = true;
			DestroyCar01.SetActive(false);
			DestroyCar02.SetActive(false);
			DestroyCar03.SetActive(false);
			DestroyCar04.SetActive(false);
			DestroyCar05.SetActive(false);
			DestroyCar06.SetActive(false);
			DestroyCar07.SetActive(false);
			DestroyCar08.SetActive(false);
			DestroyCar09.SetActive(false);
			DestroyCar10.SetActive(false);
			DestroyCar11.SetActive(true);
		}




        // With no car to follow, the camera reference, the recorded pose and Booster are all left
        // unset.
        if ( !playerCar )
            return;
        
        cam = GetComponent<Camera>();

        // Records the starting pose so the reset button has a place to return to before any
        // checkpoint flag fires.
        takeCurrentPosition();
        // Shares the selected car's Rigidbody through Booster's static field.
        Booster.CarRigidbody = playerRigid;
        
    }

    /// <summary>
    /// Yaw-only rotation rebuilt each LateUpdate and used to offset the camera behind the car.
    /// </summary>
    Quaternion currentRotation;

    void Update() {

        if (!playerCar)
            return;
            
        // Keeps playerRigid in step if playerCar is reassigned to another car at run time.
        if ( playerRigid != playerCar.GetComponent<Rigidbody>() )
            playerRigid = playerCar.GetComponent<Rigidbody>(); 
            
        // Sideways speed in the car's own frame, doubled and clamped to ±35, is the target,
        // approached by a fraction of twice deltaTime per frame. Example: 6 m/s sideways gives a
        // target of 12, and LateUpdate later clamps the applied roll to ±10 degrees.
        tiltAngle = Mathf.Lerp( tiltAngle , Mathf.Clamp( playerCar.InverseTransformDirection( playerRigid.velocity ).x * 2f , -35 , 35 ) , Time.deltaTime * 2f );

        if (!cam)
            cam = GetComponent<Camera>();
            
        // Mathf.Lerp clamps its fraction to 0..1, so speed times 3 over 150 saturates at 50 m/s.
        // Example: 25 m/s gives 0.5, so with the defaults the field of view is 60; standing still
        // gives 50.
        cam.fieldOfView = Mathf.Lerp( minimumFOV , maximumFOV , (playerRigid.velocity.magnitude * 3f) / 150f );

        // Values 1 through 6 all do the same thing: record the car's current pose as the reset
        // point and clear the flag, so each request is handled once.
        if (cubeno == 1)
        {

            takeCurrentPosition();
            cubeno = 0;

        }

        if (cubeno == 2)
        {

            takeCurrentPosition();
            cubeno = 0;

        }

        if (cubeno == 3)
        {

            takeCurrentPosition();
            cubeno = 0;

        }

        if (cubeno == 4)
        {

            takeCurrentPosition();
            cubeno = 0;

        }

        if (cubeno == 5)
        {

            takeCurrentPosition();
            cubeno = 0;

        }

        if (cubeno == 6)
        {

            takeCurrentPosition();
            cubeno = 0;

        }
        // Set to 1 elsewhere to send the car back to the recorded pose; clearing it limits the
        // reset to a single frame.
        if (ResetCarGlobally == 1)
        {
            ResetToRecentPosition();
            ResetCarGlobally = 0;
        }
        else if (ResetCarGlobally == 0)
        {
        }

    }

    /// <summary>
    /// Runs after Update, so the camera reads the car's position after this frame's movement.
    /// </summary>
    void LateUpdate() {

        if (!playerCar || !playerRigid)    
            return;

        // Forward speed in the car's local frame times 3; below -2, meaning reversing faster than
        // about 0.67 m/s, the target yaw turns 180 degrees.
        float direction = playerRigid.transform.InverseTransformDirection( playerRigid.velocity ).z * 3f;

        float wantedRotationAngle = playerCar.eulerAngles.y;

        float wantedHeight = playerCar.position.y + height;

        float currentRotationAngle = transform.eulerAngles.y;

        float currentHeight = transform.position.y;

        if (direction < -2f)
            wantedRotationAngle = playerCar.eulerAngles.y + 180f;

        // Yaw and height are smoothed; LerpAngle takes the short way round the 0/360 seam.
        currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);


        currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);


        currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);

        // Both branches place the camera at the car's position pulled back by distance along the
        // smoothed yaw, so the horizontal position is not damped; they then re-target the yaw to
        // the car's heading plus 180 and take a second height-easing step, whose result the line
        // below applies.
        if (distanceChange == 1)
        {
            transform.position = playerCar.position;
            transform.position -= currentRotation * Vector3.forward * distance;
            wantedRotationAngle = playerCar.eulerAngles.y + 180f;
            currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
            currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);
            currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);
        }
        else
        {
            transform.position = playerCar.position;
            transform.position -= currentRotation * Vector3.forward * distance;
            wantedRotationAngle = playerCar.eulerAngles.y + 180f;
            currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
            currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);
            currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);
        }

        // Applies the eased height, raised by defaultHeight, while keeping the horizontal offset
        // just set.
        transform.position = new Vector3(transform.position.x, currentHeight + defaultHeight, transform.position.z);

        // Aims at a point heightOffset above the car's pivot.
        transform.LookAt( new Vector3( playerCar.position.x , playerCar.position.y + heightOffset , playerCar.position.z ) );

        // Keeps the pitch and yaw from LookAt but replaces roll with the eased tilt, clamped to
        // ±10 degrees, so the camera banks as the car slides sideways.
        transform.eulerAngles = new Vector3( transform.eulerAngles.x , transform.eulerAngles.y ,
                                     Mathf.Clamp( tiltAngle , -10f , 10f )
                                );

    }


    /// <summary>
    /// Immediate-mode GUI runs at least once per frame, so clicks are detected and acted on inside
    /// each call; every rectangle is a fraction of the screen size.
    /// </summary>
    void OnGUI()
    {
      

        GUI.skin = skin;
        // Font sizes follow screen height: at 1080 pixels, buttons use 54 and labels 27.
        GUI.skin.button.fontSize = (int)(0.05f * Screen.height);
        GUI.skin.label.fontSize = (int)(0.025f * Screen.height);

        // GUIHider 0 shows the in-race buttons; pausing sets it to 2, which hides them while the
        // menu is open.
        if (PlayerPrefs.GetInt("GUIHider") == 0)
        {

            Rect pauseRect = new Rect(0.01f * Screen.width, 0.01f * Screen.height, 0.07f * Screen.width, 0.09f * Screen.height);
            Rect resetRect = new Rect(0.01f * Screen.width, 0.2f * Screen.height, 0.08f * Screen.width, 0.12f * Screen.height);
            if (GUI.Button(pauseRect, pause_Button))
            {
                pauseMenuHider = 1;
                PlayerPrefs.SetInt("GUIHider", 2);
                // Takes control away from every car gathered in Start, not only the followed one.
                foreach (GameObject player in objects)
                {
                    player.GetComponent<RCCCarControllerV2>().canControl = false;
                }
            }
            // The reset button appears only in ModeLevel 1; it returns the car to the last
            // recorded pose and clears PlaneScript's collision flag.
            if (PlayerPrefs.GetInt("ModeLevel") == 1)
            {
                if (GUI.Button(resetRect, reset_Button))
                {

                    playerCar.transform.position = initialPosition;
                    playerCar.transform.rotation = initialRotation;
                    PlaneScript.collision_with_plane = 0;
                }
            }
        }

        // The pause menu is drawn while pauseMenuHider is 1, and the background object is switched
        // on or off on each GUI call to match.
        if (pauseMenuHider == 1)
        {

            showPauseBackground.SetActive(true);

            Rect resumeRect = new Rect(0.39f * Screen.width, 0.25f * Screen.height, 0.2f * Screen.width, 0.13f * Screen.height);
            Rect restartRect = new Rect(0.39f * Screen.width, 0.4f * Screen.height, 0.2f * Screen.width, 0.13f * Screen.height);
            Rect exitRect = new Rect(0.39f * Screen.width, 0.6f * Screen.height, 0.2f * Screen.width, 0.13f * Screen.height);

            if (GUI.Button(resumeRect, resume_Button))
            {

                print("Resume pressed!");
                pauseMenuHider = 0;
                PlayerPrefs.SetInt("GUIHider", 0);
                // Gives control back to every car gathered in Start.
                foreach (GameObject player in objects)
                {

                    player.GetComponent<RCCCarControllerV2>().canControl = true;

                }

            }

            // Restart and exit store the destination scene name in LevelNameToLoad, then load the
            // loadinglevel scene asynchronously; ModeLevel 1 restarts level01.
            if (GUI.Button(restartRect, restart_Button))
            {

                if (PlayerPrefs.GetInt("ModeLevel") == 1)
                {

                    PlayerPrefs.SetString("LevelNameToLoad", "level01");
                    Application.LoadLevelAsync("loadinglevel");

                }

                // In ModeLevel 2, GUIHider is cleared first so the in-race buttons show again; a
                // NightorDay value other than 1 or 2 loads nothing.
                if (PlayerPrefs.GetInt("ModeLevel") == 2)
                {

                    PlayerPrefs.SetInt("GUIHider", 0);
                    if (PlayerPrefs.GetInt("NightorDay") == 1)
                    {
                        PlayerPrefs.SetString("LevelNameToLoad", "infinit");
                        Application.LoadLevelAsync("loadinglevel");

                    }

                    if (PlayerPrefs.GetInt("NightorDay") == 2)
                    {
                        PlayerPrefs.SetString("LevelNameToLoad", "infinitNight");
                        Application.LoadLevelAsync("loadinglevel");

                    }

                }
            }

            if (GUI.Button(exitRect, exit_Button))
            {

                if (PlayerPrefs.GetInt("ModeLevel") == 1)
                {


                    PlayerPrefs.SetString("LevelNameToLoad", "levelselect");
                    Application.LoadLevelAsync("loadinglevel");

                }

                // Exiting from ModeLevel 2 sets GUIHider to 1, a value at which this class keeps
                // its in-race buttons hidden.
                if (PlayerPrefs.GetInt("ModeLevel") == 2)
                {

                    PlayerPrefs.SetInt("GUIHider", 1);
                    PlayerPrefs.SetString("LevelNameToLoad", "levelinfinit");
                    Application.LoadLevelAsync("loadinglevel");

                }
            }

        }
        else
        {

            showPauseBackground.SetActive(false);
        }


    }

	/// <summary>
	/// Overwrites the single recorded pose, so only the latest call is kept.
	/// </summary>
	public void takeCurrentPosition()
	{		
		initialPosition = playerCar.transform.position;
		initialRotation = playerCar.transform.rotation;		
	}

    /// <summary>
    /// Moves the car back by its transform only; the Rigidbody's velocity is not changed here.
    /// </summary>
    public void ResetToRecentPosition()
    {
        playerCar.transform.position = initialPosition;
        playerCar.transform.rotation = initialRotation;
    }

    /// <summary>
    /// Public, so code outside this class can leave for the rselectlevel scene through the
    /// loadinglevel scene.
    /// </summary>
    public void ExitLevel()
    {

        PlayerPrefs.SetString("LevelNameToLoad", "rselectlevel");
        Application.LoadLevelAsync("loadinglevel");

    }

}
