using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    public interface IInterstitialClient
    {
        // Called when an ad request has successfully loaded.
        event EventHandler<EventArgs> OnAdLoaded;

        // Called when an ad request failed to load.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Called when the ad is displayed.
        event EventHandler<EventArgs> OnAdOpening;

        // Called when the interstitial is closed.
        event EventHandler<EventArgs> OnAdClosed;

        // Called when the ad click caused the user to leave the application.
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Creates the interstitial ad.
        void CreateInterstitialAd(String adUnitId);
        /// <summary>
        /// Loads into the ad made by CreateInterstitialAd, so that call comes first.
        /// </summary>
        void LoadAd(AdRequest request);
        /// <summary>
        /// Lets a caller check readiness before calling ShowInterstitial.
        /// </summary>
        bool IsLoaded();
        void ShowInterstitial();
        /// <summary>
        /// Releases the ad created above. A new CreateInterstitialAd is needed before loading
        /// again.
        /// </summary>
        void DestroyInterstitial();

        string MediationAdapterClassName();

    }
}
