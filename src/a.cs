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

	/// <summary>
	/// On a touch that begins on Knapp, hides both patron1 and patron2 in the same frame. No state
	/// is kept, so every such press hides them again.
	/// </summary>
	public virtual void Update()
	{
		int num = 0;
		while (num < Input.touchCount)
		{
			Touch touch = Input.touches[num];
			if (Input.GetTouch(num).phase == TouchPhase.Began && Knapp.HitTest(touch.position))
			{
				patron1.gameObject.active = false;
			}
			if (Input.GetTouch(num).phase == TouchPhase.Began && Knapp.HitTest(touch.position))
			{
				patron2.gameObject.active = false;
			}
			num++;
		}
	}

	public virtual void Main()
	{
	}
}
