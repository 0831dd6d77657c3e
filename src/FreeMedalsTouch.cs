/*
 * Plays a click at the world origin when a touch begins. If that touch ends here, it starts
 * loading "FreeMedals" and swaps the Scene object for the Loading object.
 */
using UnityEngine;

public class FreeMedalsTouch : TouchClass
{
	
	public GameObject Loading;
	public GameObject Scene;
	public AudioClip ButtonClick;
	public override void OnTouchBeganTouch()
	{
		AudioSource.PlayClipAtPoint(ButtonClick, Vector3.zero);
		touch2Watch = currTouch;

	}
	
	public override void OnTouchEnded()
	{
		if (currTouch == touch2Watch)
		{
			Application.LoadLevel("FreeMedals");
			Loading.SetActive(true);
			Scene.SetActive(false);
		}
		
		
	}

}
