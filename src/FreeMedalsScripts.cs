/*
 * Runs the reward buttons that add currency to the _D_ollers key. IconSelect picks the button. 1
 * opens a profile page and pays 1000 once, tracked by the Follow key. 2 plays an AdColony video
 * whose callback pays 1000 at most once per calendar date. 3 opens a share intent and pays 1000
 * once, tracked by the Share key. A click sound plays when the touch begins, the action runs when
 * it ends, and each payout is flushed at once.
 */
using UnityEngine;


public class FreeMedalsScripts : TouchClass {
	private int iMedalsNumber;
	public AudioClip ButtonClick;
	[Range(1,3)]
	public	int IconSelect;
	private int _D_ollers;
	private string theDate;
	bool  is_Share = false;
	void Awake()
	{
		// Placed in Awake so the ad library is set up before any touch can call ShowVideoAd.
		AdColony.Configure(
			"1.0",                                             // Game version
			"YOUR_ADCOLONY_APP_ID",                            // App id
			new string[] { "YOUR_ADCOLONY_ZONE_ID" }           // Zones
			);
		
	}
	public override void OnTouchBeganTouch()
		{
	AudioSource.PlayClipAtPoint(ButtonClick, Vector3.zero);
	      
	}
	
public override void OnTouchEnded()
		{
		    Items_Controller();
		}
	
	
	void Start()
	{

				// The date is fixed at Start in month/day/year form. The once-a-day check compares
				// vid with this string, so a session that runs past midnight keeps the earlier
				// date.
				theDate = System.DateTime.Now.ToString ("MM/dd/yyyy");
				
				
	
	}
	
	void OnVideoFinished(bool ad_shown)
	{

		// vid holds the date of the last rewarded video, so only one reward per day; an ad that was not shown gives none.
		if(!ad_shown || PreviewLabs.PlayerPrefs.HasKey("vid")&&PreviewLabs.PlayerPrefs.GetString("vid")==theDate)
		{

		}else
		{
		// With no stored balance, the reward sets the balance to 1000 instead of adding 1000 to
		// it.
		if(PreviewLabs.PlayerPrefs.HasKey("_D_ollers")){
	    
			_D_ollers=PreviewLabs.PlayerPrefs.GetInt("_D_ollers");
			PreviewLabs.PlayerPrefs.SetString("vid",theDate);

            PreviewLabs.PlayerPrefs.SetInt("_D_ollers",1000+_D_ollers);
            PreviewLabs.PlayerPrefs.Flush();
          }else
          {
			PreviewLabs.PlayerPrefs.SetString("vid",theDate);
		    PreviewLabs.PlayerPrefs.SetInt("_D_ollers",1000);
          PreviewLabs.PlayerPrefs.Flush();        	
          }
		}
		
	}
	
void Items_Controller()
{   switch (IconSelect)
{
	case 1:
            
    // Once Follow exists, the page still opens but pays nothing more.
    if (PreviewLabs.PlayerPrefs.HasKey("Follow")){
    	Application.OpenURL("https://twitter.com/quavizo");
    }else
    	if(PreviewLabs.PlayerPrefs.HasKey("_D_ollers")){
    
			_D_ollers=PreviewLabs.PlayerPrefs.GetInt("_D_ollers");
			PreviewLabs.PlayerPrefs.SetInt("Follow",70825);
            PreviewLabs.PlayerPrefs.SetInt("_D_ollers",1000+_D_ollers);
            PreviewLabs.PlayerPrefs.Flush();
		    Application.OpenURL("https://twitter.com/quavizo");}
		else
		{  PreviewLabs.PlayerPrefs.SetInt("Follow",70825);
		    PreviewLabs.PlayerPrefs.SetInt("_D_ollers",1000);
		    PreviewLabs.PlayerPrefs.Flush();
		    Application.OpenURL("https://twitter.com/quavizo");
			
			
		}
    
	    break;
	case 2:
		
		     //adcolony ReWardset 	
       
		AdColony.ShowVideoAd();
		AdColony.OnVideoFinished = OnVideoFinished;
		
			break;
	case 3:
          int LanguageGameIS=PreviewLabs.PlayerPrefs.GetInt("Lang");
	    // A Share value above 50 marks the reward as taken. Storing 51 below passes this test, so
	    // later shares only open the intent.
	    if (PreviewLabs.PlayerPrefs.HasKey("Share")&&PreviewLabs.PlayerPrefs.GetInt("Share")>50){
	    	
	    	// A Lang value of 1 selects the Arabic message; any other value selects the English
	    	// one.
	    	if(LanguageGameIS==1){AndroidSocialGate.StartShareIntent(string.Empty,"ألعب لعبة #ماسك_خط على الأيفون والأندرويد بواسطة @quavizo",string.Empty);
	    	}else AndroidSocialGate.StartShareIntent(string.Empty,"Play 'On Road' game on ios & android by @quavizo",string.Empty);
	        
	    }else{
	    	
	    	if(LanguageGameIS==1){AndroidSocialGate.StartShareIntent(string.Empty,"ألعب لعبة #ماسك_خط على الأيفون والأندرويد بواسطة @quavizo",string.Empty);}
	    	else
	    	{
	    	AndroidSocialGate.StartShareIntent(string.Empty,"Play 'On Road' game on ios & android by @quavizo",string.Empty);
	    	}
	    	if(PreviewLabs.PlayerPrefs.HasKey("_D_ollers")){
    
				_D_ollers=PreviewLabs.PlayerPrefs.GetInt("_D_ollers");
		PreviewLabs.PlayerPrefs.SetInt("Share",51);
            PreviewLabs.PlayerPrefs.SetInt("_D_ollers",1000+_D_ollers);
            PreviewLabs.PlayerPrefs.Flush();}
		else
		{  PreviewLabs.PlayerPrefs.SetInt("Share",51);
		    PreviewLabs.PlayerPrefs.SetInt("_D_ollers",1000);
		    PreviewLabs.PlayerPrefs.Flush();
		   }
	    	
	    }
	    
	break;
  }
 
}  




}
