/*
 * Plays a scale tween and a menu sound each time the object is enabled, then hides the object
 * about one second later.
 */
using UnityEngine;

public class AutoScaleDisappear : MonoBehaviour {

	private float fTimer;

	private void OnEnable(){

		ResetScale();

	}

	public void ResetScale(){
		gameObject.GetComponent<TweenScale>().ResetToBeginning();
		gameObject.GetComponent<TweenScale>().enabled = true;
		fTimer = 1.0f;

		GameObject.FindGameObjectWithTag("Sound").GetComponent<SoundControl>().Play_MenuSound((int)MenuSounds.NoMoney);
	}
	
	// Update is called once per frame
	void Update () {

		if(fTimer <= 0.0f){
			gameObject.SetActive(false);

			// The tween is rewound after hiding so the next enable starts from the beginning.
			gameObject.GetComponent<TweenScale>().ResetToBeginning();
			fTimer = 1.0f;
		}

		else{
			fTimer -= Time.deltaTime;
		}
	}
}
