/*
 * A level-select button that pops in with a scale tween each time it is enabled and shrinks on
 * hover or click. It loads its level only when the saved unlocked count has reached its number.
 */
using UnityEngine;

public class LevelLockStatus : MonoBehaviour 
{
	LevelData levelData;
	public int levelNumber;
	
	public float scaleTime;
	public float scaleDelay;
	private Vector3 defaultScale;
	private Vector3 hoverScale;
	private Vector3 clickScale;
	
	// Use this for initialization
	void Start () 
	{
		levelData = GameObject.FindGameObjectWithTag("Cake").GetComponent<LevelData>();
	}
	
	void OnEnable()
	{
		defaultScale = Vector3.one;
		hoverScale = defaultScale * 0.9F;
		clickScale = defaultScale * 0.9F;
		
		// Stopping earlier tweens and collapsing to zero width and height before each enable
		// replays the pop-in from scratch.
		iTween.Stop(gameObject);
		transform.localScale = new Vector3(0, 0, 1);
		
		iTween.ScaleTo(gameObject, iTween.Hash("x", 1, "y", 1, "time", scaleTime, "easeType", "easeOutBack", "delay", scaleDelay + 0.01F));
	}
	
	public void HoverOut()
	{
		iTween.ScaleTo(gameObject, defaultScale, 0.2F);	
	}
	
	public void HoverIn()
	{
		iTween.ScaleTo(gameObject, hoverScale, 0.2F);	
	}
	
	public void Click()
	{
		iTween.ScaleTo(gameObject, clickScale, 0.2F);	
	}
	
	public void LoadLevel()
	{
		// Example: with 3 levels unlocked, buttons 1 to 3 load and button 4 does nothing.
		if(GameObject.FindGameObjectWithTag("Cake").GetComponent<PlayerPrefsData>().GetUnlockedLevelCount() >= levelNumber)
		{
			CakeFactory.iCurrentLevel = levelNumber;
			LoadLevelForSure();
		}
	}
	
	/// <summary>
	/// Skips the unlock check and loads whatever CakeFactory.iCurrentLevel already holds. levelData
	/// is set only in Start.
	/// </summary>
	public void LoadLevelForSure()
	{
		GameObject.FindGameObjectWithTag("GameController").GetComponent<TouchZone>().ClickLevel();
		
		levelData.LoadLevel();
	}
}
