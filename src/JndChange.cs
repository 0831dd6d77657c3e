using UnityEngine;

/// <summary>
/// The rim changer of the car builder: holds the six rims, filled in through the inspector.
/// </summary>
public class JndChange : MonoBehaviour {
	public GameObject[] JndArray = new GameObject[6];

	/// <summary>
	/// Shows rim number (slot number-1) and hides the other five.
	/// </summary>
	public void Jnd(int number)
	{
		for (int i = 0; i < JndArray.Length; i++)
		{
			JndArray[i].SetActive(i == number - 1);
		}
	}
}
