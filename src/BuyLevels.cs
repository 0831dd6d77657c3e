/*
 * Spends saved currency to unlock a stage when touched. The balance is read once in Start; a touch
 * reads the stored Stage, takes that stage's price, records its unlock key, writes the reduced
 * balance and flushes, then hides Scene and loads the next level.
 */
using UnityEngine;



public class BuyLevels : TouchClass {

public GameObject Scene;

private int Medals;
// Use this for initialization
void Start () {
// Cached at Start, so a balance changed elsewhere after Start is not seen by BuyLevel.
Medals =PreviewLabs.PlayerPrefs.GetInt("_D_ollers");		
	}



	
public override void OnTouchBeganTouch()
{
BuyLevel();

}
private void BuyLevel()
{
int Stage= PreviewLabs.PlayerPrefs.GetInt("Stage");
// Only Stage values 2 and 4 are handled; any other value does nothing. Example: a balance of 50000
// on Stage 4 is saved as 30000 before Rain loads.
switch(Stage)
{
case 2 :
         PreviewLabs.PlayerPrefs.SetInt("IsStage3_Buy", 424037021);
         Medals=Medals-45000;
         PreviewLabs.PlayerPrefs.SetInt("_D_ollers",Medals);
         // Flushing before LoadLevel puts the new balance and unlock key on disk before the scene
         // changes.
         PreviewLabs.PlayerPrefs.Flush();
         Scene.SetActive(false);
         Application.LoadLevel("NormalNfood");
         break;
case 4 :
         PreviewLabs.PlayerPrefs.SetInt("IsStage4_Buy", 424037021);
         Medals=Medals-20000;
         PreviewLabs.PlayerPrefs.SetInt("_D_ollers",Medals);
         PreviewLabs.PlayerPrefs.Flush();
        Scene.SetActive(false);
         Application.LoadLevel("Rain");
         break;
}
}
private void OnApplicationPause(){
    PreviewLabs.PlayerPrefs.Flush();
}
void OnApplicationQuit(){
     PreviewLabs.PlayerPrefs.Flush();
}
}
