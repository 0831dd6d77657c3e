/*
 * Holds the car objects that ThirdCameraControl indexes with the saved Cars value.
 */
using UnityEngine;

public class CarList : MonoBehaviour {
 public GameObject[] CarsArray=new GameObject[6];
}
