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

	/// <summary>
	/// Ads are hidden before the short pause, so they are gone when scene "AD" loads. That scene
	/// must be in the build settings.
	/// </summary>
	public virtual IEnumerator Wait()
	{
		global::AdMobUnityPlugin.HideAds();
		yield return new WaitForSeconds(0.2f);
		Application.LoadLevel("AD");
	}

	public virtual void Update()
	{
		int num = 0;
		while (num < Input.touchCount)
		{
			Touch touch = Input.touches[num];
			if (Input.GetTouch(num).phase == TouchPhase.Began && EndKnapp.HitTest(touch.position))
			{
				// Swapping in the pressed texture also disables EndKnapp, so later touches no
				// longer hit it.
				EndKnapp_pressed.gameObject.active = true;
				EndKnapp.gameObject.active = false;
				StartCoroutine(Wait());
			}
			num++;
		}
	}

	public virtual void Main()
	{
	}
}
