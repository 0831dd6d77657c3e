/*
 * Language picker with two buttons. Button 1 stores language 1 and shows Aarrow1AR. Button 2
 * stores 2 and shows Aarrow2EN. Each write is flushed at once.
 */
using UnityEngine;

public class LangBar : TouchClass
{

	[Range(1, 2)]
	public int Lang;
	public GameObject Aarrow1AR;
	public GameObject Aarrow2EN;

	public override void OnTouchBeganTouch()
	{
		switch (Lang)
		{
			case 1:
				touch2Watch = currTouch;
				break;
			case 2:
				touch2Watch = currTouch;
				break;
			default:
				break;
		}

	}
	public override void OnTouchEnded()
	{
		switch (Lang)
		{
			case 1:
				if (currTouch == touch2Watch)
				{
					PreviewLabs.PlayerPrefs.SetInt("Lang", 1);
					PreviewLabs.PlayerPrefs.Flush();
					Aarrow1AR.SetActive(true);
					Aarrow2EN.SetActive(false);

				}
				break;
			case 2:
				if (currTouch == touch2Watch)
				{
					PreviewLabs.PlayerPrefs.SetInt("Lang", 2);
					PreviewLabs.PlayerPrefs.Flush();
					Aarrow2EN.SetActive(true);
					Aarrow1AR.SetActive(false);

				}
				break;
			// When Lang is outside 1..2, this branch runs on every touch end without checking
			// where the touch began, and it selects language 2.
			default:
				PreviewLabs.PlayerPrefs.SetInt("Lang", 2);
				PreviewLabs.PlayerPrefs.Flush();
				Aarrow2EN.SetActive(true);
				Aarrow1AR.SetActive(false);
				break;
		}
	
	}


}
