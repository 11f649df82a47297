/*
 * Drives the follow camera's framing by moving this object's local offset and animating the main
 * camera's SmoothFollow distance and height plus its yaw, all through coroutines. Trigger volumes
 * tagged CameraChange switch between a standard view and a wider view that stops game music.
 * StuntCamera starts a random stunt sweep, and the first frame with MotorcycleController.crashed
 * set starts a crash sweep. Each CameraStunt ends by calling NormalCamera. Running coroutines are
 * never stopped before new ones start, so several may write to the camera in the same frame.
 */
using UnityEngine;
using System.Collections;

public class CameraTarget : MonoBehaviour {
	private Transform tBike;
	private bool bSecondChange;
	/// <summary>
	/// Set on the first crashed frame so the crash sweep starts once; from then on any CameraMove
	/// quits after a single step.
	/// </summary>
	private bool bCrashCam;
	private SmoothFollow scriptSmoothFollow;
	public static Vector3 v3InitialPosition;
	/// <summary>
	/// Static flag that is set while the wide view has stopped game music and cleared when the next
	/// alternating trigger resumes it.
	/// </summary>
	public static bool bDisableGameBGM = false;

	private void Start () {
		bSecondChange = false;
		scriptSmoothFollow = Camera.main.GetComponent<SmoothFollow> ();
		SetCameraPosition ();
	}

	private void Update () {
		if (MotorcycleController.crashed && !bCrashCam) {
			bCrashCam = true;
			StartCoroutine(CameraStunt(new Vector3(0f, 0.2f, 0f), 5f, 4f, 5f, 0.8f));
		}
	}

