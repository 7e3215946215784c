/*
 * Builds the objects of the title and garage scene, assigns them to a new CarSelect's fields and
 * returns that script. Program passes this method to EngineHost.LoadScene as its build step, and
 * LoadScene wakes the scene's scripts only after the build returns, so every field is set before
 * CarSelect's Awake and OnEnable run.
 */
using UnityEngine;

/// <summary>
/// The title and garage scene ("carselect") as the engine's scene holds it: the objects that
/// CarSelect's fields name, set up before the scene starts.
/// </summary>
public static class GarageScene
{
	public static CarSelect Build()
	{
		GameObject camera = new GameObject("Main Camera");
		// The tag is how Camera.main finds this camera.
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.AddComponent<Animation>();

		GameObject menu = new GameObject("CarSelect");
		menu.AddComponent<AudioSource>();
		CarSelect garage = menu.AddComponent<CarSelect>();
		garage.CameraObject = camera;
		garage.car01 = new GameObject("car01");
		garage.car02 = new GameObject("car02");
		garage.car03 = new GameObject("car03");
		garage.car04 = new GameObject("car04");
		garage.car05 = new GameObject("car05");
		garage.car06 = new GameObject("car06");
		garage.car07 = new GameObject("car07");
		garage.car08 = new GameObject("car08");
		garage.car09 = new GameObject("car09");
		garage.car10 = new GameObject("car10");
		garage.car11 = new GameObject("car11");
		garage.SpeedBar = new GameObject("SpeedBar");
		garage.BreakBar = new GameObject("BreakBar");
		garage.ControlBar = new GameObject("ControlBar");
		garage.BuyHider = new GameObject("BuyHider");
		// BuyHider, BuyBackground, canvas03 and canvas4 start inactive; the other objects start
		// active.
		garage.BuyHider.SetActive(false);
		garage.BuyBackground = new GameObject("BuyBackground");
		garage.BuyBackground.SetActive(false);
		garage.CanvasSkin = new GameObject("CanvasSkin");
		garage.GameName = new GameObject("GameName");
		garage.canvas03 = new GameObject("canvas03");
		garage.canvas03.SetActive(false);
		garage.canvas4 = new GameObject("canvas4");
		garage.canvas4.SetActive(false);
		garage.AddManager = new GameObject("AddManager");
		garage.AddManager.AddComponent<GoogleMobileAdsDemoScript>();
		// These captions are the text that EngineHost.ClickButton matches against drawn buttons,
		// so Program's presses of Next, Prev, Close and Race depend on them.
		garage.Prev = new GUIContent("Prev");
		garage.Next = new GUIContent("Next");
		garage.Race = new GUIContent("Race");
		garage.Back = new GUIContent("Back");
		garage.YesButton = new GUIContent("Yes");
		garage.NoButton = new GUIContent("No");
		garage.CloseButton = new GUIContent("Close");
		return garage;
	}
}
