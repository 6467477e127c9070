/*
 * Plays the "Sluttstykke" clip on this object's Animation component whenever a touch begins over
 * the Knapp texture. Each touch that starts over the button triggers its own Play call.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Animation : MonoBehaviour
{
    public bool animation_bool;

    public GUITexture Knapp;

    public virtual void Update()
    {
        int touchCount = Input.touchCount;

        for (int i = 0; i < touchCount; i++)
        {
            Touch touch = Input.touches[i];

            if (Input.GetTouch(i).phase == TouchPhase.Began && Knapp.HitTest(touch.position))
            {
                animation.Play("Sluttstykke");
            }
        }
    }

    public virtual void Main()
    {
    }
}
