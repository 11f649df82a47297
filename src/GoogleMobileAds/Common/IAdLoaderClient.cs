/*
 * A loader client takes an AdRequest through LoadAd and offers events for a load failure and for a
 * loaded custom native template ad.
 */
using GoogleMobileAds.Api;
using System;

namespace GoogleMobileAds.Common {
    public interface IAdLoaderClient {
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        void LoadAd(AdRequest request);
    }
}
