using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

/// <summary>
/// Handles the next-round button. A touch that begins on bm shows the pressed graphic and starts
/// Wait, which resets the board for the next round.
/// </summary>
[Serializable]
public class Neste_knapp : MonoBehaviour
{
    public GUITexture Neste_knapp_pressed;

    public GUITexture bm;

    /// <summary>
    /// Declared as object, so the array is walked through UnityRuntimeServices instead of a typed
    /// foreach.
    /// </summary>
    public object kuler;

    public virtual IEnumerator Wait()
    {
        yield return new WaitForSeconds(0.2f);
        // After the 0.2 s pause, ads are hidden and every remaining bullet tagged "Kule" is
        // destroyed.
        AdMobUnityPlugin.HideAds();
        kuler = GameObject.FindGameObjectsWithTag("Kule");
        IEnumerator iterator = UnityRuntimeServices.GetEnumerator(kuler);
        while (iterator.MoveNext())
        {
            object kule = iterator.Current;
            // Each element is coerced to UnityEngine.Object when it is not one already, because
            // Destroy only accepts that type.
            UnityEngine.Object.Destroy((UnityEngine.Object)((kule is UnityEngine.Object) ? kule : RuntimeServices.Coerce(kule, typeof(UnityEngine.Object))));
            UnityRuntimeServices.Update(iterator, kule);
        }

        int kollisjon = -5;
        // −5 cancels the five shots of a round and brings the count back to 0, which in ColUpdate
        // shows all cartridges again and returns to the game camera.
        GameObject.FindGameObjectWithTag("Kollisjoner").SendMessage("ColUpdate", kollisjon);

        int end = 1;
        // Each press counts one round. Kollisjoner switches to the end screen when the total
        // reaches 5.
        GameObject.FindGameObjectWithTag("Kollisjoner").SendMessage("Ending", end);

        int timer2_hide = 1;
        // All four timer counters rise together, and HideCountdown's thresholds reveal one more
        // timer per round.
        GameObject.Find("HideCountdown").SendMessage("Timer_2", timer2_hide);

        int timer3_hide = 1;
        GameObject.Find("HideCountdown").SendMessage("Timer_3", timer3_hide);

        int timer4_hide = 1;
        GameObject.Find("HideCountdown").SendMessage("Timer_4", timer4_hide);

        int timer5_hide = 1;
        GameObject.Find("HideCountdown").SendMessage("Timer_5", timer5_hide);

        Neste_knapp_pressed.gameObject.active = false;

    }

    public virtual void Update()
    {
        int touchCount = Input.touchCount;

        for (int i = 0; i < touchCount; i++)
        {
            Touch touch = Input.touches[i];

            if (Input.GetTouch(i).phase == TouchPhase.Began && bm.HitTest(touch.position))
            {
                Neste_knapp_pressed.gameObject.active = true;
                StartCoroutine(Wait());
            }

        }
    }

    public virtual void Main()
    {
    }
}
