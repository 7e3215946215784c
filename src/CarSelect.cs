/*
 * Runs the car selection menu. On start it restores the last chosen car index from PlayerPrefs and
 * shows the matching model. Each frame it scales three stat bars from a per-index table and
 * refreshes the car's ownership flag and price. While startmenu is 1, the immediate-mode GUI lets
 * the player step between cars, buy a locked car with saved credit through a confirm dialog, race
 * with an owned car, or go back. savedCar is the shared state every lookup method branches on, so
 * it must be changed before CarChange and CarStatusChange are called, and it is written back under
 * "Saved Car".
 */
using UnityEngine;
using System.Collections;



public class CarSelect : MonoBehaviour
{

	public GameObject CameraObject;
	public GameObject car01;
	public GameObject car02;
	public GameObject car03;
	public GameObject car04;
	public GameObject car05;
	public GameObject car06;
	public GameObject car07;
	public GameObject car08;
	public GameObject car09;
	public GameObject car10;
	public GameObject car11;
	/// <summary>
	/// Index of the shown car, 0 through 10 in every lookup table below, and persisted under "Saved
	/// Car".
	/// </summary>
	int savedCar;

	public GUISkin skin;
	
	public GUIContent StartButton;
	public GUIContent SettingsButton;
	public GUIContent Credit;
	public GUIContent ExitButton;
	public GUIContent Prev;
	public GUIContent Next;
	public GUIContent Back;
	public GUIContent Race;
	

	public GUIContent YesButton;
	public GUIContent NoButton;
	public GUIContent CloseButton;

	public GameObject SpeedBar;
	
	
	public GameObject BreakBar;
	
	public GameObject ControlBar;
	
	
	/// <summary>
	/// Written into the x scale of the matching bar each frame, so 1 keeps the bar's unscaled width
	/// and the higher cars stretch past it; for example, 1.9 nearly doubles it.
	/// </summary>
	float speedValue;
	
	float breakValue;
	
	float controlValue;

	/// <summary>
	/// Set to 1 by startgame while the selection GUI is shown, and cleared by TimeCounter one
	/// second after Back.
	/// </summary>
	int startmenu;

	/// <summary>
	/// 1 when the shown car's PlayerPrefs key holds 1 and 0 when it holds 0; any other stored value
	/// leaves the previous flag in place.
	/// </summary>
	int CarAvailable;


	public GameObject BuyHider;	
	public int CarPrice;
	/// <summary>
	/// 1 while the buy dialog is open; every Prev, Next, Race or Back click resets it to 0.
	/// </summary>
	int showBuyWindow;
	public GameObject BuyBackground;
	/// <summary>
	/// Result of comparing the PlayerPrefs credit with CarPrice at the moment the purchase button
	/// was clicked; it is not rechecked while the dialog stays open.
	/// </summary>
	int haveCash;



	private string CarbuyText = "Do you want to buy this car?";

	public GameObject CanvasSkin;
	public GameObject GameName;
	AudioSource audio;

	public GameObject canvas03;
	public GameObject canvas4;

	public GameObject AddManager;
	GoogleMobileAdsDemoScript ads;




