/*
 * When a bullet clone enters this trigger, every object tagged "Kule" is sent Slowdown(1), which
 * Kule_slowdown answers with a braking force.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class KuleSlowdown : MonoBehaviour
{
	public virtual void OnTriggerEnter(Collider col)
	{
		// Matches by name, so only instantiated clones of a prefab named Kule count.
		if (col.gameObject.name == "Kule(Clone)")
		{
			int slowdown = 1;
			GameObject[] kuler = GameObject.FindGameObjectsWithTag("Kule");
			for (int i = 0; i < kuler.Length; i++)
			{
				kuler[i].SendMessage("Slowdown", slowdown);
			}
		}
	}

	public virtual void Main()
	{
	}
}
