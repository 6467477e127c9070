/*
 * Scores 6 points when a bullet clone enters this ring's trigger. It sends the points to
 * TotalPoeng and "6, " to PoengListe, and switches off the collider of ring poeng5 for 1 s so the
 * bullet does not also score there.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Poeng6 : MonoBehaviour
{
	public GameObject poeng5;

	public virtual IEnumerator OnTriggerEnter(Collider col)
	{
		if (col.gameObject.name == "Kule(Clone)")
		{
			poeng5.gameObject.collider.enabled = false;
			int poeng = 6;
			GameObject.FindGameObjectWithTag("TotalPoeng").SendMessage("UpdateScore", poeng);
			string poengliste = "6, ";
			GameObject.FindGameObjectWithTag("PoengListe").SendMessage("UpdateListe", poengliste);
			Debug.Log("6 Poeng");
			yield return new WaitForSeconds(1f);
			// poeng5 is re-enabled after the 1 s pause.
			poeng5.gameObject.collider.enabled = true;
		}
	}

	public virtual void Main()
	{
	}
}
