using UnityEngine;

/// <summary>
/// Disabling after one pass keeps the count from growing across frames.
/// </summary>
public class NumberOfChilds : MonoBehaviour {
    int index;
	
	// Update is called once per frame
	void Update () {
	   foreach(Transform child in transform ){
        if (child.tag=="AICar" && child.gameObject.activeInHierarchy==true){index++;}
       }
       PreviewLabs.PlayerPrefs.SetInt("NumberOFAIcars",index);
      PreviewLabs.PlayerPrefs.Flush(); 
      enabled=false;
         
	}
}
