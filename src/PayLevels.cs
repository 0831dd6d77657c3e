/*
 * Level select. Start unlocks the button images of every level up to the stored "LevelNumber". A
 * touch begun and ended on a button opens its level or, if the level is still locked, plays the
 * unavailable sound. Before a level loads, the Loading object is shown and the object named
 * "Scene" is hidden.
 */
using UnityEngine;

/// <summary>
/// Level select button; highestLevel holds the highest unlocked level, and level 1 is always playable.
/// </summary>
public class PayLevels : TouchClass
{
	int highestLevel;
	[Range(1, 6)]
	public int PayLevel_Numbers;
	public AudioClip ButtonClickUnavailabel;
	public Texture2D Openlevel;
	public GameObject Loading;


	void Start()
	{

		if(PreviewLabs.PlayerPrefs.HasKey("LevelNumber"))
		{

			// highestLevel stays 0 when no level has been saved yet, so only level 1 opens.
			highestLevel = PreviewLabs.PlayerPrefs.GetInt("LevelNumber");
			if(highestLevel > 1)
			{
				// With LevelNumber 4, the loop finds the objects named "2", "3" and "4", shows
				// each one and gives it the Openlevel texture.
				for(int i = 2; i <= highestLevel; i++)
				{	
					GameObject image2open = GameObject.Find(i.ToString());
					image2open.SetActive(true);
					image2open.guiTexture.texture = Openlevel;
				}

			}
			
			
		}


		

	}





	public override void OnTouchBeganTouch()
	{

		// Keeps the object named "BannerAd" alive through the coming scene load.
		GameObject banner = GameObject.Find("BannerAd");
		DontDestroyOnLoad(banner);

		// A PayLevel_Numbers outside 1..6 leaves touch2Watch unchanged, and the release switch has
		// no branch for it.
		switch (PayLevel_Numbers)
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
			case 5:
				touch2Watch = currTouch;
				break;
			case 6:
				touch2Watch = currTouch;
				break;
			default:
				break;
		}

	}
	public override void OnTouchEnded()
	{
		// The object named "Scene" is looked up on every touch end but is hidden only when a level
		// actually loads.
		GameObject MaiScene = GameObject.Find("Scene");
		switch (PayLevel_Numbers)
		{
			case 1:
				if (currTouch == touch2Watch)
				{
					Loading.SetActive(true);
					MaiScene.SetActive(false);
					Application.LoadLevel("1");
				}
				break;
			case 2:
				if (currTouch == touch2Watch)
				{

					// Level n opens only when highestLevel is at least n; otherwise the unavailable sound
					// plays.
					if(highestLevel >= 2)
					{

						Loading.SetActive(true);
						MaiScene.SetActive(false);
						Application.LoadLevel("2");
					}
					else{
						// For a locked level nothing loads and the current screen stays.
						AudioSource.PlayClipAtPoint(ButtonClickUnavailabel, Vector3.zero);
					}
					

				}

				break;
			case 3:
				if (currTouch == touch2Watch)
				{
					
					if(highestLevel >= 3)
					{
						
						Loading.SetActive(true);
						MaiScene.SetActive(false);
						Application.LoadLevel("3");
					}
					else{
						AudioSource.PlayClipAtPoint(ButtonClickUnavailabel, Vector3.zero);
					}
					
				}

				break;
			case 4:
				if (currTouch == touch2Watch)
				{
					
					if(highestLevel >= 4)
					{
						
						Loading.SetActive(true);
						MaiScene.SetActive(false);
						Application.LoadLevel("4");
					}
					else{
						AudioSource.PlayClipAtPoint(ButtonClickUnavailabel, Vector3.zero);
					}
					
				}

				break;
			case 5:
				if (currTouch == touch2Watch)
				{
					
					if(highestLevel >= 5)
					{
						
						Loading.SetActive(true);
						MaiScene.SetActive(false);
						Application.LoadLevel("5");
					}
					else{
						AudioSource.PlayClipAtPoint(ButtonClickUnavailabel, Vector3.zero);
					}
					
				}

				break;
			case 6:
				if (currTouch == touch2Watch)
				{
					
					if(highestLevel >= 6)
					{
						
						Loading.SetActive(true);
						MaiScene.SetActive(false);
						Application.LoadLevel("6");
					}
					else{
						AudioSource.PlayClipAtPoint(ButtonClickUnavailabel, Vector3.zero);
					}
					
				}

				break;


			default:
				break;
		}
	
	}
	
	
}
