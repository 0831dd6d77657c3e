/*
 * On touch, sets GearUp on the AxisCarController and then GearNext when GearCar is 1 or
 * GearForword when it is 0. This class only sets these flags to true.
 */
using UnityEngine;

public class Gear : TouchClass {
	[Range(0,1)]
	public int GearCar;
	private AxisCarController CarControl;
	
	void Start () {
	CarControl  =FindObjectOfType<AxisCarController>();
	
	}
	public override void OnTouchBeganTouch()
	{CarControl.GearUp=true;
		if (GearCar==1) {CarControl.GearNext=true;}
	   else if (GearCar==0) {CarControl.GearForword=true;}
	}
}
