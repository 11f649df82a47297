/*
 * Switches the level-select screen between two pages of level buttons. It also advances play to
 * the next level, and after the last level it shows the game-complete screen once and goes home on
 * later calls.
 */
using UnityEngine;
using System.Collections;

public class LevelLoader : MonoBehaviour 
{
	LevelData levelData;
	public GameObject leftArrow;
	public GameObject rightArrow;
	
	public GameObject levelSet_1;
	public GameObject levelSet_2;
	
	void Start()
	{
		levelData = GameObject.FindGameObjectWithTag("Cake").GetComponent<LevelData>();
	}

	public void LeftPressed()
	{
		// Each page shows only the arrow that leads to the other page, and RightPressed mirrors
		// this.
		levelSet_1.SetActive(true);
		rightArrow.SetActive(true);
		
		levelSet_2.SetActive(false);
		leftArrow.SetActive(false);
	}
	
	public void RightPressed()
	{
		levelSet_1.SetActive(false);
		rightArrow.SetActive(false);
		
		levelSet_2.SetActive(true);
		leftArrow.SetActive(true);
	}
	
	/// <summary>
	/// Debounce flag: once set, further LoadLevel_Next calls are ignored until ResetClick clears it
	/// one second later, in scaled time.
	/// </summary>
	bool bClicked = false;
	public void LoadLevel_Next()
	{
		if(!bClicked)
		{
			// At level 18 the index becomes 19 and that level loads; at 19 the completion branch
			// runs instead.
			if(CakeFactory.iCurrentLevel < 19)
			{
				CakeFactory.iCurrentLevel += 1;
				levelData.LoadLevel();
				
				GameObject.FindGameObjectWithTag("GameController").GetComponent<TouchZone>().ClickLevel();
			}
			else
			{
				if(!GameObject.FindGameObjectWithTag("Cake").GetComponent<PlayerPrefsData>().GetGameCompleteStatus())
				{
					GameObject.FindGameObjectWithTag("Cake").GetComponent<PlayerPrefsData>().SetGameCompleteStatus(true);
					GameObject.FindGameObjectWithTag("GameController").GetComponent<TouchZone>().DisplayGameComplete();
				}
				else
				{
					GameObject.FindGameObjectWithTag("GameController").GetComponent<TouchZone>().ClickHome();
				}
			}
			
			bClicked = true;
			StartCoroutine(ResetClick());
		}
	}
	
	IEnumerator ResetClick()
	{
		yield return new WaitForSeconds(1f);
		bClicked = false;
	}
}
