/*
 * Fires a bullet by force when a touch begins on Knapp. It plays the shot sound, reports the shot
 * to Kollisjoner, moves the fire button out of view through HideCountdown.Reloading, and plays the
 * reload and casing sounds on a schedule.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class KuleFire_Velocity : MonoBehaviour
{
    public Rigidbody kule;

    public GUITexture Knapp;

    public AudioClip skytelyd;

    public AudioClip lading;

    public AudioClip hylselyd;

    public virtual IEnumerator FireRocket()
    {
        // Instantiate is called without a position, so the clone appears at the prefab's own
        // position and rotation rather than at this transform.
        Rigidbody rocketClone = (Rigidbody) UnityEngine.Object.Instantiate(kule);
        rocketClone.rigidbody.AddForce(transform.forward * 2750f);

        yield return new WaitForSeconds(1f);

        // After 1 s a push of 2700 along the reverse of this object's forward axis nearly cancels
        // the first push of 2750 and slows the bullet.
        rocketClone.rigidbody.AddForce(-transform.forward * 2700f);
    }

    public virtual void Update()
    {
        int touchCount = Input.touchCount;

        for (int i = 0; i < touchCount; i++)
        {
            Touch touch = Input.touches[i];
            if (Input.GetTouch(i).phase == TouchPhase.Began && Knapp.HitTest(touch.position))
            {
                StartCoroutine(FireRocket());
                audio.PlayOneShot(skytelyd, 1f);

                int kollisjon = 1;
                GameObject.FindGameObjectWithTag("Kollisjoner").SendMessage("ColUpdate", kollisjon);

                int reload = 1;
                // Reloading(+1) hides the fire button until Kulestopper sends −1.
                GameObject.Find("HideCountdown").SendMessage("Reloading", reload);
                StartCoroutine(LadeLyd());
            }

        }
    }

    public virtual IEnumerator LadeLyd()
    {
        // The reload sound plays 0.7 s after the shot and the casing sound 2 s after that, at 2.7
        // s.
        yield return new WaitForSeconds(0.7f);
        audio.PlayOneShot(lading, 0.3f);
        yield return new WaitForSeconds(2f);
        audio.PlayOneShot(hylselyd, 0.3f);
    }

    public virtual void Main()
    {
    }
}
