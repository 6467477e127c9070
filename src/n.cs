/*
 * Runs the new-game button. A touch that begins on newgame_knapp shows the pressed graphic and,
 * after 0.2 s, tells Kollisjoner and the Start_knapp_hide object to start play, then rearranges
 * the menu. Each frame it also writes the stored high score into the highscore text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class n : MonoBehaviour
{
	public GUITexture newgame_knapp;

	public GUITexture newgame_knapp_pressed;

	public GUIText highscore;

	public GUITexture settings;

	public GameObject settingsG;

	public GUITexture startKnapp;
	
	public virtual IEnumerator NewGame()
	{
		yield return new WaitForSeconds(0.2f);
        int newgame = 1;
        // NewGameUp(1) switches Kollisjoner from the menu camera to the game camera.
        GameObject.FindGameObjectWithTag("Kollisjoner").SendMessage("NewGameUp", newgame);
        int hide = 1;
        // Hidden(1) swaps the start graphic az for the shooting controls and the first timer.
        GameObject.Find("Start_knapp_hide").SendMessage("Hidden", hide);
        // x = 2 lies outside the 0–1 viewport, so the settings button leaves the screen.
        settings.gameObject.transform.position = new Vector2(2f, 0.47f);
        settingsG.gameObject.active = false;
        startKnapp.gameObject.transform.position = new Vector2(0.5f, 0.5f);
	}

	public virtual void Update()
	{
		for (int i = 0; i < Input.touchCount; i++)
		{
			Touch touch = Input.touches[i];
			if (Input.GetTouch(i).phase == TouchPhase.Began && newgame_knapp.HitTest(touch.position))
			{
				newgame_knapp_pressed.gameObject.active = true;
                newgame_knapp.gameObject.active = false;
				StartCoroutine(NewGame());
			}
		}
        // PlayerPrefs.GetInt returns 0 when no "Highscore" key has been saved yet, so the text
        // then reads "0".
        highscore.text = string.Empty + PlayerPrefs.GetInt("Highscore");
	}

    

	public virtual void Main()
	{
	}
}
