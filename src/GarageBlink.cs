/*
 * On enable, shows an interstitial, decides whether the garage button should blink for a newly
 * reachable bike and, after a win, whether to mark an affordable bike as ready. It records the
 * choices in static flags and stored player data. Update then alternates the normal and blink
 * objects every 0.6 s.
 */
using UnityEngine;

public class GarageBlink : MonoBehaviour {
	public GameObject normal;
	public GameObject blink;
	public GameObject bikeReady;
	public static bool bGarage1;
	public static bool bGarage2;
	public bool levelFail;
	private bool blinkNow;
	private bool blinkOn;
	private int extra;

	private float timer;

	private void OnEnable () {
		CytarenSdk.Instance.ShowInterstitial();
		Debug.Log ("你失败了！");
		normal.SetActive(true);
		blink.SetActive(false);
		// A won level lowers both thresholds by one: after a win level 13 qualifies for the second
		// garage, after a failure level 14 does.
		if (!levelFail) {
			extra = -1;
		}else {
			extra = 0;
		}
		// The second garage is checked first and needs any rider but 2; the first garage needs
		// rider 0.
		if (CakeFactory.iCurrentLevel >= 14+extra && CakeFactory.iSelectedRider != 2) {
			blinkNow = true;
			bGarage2 = true;
		}else if (CakeFactory.iCurrentLevel >= 7+extra && CakeFactory.iSelectedRider == 0) {
			bGarage1 = true;
			blinkNow = true;
		}else {
			blinkNow = false;
		}
		// Only after a win: offers the first bike that is neither owned nor already flagged and is
		// affordable. Its stored ready status ensures each bike is offered once.
		if (!levelFail) {
			if (!GameObject.FindGameObjectWithTag("Cake").GetComponent<PlayerPrefsData>().GetBikeReadyStatus_1() && !GameObject.FindGameObjectWithTag("Cake").GetComponent<PlayerPrefsData>().GetRiderOwnedStatus(1)  && GameObject.FindGameObjectWithTag("Cake").GetComponent<PlayerPrefsData>().GetTotalMoney() >= PlayerSelection.iBikePrice[1]) {
				bGarage1 = true;
				bikeReady.SetActive(true);
				GameObject.FindGameObjectWithTag("Cake").GetComponent<PlayerPrefsData>().SetBikeReadyStatus_1(true);
			}else if (!GameObject.FindGameObjectWithTag("Cake").GetComponent<PlayerPrefsData>().GetBikeReadyStatus_2() && !GameObject.FindGameObjectWithTag("Cake").GetComponent<PlayerPrefsData>().GetRiderOwnedStatus(2)  && GameObject.FindGameObjectWithTag("Cake").GetComponent<PlayerPrefsData>().GetTotalMoney() >= PlayerSelection.iBikePrice[2]) {
				bGarage2 = true;
				bikeReady.SetActive(true);
				GameObject.FindGameObjectWithTag("Cake").GetComponent<PlayerPrefsData>().SetBikeReadyStatus_2(true);
			}else {
				bikeReady.SetActive(false);
			}
		}
	}

	private void Update () {
		if (blinkNow) {
			// timer starts at 0, so the first toggle happens on the first blinking frame.
			timer -= Time.deltaTime;
			if (timer <= 0f) {
				timer = 0.6f;
				if (blinkOn) {
					blinkOn = false;
				}else {
					blinkOn = true;
				}
				normal.SetActive(!blinkOn);
				blink.SetActive(blinkOn);
			}
		}
	}
}
