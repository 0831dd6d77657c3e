/*
 * On Start, shows the stored "_D_ollers" balance in the Money text.
 */
using UnityEngine;

public class MotorsCarsReciver : MonoBehaviour
{
	public GUIText Money;
	void Start()
	{
		
		Money.text = PreviewLabs.PlayerPrefs.GetInt("_D_ollers").ToString();
	}


}
