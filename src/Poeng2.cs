/*
 * Scores 2 points when a bullet clone enters this ring's trigger. It sends the points to
 * TotalPoeng and the text "2, " to PoengListe. The collider of the next lower ring, poeng1, is
 * switched off for 1 s so the same bullet is counted only once.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Poeng2 : MonoBehaviour
{
	public GameObject poeng1;

	public virtual IEnumerator OnTriggerEnter(Collider col)
	{
		if (col.gameObject.name == "Kule(Clone)")
		{
            poeng1.gameObject.collider.enabled = false;
			int poeng = 2;
			GameObject.FindGameObjectWithTag("TotalPoeng").SendMessage("UpdateScore", poeng);
			string poengliste = "2, ";
			GameObject.FindGameObjectWithTag("PoengListe").SendMessage("UpdateListe", poengliste);
			Debug.Log("2 Poeng");
			yield return new WaitForSeconds(1f);
            // Turns poeng1 back on once the bullet has passed.
            poeng1.gameObject.collider.enabled = true;
		}
	}

	public virtual void Main()
	{
	}
}
