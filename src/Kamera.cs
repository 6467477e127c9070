/*
 * Toggles a camera zoom from a touch button. Main.fieldOfView eases toward minFOV while zoomed and
 * toward maxFOV otherwise. A touch beginning on zoom flips the state and shows the pressed
 * graphic, and a touch ending on it restores the normal graphic.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Kamera : MonoBehaviour
{
    public GUITexture zoom;

    public GUITexture zoom_pressed;

    public int minFOV;

    public int maxFOV;

    public float smooth;

    private bool isZoomed;

    public Kamera()
    {
        // The default field-of-view range is 3 to 35 degrees, with an easing rate of 5.
        minFOV = 3;
        maxFOV = 35;
        smooth = 5f;
    }

    public virtual void Update()
    {
        int touchCount = Input.touchCount;

        for (int i = 0; i < touchCount; i++)
        {
            Touch touch = Input.touches[i];

            if (Input.GetTouch(i).phase == TouchPhase.Began && zoom.HitTest(touch.position))
            {
                zoom_pressed.gameObject.active = true;
                zoom.gameObject.active = false;
                isZoomed = !isZoomed;
            }

            // The easing runs once per active touch each frame, so the field of view only moves
            // while the screen is touched. For example, with FOV 35, deltaTime 0.02 and smooth 5,
            // t = 0.1 and the FOV becomes 35 + (3 − 35) × 0.1 = 31.8.
            if (isZoomed == true)
                Camera.main.fieldOfView = Mathf.Lerp(Camera.main.fieldOfView, minFOV, Time.deltaTime * smooth);

            else
                Camera.main.fieldOfView = Mathf.Lerp(Camera.main.fieldOfView, maxFOV, Time.deltaTime * smooth);

            if (Input.GetTouch(i).phase == TouchPhase.Ended && zoom.HitTest(touch.position))
            {
                zoom_pressed.gameObject.active = false;
                zoom.gameObject.active = true;
            }

        }
    }

    public virtual void Main()
    {
    }
}
