/*
 * Race countdown, disabled in the "Twon" scene. Once isTimeIntheBeginStart is set from outside,
 * Update subtracts frame time and shows what is left as minutes, seconds and hundredths. Below one
 * minute it starts a tick sound. At zero it hides the player's car and shows a language-specific
 * time-over object.
 */
using UnityEngine;

public class TimerScript : MonoBehaviour {

	public float time;


	
	public GUIText TimeInStart;
	public bool isTimeIntheBeginStart;
	public GameObject TouchDrive;
	public GameObject TimeOverAR;
	public GameObject TimeOverEN;
	public CarList CarListtClass;
	public AudioClip ClockTick;
	private  bool ClockTickOn ;
	int i_car;


	void Awake(){
		isTimeIntheBeginStart = false;
		i_car = PreviewLabs.PlayerPrefs.GetInt ("Cars");

	}


	void Update()
	{
		if(Application.loadedLevelName == "Twon")
		{

			this.enabled = false;


		}

		else if(isTimeIntheBeginStart)
	{

			time -= Time.deltaTime;
			// Whole minutes left and whole seconds of that minute, both cut down; 150 seconds gives 02:30.
			int minutes = (int)(time / 60);
			int seconds = (int)(time % 60);
			// For example 12.34 seconds gives 34 hundredths.
			int hundredths = System.Convert.ToInt32((time * 100) % 100);


		

			// ClockTickOn limits the tick to one play for the life of this component.
			if(minutes < 1 && !ClockTickOn ){
				AudioSource.PlayClipAtPoint(ClockTick, Vector3.zero, 0.4f);
				ClockTickOn = true;
			}

			if(time > 0)
			{
				TimeInStart.text =  string.Format("{0:00}:{1:00}:{2:00}", minutes , seconds, hundredths  );
			}
			else
			{

				TouchDrive.SetActive(false);
				CarListtClass.CarsArray[i_car].SetActive(false);
				// Clearing the flag makes this time-out branch run only once.
				isTimeIntheBeginStart = false;

				int lang = PreviewLabs.PlayerPrefs.GetInt("Lang");
				if(lang == 1)
				{
					TimeOverAR.SetActive(true);	
					GameObject ClockTicked = GameObject.Find ("One shot audio");
					// "One shot audio" is the name Unity gives the temporary object that
					// PlayClipAtPoint creates, so destroying it stops the tick.
					Destroy (ClockTicked);
				}
				else{
					TimeOverEN.SetActive(true);	
					GameObject ClockTicked = GameObject.Find ("One shot audio");
					Destroy (ClockTicked);
				}
				

			}
		}

		
	}

}
