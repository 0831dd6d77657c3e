/*
 * Pre-race countdown from 5 seconds. Start freezes the chosen car and hides the AI cars. When the
 * count passes zero, Update releases both, starts TimerScript and destroys HERE.
 */
using UnityEngine;

public class TimerinThebegin : MonoBehaviour
{


	public float time;
	public GUIText TimeInStart;
	public GameObject HERE;
	public GameObject AIcars;
	public CarList CarListtClass;
	TimerScript raceTimer;

	int time_Integer;
	int Cars;
	float timeLeft = 5;
	void Start()
	{

		if(Application.loadedLevelName == "Twon")
		{
			
			this.enabled = false;
			
			
		}

		else
		{
			
			
			Cars = PreviewLabs.PlayerPrefs.GetInt ("Cars");
			CarListtClass.CarsArray [Cars].rigidbody.isKinematic = true;
			AIcars.SetActive(false);
			raceTimer = FindObjectOfType<TimerScript>();
			
			

		}
		

	}
	
	void Update()
	{

		timeLeft -= Time.deltaTime;
		// Convert.ToInt32 rounds to the nearest whole number, so 4.6 shows 5 and 0.3 shows 0.
		time_Integer = System.Convert.ToInt32(timeLeft);
		TimeInStart.text = time_Integer.ToString();

		if(timeLeft < 0)
		{
			CarListtClass.CarsArray [Cars].rigidbody.isKinematic = false;
			AIcars.SetActive(true);
			TimeInStart.text = "Goooooo!";
			raceTimer.isTimeIntheBeginStart = true;
			Destroy(HERE);


		}

	}



}
