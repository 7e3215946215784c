/*
 * Checks the endless mode in the "infinit" scene. Each test builds the scene through EngineTest's
 * Scene with a callback that adds the player car and the scripts under test, advances game time
 * with Frame or RunSeconds at 0.02 s a frame, and delivers triggers and collisions by hand. The
 * scripts and the tests share state only through PlayerPrefs keys such as InfinitScore,
 * InfinitCarCounter and InfinitGameOver, which the asserts read after each step.
 */
using UnityEngine;
using Xunit;

/// <summary>The endless mode.</summary>
public class EndlessTests : EngineTest
{
	static CollistionWithCars Traffic(string name, GameObject bonus)
	{
		CollistionWithCars traffic = Add<CollistionWithCars>(name);
		traffic.bonusPrefab = bonus;
		return traffic;
	}

	static CollisionMain Crash(string name)
	{
		CollisionMain traffic = Add<CollisionMain>(name);
		traffic.explosionPrefab = new GameObject("Explosion");
		return traffic;
	}

	[Fact]
	public void Endless_run_resets_its_figures_and_ends_three_seconds_after_game_over()
	{
		// These are leftovers of an earlier run: the asserts right after loading expect the score
		// and distance back at 0, and the first frame expects the car still under control despite
		// this game-over flag.
		PlayerPrefs.SetInt("InfinitScore", 80);
		PlayerPrefs.SetFloat("DistanceTravlled", 12);
		PlayerPrefs.SetInt("InfinitGameOver", 1);
		GameObject car = null;
		GameControllerScriptforinfinit game = Scene("infinit", () =>
		{
			car = PlayerCar(0);
			GameControllerScriptforinfinit g = Add<GameControllerScriptforinfinit>("Game");
			g.Canvas01 = Inactive("Canvas01");
			g.Canvas02 = new GameObject("Canvas02");
			return g;
		});
		Assert.Equal(0, PlayerPrefs.GetInt("InfinitScore"));
		Assert.Equal(0f, PlayerPrefs.GetFloat("DistanceTravlled"));
		Assert.True(game.Canvas01.activeSelf);
		Assert.False(game.Canvas02.activeSelf);
		EngineHost.Frame();
		Assert.True(car.GetComponent<RCCCarControllerV2>().canControl);

		// Setting the flag mid-run ends the run on the next frame.
		PlayerPrefs.SetInt("InfinitGameOver", 1);
		EngineHost.Frame();
		Assert.False(car.GetComponent<RCCCarControllerV2>().canControl);
		Assert.True(game.Canvas02.activeSelf);
		Assert.False(game.Canvas01.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("GUIHider"));
		// 2.9 s is 145 frames, short of three seconds after game over, so the scene must still be
		// loaded; five more frames reach 3.0 s.
		EngineHost.RunSeconds(2.9f);
		Assert.Equal("infinit", ActiveScene());
		EngineHost.Frames(5);
		Assert.Equal(1, PlayerPrefs.GetInt("ShowBanner"));
		AssertLoadsVia("gameover");
	}

