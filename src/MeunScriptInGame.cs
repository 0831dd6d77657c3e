/*
 * In-game menu item. Start hides the label of the language not chosen. A touch begun and ended
 * here runs item 1 to 4, and each item resets time to normal before it loads a scene or closes the
 * menu.
 */
using UnityEngine;

public class MeunScriptInGame : TouchClass
{
	public GameObject SettingMeun;
	public GameObject AR;
	public GameObject EN;

	[Range(1, 4)]
	public int MeunItem;

	int Lang;

	void Start(){

		Lang = PreviewLabs.PlayerPrefs.GetInt ("Lang");
		if (Lang == 1) {

			EN.SetActive(false);

		}
		else{

			AR.SetActive(false);

		}

	}

	public override void OnTouchBeganTouch()
	{
		switch (MeunItem)
		{
			case 1:
				touch2Watch = currTouch;
				break;
			case 2:
				touch2Watch = currTouch;
				break;
			case 3:
				touch2Watch = currTouch;
				break;
			case 4:
				touch2Watch = currTouch;
				break;
			default:
				break;
		}

	}
	public override void OnTouchEnded()
	{

		// Reapplies the language choice read in Start on every touch end.
		if (Lang == 1) {
			
			EN.SetActive(false);
			
		}
		else{
			
			AR.SetActive(false);
			
		}

		switch (MeunItem)
		{
			case 1:
				if (currTouch == touch2Watch)
				{
					// Time.timeScale is global and persists across scene loads, so it is reset to
					// 1 before leaving.
					Time.timeScale = 1;
					PreviewLabs.PlayerPrefs.Flush();
					Application.LoadLevel("MotorsCars");

				}
				break;
			case 2:
				if (currTouch == touch2Watch)
				{
					Time.timeScale = 1;
					PreviewLabs.PlayerPrefs.Flush();
					Application.LoadLevel("Market");

				}
				break;
			case 3:
				if (currTouch == touch2Watch)
				{
					
					Time.timeScale = 1;
					PreviewLabs.PlayerPrefs.Flush();
					Application.LoadLevel(Application.loadedLevelName);


				}
				break;
			case 4:
				if (currTouch == touch2Watch)
				{
					// Item 4 only hides the menu and resumes time; nothing is flushed or loaded.
					SettingMeun.SetActive(false);
					Time.timeScale = 1;

				}
				break;
		}
	
	}

}
