/*
 * Runs the garage, the menu scenes and the loading scene through EngineHost, and checks what each
 * one stores in PlayerPrefs, draws on screen and loads next. Each test builds a scene with Scene,
 * runs one frame so its scripts start, and then presses buttons, clicks at screen fractions or
 * advances time. A scene change that goes through the loading scene is checked with
 * AssertLoadsVia, which expects the loading scene right after the click and the target one frame
 * later. The garage helpers keep the latest CarSelect in a field, so each new visit replaces it,
 * while PlayerPrefs carry counts and choices from one visit to the next.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The garage, the menus and the loading scene.</summary>
public class MenuTests : EngineTest
{
	/// <summary>
	/// The CarSelect of the most recent garage visit. Each Garage call overwrites it, so references
	/// to older visits go stale.
	/// </summary>
	CarSelect garage;

	/// <summary>One visit to the garage scene, built as the example builds it.</summary>
	void Garage(Action<CarSelect> more = null)
	{
		// Loads "carselect" and builds the scene inside the load callback, so the objects belong
		// to the new scene. The optional callback lets a test add extra objects, such as the Rb01
		// or Rb02 holders, before the first frame runs.
		garage = Scene("carselect", () =>
		{
			CarSelect g = GarageScene.Build();
			if (more != null)
				more(g);
			return g;
		});
		// This frame runs the garage's start-up code, such as restoring the saved car and counting
		// the visit, before any assertion.
		EngineHost.Frame();
	}

	void OpenGarage()
	{
		Garage();
		// startgame moves from the title to the car browser. The frame after it runs the resulting
		// updates, such as the camera animation and the credit label.
		garage.startgame();
		EngineHost.Frame();
	}

	/// <summary>The unlabelled buy button, shown while the car is locked.</summary>
	static void ClickBuy()
	{
		// This point has no button label to click by, so it is given as 87% across and 89% down
		// the screen, and the frame after the click handles it.
		ClickAt(0.87f, 0.89f);
		EngineHost.Frame();
	}

	[Fact]
	public void Garage_opens_from_the_title_and_goes_back_a_second_after_Back()
	{
		// The stored credit of 700 is expected back on screen as "Earned : 700$".
		PlayerPrefs.SetInt("PlayerCredit", 700);
		Garage();
		Assert.True(garage.GameName.activeSelf);
		// The title screen draws no buttons or labels before startgame.
		Assert.Empty(EngineHost.Drawn);

		// Output swaps the console writer during the call, so the printed text can be searched for
		// the interstitial request.
		string said = Output(() => { garage.startgame(); EngineHost.Frame(); });

		Assert.Contains("interstitial", said);
		Assert.True(garage.AddManager.GetComponent<GoogleMobileAdsDemoScript>().bannerShown);
		Animation move = garage.CameraObject.GetComponent<Animation>();
		Assert.True(move.IsPlaying("mainCameraMove"));
		Assert.True(EngineHost.OnScreen("Earned : 700$"));
		Assert.True(garage.CanvasSkin.activeSelf);
		Assert.False(garage.GameName.activeSelf);

		EngineHost.ClickButton("Back");
		Assert.True(move.IsPlaying("mainCameraGoBack"));
		// The "Back" button is still drawn at 0.9 s and gone at 1.1 s, which brackets a delay of
		// about one second before the title returns.
		EngineHost.RunSeconds(0.9f);
		Assert.True(EngineHost.OnScreen("Back"));
		EngineHost.RunSeconds(0.2f);
		Assert.Empty(EngineHost.Drawn);
		Assert.True(garage.GameName.activeSelf);
	}

	[Fact]
	public void Browsing_shows_one_car_with_its_bars_and_the_choice_is_restored()
	{
		OpenGarage();
		// Four presses from the first car, index 0, reach index 4, which is car05. "Next" is no
		// longer offered afterwards.
		for (int i = 0; i < 4; i++)
			Press("Next");

		Assert.False(EngineHost.OnScreen("Next"));
		Assert.True(garage.car05.activeSelf);
		Assert.False(garage.car01.activeSelf || garage.car04.activeSelf || garage.car06.activeSelf);
		// Bar lengths are the x scale of each bar, given per car: car05 has speed 0.99, brake 0.75
		// and control 0.65.
		Assert.Equal(0.99f, garage.SpeedBar.transform.localScale.x);
		Assert.Equal(0.75f, garage.BreakBar.transform.localScale.x);
		Assert.Equal(0.65f, garage.ControlBar.transform.localScale.x);

		Press("Prev");
		// "Saved Car" is zero-based: one "Prev" from index 4 stores 3, which is car04.
		Assert.Equal(3, PlayerPrefs.GetInt("Saved Car"));

		// A new visit restores index 3, so car04 is shown with its own speed bar of 0.92.
		Garage();
		Assert.True(garage.car04.activeSelf);
		Assert.False(garage.car05.activeSelf);
		Assert.Equal(0.92f, garage.SpeedBar.transform.localScale.x);
	}

	[Fact]
	public void Buying_takes_the_price_with_Yes_and_refuses_without_the_credit()
	{
		// The second car costs 11500, so buying it from 12000 leaves 12000 - 11500 = 500, which
		// cannot pay for the third car.
		PlayerPrefs.SetInt("PlayerCredit", 12000);
		OpenGarage();
		Press("Next");
		Assert.True(garage.BuyHider.activeSelf);
		Assert.True(EngineHost.OnScreen("11500$"));
		Assert.False(EngineHost.OnScreen("Race"));

		// Pressing "No" closes the prompt and leaves the credit untouched. Only "Yes" takes the
		// price.
		ClickBuy();
		Assert.True(EngineHost.OnScreen("Do you want to buy this car?"));
		Press("No");
		Assert.False(EngineHost.OnScreen("Yes"));
		Assert.Equal(12000, PlayerPrefs.GetInt("PlayerCredit"));

		ClickBuy();
		Press("Yes");
		Assert.Equal(500, PlayerPrefs.GetInt("PlayerCredit"));
		// The bought car is kept as the key "Car02" set to 1, which replaces the buy button with
		// "Race".
		Assert.Equal(1, PlayerPrefs.GetInt("Car02"));
		Assert.True(EngineHost.OnScreen("Race"));
		Assert.False(garage.BuyHider.activeSelf);

		Press("Next");
		ClickBuy();
		// With too little credit, the buy click shows a notice instead of the Yes prompt, and
		// "Close" hides its background without changing the credit.
		Assert.True(EngineHost.OnScreen("You don't have enough money to buy this car!"));
		Assert.True(garage.BuyBackground.activeSelf);
		Assert.False(EngineHost.OnScreen("Yes"));
		Press("Close");
		Assert.False(garage.BuyBackground.activeSelf);
		Assert.Equal(500, PlayerPrefs.GetInt("PlayerCredit"));
	}

	[Fact]
	public void Buying_the_tenth_car_unlocks_the_key_that_the_garage_reads()
	{
		PlayerPrefs.SetInt("PlayerCredit", 400000);
		// Index 9 opens the garage on car10, so this checks that buying writes the same "Car10"
		// key the garage reads for that car.
		PlayerPrefs.SetInt("Saved Car", 9);
		OpenGarage();
		Assert.True(garage.car10.activeSelf);

		ClickBuy();
		Press("Yes");

		Assert.Equal(1, PlayerPrefs.GetInt("Car10"));
		Assert.True(EngineHost.OnScreen("Race"));
	}

	[Fact]
	public void Race_removes_the_banner_and_loads_the_race_selection()
	{
		OpenGarage();
		// "Race" loads the race selection directly, without the loading scene, and hides the
		// banner on the way.
		EngineHost.ClickButton("Race");

		Assert.False(garage.AddManager.GetComponent<GoogleMobileAdsDemoScript>().bannerShown);
		Assert.Equal("rselectlevel", ActiveScene());
	}

	[Fact]
	public void Rating_prompt_opens_on_the_third_visit_and_closes_by_button_or_hold()
	{
		// The Rb02 holder is only added on the last visit, so the test can hold it down to close
		// the prompt.
		Rb02 later = null;
		Action<CarSelect> withHold = g => { later = Add<Rb02>("Later"); later.canvas03 = g.canvas03; };
		Garage();
		Garage();
		Assert.False(garage.canvas03.activeSelf);
		// The visit count persists in PlayerPrefs between scene loads. Here the prompt appears on
		// the third visit and again on the sixth, after the close on the third.
		Garage();
		Assert.True(garage.canvas03.activeSelf);

		garage.CloseCanvas3();
		Assert.False(garage.canvas03.activeSelf);
		Garage();
		Garage();
		Garage(withHold);
		Assert.True(garage.canvas03.activeSelf);

		EngineHost.PointerDown(later.gameObject);
		EngineHost.Frame();
		Assert.False(garage.canvas03.activeSelf);
		// Closing by holding the Rb02 object also leaves "RatingWindow" at 0.
		Assert.Equal(0, PlayerPrefs.GetInt("RatingWindow"));
	}

	[Fact]
	public void Garage_links_open_settings_store_pages_more_games_and_quit()
	{
		PlayerPrefs.SetInt("GameSoundOff", 1);
		Rb01 guide = null;
		Garage(g => guide = Add<Rb01>("Guide"));
		// "GameSoundOff" set to 1 mutes the garage's music source when the scene starts.
		Assert.True(garage.GetComponent<AudioSource>().mute);

		garage.settings();
		Assert.True(garage.canvas4.activeSelf);
		// Each tilt choice stores "TiltOn" and closes the settings canvas, so settings() is called
		// again before the second choice.
		garage.TiltOn();
		Assert.Equal(1, PlayerPrefs.GetInt("TiltOn"));
		Assert.False(garage.canvas4.activeSelf);
		garage.settings();
		garage.TiltOff();
		Assert.Equal(0, PlayerPrefs.GetInt("TiltOn"));

		garage.RateThisGame();
		garage.Multiplayer();
		// The guide is held for three frames and then released, which opens its page once.
		EngineHost.PointerDown(guide.gameObject);
		EngineHost.Frames(3);
		EngineHost.PointerUp(guide.gameObject);
		EngineHost.Frame();
		// Three opened addresses, all different, show that the rate link, the multiplayer link and
		// the guide each opened one page and none opened twice.
		Assert.Equal(3, EngineHost.OpenedUrls.Distinct().Count());
		Assert.Equal(3, EngineHost.OpenedUrls.Count);

		garage.endgame();
		Assert.Equal(1, EngineHost.QuitCalls);
		// ExtraAdvertisement loads "more" one frame later, and it does so without the loading
		// scene.
		garage.ExtraAdvertisement();
		EngineHost.Frame();
		Assert.Equal("more", ActiveScene());
	}

	static SettingsScript Settings()
	{
		// The settings buttons are matched by their GUIContent text, so each label here must match
		// the text that Press uses.
		SettingsScript settings = Scene("settings", () =>
		{
			SettingsScript s = Add<SettingsScript>("Settings");
			s.cDown = new GUIContent("control <");
			s.cUP = new GUIContent("control >");
			s.qDown = new GUIContent("quality <");
			s.qUP = new GUIContent("quality >");
			s.efDown = new GUIContent("effects <");
			s.efUP = new GUIContent("effects >");
			s.eDown = new GUIContent("engine <");
			s.eUP = new GUIContent("engine >");
			s.gDown = new GUIContent("game <");
			s.gUP = new GUIContent("game >");
			s.Back = new GUIContent("Back");
			return s;
		});
		EngineHost.Frame();
		return settings;
	}

	static string[] Labels()
	{
		// Keeps only the drawn labels, in draw order, which follows the control, quality, effects,
		// engine and game rows.
		return EngineHost.Drawn.Where(d => d.kind == "label").Select(d => d.text).ToArray();
	}

	[Fact]
	public void Settings_show_the_stored_choices_and_change_them()
	{
		PlayerPrefs.SetInt("TiltOn", 1);
		PlayerPrefs.SetInt("QualityS", 2);
		PlayerPrefs.SetInt("SoundEffectOff", 1);
		Settings();
		// Stored values map to labels: TiltOn 1 shows "TILT", QualityS 2 shows "LOW",
		// SoundEffectOff 1 shows "OFF", and the unset engine and game keys show "ON".
		Assert.Equal(new[] { "TILT", "LOW", "OFF", "ON", "ON" }, Labels());

		Press("control >");
		Assert.Equal(0, PlayerPrefs.GetInt("TiltOn"));
		// Quality 1 selects QualityLevel.Beautiful. Two presses of "quality >" from 1 end at 2, so
		// the second press does not go past 2, which selects Fast.
		Press("quality <");
		Assert.Equal(1, PlayerPrefs.GetInt("QualityS"));
		Assert.Equal(QualityLevel.Beautiful, QualitySettings.currentLevel);
		Press("quality >");
		Press("quality >");
		Assert.Equal(2, PlayerPrefs.GetInt("QualityS"));
		Assert.Equal(QualityLevel.Fast, QualitySettings.currentLevel);
		Press("effects <");
		Press("engine >");
		Press("game >");

		Assert.Equal(new[] { "UI BUTTONS", "LOW", "ON", "OFF", "OFF" }, Labels());
		Assert.Equal(0, PlayerPrefs.GetInt("SoundEffectOff"));
		Assert.Equal(1, PlayerPrefs.GetInt("EngineSoundOff"));
		Assert.Equal(1, PlayerPrefs.GetInt("GameSoundOff"));
	}

	[Fact]
	public void Loading_scene_opens_the_scene_that_Settings_Back_stored()
	{
		Settings();
		EngineHost.ClickButton("Back");

		// "Back" only stores the target under "LevelNameToLoad" and opens the loading scene, which
		// reads that key to open the target on the next frame.
		Assert.Equal("carselect", PlayerPrefs.GetString("LevelNameToLoad"));
		AssertLoadsVia("carselect");
	}

	static modeScript Modes()
	{
		modeScript modes = Scene("modeselect", () =>
		{
			GameObject menu = new GameObject("Modes");
			menu.AddComponent<AudioSource>();
			modeScript m = menu.AddComponent<modeScript>();
			m.career = new GUIContent("Career");
			m.quickRace = new GUIContent("Quick race");
			m.multiPlayer = new GUIContent("Multiplayer");
			m.Back = new GUIContent("Back");
			return m;
		});
		EngineHost.Frame();
		return modes;
	}

	[Fact]
	public void Mode_select_sets_the_mode_and_goes_on()
	{
		PlayerPrefs.SetInt("GameSoundOff", 1);
		// Career is expected to clear "InfinitGameOver", and Quick race to clear "GUIHider", so
		// both are set beforehand to show the reset.
		PlayerPrefs.SetInt("InfinitGameOver", 1);
		Assert.True(Modes().GetComponent<AudioSource>().mute);
		EngineHost.ClickButton("Career");
		Assert.Equal(1, PlayerPrefs.GetInt("ModeLevel"));
		Assert.Equal(0, PlayerPrefs.GetInt("InfinitGameOver"));
		AssertLoadsVia("levelselect");

		Modes();
		PlayerPrefs.SetInt("GUIHider", 2);
		EngineHost.ClickButton("Quick race");
		Assert.Equal(2, PlayerPrefs.GetInt("ModeLevel"));
		Assert.Equal(0, PlayerPrefs.GetInt("GUIHider"));
		AssertLoadsVia("levelinfinit");

		Modes();
		EngineHost.ClickButton("Multiplayer");
		// Multiplayer opens "comingsoon" directly, not through the loading scene.
		Assert.Equal("comingsoon", ActiveScene());

		Modes();
		EngineHost.ClickButton("Back");
		AssertLoadsVia("carselect");
	}

	static levelSelect Levels()
	{
		levelSelect levels = Scene("levelselect", () =>
		{
			GameObject menu = new GameObject("Levels");
			menu.AddComponent<AudioSource>();
			levelSelect l = menu.AddComponent<levelSelect>();
			l.photo01 = new GameObject("photo01");
			l.photo02 = new GameObject("photo02");
			l.photo03 = new GameObject("photo03");
			l.photo04 = new GameObject("photo04");
			l.bgHide = new GameObject("bg");
			l.canvasHide = new GameObject("canvas");
			l.buttonsHide = new GameObject("buttons");
			l.loadingBarWindow = new GameObject("loadingBarWindow");
			l.loadingBar = new GameObject("loadingBar");
			l.levelPrev = new GUIContent("Prev");
			l.levelNext = new GUIContent("Next");
			l.Back = new GUIContent("Back");
			l.StartRace = new GUIContent("Start");
			return l;
		});
		EngineHost.Frame();
		return levels;
	}

	[Fact]
	public void Level_select_browses_two_levels_and_shows_the_loading_bar_on_leaving()
	{
		// "Saved Level" is zero-based: 1 opens level 2 with its photo02, and that is the last
		// level, so "Next" is hidden.
		PlayerPrefs.SetInt("Saved Level", 1);
		levelSelect levels = Levels();
		Assert.True(levels.photo02.activeSelf);
		Assert.False(levels.photo01.activeSelf);
		Assert.Equal(new[] { "Level : 2", "Mode : Day", "Laps : 2" }, Labels());
		Assert.False(EngineHost.OnScreen("Next"));
		Assert.False(levels.loadingBar.activeSelf);

		Press("Prev");
		Assert.True(levels.photo01.activeSelf);
		// "Prev" stores 0 and shows level 1 with one lap. At the first level "Prev" is hidden.
		Assert.Equal(new[] { "Level : 1", "Mode : Day", "Laps : 1" }, Labels());
		Assert.Equal(0, PlayerPrefs.GetInt("Saved Level"));
		Assert.False(EngineHost.OnScreen("Prev"));

		EngineHost.ClickButton("Start");
		// Starting hides the menu parts and shows the loading bar before the career intro loads.
		Assert.False(levels.bgHide.activeSelf || levels.canvasHide.activeSelf || levels.buttonsHide.activeSelf);
		Assert.True(levels.loadingBarWindow.activeSelf && levels.loadingBar.activeSelf);
		AssertLoadsVia("carrierIntro");

		Levels();
		EngineHost.ClickButton("Back");
		AssertLoadsVia("modeSelect");
	}

	static carreerToLevel Intro()
	{
		carreerToLevel intro = Scene("carrierIntro", () =>
		{
			carreerToLevel c = Add<carreerToLevel>("Intro");
			c.msg01 = Inactive("msg01");
			c.msg02 = Inactive("msg02");
			return c;
		});
		EngineHost.Frame();
		return intro;
	}

	[Fact]
	public void Career_intro_shows_the_level_message_and_starts_that_level_once()
	{
		// Saved level index 1 shows the second message and later starts "level02".
		PlayerPrefs.SetInt("Saved Level", 1);
		carreerToLevel intro = Intro();
		Assert.True(intro.msg02.activeSelf);
		Assert.False(intro.msg01.activeSelf);

		EngineHost.ClickButton("OK, Start");
		// After "OK, Start" nothing is drawn, so the button cannot be pressed a second time before
		// the level loads.
		Assert.Empty(EngineHost.Drawn);
		AssertLoadsVia("level02");

		Intro();
		EngineHost.ClickButton("Back");
		AssertLoadsVia("levelselect");
	}

	static void EndlessSelect()
	{
		Scene("levelinfinit", () =>
		{
			infinitLevelSelect e = Add<infinitLevelSelect>("Endless");
			e.day = new GUIContent("Day");
			e.night = new GUIContent("Night");
			e.back = new GUIContent("Back");
			return e;
		});
		EngineHost.Frame();
	}

	[Fact]
	public void Endless_select_picks_day_or_night()
	{
		EndlessSelect();
		EngineHost.ClickButton("Day");
		// "NightorDay" is 1 for day and 2 for night. The race scenes use it later to pick the
		// endless scene.
		Assert.Equal(1, PlayerPrefs.GetInt("NightorDay"));
		AssertLoadsVia("infinit");

		EndlessSelect();
		EngineHost.ClickButton("Night");
		Assert.Equal(2, PlayerPrefs.GetInt("NightorDay"));
		AssertLoadsVia("infinitNight");

		EndlessSelect();
		EngineHost.ClickButton("Back");
		AssertLoadsVia("modeselect");
	}

	[Fact]
	public void Credits_show_the_title_then_the_credits_then_Back()
	{
		CreditScript credits = Scene("credits", () =>
		{
			CreditScript c = Add<CreditScript>("Credits");
			c.GameName = new GameObject("GameName");
			c.Credit = new GameObject("Credit");
			c.Back = new GUIContent("Back");
			return c;
		});
		EngineHost.Frame();
		// The title is hidden at first, appears after one second, and the credits follow two
		// seconds later.
		Assert.False(credits.GameName.activeSelf);

		EngineHost.RunSeconds(1);
		Assert.True(credits.GameName.activeSelf);
		Assert.False(credits.Credit.activeSelf);
		EngineHost.RunSeconds(2);
		Assert.True(credits.Credit.activeSelf);

		EngineHost.ClickButton("Back");
		AssertLoadsVia("carselect");
	}

	[Fact]
	public void Instructions_and_free_roam_leave_through_the_loading_scene()
	{
		Scene("instructions", () => Add<InstructionScript>("Instructions").Back = new GUIContent("Back"));
		EngineHost.Frame();
		EngineHost.ClickButton("Back");
		AssertLoadsVia("carselect");

		Scene("freeroam", () => Add<freeRoam>("Free roam").exit_race = new GUIContent("Exit"));
		EngineHost.Frame();
		EngineHost.ClickButton("Exit");
		AssertLoadsVia("modeselect");
	}

	[Fact]
	public void More_games_open_five_store_pages_and_Back_returns_to_the_garage()
	{
		AdvertiseScript more = Scene("more", () => Add<AdvertiseScript>("More"));
		more.Archery();
		more.Crazy();
		more.TRex();
		more.Bamboo();
		more.YooBro();
		// Five distinct addresses show that each of the five game buttons opens its own page.
		Assert.Equal(5, EngineHost.OpenedUrls.Distinct().Count());

		more.BackButton();
		EngineHost.Frame();
		AssertLoadsVia("carselect");
	}

	[Fact]
	public void Game_over_demo_shows_its_buttons_after_three_seconds()
	{
		Scene("gameoverdemo", () =>
		{
			GaveOverDemo d = Add<GaveOverDemo>("Demo");
			d.Play_again = new GUIContent("Play again");
			d.Rate_button = new GUIContent("Rate");
			return d;
		});
		// Nothing is drawn at 2.9 s. At 3.1 s the buttons are drawn and can be pressed.
		EngineHost.RunSeconds(2.9f);
		Assert.Empty(EngineHost.Drawn);
		EngineHost.RunSeconds(0.2f);

		Assert.Contains("Rate button pressed!", Output(() => Press("Rate")));
		EngineHost.ClickButton("Play again");
		Assert.Equal("level13", ActiveScene());

		MenuButton01 menu = Scene("gameover", () => Add<MenuButton01>("Menu"));
		EngineHost.PointerDown(menu.gameObject);
		EngineHost.Frame();
		// Both the demo's "Play again" and the game-over menu button load "level13" directly, so
		// it is loaded twice.
		Assert.Equal(2, EngineHost.LoadedScenes.Count(s => s == "level13"));
	}

	[Fact]
	public void Quit_buttons_quit_on_press_and_on_release()
	{
		GameObject exit = Scene("menu", () => Add<ExitButtonScript>("Exit").gameObject);
		GameObject menuExit = Add<menuExit>("Menu exit").gameObject;

		EngineHost.PointerDown(exit);
		EngineHost.PointerUp(exit);
		EngineHost.PointerDown(menuExit);
		EngineHost.PointerUp(menuExit);

		// Both quit objects quit on press and again on release, giving 2 × 2 = 4 calls.
		Assert.Equal(4, EngineHost.QuitCalls);
	}

	[Fact]
	public void Share_opens_the_share_address_with_the_score_and_spaces_as_percent_20()
	{
		facebook share = Scene("gameover", () => Add<facebook>("Share"));
		// getScore is set by hand, so the label in the address is built from 2500. Spaces become
		// %20 in the query.
		share.getScore = 2500;
		share.FacebookShare();

		string url = EngineHost.OpenedUrls.Single();
		Assert.Contains("&name=Eearned%202500$%20cash!&", url);
		Assert.Contains("&description=Experience%20the%20Ultimate%20Racing%20Game!&", url);
	}
}
