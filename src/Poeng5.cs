/*
 * Scores 5 points when a bullet clone enters this ring's trigger. It sends the points to
 * TotalPoeng and "5, " to PoengListe, and switches off the collider of ring poeng4 for 1 s so the
 * bullet does not also score there.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Poeng5 : MonoBehaviour
{
	public GameObject poeng4;

	public virtual IEnumerator OnTriggerEnter(Collider col)
	{
		if (col.gameObject.name == "Kule(Clone)")
		{
			poeng4.gameObject.collider.enabled = false;
			int poeng = 5;
			GameObject.FindGameObjectWithTag("TotalPoeng").SendMessage("UpdateScore", poeng);
			string poengliste = "5, ";
			GameObject.FindGameObjectWithTag("PoengListe").SendMessage("UpdateListe", poengliste);
			Debug.Log("5 Poeng");
			yield return new WaitForSeconds(1f);
			// poeng4 is re-enabled after the 1 s pause.
			poeng4.gameObject.collider.enabled = true;
		}
	}

	public virtual void Main()
	{
	}
}
