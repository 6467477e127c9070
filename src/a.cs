/*
 * Hides cartridge icons when a touch begins on Knapp.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class a : MonoBehaviour
{
	public bool synlig;

	public GUITexture Knapp;

	public GUITexture patron1;

	public GUITexture patron2;

	public GUITexture patron3;

	public GUITexture patron4;

	public GUITexture patron5;

	public virtual void Update()
	{
		for (int i = 0; i < Input.touchCount; i++)
		{
			Touch touch = Input.touches[i];
			// The two checks use the same condition, so a single tap hides patron1 and patron2
			// together. No code in this class shows them again.
			if (Input.GetTouch(i).phase == TouchPhase.Began && Knapp.HitTest(touch.position))
			{
				patron1.gameObject.active = false;
			}
			if (Input.GetTouch(i).phase == TouchPhase.Began && Knapp.HitTest(touch.position))
			{
				patron2.gameObject.active = false;
			}
		}
	}

	public virtual void Main()
	{
	}
}
