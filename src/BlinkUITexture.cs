/*
 * Flips the UITexture's visibility every blinkTimer seconds, the first flip landing on the first
 * frame.
 */
using UnityEngine;

public class BlinkUITexture : MonoBehaviour {

	private float fTimer;
	public float blinkTimer = 0.5f;
	
	// Update is called once per frame
	void Update () {

		fTimer -= Time.deltaTime;

		if(fTimer <= 0){
			gameObject.GetComponent<UITexture>().enabled = !gameObject.GetComponent<UITexture>().enabled;
			fTimer = blinkTimer;
		}

	}
}
