/*
 * Handles two touch buttons that open and close settings. Each press swaps in a pressed texture.
 * After 0.2 seconds it sends Settings with 1 or -1 to the Kollisjoner-tagged object and restores
 * the normal texture.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Settings : MonoBehaviour
{
	public GUITexture settings;
	public GUITexture settings_pressed;
	public GUITexture back;
	public GUITexture back_pressed;
	
	IEnumerator Wait()
	{
			yield return new WaitForSeconds(0.2f);

			// GUITexture positions use 0–1 viewport coordinates. So x 0.5 puts the back button on
			// screen when settings open, and Wait2's x 2 moves it off screen.
			back.gameObject.transform.position = new Vector2(0.5f, 0.2f);
			int sett = 1;
			GameObject.FindGameObjectWithTag("Kollisjoner").SendMessage("Settings", sett);
			
			settings_pressed.gameObject.active = false;
			settings.gameObject.active = true;		
	}
	
	IEnumerator Wait2()
	{	
		
			yield return new WaitForSeconds (0.2f);
		
		
			
			int sett = -1;
			GameObject.FindGameObjectWithTag("Kollisjoner").SendMessage("Settings", sett);
			
			back_pressed.gameObject.active = false;
			back.gameObject.active = true;	
			back.gameObject.transform.position = new Vector2(2, 0.2f);
	}
	
	
	void Update()
	{
		for (var i = 0; i < Input.touchCount; ++i) {
	    		Touch touch = Input.GetTouch(i);
				if (Input.GetTouch(i).phase == TouchPhase.Began && settings.HitTest( touch.position )) {
					settings.gameObject.active = false;
					settings_pressed.gameObject.active = true;
	        		StartCoroutine(Wait());
			    }
		   
			else if (Input.GetTouch(i).phase == TouchPhase.Began && back.HitTest( touch.position )) {
		       		back.gameObject.active = false;
					back_pressed.gameObject.active = true;
					StartCoroutine(Wait2());
				}
			}
	}
}
