using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Poeng10 : MonoBehaviour
{
	public GameObject poeng9;

	/// <summary>
	/// As a coroutine, this hides the ring poeng9 for 1 s, so one bullet does not also score
	/// on it.
	/// </summary>
	public virtual IEnumerator OnTriggerEnter(Collider col)
	{
		if (col.gameObject.name == "Kule(Clone)")
		{
			poeng9.gameObject.collider.enabled = false;
			int poeng = 10;
			GameObject.FindGameObjectWithTag("TotalPoeng").SendMessage("UpdateScore", poeng);
			string poengliste = "10, ";
			GameObject.FindGameObjectWithTag("PoengListe").SendMessage("UpdateListe", poengliste);
			Debug.Log("10 Poeng");
			// After 1 s ring poeng9 is re-enabled for the next shot.
			yield return new WaitForSeconds(1f);
			poeng9.gameObject.collider.enabled = true;
		}
	}

	public virtual void Main()
	{
	}
}
