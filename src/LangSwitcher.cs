/*
 * Switches the interface language on every touch end. Wat_is_Lang (1 or 2) is stored and flushed,
 * its interface object is shown and the other one is hidden.
 */
using UnityEngine;

public class LangSwitcher : TouchClass {

	public Camera MainCamera;
	public AudioClip ButtonClick;
	public GameObject Interface;
	public GameObject loading;
	public GameObject InterFace_LangAR;
	public GameObject InterFace_LangEN;
	public GameObject ARicon;
	public GameObject EnIcon;
	[Range(1, 2)]
	public int Wat_is_Lang;


	public override void OnTouchBeganTouch()
	{
		
		AudioSource.PlayClipAtPoint (ButtonClick, MainCamera.transform.position);
		
	}




	public override void OnTouchEnded()
	{
		// No touch is tracked here, so any touch end reaches this check. A Wat_is_Lang other than
		// 1 or 2 changes nothing.
		if (Wat_is_Lang == 1) {

			PreviewLabs.PlayerPrefs.SetInt ("Lang", 1);
			PreviewLabs.PlayerPrefs.Flush ();
			InterFace_LangAR.SetActive (true);
			InterFace_LangEN.SetActive (false);
			// The icon of the language not in use is the one left visible.
			ARicon.SetActive(false);
			EnIcon.SetActive(true);

		} 
		else if (Wat_is_Lang == 2) {

			PreviewLabs.PlayerPrefs.SetInt ("Lang", 2);
			PreviewLabs.PlayerPrefs.Flush ();
			InterFace_LangEN.SetActive (true);
			InterFace_LangAR.SetActive (false);
			ARicon.SetActive(true);
			EnIcon.SetActive(false);



		}

	}




}
