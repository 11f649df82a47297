/*
 * On each enable, lights one star of a level when the saved star count for levelNumber is at least
 * starNumber. A lock-variant star swaps itself for otherStar. For example, 2 earned stars light
 * stars 1 and 2 but not 3.
 */
using UnityEngine;

public class LevelStarStatus : MonoBehaviour 
{
	PlayerPrefsData playerPrefsData;
	
	public bool isLock;
	public int levelNumber;
	public int starNumber;
	
	public GameObject otherStar;
	// Use this for initialization
	void OnEnable () 
	{	
		if(GameObject.FindGameObjectWithTag("Cake").GetComponent<PlayerPrefsData>().GetLevelStarCount(levelNumber) >= starNumber)
		{
			if(!isLock)
			{
				gameObject.GetComponent<UITexture>().enabled = true;
			}
			else
			{
				gameObject.SetActive(false);
				otherStar.SetActive(true);
			}
		}
		else
		{
			if(!isLock)
			{
				gameObject.GetComponent<UITexture>().enabled = false;
			}
			else
			{
				gameObject.SetActive(true);
				otherStar.SetActive(false);
			}
		}
	}
}