	/// <summary>
	/// Runs before Start, so the ad and audio components that Start, OnGUI and startgame use are
	/// already looked up.
	/// </summary>
	void Awake()
	{
		ads = AddManager.GetComponent<GoogleMobileAdsDemoScript>();

		audio = GetComponent<AudioSource>();
		
		// Mute follows "GameSoundOff": a missing key reads as 0 and unmutes, and any value other
		// than 0 or 1 leaves the AudioSource as it was set up.
		if (PlayerPrefs.GetInt("GameSoundOff") == 1)
		{
			audio.mute = true;
		}
		 
		if (PlayerPrefs.GetInt("GameSoundOff") == 0)
		{
			audio.mute = false;
		}

		// The first car is marked owned on every load, so index 0 never needs a purchase and gets
		// no price in CarPriceUpdate.
		PlayerPrefs.SetInt("Car01",1);
		// savedCar still holds its default 0 here, so this reads Car01; Update recomputes the flag
		// once Start has restored the saved index.
		CarAvailibility();
		// These per-race values are cleared every time this menu scene loads.
		PlayerPrefs.SetFloat("TimeLeft",0);
		PlayerPrefs.SetFloat("LevelBonus",0);
		PlayerPrefs.SetInt("CheckPost",0);
		
		
	}

	
	void Start ()
	{
		// Counts menu openings: counts 1 and 2 show nothing, and from 3 on canvas03 appears, until
		// CloseCanvas3 resets the count to 0.
		PlayerPrefs.SetInt("RatingWindow", PlayerPrefs.GetInt("RatingWindow")+1);
		if(PlayerPrefs.GetInt("RatingWindow") >= 3)
		{
			canvas03.SetActive(true);
		}
		print("Rating Window : "+PlayerPrefs.GetInt("RatingWindow"));

		// A missing key yields 0, which is the always-owned first car.
		savedCar = PlayerPrefs.GetInt("Saved Car");
		
		
		// CarChange needs the restored index first; an index outside 0 to 10 matches no branch and
		// leaves the models as they were.
		CarChange();
		CarStatusChange();
		CarAnimationOff();
		CanvasSkin.SetActive(false);
		GameName.SetActive(true);

		
	}
	
	void Update()
	{
		// Rerun every frame so the ownership flag, bars and price follow savedCar after any click
		// or purchase handled in OnGUI.
		CarAvailibility();
		
		// Only x is replaced; y and z are copied from the bar's current scale.
		SpeedBar.transform.localScale = new Vector3(speedValue, SpeedBar.transform.localScale.y, SpeedBar.transform.localScale.z);

		BreakBar.transform.localScale = new Vector3(breakValue, BreakBar.transform.localScale.y, BreakBar.transform.localScale.z);
		
		ControlBar.transform.localScale = new Vector3(controlValue, ControlBar.transform.localScale.y, ControlBar.transform.localScale.z);
		
		CarStatusChange();
		
		CarPriceUpdate();
		
	}
	
	
	
