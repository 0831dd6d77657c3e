/*
 * Places camera1 at this object's position and rotation at Start. Each LateUpdate then turns it to
 * look at the car at the saved Cars index in CarList.CarsArray.
 */
using UnityEngine;

public class ThirdCameraControl : MonoBehaviour {
		public CarList CarListtClass;
		public Camera camera1; 
		private Transform target;
	// Use this for initialization
	void Start () {
	FindTarget();
	camera1.transform.position=transform.position;
	camera1.transform.rotation=transform.rotation;
	}
	/// <summary>
	/// LateUpdate runs after the frame's Update calls, so the camera aims at the car's latest
	/// position.
	/// </summary>
	void LateUpdate(){
		  
		camera1.transform.LookAt(target);
	}
	void FindTarget(){
	 target=CarListtClass.CarsArray[PreviewLabs.PlayerPrefs.GetInt("Cars")].transform;
	}
	
	
}
