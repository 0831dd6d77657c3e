/*
 * Turns a touch on a pedal button into gas or brake input on the scene's AxisCarController.
 * CarPadeld picks the pedal: 1 is gas, -1 is brake, and 0 does nothing.
 */
using UnityEngine;

public class CarGasORBreak : TouchClass {
	private AxisCarController CarPadelControl;
	[Range(-1,1)]
	public int CarPadeld;
	void Start () {
	CarPadelControl  =FindObjectOfType<AxisCarController>();
	
	}
	
	public override void OnTouchBeganTouch()
	{	if (CarPadeld==1) {CarPadelControl.Gas=1;}
		else if (CarPadeld==-1) {CarPadelControl.brake=1;}
		
	}
	/// <summary>
	/// Releasing the mouse clears both pedals, not only this button's pedal, and so does a touch
	/// ending anywhere.
	/// </summary>
	void OnMouseUp(){CarPadelControl.Gas=0; 
					 CarPadelControl.brake=0;
	
	}
		/// <summary>
		/// Sets the pedal again while the touch stays down.
		/// </summary>
		public override void OnTouchStayed()
		{
			if (CarPadeld==1) {CarPadelControl.Gas=1;}
			else if (CarPadeld==-1) {CarPadelControl.brake=1;}
		}
	
		public override void OnTouchEnded()
		{
			if (CarPadeld==1) {CarPadelControl.Gas=0;}
			else if (CarPadeld==-1) {CarPadelControl.brake=0;}
			
		}
		
		public override void OnTouchEndedAnywhere()
		{
		CarPadelControl.brake=0;
		CarPadelControl.Gas=0;
		}
	
	}