	void OnGUI()
	{
		// Font sizes scale with screen height: on a 1080-pixel screen, buttons get 54 and labels
		// 48.
		GUI.skin = skin;
		GUI.skin.button.fontSize = (int)(0.05f * Screen.height);
		GUI.skin.label.fontSize = (int)(0.045f * Screen.height);



      
		// Every rectangle is a fraction of the screen size, so the layout keeps its proportions at
		// any resolution.
		Rect buyWindow = new Rect(0.6f*Screen.width, 0.22f*Screen.height, 0.25f*Screen.width, 0.09f*Screen.height);
		Rect specspeedWindow = new Rect(0.63f*Screen.width, 0.34f*Screen.height, 0.19f*Screen.width, 0.08f*Screen.height);
		Rect specbrakeWindow = new Rect(0.63f*Screen.width, 0.45f*Screen.height, 0.19f*Screen.width, 0.08f*Screen.height);
		Rect speccontrolWindow = new Rect(0.63f*Screen.width, 0.56f*Screen.height, 0.19f*Screen.width, 0.08f*Screen.height);
		Rect backspecsWindow = new Rect(0.63f*Screen.width, 0.67f*Screen.height, 0.19f*Screen.width, 0.08f*Screen.height);
		Rect priceWindow = new Rect(0.58f*Screen.width, 0.8f*Screen.height, 0.09f*Screen.width, 0.08f*Screen.height);
		Rect leftGo = new Rect(0.0001f*Screen.width, 0.4f*Screen.height, 0.1f*Screen.width, 0.15f*Screen.height);
		Rect rightGo = new Rect(0.9f*Screen.width, 0.4f*Screen.height, 0.1f*Screen.width, 0.15f*Screen.height);
		Rect bckWindow= new Rect(0.01f*Screen.width, 0.84f*Screen.height, 0.17f*Screen.width, 0.14f*Screen.height);
		Rect goWindow = new Rect(0.82f*Screen.width, 0.84f*Screen.height, 0.17f*Screen.width, 0.14f*Screen.height);
		Rect purchaseWindow = new Rect(0.78f*Screen.width, 0.8f*Screen.height, 0.19f*Screen.width, 0.18f*Screen.height);
		Rect carpriceWindow = new Rect(0.73f*Screen.width, 0.86f*Screen.height, 0.3f*Screen.width, 0.1f*Screen.height);
		Rect MoneyWindow = new Rect(0.001f*Screen.width, 0.015f*Screen.height, 0.3f*Screen.width, 0.1f*Screen.height);

		Rect BuyMessageWindow = new Rect(0.3f*Screen.width, 0.25f*Screen.height, 0.35f*Screen.width, 0.2f*Screen.height);
		Rect YesWindow = new Rect(0.3f*Screen.width, 0.5f*Screen.height, 0.15f*Screen.width, 0.1f*Screen.height);
		Rect NoWindow = new Rect(0.5f*Screen.width, 0.5f*Screen.height, 0.15f*Screen.width, 0.1f*Screen.height);
		Rect CloseWindow = new Rect(0.4f*Screen.width, 0.5f*Screen.height, 0.15f*Screen.width, 0.1f*Screen.height);

		// Nothing is drawn until startgame sets startmenu to 1.
		if (startmenu == 1)
		{
			
			GUI.Label(MoneyWindow,"Earned : " + PlayerPrefs.GetInt("PlayerCredit") + "$");

			
			
			
			// Prev is offered only above index 0 and Next only below 4, so the arrows keep
			// savedCar within 0 to 4.
			if (savedCar >0)
			{
				if (GUI.Button(leftGo,Prev))
				{
					
					
					print(savedCar);
					showBuyWindow = 0;
					// This reads ownership for the index before the step; the next frame's Update
					// call brings the flag in line with the new car.
					CarAvailibility();
					savedCar --;
					// Model and stats change at once, and the new index is saved so the choice
					// survives a scene reload.
					CarChange();
					CarStatusChange();
					PlayerPrefs.SetInt("Saved Car",savedCar);
					
					
				}
			}
			
			
			if (savedCar <4)
			{
				if (GUI.Button(rightGo,Next))
				{
					
					
					print(savedCar);
					showBuyWindow = 0;
					CarAvailibility();
					savedCar ++;
					CarChange();
					CarStatusChange();
					PlayerPrefs.SetInt("Saved Car",savedCar);
					
				}
			}


			
			// Race is offered only for an owned car.
			if (CarAvailable == 1)
			{
				


				if (GUI.Button(goWindow,Race))
				{

					// destroyBanner is called before the race selection scene starts loading
					// asynchronously.
					ads.destroyBanner();
					showBuyWindow = 0;
					Application.LoadLevelAsync("rselectlevel");
					
					
					
				}
			}


			if (GUI.Button(bckWindow,Back))
			{
				ads.destroyBanner();

				print("Back Button Pressed!");
				// The camera animation plays while TimeCounter waits one second before hiding the
				// menu, and during that second the buttons can still be clicked.
				CameraObject.GetComponent<Animation>().Play("mainCameraGoBack");
				StartCoroutine(TimeCounter());
				showBuyWindow = 0;
			}
			


			// A locked car shows BuyHider and an unlabeled purchase button with its price beneath;
			// owning the car hides BuyHider again.
			if(CarAvailable == 0)
			{
				BuyHider.SetActive(true);
				if(GUI.Button(purchaseWindow, ""))
				{
					// Affordability is decided once, here: 25000 credit against the index 2 car at
					// 20000 gives haveCash 1, while 15000 gives 0.
					if(PlayerPrefs.GetInt("PlayerCredit") >= CarPrice)
					{
						haveCash = 1;
					}
					else if(PlayerPrefs.GetInt("PlayerCredit") < CarPrice)
					{
						haveCash = 0;
					}
					
					
					showBuyWindow = 1;
					
				}
				GUI.Label(carpriceWindow, CarPrice+"$");
			}
			else
			{
				BuyHider.SetActive(false);
			}
		

			

			// The dialog shows a Yes/No pair when the car is affordable, and otherwise only a
			// close button.
			if (showBuyWindow == 1)
			{
				BuyBackground.SetActive(true);
				if(haveCash == 1)
				{
					GUI.Label(BuyMessageWindow, CarbuyText);
				}
				else
				{
					GUI.Label(BuyMessageWindow,"You don't have enough money to buy this car!");
				}

				if(haveCash == 1)
				{
					if (GUI.Button(YesWindow,YesButton))
					{
						// Credit is deducted before CarBought sets the key: 25000 minus 20000
						// leaves 5000, and Car03 becomes 1. The next Update then sees the car as
						// owned, so Race appears and the purchase button goes away.
						PlayerPrefs.SetInt("PlayerCredit", PlayerPrefs.GetInt("PlayerCredit") - CarPrice);

						CarBought();

						showBuyWindow = 0;
					}
					if (GUI.Button(NoWindow,NoButton))
					{
						showBuyWindow = 0;
					}
				}
				else
				{
					if(GUI.Button(CloseWindow, CloseButton))
					{
						showBuyWindow = 0;
					}
				}


				
			}
			else if(showBuyWindow == 0)
			{
				// BuyBackground is set on each GUI pass, so it always follows showBuyWindow.
				BuyBackground.SetActive(false);
			}
			
			
			
		}
	}
	/// <summary>
	/// Opens the selection menu: it calls the ad manager, clears the dialog and cash state, swaps
	/// the title for the menu canvas and starts the camera move.
	/// </summary>
	public void startgame()
	{
		ads.showAddfromAnother();
		ads.RequestBannerFromOther();
		print("Started!");
		
		showBuyWindow = 0;
		startmenu = 1;
		CanvasSkin.SetActive(true);
		GameName.SetActive(false);
		
		
		CameraObject.GetComponent<Animation>().Play("mainCameraMove");
		
		CarAnimationOn();
		
		haveCash = 0;
		
	}
	

