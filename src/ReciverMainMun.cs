/*
 * On Awake, shows Arrow1 when the stored "Lang" is 1 and Arrow2 for any other value.
 */
using UnityEngine;

public class ReciverMainMun : MonoBehaviour
{
	public GameObject Arrow1;
	public GameObject Arrow2;
	
	void Awake()
	{
		int lang = PreviewLabs.PlayerPrefs.GetInt("Lang");
		switch (lang)
		{
			case 1:
				Arrow1.SetActive(true);
				break;
			case 2:
				Arrow2.SetActive(true);
				break;
			default:
				Arrow2.SetActive(true);
				break;
		}
		
		
		
	}
	
	
}
