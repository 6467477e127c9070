using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Poeng1 : MonoBehaviour
{
	/// <summary>
	/// Matches only by the clone's name, "Kule(Clone)". Adds 1 point and "1, " to the score list.
	/// </summary>
	public virtual void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.name == "Kule(Clone)")
		{
			int poeng = 1;
			GameObject.FindGameObjectWithTag("TotalPoeng").SendMessage("UpdateScore", poeng);
			string poengliste = "1, ";
			GameObject.FindGameObjectWithTag("PoengListe").SendMessage("UpdateListe", poengliste);
			Debug.Log("1 Poeng");
		}
	}

	public virtual void Main()
	{
	}
}