	/// <summary>
	/// Only opens canvas4; TiltOn and TiltOff close it again.
	/// </summary>
	public void settings()
	{
		
		canvas4.SetActive(true);
		
	}
	
	
	
	
	public void endgame()
	{
		Application.Quit();
	}
	
	void CarAnimationOn()
	{
		
	}
	
	void CarAnimationOff()
	{
		
		
	}


	/// <summary>
	/// Maps the index to the three stat values that Update writes into the bar scales; for example,
	/// index 2 gives speed 0.85, brake 0.65 and control 0.6. An index outside 0 to 10 keeps the
	/// previous values.
	/// </summary>
	void CarStatusChange()
	{
		if(savedCar == 0)
		{
			speedValue = 0.5f;
			breakValue = 0.4f;
			controlValue = 0.4f;
		}
		if(savedCar == 1)
		{
			speedValue = 0.6f;
			breakValue = 0.5f;
			controlValue = 0.65f;
		}
		if(savedCar == 2)
		{
			speedValue = 0.85f;
			breakValue = 0.65f;
			controlValue = 0.6f;
		}
		if(savedCar == 3)
		{
			speedValue = 0.92f;
			breakValue = 0.70f;
			controlValue = 0.75f;
		}
		if(savedCar == 4)
		{
			speedValue = 0.99f;
			breakValue = 0.75f;
			controlValue = 0.65f;
		}
		if(savedCar == 5)
		{
			speedValue = 1f;
			breakValue = 0.85f;
			controlValue = 0.9f;
		}
		if(savedCar == 6)
		{
			speedValue = 1.2f;
			breakValue = 0.9f;
			controlValue = 0.8f;
		}
		if(savedCar == 7)
		{
			speedValue = 1.4f;
			breakValue = 1.0f;
			controlValue = 1.1f;
		}
		if(savedCar == 8)
		{
			speedValue = 1.6f;
			breakValue = 1.3f;
			controlValue = 1.4f;
		}
		if(savedCar == 9)
		{
			speedValue = 1.7f;
			breakValue = 1.6f;
			controlValue = 1.65f;
		}
		if(savedCar == 10)
		{
			speedValue = 1.9f;
			breakValue = 1.8f;
			controlValue = 1.7f;
		}
	}


