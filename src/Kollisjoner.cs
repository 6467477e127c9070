using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

/// <summary>
/// Acts as the central game-state script, driven by SendMessage from other scripts. ColUpdate
/// counts shots in kollisjon and hides one cartridge icon per shot. After five shots it stops the
/// timers and, after delays, switches to the score camera, shows poenglys and brings in the next
/// button. Neste_knapp sends −5 to reset the count and +1 to Ending; the fifth Ending switches to
/// the end camera. NewGameUp and Settings switch cameras for the menus, and Ad components are
/// enabled or disabled by name.
/// </summary>
[Serializable]
public class Kollisjoner : MonoBehaviour
{
	public Camera kamera1;

	public Camera kamera2;

	public Camera kamera3;

	public Camera kamera4;

	public Camera kamera5;

	public int kollisjon;

	public int newgame;

	public int end;

	public int sett;

	public GameObject timer;

	public GameObject timer2;

	public GameObject timer3;

	public GameObject timer4;

	public GameObject timer5;

	public GameObject poenglys;

	public GUITexture nesteKnapp;

	public GUITexture skyteknapp;

	public bool synlig;

	public GUITexture patron1;

	public GUITexture patron2;

	public GUITexture patron3;

	public GUITexture patron4;

	public GUITexture patron5;

    public GUITexture DoneKnapp;

	public virtual void Start()
	{
           // The menu view starts on kamera3, with every other camera off.
           kamera1.enabled = false;
           kamera2.enabled = false;
           kamera3.enabled = true;
           kamera4.enabled = false;
           kamera5.enabled = false;    
	}

	public virtual void Update()
	{
		// Clamps the counters each frame, so extra shots cannot push kollisjon past 5 and sett
		// cannot exceed 1.
		if (kollisjon > 5)
		{
			kollisjon = 5;
		}
		if (sett > 1)
		{
			sett = 1;
		}
	}

	public virtual void NewGameUp(int aktiver)
	{
		newgame += aktiver;
		// Any positive total moves from the menu camera to the game camera kamera1.
		if (newgame > 0)
		{
                kamera1.enabled = true;
                kamera2.enabled = false;
                kamera3.enabled = false;
		}
	}

	public virtual IEnumerator ColUpdate(int amount)
	{
		kollisjon += amount;
		// A cartridge icon stays hidden once its shot number has passed, because only a total of 0
		// brings them back. For example, shots 1, 2 and 3 leave patron1–3 hidden, and −5 from
		// Neste_knapp returns the total to 0 and shows all of them.
		if (kollisjon == 1)
		{
			patron1.gameObject.active = false;
		}
		else
		{
			if (kollisjon == 0)
			{
				patron1.gameObject.active = true;
			}
		}
		if (kollisjon == 2)
		{
			patron2.gameObject.active = false;
		}
		else
		{
			if (kollisjon == 0)
			{
				patron2.gameObject.active = true;
			}
		}
		if (kollisjon == 3)
		{
			patron3.gameObject.active = false;
		}
		else
		{
			if (kollisjon == 0)
			{
				patron3.gameObject.active = true;
			}
		}
		if (kollisjon == 4)
		{
			patron4.gameObject.active = false;
		}
		else
		{
			if (kollisjon == 0)
			{
				patron4.gameObject.active = true;
			}
		}
		// On the fifth shot the timers are hidden at once. The score view appears after 2.5 s, and
		// the next button moves on screen 4.5 s later.
		if (kollisjon >= 5)
		{
			patron5.gameObject.active = false;
			timer.gameObject.active = false;
			timer2.gameObject.active = false;
			timer3.gameObject.active = false;
			timer4.gameObject.active = false;
			timer5.gameObject.active = false;
			yield return new WaitForSeconds(2.5f);
			kamera1.enabled = false;
			kamera2.enabled = true;
			poenglys.gameObject.active = true;
                  (gameObject.GetComponent("AdRightCS") as MonoBehaviour).enabled = true;
                  (gameObject.GetComponent("AdRightCS2") as MonoBehaviour).enabled = true;
                  (gameObject.GetComponent("AdRightCS3") as MonoBehaviour).enabled = false;
			yield return new WaitForSeconds(4.5f);
			nesteKnapp.gameObject.transform.position = new Vector3(0.75f, 0.35f, -5f);
		}
		else
		{
			// Every shot before the fifth keeps the game camera on and keeps the score light and
			// next button hidden; x = 20 is outside the viewport.
			if (kollisjon < 5)
			{
				kamera1.enabled = true;
				kamera2.enabled = false;
				patron5.gameObject.active = true;
				poenglys.gameObject.active = false;
				nesteKnapp.gameObject.transform.position = new Vector3(20f, 0.35f, -5f);
                (gameObject.GetComponent("AdRightCS2") as MonoBehaviour).enabled = false;
                (gameObject.GetComponent("AdRightCS3") as MonoBehaviour).enabled = true;
			}
		}
	}

	public virtual void Ending(int amount)
	{
		end += amount;
		// On the fifth round the end camera kamera4 is shown and DoneKnapp is centred on screen.
		if (end == 5)
		{
              kamera1.enabled = false;
              kamera2.enabled = false;
              kamera3.enabled = false;
              kamera4.enabled = true;
              this.DoneKnapp.gameObject.transform.position = new Vector2(0.5f, 0.35f);
              (gameObject.GetComponent("AdRightCS2") as MonoBehaviour).enabled = true;
              (gameObject.GetComponent("AdRightCS3") as MonoBehaviour).enabled = false;
		}
        else if (end < 5)
        {
            (gameObject.GetComponent("AdRightCS2") as MonoBehaviour).enabled = false;
            (gameObject.GetComponent("AdRightCS3") as MonoBehaviour).enabled = true;
        }
	}

	public virtual void Settings(int amount)
	{
		sett += amount;
		// A total of 1 shows the settings camera kamera5 and a total of 0 returns to kamera3. The
		// clamp in Update keeps repeated +1 calls at 1.
		if (sett == 1)
		{
                kamera3.enabled = false;
                kamera5.enabled = true;
		}
		else
		{
			if (sett == 0)
			{
                    kamera3.enabled = true;
                    kamera5.enabled = false;
			}
		}
	}

	public virtual void Main()
	{
	}
}
