/*
 * Shows one of two button objects, up or down, and returns to up each time it is enabled.
 */
using UnityEngine;

public class ButtonSwitch : MonoBehaviour {

	public GameObject buttonUp;
	public GameObject buttonDown;

	void OnEnable(){
		OnUp();
	}

	public void OnUp(){
		buttonUp.SetActive(true);
		buttonDown.SetActive(false);
	}

	public void OnDown(){
		buttonUp.SetActive(false);
		buttonDown.SetActive(true);
	}



}
