/*
 * On each enable, shows or hides a lock overlay or a level icon depending on whether the saved
 * unlocked count has reached levelNumber. isLock selects which of the two roles this object plays.
 */
using UnityEngine;

public class LevelLockSwitch : MonoBehaviour 
{
	public bool isLock;
	public GameObject icon;
	
	public int levelNumber;
	
	// Use this for initialization
	void OnEnable()
	{	
		if(GameObject.FindGameObjectWithTag("Cake").GetComponent<PlayerPrefsData>().GetUnlockedLevelCount() >= levelNumber)
		{
			if(isLock)
			{
				icon.SetActive(true);
				gameObject.SetActive(false);
			}
			else
			{
				icon.SetActive(false);
			}
		}
		else
		{
			if(isLock)
			{
				icon.SetActive(false);
				gameObject.SetActive(true);
			}
			else
			{
				icon.SetActive(true);
			}
		}
	}
}
