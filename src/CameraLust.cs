/*
 * Flies the camera along a per-level iTween path before play, then hands control to a scroll bar
 * that places the camera along a second path. SetPath starts the fly-through on Path plus the
 * level number and picks PathScroll plus the level number for scrolling; when the move completes
 * or ReadyToPlay is called, the static ready flag is set once, the bike is marked ready and the
 * scroll bar is shown. ScrollCamera does nothing until then.
 */
using UnityEngine;

public class CameraLust : MonoBehaviour {

	public GameObject camSkip;
	public GameObject camScroll;

	public static bool bReady;
	private bool endAnim;

	private string path;
	private string pathScroll;
	private float fPercent;

	void OnEnable(){
		bReady = false;
		fPercent = 0.0f;
	}

	void Update(){
		if(Input.GetKey(KeyCode.Keypad5)){
			ReadyToPlay();
		}
	}

	public void ScrollCamera(){

		if(bReady){

			// The scroll bar value is inverted, so its starting value of 1 puts the camera at the
			// path's start.
			fPercent = (1.0f - camScroll.transform.GetChild(0).GetComponent<UIScrollBar>().value);
			iTween.PutOnPath(gameObject, iTweenPath.GetPath(pathScroll), fPercent);

		}
	}

	public void ReadyToPlay(){

		if(!bReady){
			bReady = true;
			GameObject.Find("Stigma(Clone)/Body/CameraTarget").GetComponent<CameraTarget>().SetScrollCamera();
			iTween.Stop(gameObject);
			MotorcycleController.isReady = true;
			camSkip.SetActive(false);
			camScroll.SetActive(true);
			fPercent = 0.0f;
			iTween.PutOnPath(gameObject, iTweenPath.GetPath(pathScroll), fPercent);
	
		}

	}

	public void CameraReady(){
		if(!bReady){
			bReady = true;
			GameObject.Find("Stigma(Clone)/Body/CameraTarget").GetComponent<CameraTarget>().SetScrollCamera();
			MotorcycleController.isReady = true;
			camSkip.SetActive(false);
			camScroll.SetActive(true);
			fPercent = 0.0f;
			iTween.PutOnPath(gameObject, iTweenPath.GetPath(pathScroll), fPercent);
	
		}
	}

	public void SetPath(int levelNum, Vector3 position){
		
		CameraTarget.bDisableGameBGM = false;
		GameObject.FindGameObjectWithTag("Sound").GetComponent<SoundControl>().Play_Music_Game();
		
		camScroll.SetActive(false);
		camScroll.transform.GetChild(0).GetComponent<UIScrollBar>().value = 1.0f;

		path = "Path" + levelNum;
		pathScroll = "PathScroll" + levelNum;
		Vector3[] p = iTweenPath.GetPath(path);

		iTween.Stop(gameObject);
		transform.position = p[0];
		iTween.MoveTo(gameObject, iTween.Hash("path", p, "time", (10 + (levelNum * 1.2f)) , "oncomplete", "CameraReady", "easetype", iTween.EaseType.linear));
		camSkip.SetActive(true);

	}

}
