using UnityEngine;

/// <summary>
/// On the level-complete screen: shows as many of its stars as CakeFactory counted, three at most.
/// </summary>
public class StarAnim : MonoBehaviour {

	public static int iStars;

	public GameObject[] stars;

	void OnEnable(){
		for(int i = 0; i < stars.Length; i++){
			stars[i].SetActive(i < iStars);
		}
	}
}
