using UnityEngine;

[System.Serializable]
public class Slowdown : MonoBehaviour
{
	void OnTriggerEnter (Collider col)
	{
		//Hit balloon
		
		if (col.gameObject.name == "Kule(Clone)")
		{
			int frys = 1;
			// Messages the first object found with that name, which may be a different bullet than
			// col.
			GameObject.Find("Kule(Clone)").SendMessage("Slowdown", frys);
		}
	}

}
