/*
 * Pages a car list between two parts. On a touch begun and ended here, CarsPart 0 shows the first
 * part and CarsPart 1 shows the second, each hiding the other.
 */
using UnityEngine;

public class RightArrow : TouchClass
{
	public GameObject CarsPart1;
	public GameObject CarsPart2;
	public GameObject ArrowLeft;
	public GameObject ArrowRight;
	public GameObject ArrowBack;
	
	
	[Range(0,1)]
	public int CarsPart;
	public override void OnTouchBeganTouch()
	{
		switch (CarsPart)
		{
			case 0:
				touch2Watch = currTouch;
				break;
			case 1:
				touch2Watch = currTouch;
				break;
			default:
				break;
		}
		
	}
	public override void OnTouchEnded()
	{
		switch (CarsPart)
		{
			case 0:
				if (currTouch == touch2Watch)
				{
					// The back and right arrows show only on the first part, and the left arrow
					// only on the second.
					CarsPart1.SetActive(true);
					CarsPart2.SetActive(false);
					ArrowLeft.SetActive(false);
					ArrowRight.SetActive(true);
					ArrowBack.SetActive(true);
				}
				break;
			case 1:
				if (currTouch == touch2Watch)
				{
					CarsPart2.SetActive(true);
					CarsPart1.SetActive(false);
					ArrowLeft.SetActive(true);
					ArrowRight.SetActive(false);
					ArrowBack.SetActive(false);
				}
				break;	
			default:
				break;
		}
		
	}
	
}
