/*
 * Sends the player back one screen. A touch that begins and ends on this button plays a click,
 * then loads a parent scene chosen by the current scene's name.
 */
using UnityEngine;



public class BackScript : TouchClass
{
	public Camera MainCamera;
	public AudioClip ButtonClick;
	
	public override void OnTouchBeganTouch()
	{

			AudioSource.PlayClipAtPoint (ButtonClick, MainCamera.transform.position);
		touch2Watch = currTouch;


	}

	
	public override void OnTouchEnded()
	{
		if (currTouch == touch2Watch)
		{
			GoBack();
		}
		
	}


	void GoBack(){

		string sceneName = Application.loadedLevelName;

		// A scene not listed here stays loaded. "MotorsCars" and "Thanks" lead to the main menu,
		// and the other listed scenes lead to "MotorsCars".
		switch (sceneName) {
			case "MotorsCars":
				Application.LoadLevel("MainMeun");
				break;
			case "Thanks":
				Application.LoadLevel("MainMeun");
				break;
			case "Market":
				Application.LoadLevel("MotorsCars");
				break;
			case "MakeYourCars":
				Application.LoadLevel("MotorsCars");
				break;
			case "FreeMedals":
				Application.LoadLevel("MotorsCars");
				break;
			case "FreeMode":
				Application.LoadLevel("MotorsCars");
				break;
		}


	}
	
}
