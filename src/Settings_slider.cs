/*
 * Draws a 0–1 slider with SettingsSkin. Each frame it shows the value to two decimals and sends
 * that text as moveSpeed to VCTest.
 */
using UnityEngine;

[System.Serializable]
public class Settings_slider : MonoBehaviour
{
	public float hSliderValue = 0.0f;
	
	public GUISkin SettingsSkin;
	public GUIText SliderValue;
	
	

	void Update () {
		string sliderText = hSliderValue.ToString("f2");
		SliderValue.text = sliderText;
		GameObject.Find ("VCTest").GetComponent("VCSuiteTest").SendMessage("moveSpeed", sliderText);
	}
    void OnGUI() {
		
	GUI.skin = SettingsSkin;
		
    hSliderValue = GUI.HorizontalSlider (new Rect (Screen.width/2 -350, Screen.height/2 - 100,
			700, 100), hSliderValue, 0.0f, 1.0f);
	}
}
