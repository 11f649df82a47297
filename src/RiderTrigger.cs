using UnityEngine;

/// <summary>
/// On the rider's trigger colliders. What the rider touches: a star is collected, a checkpoint
/// becomes the respawn point, the finish point ends the level, a finish barrel blows the finish
/// group up, and the ground is a crash.
/// </summary>
public class RiderTrigger : MonoBehaviour {

	/// <summary>
	/// Set when the rider touches a finish barrel; cleared by CakeFactory.ResetStarsAndStuff.
	/// </summary>
	public static bool bFinishBarrel;

	CakeFactory cakeFactory;
	LevelData levelData;
	SoundControl soundControl;

	void Start(){
		cakeFactory = GameObject.FindGameObjectWithTag("Cake").GetComponent<CakeFactory>();
		levelData = GameObject.FindGameObjectWithTag("Cake").GetComponent<LevelData>();
		soundControl = GameObject.FindGameObjectWithTag("Sound").GetComponent<SoundControl>();
	}

	void OnTriggerEnter(Collider obj){

		if(obj.tag == "Star"){
			// The coin value that CakeFactory.CheckStarConditions divides by: 10 + 10 × level.
			cakeFactory.InstantiateStarBlast(obj.transform.position);
			cakeFactory.IncrementCurrentMoney(10 + (CakeFactory.iCurrentLevel * 10));
			obj.gameObject.SetActive(false);
			soundControl.otherSounds[(int)OtherSounds.StarCollect].volume = SoundControl.fSoundLevel;
			soundControl.Play_OtherSounds((int)OtherSounds.StarCollect);
		}

		else if(obj.tag == "Checkpoint"){
			levelData.SetRespawn(obj.transform.position);
			obj.GetComponent<CheckpointSwitch>().SwitchToGreen();
		}

		else if(obj.name == "FinishPoint"){
			cakeFactory.SetFinishStatus(true);
			obj.transform.Find("FireworksParent").GetComponent<FireworksStarter>().StartFireworks();
		}

		else if(obj.GetComponent<BarrelBlast>() && obj.GetComponent<BarrelBlast>().finishBarrel){
			bFinishBarrel = true;
			obj.transform.parent.GetComponent<Barrel_Finish>().ExplodeAllBarrels();
		}

		else if(obj.tag == "Ground"){
			MotorcycleController.crash = true;
		}
	}
}
