/*
 * Handles the finish button. A touch that begins over EndKnapp swaps in the pressed graphic, hides
 * the AdMob ads and loads the "AD" scene after a 0.2 s pause.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class DoneKnapp : MonoBehaviour
{
	public GUITexture EndKnapp;

	public GUITexture EndKnapp_pressed;

	public GameObject settingsG;

	public GUITexture settings;

	public virtual IEnumerator Wait()
	{
		AdMobUnityPlugin.HideAds();
		// The short delay lets the pressed graphic show before the scene changes.
		yield return new WaitForSeconds(0.2f);
		Application.LoadLevel("AD");
	}

	public virtual void Update()
	{
		for (int i = 0; i < Input.touchCount; i++)
		{
			Touch touch = Input.touches[i];
			if (Input.GetTouch(i).phase == TouchPhase.Began && EndKnapp.HitTest(touch.position))
			{
				EndKnapp_pressed.gameObject.active = true;
				EndKnapp.gameObject.active = false;
				// Every touch that begins over the button starts its own coroutine.
				StartCoroutine(Wait());
			}
		}
	}

	public virtual void Main()
	{
	}
}