	/// <summary>
	/// Activates the single model for the index (index n shows car n+1) and deactivates the other
	/// ten; an index outside 0 to 10 changes nothing.
	/// </summary>
	void CarChange()
	{
		if(savedCar == 0)
		{
			car01.SetActive(true);
			car02.SetActive(false);
			car03.SetActive(false);
			car04.SetActive(false);
			car05.SetActive(false);
			car06.SetActive(false);
			car07.SetActive(false);
			car08.SetActive(false);
			car09.SetActive(false);
			car10.SetActive(false);
			car11.SetActive(false);
		}
		else if(savedCar == 1)
		{
			car01.SetActive(false);
			car02.SetActive(true);
			car03.SetActive(false);
			car04.SetActive(false);
			car05.SetActive(false);
			car06.SetActive(false);
			car07.SetActive(false);
			car08.SetActive(false);
			car09.SetActive(false);
			car10.SetActive(false);
			car11.SetActive(false);
		}
		else if(savedCar == 2)
		{
			car01.SetActive(false);
			car02.SetActive(false);
			car03.SetActive(true);
			car04.SetActive(false);
			car05.SetActive(false);
			car06.SetActive(false);
			car07.SetActive(false);
			car08.SetActive(false);
			car09.SetActive(false);
			car10.SetActive(false);
			car11.SetActive(false);
		}
		else if(savedCar == 3)
		{
			car01.SetActive(false);
			car02.SetActive(false);
			car03.SetActive(false);
			car04.SetActive(true);
			car05.SetActive(false);
			car06.SetActive(false);
			car07.SetActive(false);
			car08.SetActive(false);
			car09.SetActive(false);
			car10.SetActive(false);
			car11.SetActive(false);
		}
		else if(savedCar == 4)
		{
			car01.SetActive(false);
			car02.SetActive(false);
			car03.SetActive(false);
			car04.SetActive(false);
			car05.SetActive(true);
			car06.SetActive(false);
			car07.SetActive(false);
			car08.SetActive(false);
			car09.SetActive(false);
			car10.SetActive(false);
			car11.SetActive(false);
		}
		else if(savedCar == 5)
		{
			car01.SetActive(false);
			car02.SetActive(false);
			car03.SetActive(false);
			car04.SetActive(false);
			car05.SetActive(false);
			car06.SetActive(true);
			car07.SetActive(false);
			car08.SetActive(false);
			car09.SetActive(false);
			car10.SetActive(false);
			car11.SetActive(false);
		}
		else if(savedCar == 6)
		{
			car01.SetActive(false);
			car02.SetActive(false);
			car03.SetActive(false);
			car04.SetActive(false);
			car05.SetActive(false);
			car06.SetActive(false);
			car07.SetActive(true);
			car08.SetActive(false);
			car09.SetActive(false);
			car10.SetActive(false);
			car11.SetActive(false);
		}
		else if(savedCar == 7)
		{
			car01.SetActive(false);
			car02.SetActive(false);
			car03.SetActive(false);
			car04.SetActive(false);
			car05.SetActive(false);
			car06.SetActive(false);
			car07.SetActive(false);
			car08.SetActive(true);
			car09.SetActive(false);
			car10.SetActive(false);
			car11.SetActive(false);
		}
		else if(savedCar == 8)
		{
			car01.SetActive(false);
			car02.SetActive(false);
			car03.SetActive(false);
			car04.SetActive(false);
			car05.SetActive(false);
			car06.SetActive(false);
			car07.SetActive(false);
			car08.SetActive(false);
			car09.SetActive(true);
			car10.SetActive(false);
			car11.SetActive(false);
		}
		else if(savedCar == 9)
		{
			car01.SetActive(false);
			car02.SetActive(false);
			car03.SetActive(false);
			car04.SetActive(false);
			car05.SetActive(false);
			car06.SetActive(false);
			car07.SetActive(false);
			car08.SetActive(false);
			car09.SetActive(false);
			car10.SetActive(true);
			car11.SetActive(false);
		}
		else if(savedCar == 10)
		{
			car01.SetActive(false);
			car02.SetActive(false);
			car03.SetActive(false);
			car04.SetActive(false);
			car05.SetActive(false);
			car06.SetActive(false);
			car07.SetActive(false);
			car08.SetActive(false);
			car09.SetActive(false);
			car10.SetActive(false);
			car11.SetActive(true);
		}
	}


