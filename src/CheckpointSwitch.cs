/*
 * Checkpoint marker that switches once from red to green, plays its sound and raises its plank;
 * enabling it resets it to red with the plank down.
 */
using UnityEngine;
using System.Collections;

public class CheckpointSwitch : MonoBehaviour {
	public GameObject redLight;
	public GameObject greenLight;
	public Transform plank;

	private void OnEnable () {
		redLight.SetActive(true);
		greenLight.SetActive(false);
		plank.localEulerAngles = new Vector3(0f, 0f, -90f);
	}

	/// <summary>
	/// Acts only while red is lit, so repeat calls do nothing.
	/// </summary>
	public void SwitchToGreen () {
		if (redLight.activeSelf) {
			StartCoroutine(ActivateCheckpoint());
		}
	}

	private IEnumerator ActivateCheckpoint () {
		redLight.SetActive(false);
		greenLight.SetActive(true);
		gameObject.GetComponent<AudioSource>().volume = SoundControl.fSoundLevel;
		gameObject.GetComponent<AudioSource>().Play();
		// The plank starts at -90, which reads back as 270. Adding 5 each frame reaches 360, which
		// reads as 0, after 18 frames and ends the loop.
		while(plank.localEulerAngles.z < 0f || plank.localEulerAngles.z >= 270f && plank.localEulerAngles.z < 360f ) {
			plank.localEulerAngles += new Vector3 (0f, 0f, 5f);
			yield return null;
		}
		yield return null;
	}
}
