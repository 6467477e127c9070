/*
 * Builds a running text list of hit values that UpdateListe receives through SendMessage and shows
 * in guiPoengListe.
 */
using UnityEngine;

[System.Serializable]
public class PoengListe : MonoBehaviour
{
	public string poengliste;
	public GUIText guiPoengListe;
	public GUITexture Neste_knapp;
	
	//Called by sphere colliders
	void UpdateListe(string amount)
	{	
		//Adjust the score by given amount
		poengliste = poengliste + amount;

		guiPoengListe.text = "" + poengliste;
	}
	
	void Update()
	{
		for (var i = 0; i < Input.touchCount; ++i) {
	    		Touch touch = Input.GetTouch(i);
				// When a touch begins on Neste_knapp, the list and its display both reset to
				// empty.
				if (Input.GetTouch(i).phase == TouchPhase.Began && Neste_knapp.HitTest( touch.position )) {
		       		poengliste = "";
					guiPoengListe.text = "";
				}
			}
	}
	
}
