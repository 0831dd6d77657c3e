// Stand-in for the vehicle-physics package's car controller: it holds the inputs that the pedal,
// steering and gear buttons set. The driving itself is the engine's physics and is not rebuilt.
using UnityEngine;

public class AxisCarController : MonoBehaviour
{
	public float Gas, brake, steeringCar;
	public bool GearUp, GearNext, GearForword;
}
