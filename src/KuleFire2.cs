/*
 * Fires a physics bullet when a touch begins on Knapp. It clones kule at this transform, gives it
 * a forward velocity of speed, plays the shot sound and tells the Kollisjoner object about the
 * shot.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class KuleFire2 : MonoBehaviour
{
	public Rigidbody kule;

	public float speed;

	public GUITexture Knapp;

	public AudioClip skytelyd;

	public KuleFire2()
	{
		speed = 10f;
	}

	public virtual void FireRocket()
	{
		Rigidbody rocketClone = (Rigidbody) UnityEngine.Object.Instantiate(kule, transform.position, transform.rotation);
		// Sets the velocity directly rather than adding force, so the clone moves at exactly speed
		// units per second along this object's forward axis.
		rocketClone.velocity = transform.forward * speed;
	}

	public virtual void Update()
	{
        int touchCount = Input.touchCount;

        for (int i = 0; i < touchCount; i++)
        {
            Touch touch = Input.touches[i];

            if (Input.GetTouch(i).phase == TouchPhase.Began && Knapp.HitTest(touch.position))
            {
                FireRocket();
                audio.PlayOneShot(skytelyd, 1f);

                int kollisjon = 1;
                // Adds 1 to the shot counter in Kollisjoner.ColUpdate, which hides the next
                // cartridge icon.
                GameObject.FindGameObjectWithTag("Kollisjoner").SendMessage("ColUpdate", kollisjon);

            }
        }
	}

	public virtual void Main()
	{
	}
}
