/*
 * Scores 4 points when a bullet clone enters this ring's trigger. It sends the points to
 * TotalPoeng and "4, " to PoengListe, and switches off the collider of ring poeng3 for 1 s so the
 * bullet does not also score there.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Poeng4 : MonoBehaviour
{
	public GameObject poeng3;

	public virtual IEnumerator OnTriggerEnter(Collider col)
	{
		if (col.gameObject.name == "Kule(Clone)")
		{
			poeng3.gameObject.collider.enabled = false;
			int poeng = 4;
			GameObject.FindGameObjectWithTag("TotalPoeng").SendMessage("UpdateScore", poeng);
			string poengliste = "4, ";
			GameObject.FindGameObjectWithTag("PoengListe").SendMessage("UpdateListe", poengliste);
			Debug.Log("4 Poeng");
			yield return new WaitForSeconds(1f);
			// poeng3 is re-enabled after the 1 s pause.
			poeng3.gameObject.collider.enabled = true;
		}
	}

	public virtual void Main()
	{
	}
}
