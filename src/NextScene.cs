/*
 * Plays a click when a touch begins. If that touch ends here, flushes the stored prefs and loads
 * "LevelsMun".
 */
using UnityEngine;

public class NextScene : TouchClass
{
	public Camera MainCamera;
	public AudioClip ButtonClick;

	public override void OnTouchBeganTouch()
	{
		AudioSource.PlayClipAtPoint(ButtonClick, MainCamera.transform.position);
		touch2Watch = currTouch;
	}
	
	public override void OnTouchEnded()
	{
		if (currTouch == touch2Watch)
		{
			PreviewLabs.PlayerPrefs.Flush();
			Application.LoadLevel("LevelsMun");
		}
		
		
	}


}
