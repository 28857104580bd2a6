using System;
using UnityEngine;
using System.IO.IsolatedStorage;

public class TimeManager : MonoBehaviour
{
    public static TimeManager instance;
    public GUISkin TimeSkin; //Link the Skin for the Time Manager that handles the GUI Textures
    private GameObject GameM; //Define GameManager GameObject var

    private GUIText TimerText; 

	public static bool LevelFailed; 

	public static float startTime; //Used for starting level time
	public static float restSeconds; //The remaining seconds for level
	public static int roundedRestSeconds; //Seconds in int form

    private int displaySeconds; //The seconds to display
    private int displayMinutes; //The minutes to display
    private int countDownSeconds;
	
	public GameObject _levelFail; //Shown when the level is failed
    public static string text; //GUI Timer as string
    Font myFont;
    GUIStyle myStyle = new GUIStyle();
    private bool start; //Start The Timer
    private float timePos; //GUI Timer position
    public static float guiTime; //Time of the levele
	private bool timerfalse; //Time countinue?

    public static bool isnotReset = true;
   
    void Start()
    {
		_levelFail.SetActive(false);
		LevelFailed = false;
        instance = this;
        ResetTimer(); //Reset the level time
        ControlFontSize(TimeSkin); 
        GameM = GameObject.Find("GameManager"); //Find the Game Manager in the Scene
        // The scene needs a "TimerText" object with a GUIText, since OnGUI writes to it on every
        // repaint.
        TimerText = GameObject.Find("TimerText").GetComponent<GUIText>(); 

    }

    void Update()
    {
    }

    /// <summary>
    /// Level time comes from GameManager._killnumber: 1 gives 15, 49 gives 280, and any value
    /// outside 1 to 49, including 0, gives 500. startTime is recorded, but the countdown uses
    /// guiTime.
    /// </summary>
    public static void ResetTimer()
    {
        startTime = Time.time; //Reset the Timer
		//Set The Level Time according to the levels
		if(GameManager._killnumber == 1){guiTime = 15;}
		else if(GameManager._killnumber == 2){guiTime = 30;}
		else if(GameManager._killnumber == 3){guiTime = 45;}
		else if(GameManager._killnumber == 4) {guiTime = 55;}
		else if(GameManager._killnumber == 5){guiTime = 65;}
		else if(GameManager._killnumber == 6){guiTime = 70;}
		else if(GameManager._killnumber == 7){guiTime = 80;}
		else if(GameManager._killnumber == 8){guiTime = 100;}
		else if(GameManager._killnumber == 9){guiTime = 115;}
		else if(GameManager._killnumber == 10){guiTime = 125;}
		else if(GameManager._killnumber == 11){guiTime = 135;}
		else if(GameManager._killnumber == 12){guiTime = 150;}
		else if(GameManager._killnumber == 13){guiTime = 160;}
		else if(GameManager._killnumber == 14){guiTime = 180;}
		else if(GameManager._killnumber == 15){guiTime = 200;}
		else if(GameManager._killnumber == 16){guiTime = 210;}
		else if(GameManager._killnumber == 17){guiTime = 230;}
		else if(GameManager._killnumber == 18){guiTime = 210;}
		else if(GameManager._killnumber == 19){guiTime = 200;}
		else if(GameManager._killnumber == 20){guiTime = 220;}
		else if(GameManager._killnumber == 21){guiTime = 80;}
		else if(GameManager._killnumber == 22){guiTime = 180;}
		else if(GameManager._killnumber == 23){guiTime = 120;}
		else if(GameManager._killnumber == 24){guiTime = 160;}
		else if(GameManager._killnumber == 25){guiTime = 260;}
		else if(GameManager._killnumber == 26){guiTime = 150;}
		else if(GameManager._killnumber == 27){guiTime = 230;}
		else if(GameManager._killnumber == 28){guiTime = 280;}
		else if(GameManager._killnumber == 29){guiTime = 130;}
		else if(GameManager._killnumber == 30){guiTime = 200;}
		else if(GameManager._killnumber == 31){guiTime = 220;}
		else if(GameManager._killnumber == 32){guiTime = 180;}
		else if(GameManager._killnumber == 33){guiTime = 140;}
		else if(GameManager._killnumber == 34){guiTime = 120;}
		else if(GameManager._killnumber == 35){guiTime = 100;}
		else if(GameManager._killnumber == 36){guiTime = 190;}
		else if(GameManager._killnumber == 37){guiTime = 220;}
		else if(GameManager._killnumber == 38){guiTime = 230;}
		else if(GameManager._killnumber == 39){guiTime = 130;}
		else if(GameManager._killnumber == 40){guiTime = 250;}
		else if(GameManager._killnumber == 41){guiTime = 280;}
		else if(GameManager._killnumber == 42){guiTime = 320;}
		else if(GameManager._killnumber == 43){guiTime = 360;}
		else if(GameManager._killnumber == 44){guiTime = 380;}
		else if(GameManager._killnumber == 45){guiTime = 400;}
		else if(GameManager._killnumber == 46){guiTime = 180;}
		else if(GameManager._killnumber == 47){guiTime = 100;}
		else if(GameManager._killnumber == 48){guiTime = 300;}
		else if(GameManager._killnumber == 49){guiTime = 280;}
		else {guiTime = 500;}
    }

