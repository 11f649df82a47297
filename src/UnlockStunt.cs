/*
 * Shows newStunt the first time any instance is enabled at level 6; the shared static flag keeps
 * it hidden on every later enable.
 */
using UnityEngine;

public class UnlockStunt : MonoBehaviour
{

    public GameObject newStunt;
    static bool stuntUnlocked = false;

    // Use this for initialization
    void Awake()
    {
        newStunt.SetActive(false);
    }
    
    void OnEnable()
    {
        if (CakeFactory.iCurrentLevel == 6 && !stuntUnlocked)
        {
            newStunt.SetActive(true);
            stuntUnlocked = true;
        }
        else
        {
            newStunt.SetActive(false);
        }
    }
}
