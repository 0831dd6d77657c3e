/*
 * Loads the "Lang" scene when a touch that began on this object also ends on it.
 */
using UnityEngine;

public class BackSetting : TouchClass
{

	public GameObject Interface;
	public GameObject Loading;
	
	public override void OnTouchBeganTouch()
	{
		touch2Watch = currTouch;
	}
	
	
	
	
	public override void OnTouchEnded()
	{
		if (currTouch == touch2Watch)
		{
			Application.LoadLevel("Lang");
		}
		
	}
	
	
}
