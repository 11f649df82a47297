using UnityEngine;

/// <summary>
/// The saved progress, on the object tagged Cake. Every value lives in PlayerPrefs, so it lasts
/// from run to run once Save has written it.
/// </summary>
public class PlayerPrefsData : MonoBehaviour {

	public int GetTotalMoney(){
		return PlayerPrefs.GetInt("TotalMoney");
	}

	public void IncrementTotalMoney(int value){
		PlayerPrefs.SetInt("TotalMoney", GetTotalMoney() + value);
	}

	public int GetLevelStarCount(int level){
		return PlayerPrefs.GetInt("LevelStars" + level);
	}

	public void SetLevelStarCount(int level, int value){
		PlayerPrefs.SetInt("LevelStars" + level, value);
	}

	/// <summary>
	/// The highest level index that may be played, 0 at first.
	/// </summary>
	public int GetUnlockedLevelCount(){
		return PlayerPrefs.GetInt("UnlockedLevel");
	}

	public void SetUnlockedLevelCount(int value){
		PlayerPrefs.SetInt("UnlockedLevel", value);
	}

	public bool GetBikeReadyStatus_1(){
		return PlayerPrefs.GetInt("BikeReady1") == 1;
	}

	public void SetBikeReadyStatus_1(bool value){
		PlayerPrefs.SetInt("BikeReady1", value ? 1 : 0);
	}

	public bool GetBikeReadyStatus_2(){
		return PlayerPrefs.GetInt("BikeReady2") == 1;
	}

	public void SetBikeReadyStatus_2(bool value){
		PlayerPrefs.SetInt("BikeReady2", value ? 1 : 0);
	}

	/// <summary>
	/// Bike 0 is owned from the start.
	/// </summary>
	public bool GetRiderOwnedStatus(int rider){
		return PlayerPrefs.GetInt("RiderOwned" + rider, rider == 0 ? 1 : 0) == 1;
	}

	public void SetRiderOwnedStatus(int rider, bool value){
		PlayerPrefs.SetInt("RiderOwned" + rider, value ? 1 : 0);
	}

	public bool GetGameCompleteStatus(){
		return PlayerPrefs.GetInt("GameComplete") == 1;
	}

	public void SetGameCompleteStatus(bool value){
		PlayerPrefs.SetInt("GameComplete", value ? 1 : 0);
	}

	public void Save(){
		PlayerPrefs.Save();
	}
}
