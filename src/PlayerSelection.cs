using UnityEngine;

/// <summary>
/// The garage. An owned bike is chosen; an unowned one is bought from the saved money when that
/// covers its price, and chosen. The chosen bike sets the rider and the speed of the next bike
/// spawned.
/// </summary>
public class PlayerSelection : MonoBehaviour {

	public static int[] iBikePrice = { 0, 4000, 14000 };

	PlayerPrefsData playerPrefsData;
	SoundControl soundControl;

	void OnEnable(){
		playerPrefsData = GameObject.FindGameObjectWithTag("Cake").GetComponent<PlayerPrefsData>();
		soundControl = GameObject.FindGameObjectWithTag("Sound").GetComponent<SoundControl>();

		// No bike chosen yet (at start and after TouchZone.ResetRider): the first one is taken.
		if(CakeFactory.iSelectedRider == -1){
			ChooseBike(0);
		}

		CakeFactory.instance.txtTotalMoneyGarage.text = "$" + playerPrefsData.GetTotalMoney().ToString();
	}

	public void SelectBike(int iBike){

		if(playerPrefsData.GetRiderOwnedStatus(iBike)){
			ChooseBike(iBike);
			soundControl.Play_MenuSound((int)MenuSounds.Select);
		}

		else if(playerPrefsData.GetTotalMoney() >= iBikePrice[iBike]){
			playerPrefsData.IncrementTotalMoney(-iBikePrice[iBike]);
			playerPrefsData.SetRiderOwnedStatus(iBike, true);
			playerPrefsData.Save();
			CakeFactory.instance.txtTotalMoneyGarage.text = "$" + playerPrefsData.GetTotalMoney().ToString();
			ChooseBike(iBike);
			soundControl.Play_MenuSound((int)MenuSounds.Buy);
		}

		else{
			soundControl.Play_MenuSound((int)MenuSounds.NoMoney);
		}
	}

	void ChooseBike(int iBike){
		CakeFactory.iSelectedRider = iBike;
		GameObject.FindGameObjectWithTag("Cake").GetComponent<LevelData>().SetStigmaSpeed(iBike);
	}
}