	private void OnTriggerEnter (Collider obj) {
		// Triggers are ignored after a crash, so they never override the crash sweep.
		if (obj.tag == "CameraChange" && !MotorcycleController.crashed) {

			// A trigger whose name contains Mid gives the standard distance-8 view. Other triggers
			// alternate between the two branches below through bSecondChange.
			if (obj.name.Contains("Mid")) {
				StartCoroutine(CameraMove(new Vector3(0f, 0f, 0f), 8f, 4f, 15f));
			}else if (bSecondChange) {
				CakeFactory.fDefaultTimeScale = 1f;
				Time.timeScale = CakeFactory.fDefaultTimeScale;
				StartCoroutine(CameraMove(new Vector3(0f, 0f, 0f), 6f, 4f, 15f));
				bSecondChange = false;
				bDisableGameBGM = false;
				GameObject.FindGameObjectWithTag("Sound").GetComponent<SoundControl>().Play_Music_Game();
			}else {
				bDisableGameBGM = true;
				GameObject.FindGameObjectWithTag("Sound").GetComponent<SoundControl>().Stop_Music_Game();
				CakeFactory.fDefaultTimeScale = 1f;
				Time.timeScale = CakeFactory.fDefaultTimeScale;
				// Levels below 8 pull back to distance 8, later levels to 24.
				if (CakeFactory.iCurrentLevel < 8) {
					StartCoroutine(CameraMove(new Vector3(0f, 0f, 0f), 8f, 4f, 15f));
				}else {
					StartCoroutine(CameraMove(new Vector3(0f, 0f, 0f), 24f, 4f, 15f));
				}
				bSecondChange = true;
			}
			// Each trigger is deactivated, so it fires only once until it is re-enabled.
			obj.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Lerps toward a point 0.2 below the goal so the distance actually crosses CamDist and the
	/// loop ends; lerping toward CamDist itself would only approach it.
	/// </summary>
	private IEnumerator CameraZoomIn (float CamDist) {
		while(scriptSmoothFollow.distance > CamDist) {
			scriptSmoothFollow.distance = Mathf.Lerp(scriptSmoothFollow.distance, CamDist-0.2f, Time.deltaTime*2f);
			yield return null;
		}
	}
	
	/// <summary>
	/// Runs for 0.8 s, since t reaches 1 when tempTime hits 0.8. Distance and height use t*2, which
	/// Lerp clamps, so they finish at 0.4 s while position and yaw use the full span.
	/// </summary>
	private IEnumerator CameraMove (Vector3 newPos, float camDist, float camHeight, float camRot) {
		float t = 0f;
		float tempTime = 0f;
		Vector3 iniPos = transform.localPosition;
		float iniDist = scriptSmoothFollow.distance;
		float iniHeight = scriptSmoothFollow.height;
		float iniRot = Camera.main.transform.eulerAngles.y;

		while(t < 1f) {
			tempTime += Time.deltaTime;
			t = tempTime/0.8f;
			transform.localPosition = Vector3.Lerp(iniPos, newPos, t);
			scriptSmoothFollow.distance = Mathf.Lerp(iniDist, camDist, t*2f);
			scriptSmoothFollow.height = Mathf.Lerp(iniHeight, camHeight, t*2f);
			Camera.main.transform.eulerAngles = new Vector3(Camera.main.transform.eulerAngles.x, Mathf.SmoothStep(iniRot, camRot, t), Camera.main.transform.eulerAngles.z);
			// After a crash, the CameraMove that NormalCamera starts when the crash sweep ends
			// also stops after one step.
			if (bCrashCam)
				break;
			yield return null;
		}
	}

	/// <summary>
	/// Same scheme as CameraMove but lasting duration seconds, with distance finishing at a third
	/// of it and height at half. bCrashCam never cuts it short.
	/// </summary>
	private IEnumerator CameraStunt (Vector3 newPos, float camDist, float camHeight, float camRot, float duration) {
		float t = 0f;
		float tempTime = 0f;
		Vector3 iniPos = transform.localPosition;
		float iniDist = scriptSmoothFollow.distance;
		float iniHeight = scriptSmoothFollow.height;
		// Yaw near 360 is unwrapped by raising the target instead. For example, a current yaw of
		// 350 with camRot 5 becomes 350 to 365, a 15 degree turn rather than 345 degrees back.
		if (Camera.main.transform.eulerAngles.y > 300f) {
			camRot += 360f;
		}
		float iniRot = Camera.main.transform.eulerAngles.y;
		
		while(t < 1f) {
			tempTime += Time.deltaTime;
			t = tempTime/duration;
			transform.localPosition = Vector3.Lerp(iniPos, newPos, t);
			scriptSmoothFollow.distance = Mathf.Lerp(iniDist, camDist, t*3f);
			scriptSmoothFollow.height = Mathf.Lerp(iniHeight, camHeight, t*2f);
			Camera.main.transform.eulerAngles = new Vector3(Camera.main.transform.eulerAngles.x, Mathf.SmoothStep(iniRot, camRot, t), Camera.main.transform.eulerAngles.z);
			yield return null;
		}
		NormalCamera();
	}

	public void SetCameraPosition () {
		scriptSmoothFollow = Camera.main.GetComponent<SmoothFollow> ();
		bSecondChange = false;
		CakeFactory.fDefaultTimeScale = 1f;
		Time.timeScale = CakeFactory.fDefaultTimeScale;
	}

	/// <summary>
	/// type 1 to 3 picks a random variant, and any other value does nothing. Random.Range with ints
	/// excludes its max, so the rolls are 0..2 or 0..3. Targets 375 and -345 spin a full turn in
	/// opposite directions: from yaw 15, 375 is +360 and -345 is -360.
	/// </summary>
	public void StuntCamera (int type) {

		switch (type) {
		case 1:
			int r1 = Random.Range(0, 3);
			if (r1 == 0) {
				StartCoroutine(CameraStunt(new Vector3(-1f, 1.6f, 0f), 3.5f, 0f, 375f, 1.2f));
			}else if (r1 == 1) {
				StartCoroutine(CameraStunt(new Vector3(-1f, 0.5f, 0f), 3.5f, 0f, -345f, 1.3f));
			}else {
				// Snaps in close at yaw 290 first, so the sweep to 360 is a 70 degree turn; 290 is
				// under the 300 unwrap threshold.
				scriptSmoothFollow.height = 0f;
				scriptSmoothFollow.distance = 2f;
				Camera.main.transform.eulerAngles = new Vector3(Camera.main.transform.eulerAngles.x, 290f, Camera.main.transform.eulerAngles.z);
				StartCoroutine(CameraStunt(new Vector3(0f, 0.5f, 0f), 3f, -1f, 360f, 1.4f));
			}
			break;
		case 2:
			int r2 = Random.Range(0, 4);
			if (r2 == 0) {
				StartCoroutine(CameraStunt(new Vector3(-1.1f, 0f, 0f), 3.5f, 0f, 375f, 1.3f));
			}else if (r2 == 1) {
				StartCoroutine(CameraStunt(new Vector3(-1.1f, 0f, 0f), 3.5f, 0f, -345f, 1.3f));
			}else if (r2 == 2) {
				scriptSmoothFollow.height = 0f;
				scriptSmoothFollow.distance = 2f;
				Camera.main.transform.eulerAngles = new Vector3(Camera.main.transform.eulerAngles.x, 290f, Camera.main.transform.eulerAngles.z);
				StartCoroutine(CameraStunt(new Vector3(0f, 0f, 0f), 3f, -1f, 360f, 1.4f));
			}else{
				scriptSmoothFollow.height = 2f;
				scriptSmoothFollow.distance = 1f;
				StartCoroutine(CameraStunt(new Vector3(-1f, 0f, 0f), 0f, 0f, 15f, 1.3f));
			}	
			break;
		case 3:
			int r3 = Random.Range(0, 4);
			if (r3 == 0) {
				StartCoroutine(CameraStunt(new Vector3(-1.1f, 0f, 0f), 3.5f, 0f, 375f, 1.4f));
			}else if (r3 == 1) {
				StartCoroutine(CameraStunt(new Vector3(-1.1f, 0f, 0f), 3.5f, 0f, -345f, 1.4f));
			}else if (r3 == 2) {
				scriptSmoothFollow.height = 0f;
				scriptSmoothFollow.distance = 2f;
				Camera.main.transform.eulerAngles = new Vector3(Camera.main.transform.eulerAngles.x, 290f, Camera.main.transform.eulerAngles.z);
				StartCoroutine(CameraStunt(new Vector3(0f, 0f, 0f), 3f, -1f, 360f, 1.4f));
			}else{
				scriptSmoothFollow.height = 2f;
				scriptSmoothFollow.distance = 1f;
				StartCoroutine(CameraStunt(new Vector3(-1f, 0f, 0f), 1f, 4f, 15f, 1.4f));
			}	
			break;
		}
	}

	public void NormalCamera () {
		StartCoroutine(CameraMove(new Vector3(0f, 0f, 0f), 8f, 4f, 15f));
	}

	public void SetInitialCamera () {
		// Points SmoothFollow at this object's parent. Passing the current localPosition keeps the
		// offset unchanged, so only distance, height and yaw move.
		Camera.main.GetComponent<SmoothFollow>().target = transform.parent;
		StartCoroutine(CameraMove(transform.localPosition, 7f, 2.3f, 30f));
	}

	public void SetReadyCamera () {
		Camera.main.GetComponent<SmoothFollow>().target = transform.parent;
		StartCoroutine(CameraMove(transform.localPosition, 6f, 2f, 68f));
	}

	public void SetScrollCamera () {
		StartCoroutine(CameraMove(transform.localPosition, 16f, 3f, 30f));
	}
}
