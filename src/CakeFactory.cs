/*
 * Holds per-level play state: a static singleton, static level and result flags, the coin count, a
 * run timer and the result labels. Update advances the timer only while the bike is controllable,
 * ResetStarsAndStuff clears everything for a new attempt, and CheckStarConditions banks coins into
 * saved data, awards stars, unlocks the next level and saves. PlayerPrefsData is found by the Cake
 * tag in Start, so the saving methods need Start to have run.
 */
using UnityEngine;

public class CakeFactory : MonoBehaviour {

	public static CakeFactory instance;

	public static int iCurrentLevel = -1;
	public static int iPreviousLevel = -1;

	public static float fDefaultTimeScale = 1.0f;

	public const int iMaxLevel = 20;
	[HideInInspector]
	public PlayerPrefsData playerPrefsData;

	public GameObject StarParticle;

	public static int iSelectedRider = -1;

	public static bool bLevelFail;
	public static bool bLevelComplete;

	bool bFinish;

	int iStarCount;

	public int[] iMaxCoinsPerLevel;

	int iCurrentMoney;
	
	public UILabel txtLevelMoney;
	public UILabel txtTotalMoney;
	public UILabel txtCompleteMoney;
	public UILabel txtTotalMoneyGarage;

	public UILabel currentMoneyDisplay;
	public UILabel currentLevelDisplay;

	public UILabel timerMin;
	public UILabel timerSec;
	public UILabel timerMilliSec;
	
	private float fMin;
	private float fSec;
	private float fMilliSec;


	public GameObject[] popups;

	void Awake(){
		instance = this;
	}

	// Use this for initialization
	void Start () {
		playerPrefsData = GameObject.FindGameObjectWithTag("Cake").GetComponent<PlayerPrefsData>();

		fMin = fSec = fMilliSec = 0f;
	}

	void Update(){

		if(MotorcycleController.isControllable){

			fMilliSec += Time.deltaTime;
			// Whole seconds are carried out of fMilliSec; for example 1.03 becomes 0.03 with fSec
			// one higher, and 60 seconds roll into a minute.
			if(fMilliSec >= 1.0f){
				fSec++;
				fMilliSec-=1.0f;
				
				if(fSec >=60){
					fMin++;
					fSec -= 60;
				}
				
				if(fSec > 9){timerSec.text = fSec.ToString();}
				else{timerSec.text = "0" + fSec.ToString();}
				
				if(fMin > 9){timerMin.text = fMin.ToString();}
				else{timerMin.text = "0" + fMin.ToString();}
				
			}
			
			// Shows hundredths of a second: 0.07 gives 7, padded to 07.
			if(fMilliSec * 100 >= 10){timerMilliSec.text = (Mathf.FloorToInt(fMilliSec*100)).ToString();}
			else{timerMilliSec.text = "0" + (Mathf.FloorToInt(fMilliSec*100)).ToString();}
		}
		
	}

	public void ResetStarsAndStuff(){
		
		iStarCount = 0;
		iCurrentMoney = 0;
		bFinish = false;
		currentMoneyDisplay.text = "$ " + iCurrentMoney.ToString();
		RiderTrigger.bFinishBarrel = false;

		bLevelComplete = bLevelFail = false;

		fMin = fSec = fMilliSec = 0f;

		timerMin.text = timerSec.text = timerMilliSec.text = "00";
		
	}

	public void CheckStarConditions(){



		playerPrefsData.IncrementTotalMoney(iCurrentMoney);

		txtLevelMoney.text = "$ " + iCurrentMoney.ToString();
		txtCompleteMoney.text = txtTotalMoney.text = "$ " + playerPrefsData.GetTotalMoney().ToString();

		txtTotalMoneyGarage.text = "$" + playerPrefsData.GetTotalMoney().ToString();


		// Stars are coins divided by a third of the level's max coins times (10 + level*10), with
		// integer division; for level 1 with 6 max coins the divisor is 6*20/3 = 40, so 85 coins
		// earn 2 stars.
		iStarCount = Mathf.FloorToInt(iCurrentMoney / Mathf.FloorToInt(iMaxCoinsPerLevel[CakeFactory.iCurrentLevel] * (10+(iCurrentLevel*10)) / 3));

		StarAnim.iStars = iStarCount;

		// The cap at three applies only when saving, so StarAnim receives the uncapped count.
		if(playerPrefsData.GetLevelStarCount(iCurrentLevel) < iStarCount){

			if(iStarCount > 3){iStarCount = 3;}

			playerPrefsData.SetLevelStarCount(iCurrentLevel, iStarCount);

		}

		// Unlocking only moves forward and stops at the last level index, iMaxLevel - 1.
		if(iCurrentLevel < (iMaxLevel-1) && iCurrentLevel >= playerPrefsData.GetUnlockedLevelCount()){
			playerPrefsData.SetUnlockedLevelCount(iCurrentLevel + 1);
			}

		bFinish = false;

		playerPrefsData.Save();

		TouchZone.bBreakCoroutine = true;

	}

	public void ActivatePopup(int popup){
		popups[popup].SetActive(true);
	}

	public void InstantiateStarBlast(Vector3 starPos){

		iStarCount ++;
		Instantiate(StarParticle, starPos, Quaternion.identity);

	}

	public int GetCurrentMoney(){
		return iCurrentMoney;
	}

	public void IncrementCurrentMoney(int value){
		iCurrentMoney += value;
		
		currentMoneyDisplay.text = "$ " + iCurrentMoney.ToString();
	}

	public int GetStarCount(){
		return iStarCount;
	}

	public bool GetFinishStatus(){
		return bFinish;
	}

	public void SetFinishStatus(bool value){
		bFinish = value;
	}

}
