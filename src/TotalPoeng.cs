using UnityEngine;

[System.Serializable]
public class TotalPoeng : MonoBehaviour
{
	public int poeng;
	public GUIText guiPoeng;
	public GUIText endPoeng;
	
	//Called by sphere colliders
	void UpdateScore(int amount)
	{	
		//Adjust the score by given amount
		poeng = poeng + amount; 
		
		//Update the GUI Text component with new score
		guiPoeng.text = "Points: " + poeng;
		// The end screen shows the bare number, without the "Points: " prefix.
		endPoeng.text = ""+ poeng;

		//If new score greater than Highscore, set new Highscore
		if (poeng > PlayerPrefs.GetInt("Highscore", 0)) {
			// Highscore is saved as soon as the running score passes it, not only at round end.
			PlayerPrefs.SetInt("Highscore", poeng);
			Debug.Log("Score Updated");
		}
	}
}
