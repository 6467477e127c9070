/*
 * Plays the "Tomhylse" clip on this object's Animation component each time a touch begins on the
 * Knapp texture. It checks every touch in the frame.
 */
using UnityEngine;

[System.Serializable]
public class Tomhylse : MonoBehaviour
{
					public bool animation_bool;
					public GUITexture Knapp;
					void Update()
					{
						for (var i = 0; i < Input.touchCount; ++i) {
				   			 Touch touch = Input.GetTouch(i);
							if (Input.GetTouch(i).phase == TouchPhase.Began && Knapp.HitTest( touch.position )) {
		       						animation.Play("Tomhylse");
							}
						}

					}
}