	/// <summary>
	/// Started by Back: after one second it clears startmenu so OnGUI stops drawing, and it swaps
	/// the menu canvas back to the title.
	/// </summary>
	IEnumerator TimeCounter() 
	{
		yield return new WaitForSeconds(1);
		startmenu = 0;
		CanvasSkin.SetActive(false);
		GameName.SetActive(true);
		CarAnimationOff();
	}


	/// <summary>
	/// Maps the index to its ownership key, "Car01" for index 0 through "Car11" for index 10, and
	/// copies the stored 0 or 1 into CarAvailable. A car never bought has no key, reads 0 and stays
	/// locked.
	/// </summary>
	void CarAvailibility()
	{
		if(savedCar == 0)
		{
			
			if(PlayerPrefs.GetInt("Car01")==1)
			{
				CarAvailable = 1;	
			}
			else if(PlayerPrefs.GetInt("Car01")==0) 
			{
				CarAvailable = 0;
			}
		}


		if(savedCar == 1)
		{

			if(PlayerPrefs.GetInt("Car02")==1)
			{
				CarAvailable = 1;	
			}
			else if(PlayerPrefs.GetInt("Car02")==0) 
			{
				CarAvailable = 0;
			}
		}


		if(savedCar == 2)
		{

			if(PlayerPrefs.GetInt("Car03")==1)
			{
				CarAvailable = 1;	
			}
			else if(PlayerPrefs.GetInt("Car03")==0) 
			{
				CarAvailable = 0;
			}
		}


		if(savedCar == 3)
		{

			if(PlayerPrefs.GetInt("Car04")==1)
			{
				CarAvailable = 1;	
			}
			else if(PlayerPrefs.GetInt("Car04")==0) 
			{
				CarAvailable = 0;
			}
		}


		if(savedCar == 4)
		{

			if(PlayerPrefs.GetInt("Car05")==1)
			{
				CarAvailable = 1;	
			}
			else if(PlayerPrefs.GetInt("Car05")==0) 
			{
				CarAvailable = 0;
			}
		}


		if(savedCar == 5)
		{

			if(PlayerPrefs.GetInt("Car06")==1)
			{
				CarAvailable = 1;	
			}
			else if(PlayerPrefs.GetInt("Car06")==0) 
			{
				CarAvailable = 0;
			}
		}


		if(savedCar == 6)
		{

			if(PlayerPrefs.GetInt("Car07")==1)
			{
				CarAvailable = 1;	
			}
			else if(PlayerPrefs.GetInt("Car07")==0) 
			{
				CarAvailable = 0;
			}
		}


		if(savedCar == 7)
		{

			if(PlayerPrefs.GetInt("Car08")==1)
			{
				CarAvailable = 1;	
			}
			else if(PlayerPrefs.GetInt("Car08")==0) 
			{
				CarAvailable = 0;
			}
		}


		if(savedCar == 8)
		{

			if(PlayerPrefs.GetInt("Car09")==1)
			{
				CarAvailable = 1;	
			}
			else if(PlayerPrefs.GetInt("Car09")==0) 
			{
				CarAvailable = 0;
			}
		}


		if(savedCar == 9)
		{

			if(PlayerPrefs.GetInt("Car10")==1)
			{
				CarAvailable = 1;	
			}
			else if(PlayerPrefs.GetInt("Car10")==0) 
			{
				CarAvailable = 0;
			}
		}


		if(savedCar == 10)
		{

			if(PlayerPrefs.GetInt("Car11")==1)
			{
				CarAvailable = 1;	
			}
			else if(PlayerPrefs.GetInt("Car11")==0) 
			{
				CarAvailable = 0;
			}
		}
	}


