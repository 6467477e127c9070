using UnityEngine;
using System.Collections;

[System.Serializable]
public class RandomMov : MonoBehaviour
{
	public bool waiting; //Has target position been reached?
	public Vector3 randomPos; //The random position
	public float moveDelay = 1.0f; //Delay

	void FixedUpdate () 
	{
		//If has reached destination, get new position
		if (!waiting) {
			// LerpCube is a coroutine, so SendMessage starts it; waiting is set true inside it
			// before its first yield, so only one runs per delay.
			SendMessage("LerpCube");
		}
		//otherwise move towards destination
		else
			transform.position = Vector3.Lerp (transform.position, randomPos, Time.deltaTime*1f);
	}
	/// <summary>
	/// Picks a target near a fixed point and holds it for moveDelay seconds before another is
	/// chosen.
	/// </summary>
	IEnumerator LerpCube()
	{
		//Random position on plane
       randomPos = new Vector3(0.00386f + Random.Range(-0.005f, 0.005f), 
			6.1f + Random.Range(-0.02f, 0.02f), -112.6f);
				
			//Hit target is true
			waiting = true;
			
			//Wait the specifiedd seconds
			yield return new WaitForSeconds(moveDelay);
			
			//Wait to lerp again
			waiting = false;		
	}
}
