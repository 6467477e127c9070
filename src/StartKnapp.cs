using UnityEngine;
using System.Collections;

[System.Serializable]
public class StartKnapp : MonoBehaviour
{
	public GUITexture start_knapp;
	public GUITexture start_knapp_pressed;
	/// <summary>
	/// Starts at 4; OnGUI shows the count only once it drops below 4.
	/// </summary>
	public int timeLeft = 4;
	public GUISkin skin;
    private bool counting = false;
	public bool textcount = false;
	

	IEnumerator Hide()
	{
		yield return new WaitForSeconds(0.2f);
		// Counting starts only after the start button's 0.2 s pressed delay.
		counting = true;
		
		if (timeLeft <= 0){
   	     if (light && light.enabled) light.enabled = false;
		}		
		start_knapp_pressed.gameObject.active = false;
		start_knapp.gameObject.active = false;
	}
	
	void Start ()
	{
				StartCoroutine(CountDown());  
	}
	
	void Update()
	{
		for (var i = 0; i < Input.touchCount; ++i) {
	    		Touch touch = Input.GetTouch(i);
				if (Input.GetTouch(i).phase == TouchPhase.Began && start_knapp.HitTest( touch.position )) {
		       		start_knapp.gameObject.active = false;
					start_knapp_pressed.gameObject.active = true;
					StartCoroutine(Hide());
				}
			}
	}

	
	/// <summary>
	/// Ticks once a second forever; timeLeft stops at 0.
	/// </summary>
	IEnumerator CountDown()
    {
		//Variable to tell countdown is done
		int hide = 0;
        while (true)
        {
			//Decrement countdown
            if(counting == true)
            if (timeLeft > 0)
            {
                timeLeft--;
            }
			//Wait a second
            yield return new WaitForSeconds(1);
			
			//When countdown sounter hit 1 second
			if(counting == true)
			if (timeLeft < 2)
			{
				//Set hide to 1
				hide = 1;
			}
			
			//send message to Kollisjoner to set variable hide
			GameObject.Find("HideCountdown").SendMessage("Hidden", hide);
        }
    }
   

   

    void OnGUI()
    {
		if(timeLeft < 4)//Don't show text until button is pressed
		{
			textcount = true;
		 	GUI.skin = skin;
        	GUILayout.Label(timeLeft.ToString ());
		}
    }
}