	[Fact]
	public void Passing_traffic_above_90_scores_and_shows_the_bonus_for_a_second()
	{
		GameObject car = null;
		CollistionWithCars fast = null, slow = null;
		Scene("infinit", () =>
		{
			car = PlayerCar(0);
			GameObject bonus = new GameObject("Bonus");
			fast = Traffic("PCar01", bonus);
			slow = Traffic("PCar02", bonus);
			return 0;
		});
		// 51 frames (1.02 s) pass before the first pass is delivered.
		EngineHost.RunSeconds(1.02f);

		// 91 scores and 90 does not, so the bonus needs a speed strictly above 90 km/h.
		Drive(car, 91);
		EngineHost.Trigger(fast.gameObject, car.GetComponent<Collider>());
		Assert.Equal(20, PlayerPrefs.GetInt("InfinitScore"));
		Assert.Equal(1, PlayerPrefs.GetInt("InfinitCarCounter"));
		GameObject shown = GameObject.Find("Bonus(Clone)");
		Assert.NotNull(shown);
		EngineHost.RunSeconds(0.9f);
		Assert.True(shown);
		EngineHost.RunSeconds(0.1f);
		Assert.False(shown);

		Drive(car, 90);
		Assert.Contains("Not enogh speed!", Output(() => EngineHost.Trigger(slow.gameObject, car.GetComponent<Collider>())));
		Assert.Equal(20, PlayerPrefs.GetInt("InfinitScore"));
		Assert.Null(GameObject.Find("Bonus(Clone)"));

		// Two more fast passes half a second apart: each shows its own copy of the bonus for a second.
		Drive(car, 91);
		EngineHost.Trigger(fast.gameObject, car.GetComponent<Collider>());
		GameObject first = GameObject.Find("Bonus(Clone)");
		Assert.NotNull(first);
		// The first copy, made at time t, is gone at t + 1.0, while the second, made at t + 0.5,
		// stays until t + 1.5; three scoring passes at 20 each give 60.
		EngineHost.RunSeconds(0.5f);
		EngineHost.Trigger(fast.gameObject, car.GetComponent<Collider>());
		EngineHost.RunSeconds(0.5f);
		Assert.False(first);
		Assert.NotNull(GameObject.Find("Bonus(Clone)"));
		EngineHost.RunSeconds(0.5f);
		Assert.Null(GameObject.Find("Bonus(Clone)"));
		Assert.Equal(60, PlayerPrefs.GetInt("InfinitScore"));
	}

	[Fact]
	public void Fast_crash_or_leaving_the_road_ends_the_run_and_traffic_hits_are_reported()
	{
		GameObject car = null;
		CollisionMain traffic = null;
		infinitPlane edge = null;
		Scene("infinit", () =>
		{
			car = PlayerCar(0);
			car.AddComponent<CollisionWithTraffic>();
			traffic = Crash("PCar10");
			edge = Add<infinitPlane>("Road edge");
			return 0;
		});
		EngineHost.RunSeconds(1.02f);
		Drive(car, 151);

		// The message names the car that was hit: PCar10 gives Blue Car here, and PCar01 gives van
		// further down.
		Assert.Contains("Collided with Blue Car", Output(() => Hit(car, traffic.gameObject)));
		Hit(traffic.gameObject, car);
		Assert.Equal(new Vector3(1, 2, 3), GameObject.Find("Explosion(Clone)").transform.position);
		Assert.Equal(1, PlayerPrefs.GetInt("InfinitGameOver"));

		// Clearing the flag lets the test see the road-edge trigger set it on its own.
		PlayerPrefs.SetInt("InfinitGameOver", 0);
		EngineHost.Trigger(edge.gameObject, car.GetComponent<Collider>());
		Assert.Equal(1, PlayerPrefs.GetInt("InfinitGameOver"));

		// 100 km/h is under car 0's limit of 150, so the hit only reports too little speed.
		Drive(car, 100);
		Assert.Contains("Not Enough Speed!", Output(() => Hit(car, traffic.gameObject)));
		Assert.Contains("Collided with van", Output(() => Hit(car, new GameObject("PCar01"))));
	}

	[Fact]
	public void Crash_ends_the_run_only_above_each_cars_own_speed_limit()
	{
		// Each entry is the limit for one Saved Car index, 0 to 10. At the limit the run goes on,
		// and one km/h above it the run ends: car 3 keeps going at 160 and is over at 161.
		float[] limits = { 150, 155, 155, 160, 160, 170, 170, 175, 175, 180, 180 };
		for (int i = 0; i < 11; i++)
		{
			PlayerPrefs.SetInt("Saved Car", i);
			PlayerPrefs.SetInt("InfinitGameOver", 0);
			GameObject car = null;
			CollisionMain traffic = Scene("infinit", () =>
			{
				car = PlayerCar(i);
				return Crash("PCar01");
			});
			EngineHost.RunSeconds(1.02f);

			Drive(car, limits[i]);
			Hit(traffic.gameObject, car);
			Assert.Equal(0, PlayerPrefs.GetInt("InfinitGameOver"));
			Drive(car, limits[i] + 1);
			Hit(traffic.gameObject, car);
			Assert.Equal(1, PlayerPrefs.GetInt("InfinitGameOver"));
		}
	}
}
