/*
 * Plays career-race scenes through EngineHost and checks the cars, cameras, checkpoints, timers,
 * panels and opponents that share PlayerPrefs keys and static flags. BuildRace creates the eleven
 * player cars, an RCCCarCamera wired to each of them through PerCar reflection, and a GUIHider01
 * panel set. One frame then lets the camera enable only the saved car. Triggers, collisions,
 * button presses and elapsed time then change PlayerPrefs keys such as "CheckPost", "GUIHider",
 * "LevelBonus" and "FinishedLap", and the panels and timers read those keys on later frames. The
 * EngineTest constructor resets the static flags that these scripts share.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The career race.</summary>
public class RaceTests : EngineTest
{
	/// <summary>
	/// Groups the objects a race test checks after BuildRace: the cars by index, the car camera and
	/// the panel script.
	/// </summary>
	class Race
	{
		public GameObject[] cars;
		public RCCCarCamera camera;
		public GUIHider01 panels;
	}

	/// <summary>A race scene: the eleven player cars, the car camera and the panels.</summary>
	static Race BuildRace()
	{
		// Everything is created inside the load callback of "level01", so it belongs to the race
		// scene, and the caller gets the filled Race back.
		Race race = Scene("level01", () =>
		{
			Race r = new Race { cars = PlayerCars() };
			GameObject cam = new GameObject("Main Camera");
			cam.tag = "MainCamera";
			cam.AddComponent<Camera>();
			cam.AddComponent<AudioSource>();
			r.camera = cam.AddComponent<RCCCarCamera>();
			// Reflection fills the camera's fields car01 to car11, car01Rigid to car11Rigid and
			// DestroyCar01 to DestroyCar11 from the same car array, so index i is always the same
			// car in all three sets.
			PerCar(r.camera, "car", "", i => r.cars[i].transform);
			PerCar(r.camera, "car", "Rigid", i => r.cars[i].GetComponent<Rigidbody>());
			PerCar(r.camera, "DestroyCar", "", i => r.cars[i]);
			r.camera.SteeringButton01 = new GameObject("Left");
			r.camera.SteeringButton02 = new GameObject("Right");
			// The pause background starts inactive, so a test can see the pause turn it on.
			r.camera.showPauseBackground = Inactive("Pause background");
			r.camera.reset_Button = new GUIContent("Reset");
			r.camera.pause_Button = new GUIContent("Pause");
			r.camera.resume_Button = new GUIContent("Resume");
			r.camera.restart_Button = new GUIContent("Restart");
			r.camera.exit_Button = new GUIContent("Exit");
			r.panels = Add<GUIHider01>("Panels");
			r.panels.Canvas01 = new GameObject("Canvas01");
			r.panels.Canvas02 = new GameObject("Canvas02");
			r.panels.Canvas03 = new GameObject("Canvas03");
			r.panels.miniMap = new GameObject("miniMap");
			r.panels.LevelCompleted = new GameObject("LevelCompleted");
			r.panels.LevelFailed = new GameObject("LevelFailed");
			return r;
		});
		// This first frame runs start-up, which enables only the saved car and decides which
		// buttons are drawn.
		EngineHost.Frame();
		return race;
	}

	static Transform Point(string name, float x, float z)
	{
		Transform point = new GameObject(name).transform;
		point.position = new Vector3(x, 0, z);
		return point;
	}

	static Transform Opponent(string name)
	{
		GameObject op = new GameObject(name);
		op.AddComponent<Rigidbody>();
		// Each opponent gets one waypoint 100 units ahead on z, so once it is allowed to drive its
		// z grows.
		op.AddComponent<WaypointFollow2>().waypoint = new[] { Point(name + " goal", 0, 100) };
		return op.transform;
	}

	static policeCar Police(string name)
	{
		policeCar police = Add<policeCar>(name);
		police.light01 = new GameObject(name + " light01");
		// The starting pattern is light01 on and light02 off, with the cut-away camera and the
		// bonus hidden, so the tests can see each of them switch.
		police.light02 = Inactive(name + " light02");
		police.CameraMain = new GameObject(name + " CameraMain");
		police.Camera01 = Inactive(name + " Camera01");
		police.explosionEffect = new GameObject("Explosion");
		police.Bonus = Inactive(name + " Bonus");
		return police;
	}

	[Fact]
	public void Race_start_flies_by_counts_down_and_lets_the_opponents_drive()
	{
		// The fly-by is built without BuildRace. Its car camera and controls are plain objects
		// that the script switches on once the intro ends.
		FencyCameraScript intro = Scene("level01", () =>
		{
			GameObject fly = new GameObject("Fly-by camera");
			fly.AddComponent<Camera>();
			fly.AddComponent<Animation>();
			fly.AddComponent<AudioSource>();
			FencyCameraScript f = fly.AddComponent<FencyCameraScript>();
			f.CarCamera = new GameObject("Car camera");
			f.op1 = Opponent("op1");
			f.op2 = Opponent("op2");
			f.op3 = Opponent("op3");
			f.TextWindow = new GameObject("Count");
			f.TextWindow.AddComponent<Text>();
			f.textcountshow = Inactive("Count window");
			f.controll = new GameObject("Controls");
			f.beep = new AudioClip { name = "beep" };
			f.tung = new AudioClip { name = "tung" };
			f.skid = new AudioClip { name = "skid" };
			return f;
		});
		EngineHost.Frame();
		Animation clips = intro.GetComponent<Animation>();
		Assert.True(clips.IsPlaying("CameraAni1"));
		Assert.False(intro.CarCamera.activeSelf || intro.controll.activeSelf);
		// The intro plays two 3-second camera clips, then turns on the car camera and disables its
		// own Camera.
		EngineHost.RunSeconds(3);
		Assert.True(clips.IsPlaying("CameraAni2"));
		EngineHost.RunSeconds(3);
		Assert.True(intro.CarCamera.activeSelf);
		Assert.False(intro.GetComponent<Camera>().enabled);

		Text count = intro.TextWindow.GetComponent<Text>();
		// After the fly-by, each further second shows the next countdown text. The three numbers
		// beep and "Let's go!" plays the other clip.
		foreach (string shown in new[] { "3", "2", "1", "Let's go!" })
		{
			EngineHost.RunSeconds(1);
			Assert.Equal(shown, count.text);
		}
		Assert.Equal(new[] { "beep", "beep", "beep", "tung" }, EngineHost.Sounds);
		// The opponents are still held at "Let's go!". One second later the controls appear, the
		// skid sound plays and op3 moves forward on the next frame.
		Assert.False(intro.op1.GetComponent<WaypointFollow2>().enabled);
		EngineHost.RunSeconds(1);

		Assert.True(intro.controll.activeSelf);
		Assert.False(intro.textcountshow.activeSelf);
		Assert.Equal("skid", EngineHost.Sounds.Last());
		float start = intro.op3.position.z;
		EngineHost.Frame();
		Assert.True(intro.op3.position.z > start);
	}

	[Fact]
	public void Only_the_saved_car_drives_and_the_camera_follows_it()
	{
		// Index 10 is car11, the last of the eleven cars. Tilt mode hides both steering buttons.
		PlayerPrefs.SetInt("Saved Car", 10);
		PlayerPrefs.SetInt("TiltOn", 1);
		PlayerPrefs.SetInt("GameSoundOff", 1);
		Race race = BuildRace();
		for (int i = 0; i < 11; i++)
		{
			Assert.Equal(i == 10, race.cars[i].activeSelf);
			Assert.Equal(i == 10, race.cars[i].GetComponent<RCCCarControllerV2>().canControl);
		}
		Assert.False(race.camera.SteeringButton01.activeSelf || race.camera.SteeringButton02.activeSelf);
		Assert.True(race.camera.GetComponent<AudioSource>().mute);

		race.cars[10].transform.position = new Vector3(0, 0, 100);
		race.cars[10].GetComponent<Rigidbody>().velocity = new Vector3(10, 0, 25);
		// After three seconds the camera sits about 10 units behind the car on z (100 - 10 = 90)
		// and about 5 units up. The expected field of view and roll are tied to the car's speed
		// and sideways velocity.
		EngineHost.RunSeconds(3);

		Transform cam = race.camera.transform;
		Assert.InRange(cam.position.z, 89.9f, 90.1f);
		Assert.InRange(cam.position.y, 4.9f, 5.1f);
		Assert.InRange(race.camera.GetComponent<Camera>().fieldOfView, 60.7f, 60.8f);
		Assert.InRange(cam.eulerAngles.z, 9.99f, 10.01f);
	}

	[Fact]
	public void Camera_config_gives_its_distance_and_height_to_the_main_camera_when_enabled()
	{
		Race race = BuildRace();
		// The config starts inactive, so activating it is what passes distance and height to the
		// car camera.
		RCCCarCameraConfig config = Inactive("Config").AddComponent<RCCCarCameraConfig>();
		config.distance = 6;
		config.height = 2;

		config.gameObject.SetActive(true);

		Assert.Equal(6f, race.camera.distance);
		Assert.Equal(2f, race.camera.height);
	}

	[Fact]
	public void Checkpoint_stores_the_pose_that_reset_restores_and_the_last_one_arms_the_finish()
	{
		// ModeLevel 1 is career, where checkpoints store the car's pose and the reset button is
		// drawn.
		PlayerPrefs.SetInt("ModeLevel", 1);
		Race race = BuildRace();
		GameObject car = race.cars[0];
		car.transform.position = new Vector3(0, 0, 50);
		EngineHost.Trigger(Add<cube03>("cube03").gameObject, car.GetComponent<Collider>());
		EngineHost.Frame();
		// Passing cube03 stores "CheckPost" 3 together with the car's position at z 50. Both the
		// Reset button and the static ResetCarGlobally flag then put the car back at z 50.
		Assert.Equal(3, PlayerPrefs.GetInt("CheckPost"));

		car.transform.position = new Vector3(30, 0, 80);
		Press("Reset");
		Assert.Equal(50f, car.transform.position.z);
		car.transform.position = new Vector3(30, 0, 80);
		RCCCarCamera.ResetCarGlobally = 1;
		EngineHost.Frame();
		Assert.Equal(50f, car.transform.position.z);

		EngineHost.Trigger(Add<cube05>("cube05").gameObject, car.GetComponent<Collider>());
		// cube05 is the last checkpoint: it stores "CheckPost" 5 and sets "lapCompletedStatus",
		// which the finish and lap lines later need.
		Assert.Equal(1, PlayerPrefs.GetInt("lapCompletedStatus"));
		Assert.Equal(5, PlayerPrefs.GetInt("CheckPost"));
	}

	[Fact]
	public void Reset_button_is_offered_in_career_only()
	{
		// ModeLevel 2 is the quick race, where only "Pause" is drawn and no "Reset".
		PlayerPrefs.SetInt("ModeLevel", 2);
		BuildRace();

		Assert.False(EngineHost.OnScreen("Reset"));
		Assert.True(EngineHost.OnScreen("Pause"));
	}

	[Fact]
	public void Plane_hit_shows_the_arrow_for_five_seconds_and_reset_clears_it()
	{
		PlayerPrefs.SetInt("ModeLevel", 1);
		Race race = BuildRace();
		PlaneScript plane = Add<PlaneScript>("Plane");
		plane.arrowAnimation = Inactive("Arrow");

		// The hit shows the arrow for five seconds: it is still on at 4.9 s and off at 5.1 s.
		Hit(plane.gameObject, race.cars[0]);
		Assert.True(plane.arrowAnimation.activeSelf);
		EngineHost.RunSeconds(4.9f);
		Assert.True(plane.arrowAnimation.activeSelf);
		EngineHost.RunSeconds(0.2f);
		Assert.False(plane.arrowAnimation.activeSelf);

		Hit(plane.gameObject, race.cars[0]);
		Press("Reset");
		// Reset after a plane hit sets the static collision_with_plane to 0 and hides the arrow.
		// The EngineTest constructor sets it back to 1 for each test.
		Assert.Equal(0, PlaneScript.collision_with_plane);
		Assert.False(plane.arrowAnimation.activeSelf);
	}

	[Fact]
	public void Every_player_car_name_sets_off_the_checkpoint_plane_police_car_and_road_edge()
	{
		// An empty race scene is enough here. The player cars are made one at a time inside the
		// loop, so each name from "Car01" to "car11" is tried on its own.
		Scene("level01", () => 0);
		cube01 cube = Add<cube01>("cube01");
		PlaneScript plane = Add<PlaneScript>("Plane");
		plane.arrowAnimation = Inactive("Arrow");
		policeCar police = Police("police01");
		infinitPlane edge = Add<infinitPlane>("Edge");
		EngineHost.Frame();
		for (int i = 0; i < 11; i++)
		{
			GameObject car = PlayerCar(i);
			// The keys and flags are cleared before each car, so a value left by an earlier car
			// cannot make a later car pass.
			PlayerPrefs.SetInt("CheckPost", 0);
			PlayerPrefs.SetInt("InfinitGameOver", 0);
			plane.arrowAnimation.SetActive(false);
			police.Bonus.SetActive(false);

			EngineHost.Trigger(cube.gameObject, car.GetComponent<Collider>());
			EngineHost.Trigger(edge.gameObject, car.GetComponent<Collider>());
			Hit(plane.gameObject, car);
			Hit(police.gameObject, car);

			Assert.Equal(1, PlayerPrefs.GetInt("CheckPost"));
			Assert.Equal(1, PlayerPrefs.GetInt("InfinitGameOver"));
			// Passing the car's name as the message shows which car name failed.
			Assert.True(plane.arrowAnimation.activeSelf, car.name);
			Assert.True(police.Bonus.activeSelf, car.name);
		}
	}

	[Fact]
	public void Pause_stops_the_car_and_its_menu_resumes_restarts_or_exits_by_mode()
	{
		PlayerPrefs.SetInt("ModeLevel", 1);
		Race race = BuildRace();
		RCCCarControllerV2 car = race.cars[0].GetComponent<RCCCarControllerV2>();
		Press("Pause");
		// Pause stores "GUIHider" 2, takes control from the car and swaps the race canvas for the
		// pause canvas and background.
		Assert.Equal(2, PlayerPrefs.GetInt("GUIHider"));
		Assert.False(car.canControl);
		Assert.True(race.panels.Canvas03.activeSelf && race.camera.showPauseBackground.activeSelf);
		Assert.False(race.panels.Canvas01.activeSelf);

		Press("Resume");
		Assert.True(car.canControl);
		Assert.True(race.panels.Canvas01.activeSelf);
		Assert.False(race.camera.showPauseBackground.activeSelf);

		Press("Pause");
		EngineHost.ClickButton("Restart");
		// Career restart reloads "level01" through the loading scene. BuildRace rebuilds it so the
		// second pause can be tested on a live scene.
		AssertLoadsVia("level01");
		BuildRace();
		Press("Pause");
		EngineHost.ClickButton("Exit");
		AssertLoadsVia("levelselect");

		// In the quick race, restart opens the endless scene picked by "NightorDay". With 2 that
		// is "infinitNight".
		PlayerPrefs.SetInt("ModeLevel", 2);
		PlayerPrefs.SetInt("NightorDay", 2);
		BuildRace();
		Press("Pause");
		EngineHost.ClickButton("Restart");
		AssertLoadsVia("infinitNight");
	}

	[Fact]
	public void Finish_after_the_last_checkpoint_records_the_place_and_shows_the_won_panel()
	{
		Race race = BuildRace();
		GameObject finish = Add<tollbooth>("Finish").gameObject;
		EngineHost.Frame();
		Collider player = race.cars[0].GetComponent<Collider>();
		// Crossing the finish before cube05 does nothing, because the finish is not yet armed.
		EngineHost.Trigger(finish, player);
		EngineHost.Frame();
		Assert.False(race.panels.LevelCompleted.activeSelf);

		// Two opponent colliders, named op1 and op3, cross first. After the armed player crossing
		// the stored place is 2 and the won panel shows.
		EngineHost.Trigger(finish, Add<Collider>("op1"));
		EngineHost.Trigger(finish, Add<Collider>("op3"));
		EngineHost.Trigger(Add<cube05>("cube05").gameObject, player);
		EngineHost.Trigger(finish, player);
		EngineHost.Frame();

		Assert.Equal(2, PlayerPrefs.GetInt("PlayerPosition"));
		Assert.True(race.panels.LevelCompleted.activeSelf);
		Assert.False(race.panels.LevelFailed.activeSelf);
	}

	[Fact]
	public void Lap_line_counts_armed_crossings_and_gives_the_bonus_on_the_first_lap_only()
	{
		Race race = BuildRace();
		GameObject line = Add<tollbooth02>("Lap line").gameObject;
		EngineHost.Frame();
		Collider player = race.cars[0].GetComponent<Collider>();
		// Like the finish, the lap line counts nothing until cube05 has been passed.
		EngineHost.Trigger(line, player);
		Assert.Equal(0, PlayerPrefs.GetInt("FinishedLap"));

		EngineHost.Trigger(Add<cube05>("cube05").gameObject, player);
		EngineHost.Trigger(line, player);
		Assert.Equal(1, PlayerPrefs.GetInt("FinishedLap"));
		// The first counted lap adds a bonus of 300, stores "GUIHider" 1 and sets
		// LevelConditionScreen to 1. The second lap only raises "FinishedLap" to 2, and the bonus
		// stays at 300.
		Assert.Equal(300f, PlayerPrefs.GetFloat("LevelBonus"));
		Assert.Equal(1, PlayerPrefs.GetInt("GUIHider"));
		Assert.Equal(1, GUIHider01.LevelConditionScreen);

		EngineHost.Trigger(line, player);
		Assert.Equal(2, PlayerPrefs.GetInt("FinishedLap"));
		Assert.Equal(300f, PlayerPrefs.GetFloat("LevelBonus"));
	}

	[Fact]
	public void Race_timer_counts_down_with_the_laps_and_loses_the_race_at_zero()
	{
		Race race = BuildRace();
		Add<SoulScript02>("Timer");
		EngineHost.Frame();
		Assert.True(race.cars[0].GetComponent<RCCCarControllerV2>().canControl);
		// The race timer starts from five minutes and already shows 4:59 after the first frame,
		// with lap 0 of 1.
		Assert.Equal(new[] { "Laps : 0/1", "Times Left: ", "4:59" }, EngineHost.Drawn.Where(d => d.kind == "label").Select(d => d.text));
		PlayerPrefs.SetFloat("LevelBonus", 300);

		// At 299 s the clock reads 0:00 but the race is still on. One more second sets "GUIHider"
		// 1, keeps LevelConditionScreen at 0 (lost), and zeroes the bonus and "TimeLeft".
		EngineHost.RunSeconds(299);
		Assert.True(EngineHost.OnScreen("0:00"));
		Assert.Equal(0, PlayerPrefs.GetInt("GUIHider"));
		EngineHost.RunSeconds(1);

		Assert.Equal(1, PlayerPrefs.GetInt("GUIHider"));
		Assert.Equal(0, GUIHider01.LevelConditionScreen);
		Assert.Equal(0f, PlayerPrefs.GetFloat("LevelBonus"));
		Assert.Equal(0f, PlayerPrefs.GetFloat("TimeLeft"));
		EngineHost.Frame();
		// The failed panel is only shown on the frame after the timer runs out, when the panels
		// read "GUIHider".
		Assert.True(race.panels.LevelFailed.activeSelf);
	}

	[Fact]
	public void First_level_timer_shows_one_lap_and_six_minutes()
	{
		BuildRace();
		Add<SoulScript01>("Timer");
		EngineHost.RunSeconds(1);

		Assert.True(EngineHost.OnScreen("Laps : 0/1"));
		Assert.True(EngineHost.OnScreen("5:59"));
		// The first level allows six minutes, so after one second "TimeLeft" is about 360 - 1 =
		// 359 and the clock shows 5:59.
		Assert.InRange(PlayerPrefs.GetFloat("TimeLeft"), 358.9f, 359.1f);
	}

	[Fact]
	public void Panels_follow_GUIHider_and_the_end_stops_the_car_and_loads_the_results()
	{
		Race race = BuildRace();
		// "GUIHider" 0 shows the race canvas with the minimap, 2 shows the pause canvas, and 1
		// shows the end canvas.
		Assert.True(race.panels.Canvas01.activeSelf && race.panels.miniMap.activeSelf);
		Assert.False(race.panels.Canvas02.activeSelf || race.panels.Canvas03.activeSelf);
		PlayerPrefs.SetInt("GUIHider", 2);
		EngineHost.Frame();
		Assert.True(race.panels.Canvas03.activeSelf);
		Assert.False(race.panels.Canvas01.activeSelf || race.panels.miniMap.activeSelf);

		PlayerPrefs.SetInt("GUIHider", 1);
		EngineHost.Frame();
		// With LevelConditionScreen still 0 from the EngineTest constructor, the end canvas shows
		// the failed panel and the car loses control.
		Assert.True(race.panels.Canvas02.activeSelf && race.panels.LevelFailed.activeSelf);
		Assert.False(race.cars[0].GetComponent<RCCCarControllerV2>().canControl);
		// The results scene "rgameover" loads directly about three seconds later: not at 2.9 s,
		// but by 3.1 s.
		EngineHost.RunSeconds(2.9f);
		Assert.Equal("level01", ActiveScene());
		EngineHost.RunSeconds(0.2f);
		Assert.Equal("rgameover", ActiveScene());
	}

	[Fact]
	public void Opponent_drives_its_waypoint_loop_faster_by_level_while_near_the_player()
	{
		// "Rlevel" 2 gives this opponent a speed of 21.
		PlayerPrefs.SetInt("Rlevel", 2);
		GameObject[] cars = null;
		WaypointFollow2 op = Scene("level01", () =>
		{
			cars = PlayerCars();
			WaypointFollow2 w = Add<WaypointFollow2>("op1");
			w.waypoint = new[] { Point("No 0", 0, 10), Point("No 1", 10, 10), Point("No 2", 10, 0) };
			// DistanceFromCar on the opponent measures against all eleven player cars.
			PerCar(w.gameObject.AddComponent<DistanceFromCar>(), "car", "", i => cars[i].transform);
			return w;
		});
		EngineHost.Frame();
		Assert.Equal(21f, op.speed);
		Assert.InRange(op.transform.position.z, 0.41f, 0.43f);

		// last records that the opponent came within one unit of the third waypoint. back then
		// records a return to within one unit of the first waypoint, which shows that the route
		// loops.
		bool last = false, back = false;
		for (int f = 0; f < 150; f++)
		{
			EngineHost.Frame();
			Vector3 at = op.transform.position;
			last |= Vector3.Distance(at, op.waypoint[2].position) < 1;
			back |= last && Vector3.Distance(at, op.waypoint[0].position) < 1;
		}
		Assert.True(back);

		// Moving the first car 300 units away disables the opponent, and its position stays the
		// same over the next five frames.
		cars[0].transform.position = new Vector3(0, 0, 300);
		EngineHost.Frame();
		Vector3 stopped = op.transform.position;
		EngineHost.Frames(5);
		Assert.False(op.enabled);
		Assert.Equal(stopped, op.transform.position);
	}

	[Fact]
	public void Traffic_route_finds_its_eighty_points()
	{
		Testing2 route = Scene("infinit", () =>
		{
			// The eighty route points are named R1_0 to R1_79 and created before the route script,
			// which collects them in numeric order.
			for (int i = 0; i < 80; i++)
				new GameObject("R1_" + i);
			return Add<Testing2>("Route");
		});
		EngineHost.Frame();

		Assert.Equal(Enumerable.Range(0, 80).Select(i => "R1_" + i), route.waypoints.Select(t => t.name));
	}

	[Fact]
	public void Police_hit_adds_the_bonus_hides_the_car_and_cuts_away_once_per_scene()
	{
		GameObject car = null;
		policeCar police = null, second = null;
		Scene("level01", () =>
		{
			car = PlayerCar(0);
			CollisionWithPoliceCar02 hits = car.AddComponent<CollisionWithPoliceCar02>();
			police = Police("police01");
			second = Police("police02");
			// Reflection fills p01 to p11 on the player's collision script. The first two are the
			// tested police cars, and the rest are plain objects with matching names.
			PerCar(hits, "p", "", i => i == 0 ? police.gameObject : i == 1 ? second.gameObject : new GameObject("police" + (i + 1).ToString("00")));
			return 0;
		});
		EngineHost.Frame();
		// The lights alternate: light02 is on at 0.3 s and light01 is back on at 0.62 s.
		EngineHost.RunSeconds(0.3f);
		Assert.True(police.light02.activeSelf);
		Assert.False(police.light01.activeSelf);
		EngineHost.RunSeconds(0.32f);
		Assert.True(police.light01.activeSelf);

		Hit(car, police.gameObject);
		// The hit is sent both ways. The bonus ends at 50, an explosion copy is spawned, and the
		// view cuts to Camera01.
		Hit(police.gameObject, car);
		Assert.Equal(50f, PlayerPrefs.GetFloat("LevelBonus"));
		Assert.NotNull(GameObject.Find("Explosion(Clone)"));
		Assert.True(police.Bonus.activeSelf && police.Camera01.activeSelf);
		Assert.False(police.CameraMain.activeSelf);
		// The bonus and the cut-away last about two seconds: they are still on at 1.9 s and off at
		// 2.1 s. One second after that the police car is hidden.
		EngineHost.RunSeconds(1.9f);
		Assert.True(police.Bonus.activeSelf);
		EngineHost.RunSeconds(0.2f);
		Assert.False(police.Bonus.activeSelf || police.Camera01.activeSelf);
		Assert.True(police.CameraMain.activeSelf && police.gameObject.activeSelf);
		EngineHost.RunSeconds(1);
		Assert.False(police.gameObject.activeSelf);

		// The second police car shows its bonus, but the main camera stays on and no cut-away
		// happens again in this scene.
		Hit(second.gameObject, car);
		Assert.True(second.Bonus.activeSelf);
		Assert.True(second.CameraMain.activeSelf);
		Assert.False(second.Camera01.activeSelf);
	}

	[Fact]
	public void Nitro_drains_while_held_boosts_the_car_and_refills_when_released()
	{
		GameObject car = null;
		Booster effects = null;
		BoosterScript nitro = Scene("level01", () =>
		{
			car = PlayerCar(0);
			effects = Add<Booster>("Boosters");
			// Reflection fills car01Booster to car11Booster with inactive effect objects.
			PerCar(effects, "car", "Booster", i => Inactive("Boost " + i));
			GameObject button = new GameObject("Nitro");
			button.AddComponent<AudioSource>();
			BoosterScript b = button.AddComponent<BoosterScript>();
			b.nosBar = new GameObject("Nitro bar");
			return b;
		});
		EngineHost.Frame();
		EngineHost.PointerDown(nitro.gameObject);
		EngineHost.Frames(10);

		Transform bar = nitro.nosBar.transform;
		// The bar starts at the default x scale of 1 and is about 0.9 after ten held frames, which
		// is roughly 0.01 per frame.
		Assert.InRange(bar.localScale.x, 0.89f, 0.91f);
		Assert.True(effects.car01Booster.activeSelf && effects.car11Booster.activeSelf);
		// While held, the car gets full throttle, the camera's static distanceChange is 1, and the
		// looping boost sound is on.
		Assert.Equal(1f, car.GetComponent<RCCCarControllerV2>().motorInput);
		Assert.Equal(1, RCCCarCamera.distanceChange);
		AudioSource sound = nitro.GetComponent<AudioSource>();
		Assert.True(sound.enabled && sound.loop);

		EngineHost.PointerUp(nitro.gameObject);
		EngineHost.Frames(2);
		Assert.False(effects.car01Booster.activeSelf || sound.enabled);
		Assert.Equal(0, RCCCarCamera.distanceChange);
		float drained = bar.localScale.x;
		EngineHost.Frames(40);
		// After release, forty frames add 0.01 to the bar, which is about 0.00025 per frame, much
		// slower than it drains.
		Assert.InRange(bar.localScale.x - drained, 0.0099f, 0.0101f);
	}

	[Fact]
	public void Arrow_keys_switch_the_boost_effects()
	{
		Booster effects = Scene("level01", () => Add<Booster>("Boosters"));
		// The effects are set after the scene is built. The key presses alone switch car05Booster
		// on for up and off for down.
		PerCar(effects, "car", "Booster", i => Inactive("Boost " + i));

		EngineHost.PressKey(KeyCode.UpArrow);
		Assert.True(effects.car05Booster.activeSelf);
		EngineHost.PressKey(KeyCode.DownArrow);
		Assert.False(effects.car05Booster.activeSelf);
	}

	[Fact]
	public void NOS_button_drains_the_bar_while_held_and_refills_it_after()
	{
		NosScript nos = Scene("level01", () => Add<NosScript>("NOS"));
		nos.nosBar = new GameObject("NOS bar");
		nos.NOS = new GUIContent("NOS");
		EngineHost.Frame();
		Transform bar = nos.nosBar.transform;

		// The NOS button is drawn where a hold at 25% across and 63% down lands. Five held frames
		// bring the bar from 1 to about 0.9.
		EngineHost.Hold(0.25f * Screen.width, 0.63f * Screen.height);
		EngineHost.Frames(5);
		float drained = bar.localScale.x;
		Assert.InRange(drained, 0.89f, 0.91f);
		EngineHost.Release();
		EngineHost.Frames(5);
		Assert.True(bar.localScale.x > drained);
	}

	[Fact]
	public void Cameras_follow_the_saved_car_or_their_target_and_the_orbit_turns_with_the_mouse()
	{
		// Index 1 is the second car, which the follow and minimap cameras are expected to track.
		PlayerPrefs.SetInt("Saved Car", 1);
		GameObject[] cars = null;
		FollowCar follow = null;
		miniCameraScript mini = null;
		TrafficFollowCamera traffic = null;
		RCCCameraOrbit orbit = null;
		Scene("level01", () =>
		{
			cars = PlayerCars();
			follow = Add<FollowCar>("Follow");
			PerCar(follow, "car", "", i => cars[i].transform);
			mini = Add<miniCameraScript>("Minimap camera");
			PerCar(mini, "car", "", i => cars[i].transform);
			traffic = Add<TrafficFollowCamera>("Traffic camera");
			traffic.target = cars[3].transform;
			orbit = Add<RCCCameraOrbit>("Orbit");
			orbit.target = new GameObject("Orbit target").transform;
			Add<GUIManager>("Minimap").MiniMapTexture = new RenderTexture { name = "minimap" };
			return 0;
		});
		follow.transform.position = new Vector3(0, 50, 0);
		mini.transform.position = new Vector3(0, 80, 0);
		cars[1].transform.position = new Vector3(5, 0, 7);
		cars[1].transform.eulerAngles = new Vector3(0, 30, 0);
		cars[3].transform.position = new Vector3(2, 3, 9);
		cars[3].transform.eulerAngles = new Vector3(0, 45, 0);
		// A Mouse X axis of 1 during the click frame turns the orbit camera by 5 degrees.
		EngineHost.SetAxis("Mouse X", 1);

		ClickAt(0.5f, 0.5f);

		// The follow and minimap cameras take the car's x and z, (5, 7), and keep their own
		// heights of 50 and 80. The minimap also takes the car's 30-degree yaw.
		Assert.Equal(new Vector3(5, 50, 7), follow.transform.position);
		Assert.Equal(new Vector3(5, 80, 7), mini.transform.position);
		Assert.InRange(mini.transform.eulerAngles.y, 29.99f, 30.01f);
		// The traffic camera ends at (2, 0, 0), taking only its target's x of 2, and takes the
		// target's 45-degree yaw.
		Assert.Equal(new Vector3(2, 0, 0), traffic.transform.position);
		Assert.InRange(traffic.transform.eulerAngles.y, 44.99f, 45.01f);
		Assert.InRange(orbit.transform.eulerAngles.y, 4.99f, 5.01f);
		// The range around -9.96 matches a point ten units from the target turned by 5°, since 10
		// · cos 5° ≈ 9.962.
		Assert.InRange(orbit.transform.position.z, -9.97f, -9.95f);
		Assert.Single(EngineHost.Drawn, d => d.kind == "texture" && d.text == "minimap");
	}

	[Fact]
	public void Small_effects_turn_wheels_switch_tail_lights_report_head_lights_and_store_the_distance()
	{
		WheelRotation wheel = Scene("level01", () => Add<WheelRotation>("Wheel"));
		TailLight lights = Add<TailLight>("Tail lights");
		PerCar(lights, "car", "TailLight", i => Inactive("Tail light " + i));
		DistanceCalculator odometer = Add<DistanceCalculator>("Odometer");
		InfrontOfCamera sign = Add<InfrontOfCamera>("Sign");
		LensFlareEnable flare = Add<LensFlareEnable>("Flare");
		EngineHost.Frame();
		// One frame turns the wheel to about 8 degrees about x.
		Assert.InRange(wheel.transform.eulerAngles.x, 7.99f, 8.01f);

		// The static TailLightOnOff drives every car's tail light on the next frame, from car01 to
		// car11.
		TailLight.TailLightOnOff = 1;
		EngineHost.Frame();
		Assert.True(lights.car01TailLight.activeSelf && lights.car11TailLight.activeSelf);
		TailLight.TailLightOnOff = 0;
		EngineHost.Frame();
		Assert.False(lights.car01TailLight.activeSelf);

		odometer.transform.position = new Vector3(3, 0, 0);
		EngineHost.Frame();
		odometer.transform.position = new Vector3(3, 4, 0);
		EngineHost.Frame();
		// The odometer adds each frame's move: 3 from the origin to (3, 0, 0), then 4 up to (3, 4,
		// 0), which makes 7.
		Assert.Equal(7f, PlayerPrefs.GetFloat("DistanceTravlled"));

		// The flare reports a trigger from a collider named car01HeadLights by printing
		// "Collided". The sign deactivates itself when it becomes invisible.
		Assert.Contains("Collided", Output(() => EngineHost.Trigger(flare.gameObject, Add<Collider>("car01HeadLights"))));
		EngineHost.Message(sign.gameObject, "OnBecameInvisible");
		Assert.False(sign.gameObject.activeSelf);
	}
}
