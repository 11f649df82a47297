// Stand-in for the Google Mobile Ads plug-in's types that the game's two interfaces in
// src/GoogleMobileAds/Common name. Nothing loads an ad here.
using System;

namespace GoogleMobileAds.Api
{
	public class AdRequest { }

	public class AdFailedToLoadEventArgs : EventArgs { }

	public class CustomNativeEventArgs : EventArgs { }
}
