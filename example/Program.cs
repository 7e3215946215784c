// The start: plays the engine's part (stubs/UnityEngine) for the first scene, the title and garage.
// It sets the scene up, runs it in the engine's loop and plays it with input that it prints.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

static class Program
{
	static CarSelect garage;

	static void Main()
	{
		EngineHost.LoadScene("carselect", () => garage = GarageScene.Build());
		EngineHost.Frame();
		Show("the title");

		garage.startgame();
		EngineHost.Frame();
		Show("startgame() from the canvas button");

		Press("Next");
		Press("Next");

		Rect buy = new Rect(0.78f * Screen.width, 0.8f * Screen.height, 0.19f * Screen.width, 0.18f * Screen.height);
		EngineHost.Click(buy.x + buy.width / 2, buy.y + buy.height / 2);
		EngineHost.Frame();
		Show("click the buy button");
		Press("Close");
		Press("Prev");
		Press("Prev");

		EngineHost.ClickButton("Race");
		Console.WriteLine("== click Race");
		Console.WriteLine("loaded scene: " + SceneManager.GetActiveScene().name);
	}

	/// <summary>Clicks a button, then runs the next frame, whose Update brings the garage up to date.</summary>
	static void Press(string button)
	{
		EngineHost.ClickButton(button);
		EngineHost.Frame();
		Show("click " + button);
	}

	static void Show(string step)
	{
		Console.WriteLine("== " + step);
		List<string> shown = new List<string>();
		foreach (GameObject go in new[] { garage.GameName, garage.CanvasSkin, garage.BuyHider, garage.BuyBackground,
			garage.car01, garage.car02, garage.car03, garage.car04, garage.car05 })
			if (go.activeSelf)
				shown.Add(go.name);
		Console.WriteLine("shown: " + string.Join(", ", shown));
		List<string> drawn = new List<string>();
		foreach (Drawing d in EngineHost.Drawn)
			drawn.Add(d.ToString());
		Console.WriteLine("on screen: " + (drawn.Count == 0 ? "nothing" : string.Join(", ", drawn)));
	}
}
