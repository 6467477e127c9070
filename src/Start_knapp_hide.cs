/*
 * Adds each Hidden amount to hide. Only the call that brings the total to exactly 1 reactivates
 * startknapp, after 0.2 seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Start_knapp_hide : MonoBehaviour
{
	public GameObject startknapp;
	public int hide = 0;
	IEnumerator Hidden(int amount)
	{
		hide = hide + amount;
		if (hide == 1)
		{
			yield return new WaitForSeconds(0.2f);
			startknapp.gameObject.active = true;
		}
	}
}
