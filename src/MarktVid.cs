/*
 * Plays a rewarded video on touch end. When the ad reports it was shown, adds 1000 to the stored
 * "_D_ollers" balance, at most once per calendar date.
 */
using UnityEngine;
using System;

public class MarktVid : TouchClass
{
	
	public AudioClip ButtonClick;
	string theDate;
	private int _D_ollers;

	void Awake(){
		
		AdColony.Configure("1.0", "YOUR_ADCOLONY_APP_ID", new string[] { "YOUR_ADCOLONY_ZONE_ID" });
		// The date is read once, in Awake. A scene left open past midnight keeps the earlier date.
		theDate = DateTime.Now.ToString("MM/dd/yyyy");
	}
	
	public override void OnTouchBeganTouch()
	{
		AudioSource.PlayClipAtPoint(ButtonClick, Vector3.zero);
		
		
	}



	public override void OnTouchEnded()
	{

		AdColony.ShowVideoAd();

		AdColony.OnVideoFinished = OnVideoFinished;


	}


	void OnVideoFinished(bool ad_shown)
	{
		// An ad that was not shown, or a stored "vid" equal to today (the reward was already given), adds nothing.
		if(!ad_shown || PreviewLabs.PlayerPrefs.HasKey("vid") && PreviewLabs.PlayerPrefs.GetString("vid") == theDate)
		{

		}
		else
		{
			if(PreviewLabs.PlayerPrefs.HasKey("_D_ollers"))
			{


				_D_ollers = PreviewLabs.PlayerPrefs.GetInt("_D_ollers");
				PreviewLabs.PlayerPrefs.SetString("vid", theDate);
				// For example, a stored 250 becomes 1250. "vid" then holds today's date, so
				// further rewards that day are refused.
				PreviewLabs.PlayerPrefs.SetInt("_D_ollers",1000 + _D_ollers);
				PreviewLabs.PlayerPrefs.Flush();
				
			}
			else
			{
				PreviewLabs.PlayerPrefs.SetString("vid", theDate);
				PreviewLabs.PlayerPrefs.SetInt("_D_ollers", 1000);
				PreviewLabs.PlayerPrefs.Flush();

			}		
		}	

		
	}
	
	
}
