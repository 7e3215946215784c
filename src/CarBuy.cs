/*
 * Draws one skinned button at fixed fractions of the screen on each GUI pass, with font sizes
 * scaled to screen height, and clicking it only logs a message.
 */
using UnityEngine;


public class CarBuy : MonoBehaviour
{
	public GUISkin skin;
	
	public GUIContent BuyCar;
	



	void Start()
	{	
	}
	void Update()
	{

		
	}
	void OnGUI()
	{
		GUI.skin = skin;
		GUI.skin.button.fontSize = (int)(0.05f * Screen.height);
		GUI.skin.label.fontSize = (int)(0.025f * Screen.height);


		
		Rect buyWindow = new Rect(0.6f*Screen.width, 0.22f*Screen.height, 0.25f*Screen.width, 0.09f*Screen.height);
		if (GUI.Button(buyWindow,BuyCar))
		{
			print("Car Bought");
			
		}
		

	}
}
