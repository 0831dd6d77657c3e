using UnityEngine;

public class NextLevelScripts : TouchClass
{
	public override void OnTouchBeganTouch()
	{
		touch2Watch = currTouch;
	}
		
	public override void OnTouchEnded()
	{
		if (currTouch == touch2Watch)
		{
			WhatIs();
		}
		
		
	}


	/// <summary>
	/// The scene name must be a plain integer such as "3", or Convert.ToInt32 throws.
	/// </summary>
	void WhatIs(){
		string LevelName = Application.loadedLevelName;
		int iLevelName = System.Convert.ToInt32(LevelName);
		iLevelName ++;
		if(PreviewLabs.PlayerPrefs.HasKey("LevelNumber"))
		{

			int CurrentLevel  = PreviewLabs.PlayerPrefs.GetInt("LevelNumber");
			// The highest unlocked level only grows; replaying an older level never lowers it.
			if(iLevelName > CurrentLevel)
			{
				// Unlike the first-time branch, this path does not flush right away.
				PreviewLabs.PlayerPrefs.SetInt("LevelNumber", iLevelName);
				Application.LoadLevel(iLevelName.ToString());

			}
			else
			{
				Application.LoadLevel(iLevelName.ToString());
			}

		}
		else{
			
			PreviewLabs.PlayerPrefs.SetInt("LevelNumber", iLevelName);
			PreviewLabs.PlayerPrefs.Flush();
			Application.LoadLevel(iLevelName.ToString());

		}
	
	}

}
