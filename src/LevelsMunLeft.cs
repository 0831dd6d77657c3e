/*
 * Left-side level menu. Awake shows the Arabic or English label based on the stored "Lang". On a
 * touch begun and ended here, items 1 and 2 switch between two rows of level buttons, and item 3
 * opens "MakeYourCars".
 */
using UnityEngine;

public class LevelsMunLeft : TouchClass
{

	public GameObject Raw1;
	public GameObject Raw2;
	public GameObject FreeModShow;
	public GameObject TimeLevles;
	public GameObject  LeftMunAR;
	public GameObject  LeftMunEN;

	[Range(1, 3)]
	public int LeftMun;


	void Awake(){
		int lang = PreviewLabs.PlayerPrefs.GetInt ("Lang");
		// Any stored value other than 1 shows the English label.
		switch (lang) {
			case 1:
				LeftMunAR.SetActive(true);
				break;
			case 2:
				LeftMunEN.SetActive(true);
				break;
			default:
				LeftMunEN.SetActive(true);
				break;
		}



	}
	public override void OnTouchBeganTouch()
	{
		switch (LeftMun)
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
			default:
				break;
		}

	}
	public override void OnTouchEnded()
	{
		switch (LeftMun)
		{
			case 1:
				// Item 1 pairs Raw1 with FreeModShow, and item 2 pairs Raw2 with TimeLevles. Each
				// item hides the other pair.
				if (currTouch == touch2Watch)
				{
					Raw2.SetActive(false);
					Raw1.SetActive(true);
					FreeModShow.SetActive(true);
					TimeLevles.SetActive(false);

				}
				break;
			case 2:
				if (currTouch == touch2Watch)
				{
					Raw1.SetActive(false);
					Raw2.SetActive(true);
					TimeLevles.SetActive(true);
					FreeModShow.SetActive(false);
				}
				break;
			case 3:
				if (currTouch == touch2Watch)
				{
					Application.LoadLevel("MakeYourCars");

				}

				break;

			default:
				break;
		}
	
	}


}
