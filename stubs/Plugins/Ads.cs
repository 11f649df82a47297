// Stand-ins for the ad services the game calls: AD_Banner and AD_Interstitial (on the main
// camera), CytarenSdk and SochoSdk. They fetch nothing and print what they would show.
using System;
using UnityEngine;

public class AD_Banner : MonoBehaviour
{
	bool bShown;

	public void ShowAd()
	{
		if (!bShown) Console.WriteLine("Ad: banner shown");
		bShown = true;
	}

	public void HideAd()
	{
		if (bShown) Console.WriteLine("Ad: banner hidden");
		bShown = false;
	}
}

public class AD_Interstitial : MonoBehaviour
{
	public void LoadInterstitialAd() { Console.WriteLine("Ad: interstitial (AD_Interstitial)"); }
}

public class CytarenSdk
{
	public static CytarenSdk Instance = new CytarenSdk();

	public void ShowInterstitial() { Console.WriteLine("Ad: interstitial (CytarenSdk)"); }
}

public class SochoSdk
{
	public static SochoSdk Instance = new SochoSdk();

	public void ShowInterstitial() { Console.WriteLine("Ad: interstitial (SochoSdk)"); }
}
