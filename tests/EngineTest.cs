using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts a fresh run of the game in the engine stand-in, whose host sets up the loading
/// scene when "loadinglevel" loads.
/// </summary>
public abstract class EngineTest
{
	protected EngineTest()
	{
		EngineHost.Reset();
		RCCCarCamera.cubeno = 0;
		RCCCarCamera.ResetCarGlobally = 0;
		RCCCarCamera.distanceChange = 0;
		PlaneScript.collision_with_plane = 1;
		GUIHider01.LevelConditionScreen = 0;
		Booster.BoosterOnOff = 0;
		TailLight.TailLightOnOff = 0;
		SceneManager.sceneLoaded += (scene, mode) =>
		{
			if (scene.name == "loadinglevel")
				Add<LoadingScript>("Loading");
		};
	}

	protected static T Scene<T>(string name, Func<T> build)
	{
		T result = default(T);
		EngineHost.LoadScene(name, () => result = build());
		return result;
	}

	protected static T Add<T>(string name) where T : Component, new()
	{
		return new GameObject(name).AddComponent<T>();
	}

	protected static GameObject Inactive(string name)
	{
		GameObject go = new GameObject(name);
		go.SetActive(false);
		return go;
	}

	protected static string ActiveScene()
	{
		return SceneManager.GetActiveScene().name;
	}

	/// <summary>Clicks a button, then runs the next frame.</summary>
	protected static void Press(string button)
	{
		EngineHost.ClickButton(button);
		EngineHost.Frame();
	}

	/// <summary>Clicks at a point given in fractions of the screen.</summary>
	protected static void ClickAt(float x, float y)
	{
		EngineHost.Click(x * Screen.width, y * Screen.height);
	}

	/// <summary>After the frame that asked for it: the loading scene is up and opens the target next frame.</summary>
	protected static void AssertLoadsVia(string target)
	{
		Assert.Equal("loadinglevel", ActiveScene());
		EngineHost.Frame();
		Assert.Equal(target, ActiveScene());
	}

	protected static string Output(Action action)
	{
		StringWriter writer = new StringWriter();
		TextWriter console = Console.Out;
		Console.SetOut(writer);
		try
		{
			action();
		}
		finally
		{
			Console.SetOut(console);
		}
		return writer.ToString();
	}

	/// <summary>The player cars' object names: "Car01", then "car02" to "car11".</summary>
	protected static string CarName(int index)
	{
		return index == 0 ? "Car01" : "car" + (index + 1).ToString("00");
	}

	protected static GameObject PlayerCar(int index)
	{
		GameObject car = new GameObject(CarName(index));
		car.tag = "Player";
		car.AddComponent<Rigidbody>();
		car.AddComponent<RCCCarControllerV2>().canControl = false;
		car.AddComponent<Collider>();
		return car;
	}

	protected static GameObject[] PlayerCars()
	{
		GameObject[] cars = new GameObject[11];
		for (int i = 0; i < 11; i++)
			cars[i] = PlayerCar(i);
		return cars;
	}

	/// <summary>Sets a script's eleven public per-car fields, such as car01 to car11.</summary>
	protected static void PerCar(object script, string prefix, string suffix, Func<int, object> value)
	{
		for (int i = 0; i < 11; i++)
			script.GetType().GetField(prefix + (i + 1).ToString("00") + suffix).SetValue(script, value(i));
	}

	/// <summary>A collision with one contact at (1, 2, 3), its normal upwards.</summary>
	protected static void Hit(GameObject target, GameObject other)
	{
		EngineHost.Collide(target, other, new Vector3(1, 2, 3), Vector3.up);
	}

	protected static void Drive(GameObject car, float kmh)
	{
		car.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, kmh / 3.6f);
	}
}