	/// <summary>
	/// Sets the price of the car at the index, so index 3 costs 45000; index 0 leaves CarPrice
	/// unchanged because that car is always owned.
	/// </summary>
	void CarPriceUpdate()
	{
		if(savedCar == 0)
		{
		}
		if(savedCar == 1)
		{
			CarPrice = 11500;
		}
		if(savedCar == 2)
		{
			CarPrice = 20000;
		}
		if(savedCar == 3)
		{
			CarPrice = 45000;
		}
		if(savedCar == 4)
		{
			CarPrice = 63000;
		}
		if(savedCar == 5)
		{
			CarPrice = 78000;
		}
		if(savedCar == 6)
		{
			CarPrice = 99000;
		}
		if(savedCar == 7)
		{
			CarPrice = 120000;
		}
		if(savedCar == 8)
		{
			CarPrice = 350000;
		}
		if(savedCar == 9)
		{
			CarPrice = 400000;
		}
		if(savedCar == 10)
		{
			CarPrice = 700000;
		}
	}


	/// <summary>
	/// Marks the car at the current index as owned by setting its key to 1; OnGUI calls it only
	/// after the price has been deducted.
	/// </summary>
	void CarBought()
	{
		if(savedCar == 0)
		{
		}
		if(savedCar == 1)
		{
			PlayerPrefs.SetInt("Car02",1);
		}
		if(savedCar == 2)
		{
			PlayerPrefs.SetInt("Car03",1);
		}
		if(savedCar == 3)
		{
			PlayerPrefs.SetInt("Car04",1);
		}
		if(savedCar == 4)
		{
			PlayerPrefs.SetInt("Car05",1);
		}
		if(savedCar == 5)
		{
			PlayerPrefs.SetInt("Car06",1);
		}
		if(savedCar == 6)
		{
			PlayerPrefs.SetInt("Car07",1);
		}
		if(savedCar == 7)
		{
			PlayerPrefs.SetInt("Car08",1);
		}
		if(savedCar == 8)
		{
			PlayerPrefs.SetInt("Car09",1);
		}
		if(savedCar == 9)
		{
			PlayerPrefs.SetInt("Car10",1);
		}
		if(savedCar == 10)
		{
			PlayerPrefs.SetInt("Car11",1);
		}
	}





	/// <summary>
	/// Stores 0 here and 1 in TiltOn under "TiltOn", and both close the settings canvas opened by
	/// settings.
	/// </summary>
	public void TiltOff()
	{
		
		PlayerPrefs.SetInt("TiltOn", 0);
		canvas4.SetActive(false);
		
	}
	public void TiltOn()
	{
		PlayerPrefs.SetInt("TiltOn", 1);
		canvas4.SetActive(false);
	}
	/// <summary>
	/// Opens a store page through Application.OpenURL.
	/// </summary>
	public void RateThisGame()
	{
		Application.OpenURL("market://details?id=com.example.ratethisgame");
	}


	public void Multiplayer()
	{
		Application.OpenURL("market://details?id=com.example.multiplayergame");
	}
	/// <summary>
	/// Hides the rating prompt and resets the counter, so the prompt returns on the third opening
	/// after this.
	/// </summary>
	public void CloseCanvas3()
	{
		canvas03.SetActive(false);
		PlayerPrefs.SetInt("RatingWindow",0);
	}


	public void ExtraAdvertisement()
	{
		Application.LoadLevelAsync("more");
	}

}