	private void IncreaseTime()
	{
		guiTime += 10; //Not Used
	}
	
	public string GetTime()
	{
		return text;
	}
	
	public float GetTimeFloat()
	{
		return guiTime;
	}

	private void TimerFalse()
	{
		timerfalse = true;
	}

    void OnGUI()
    {
        GUI.skin = TimeSkin; 
        // OnGUI runs several times per frame, so the countdown only advances on the Repaint event,
        // which subtracts deltaTime once per frame. It also pauses while HelpShowing is "true" and
        // stops for good once timerfalse is set.
        if (timerfalse == false && PlayerPrefs.GetString("HelpShowing") != "true" && Event.current.type == EventType.Repaint) //Once a frame
        {
            {
				guiTime -= Time.deltaTime; //The Remaining Seconds of the Level
                // countDownSeconds stays 0, so restSeconds is the negative of the time left, and
                // Abs turns it back for display. For example, guiTime 75.3 gives -75.3, which
                // CeilToInt makes -75; -75 % 60 is -15, shown as 15, and -75 / 60 is -1, shown as
                // 1, so the label reads "01:15".
                restSeconds = countDownSeconds - guiTime;
				// This is true only on the frame where guiTime crosses from above 60 to 60 or
				// below, so the message prints once.
				if(guiTime <= 60 && guiTime + Time.deltaTime > 60)
				{print("One Minute Left");} //Count One Minute Left
				
                roundedRestSeconds = Mathf.CeilToInt(restSeconds);
                displaySeconds = Math.Abs(roundedRestSeconds % 60);
                displayMinutes = Math.Abs(roundedRestSeconds / 60);  
                GUI.color = Color.white;
                text = string.Format("{0:00}:{1:00}", displayMinutes, displaySeconds); //Display the remaining time as 00:00
                GUI.skin.label.fontSize = 18; 
                TimerText.text = text; //Set the timer text according to the time remaining
				
				if (guiTime <= 0.0f) //Stop the Timer when it reaches 0
				{
				    // Clamps at zero and sets timerfalse so the countdown above stops running.
				    countDownSeconds = 0;
                    restSeconds = 0;
                    guiTime = 0;
                    timerfalse = true;
					PlayerPrefs.SetInt("Attack",0);
				}				
            }			

        }
		// This check runs on every OnGUI call, not just on Repaint. The LevelFailed guard makes
		// LevelHasFailed fire once, and a completed level never fails.
		if (guiTime <= 0.0f && GameManager.LevelCompleted == false && LevelFailed == false) //if the level is failed, send it to gameManager for take a look up
		{
			GameManager._gameManagerScript.LevelHasFailed(); //The Level failed
			_levelFail.SetActive(true);
			LevelFailed = true;
		}
    }


    void ControlFontSize(GUISkin gSkin)
    {
    }


}
