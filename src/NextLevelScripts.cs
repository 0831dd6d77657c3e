/*
 * On a touch begun and ended here, loads the next numbered level and raises the stored
 * "LevelNumber" if needed.
 */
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
			LoadNextLevel();
		}
		
		
	}


	void LoadNextLevel(){
		// Scene names must be integer strings, or Convert throws. For example, scene "3" leads to
		// "4".
		int nextLevel = System.Convert.ToInt32(Application.loadedLevelName);
		nextLevel ++;
		if(PreviewLabs.PlayerPrefs.HasKey("LevelNumber"))
		{

			int CurrentLevel  = PreviewLabs.PlayerPrefs.GetInt("LevelNumber");
			// LevelNumber only grows. Replaying level 2 with LevelNumber 5 loads "3" and keeps 5.
			if(nextLevel > CurrentLevel)
			{
				PreviewLabs.PlayerPrefs.SetInt("LevelNumber", nextLevel);
				Application.LoadLevel(nextLevel.ToString());

			}
			else
			{
				Application.LoadLevel(nextLevel.ToString());
			}

		}
		else{
			
			PreviewLabs.PlayerPrefs.SetInt("LevelNumber", nextLevel);
			PreviewLabs.PlayerPrefs.Flush();
			Application.LoadLevel(nextLevel.ToString());

		}
	
	}

}
