using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

/// <summary>
/// Reacts to messages from other scripts by showing or moving HUD pieces. Hidden reveals the
/// shooting controls, Reloading moves the fire button out of view and back, and Timer_2 through
/// Timer_5 each show one timer once their count reaches a threshold.
/// </summary>
[Serializable]
public class HideCountdown : MonoBehaviour
{
	public GameObject az;

	public GUITexture zoom;

	public GameObject fire;

	public GUITexture skyteknapp;

	public GameObject kuler;

	public GameObject timer1;

	public GameObject timer2;

	public GameObject timer3;

	public GameObject timer4;

	public GameObject timer5;

	private int hide;

	public int reload;

	public int timer2_hide;

	public int timer3_hide;

	public int timer4_hide;

	public int timer5_hide;

	public virtual void Hidden(int amount)
	{
		hide += amount;
		// Only the first call (total 1) swaps az for the shooting controls; later calls leave them
		// alone.
		if (hide == 1)
		{
			az.gameObject.active = false;
			fire.gameObject.active = true;
			zoom.gameObject.active = true;
			kuler.gameObject.active = true;
			skyteknapp.gameObject.active = true;
			timer1.gameObject.active = true;
		}
	}

	public virtual void Reloading(int amount)
	{
		reload += amount;
		if (reload == 1)
		{
			// An x of 15 lies far outside the 0–1 viewport, so the button is out of view while
			// reload is 1. At 0 it returns to 0.88.
			skyteknapp.gameObject.transform.position = new Vector2(15f, 0.55f);
		}
		else
		{
			if (reload == 0)
			{
				skyteknapp.gameObject.transform.position = new Vector2(0.88f, 0.55f);
			}
		}
	}

	public virtual void Timer_2(int amount)
	{
		timer2_hide += amount;
		if (timer2_hide == 1)
		{
			timer2.gameObject.active = true;
		}
	}

	public virtual void Timer_3(int amount)
	{
		timer3_hide += amount;
		// Neste_knapp adds 1 to all four timer counters per press, so the thresholds 1, 2, 3 and 4
		// show timer2 on the first press, timer3 on the second, and so on.
		if (timer3_hide == 2)
		{
			timer3.gameObject.active = true;
		}
	}

	public virtual void Timer_4(int amount)
	{
		timer4_hide += amount;
		if (timer4_hide == 3)
		{
			timer4.gameObject.active = true;
		}
	}

	public virtual void Timer_5(int amount)
	{
		timer5_hide += amount;
		if (timer5_hide == 4)
		{
			timer5.gameObject.active = true;
		}
	}

	public virtual void Main()
	{
	}
}
