/*
 * When "Kule(Clone)" enters this trigger, adds 9 to the TotalPoeng score, appends "9, " to the
 * PoengListe text, and switches poeng8's collider off for one second.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Poeng9 : MonoBehaviour
{
	public GameObject poeng8;
	IEnumerator OnTriggerEnter(Collider col)
	{
		//Hit balloon
		
		if (col.gameObject.name == "Kule(Clone)")
		{	
			//Disable balloon for 1 second
			poeng8.gameObject.collider.enabled = false;
			int poeng = 9;
			GameObject.FindGameObjectWithTag("TotalPoeng").SendMessage("UpdateScore", poeng); 
			string poengliste = "9, ";
			GameObject.FindGameObjectWithTag("PoengListe").SendMessage("UpdateListe", poengliste);
			//Debug message destroyed balloon 
			Debug.Log("9 Poeng");
			// The coroutine resumes here one second later, then turns the collider back on.
			yield return new WaitForSeconds (1);
			
			poeng8.gameObject.collider.enabled = true;
		}	
	}	
}
