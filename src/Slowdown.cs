using UnityEngine;

[System.Serializable]
public class Slowdown : MonoBehaviour
{
	void OnTriggerEnter (Collider col)
	{
		//Hit balloon
		
		if (col.gameObject.name == "Kule(Clone)")
		{
			int slowdown = 1;
			// Messages the bullet that entered.
			col.gameObject.SendMessage("Slowdown", slowdown);
		}
	}

}
