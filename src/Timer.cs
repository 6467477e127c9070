using UnityEngine;
using System.Collections;

[System.Serializable]
public class Timer : MonoBehaviour
{
	
    /// <summary>
    /// 61 so the label stays hidden until the first decrement, then shows 60.
    /// </summary>
    public int timeLeft = 61;   //innstillinger for knapp
    public GUISkin skin;
    public bool textcount = false;
	bool counting = false;

    // Use this for initialization
    void Start()
    {
        StartCoroutine(CountDown());  
    }

    IEnumerator CountDown()
    {
		int kollisjon = 0;
        while (true)
        {
			//If knapp start pressed
			if(counting == true)
			
			//Decrement countdwn by 1
            if (timeLeft > 0)
            {
                timeLeft--;
            }
			
			//Wait a second
            yield return new WaitForSeconds(1);
			
				//Tell Kollisjoner to start sending balloons when countdown is done
				if(counting == true)
            		if (timeLeft <=1)
					{
						// 5 once timeLeft is 1 or less, and sent every second from then on.
						kollisjon = 5;
					}
				GameObject.FindGameObjectWithTag("Kollisjoner").SendMessage("ColUpdate", kollisjon);
			
            
        }
    }

    void OnGUI()
    {
		if(timeLeft < 61)//Don't display text until button is pressed
		{
		    textcount = true;
		 	GUI.skin = skin;
        	GUILayout.Label(timeLeft.ToString ());
		}
    }

    void Update()
    {
		// Set every frame, so the round counts down from the first tick, not from a button press.
		counting = true;
		if (timeLeft <= 0){
   	     if (light && light.enabled) light.enabled = false;
		}

    }

    
}
