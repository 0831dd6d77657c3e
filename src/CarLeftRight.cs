/*
 * Drives steeringCar on the scene's AxisCarController from a left or right button. CarSteer gives
 * the direction, 1 or -1.
 */
using UnityEngine;

public class CarLeftRight : TouchClass {
	private AxisCarController CarSteerlControl;
	[Range(-1,1)]
	public int CarSteer;
	// Use this for initialization
	void Start () {
	CarSteerlControl  =FindObjectOfType<AxisCarController>();
	
	}
	
	public override void OnTouchBeganTouch()
	{	
    // Stores the touch that started steering in touch2Watch. OnTouchEnded centres the wheel only
    // when that same touch ends, so another finger lifting leaves the steering as it is.
    if (CarSteer==1) {CarSteerlControl.steeringCar=1;touch2Watch=currTouch;}
	    else if (CarSteer==-1) {CarSteerlControl.steeringCar=-1;touch2Watch=currTouch;}
	}
	
		public override void OnTouchStayed()
		{
			if (CarSteer==1) {CarSteerlControl.steeringCar=1;}
			else if (CarSteer==-1) {CarSteerlControl.steeringCar=-1;}
		}
	
		public override void OnTouchEnded()
		{
		if (CarSteer == 1) {if (currTouch==touch2Watch)CarSteerlControl.steeringCar=0;}
			else if (CarSteer == -1) {if (currTouch==touch2Watch)CarSteerlControl.steeringCar=0;}
			
		}
	}
