/*
 * A click plays when a touch begins. If that same touch ends on this button, 3 is stored under
 * "jnd" and passed to the scene's JndChange.
 */
using UnityEngine;

public class ThirdJnd : TouchClass
{
	
	int jnd;
	JndChange jndChange;
	public Camera MainCamera;
	public AudioClip ButtonClick;
	public override void OnTouchBeganTouch()
	{
		
		AudioSource.PlayClipAtPoint (ButtonClick, MainCamera.transform.position);
		touch2Watch = currTouch;
		
	}
	
	
	
	
	public override void OnTouchEnded()
	{
		if (currTouch == touch2Watch)
		{

			
			// The JndChange is looked up again on each release rather than kept.
			jndChange = FindObjectOfType<JndChange>();
			PreviewLabs.PlayerPrefs.SetInt("jnd", 3);
			jndChange.Jnd(3);
			
			
		}
	}
	
	
}
