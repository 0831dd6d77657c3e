/*
 * Counts the active direct children tagged AICar on the first Update and saves the count as
 * NumberOFAIcars. It then disables itself, so the count runs only once.
 */
using UnityEngine;

public class NumberOfChilds : MonoBehaviour {
    int aiCars;
	
	// Update is called once per frame
	void Update () {
	   // A foreach over transform visits direct children only, not grandchildren.
	   foreach(Transform child in transform ){
        if (child.tag=="AICar" && child.gameObject.activeInHierarchy==true){aiCars++;}
       }
       PreviewLabs.PlayerPrefs.SetInt("NumberOFAIcars",aiCars);
      PreviewLabs.PlayerPrefs.Flush(); 
      enabled=false;
         
	}
}
