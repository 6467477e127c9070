/*
 * Keeps a running total in end of every amount passed to Ending.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class EndGame : MonoBehaviour
{
	public int end;

	public virtual void Ending(int amount)
	{
		end += amount;
		if (end == 5)
		{
		}
	}

	public virtual void Main()
	{
	}
}
