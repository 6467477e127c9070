/*
 * Sets the main camera's field of view to 35 whenever a touch begins on the eu texture.
 */
using UnityEngine;

[System.Serializable]
public class Start_knapp : MonoBehaviour
{
	public GUITexture eu;

	void Update()
	{
		for (var i = 0; i < Input.touchCount; ++i) {
	    		Touch touch = Input.GetTouch(i);
				if (Input.GetTouch(i).phase == TouchPhase.Began && eu.HitTest( touch.position )) {
		       		Camera.main.fieldOfView = 35;
				}
		}
	}
}
