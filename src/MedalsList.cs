/*
 * Holds an editor-assigned array of scene objects, three slots by default.
 */
using UnityEngine;

public class MedalsList : MonoBehaviour {
	public GameObject[] MedallsArray = new GameObject[3];
}
