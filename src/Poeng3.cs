/*
 * Scores 3 points when a bullet clone enters this ring's trigger. It sends the points to
 * TotalPoeng and "3, " to PoengListe, and switches off the collider of ring poeng2 for 1 s so the
 * bullet does not also score there.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Poeng3 : MonoBehaviour
{
	public GameObject poeng2;

	public virtual IEnumerator OnTriggerEnter(Collider col)
	{
		if (col.gameObject.name == "Kule(Clone)")
		{
			poeng2.gameObject.collider.enabled = false;
			int poeng = 3;
			GameObject.FindGameObjectWithTag("TotalPoeng").SendMessage("UpdateScore", poeng);
			string poengliste = "3, ";
			GameObject.FindGameObjectWithTag("PoengListe").SendMessage("UpdateListe", poengliste);
			Debug.Log("3 Poeng");
			yield return new WaitForSeconds(1f);
			// poeng2 is re-enabled after the 1 s pause.
			poeng2.gameObject.collider.enabled = true;
		}
	}

	public virtual void Main()
	{
	}
}
